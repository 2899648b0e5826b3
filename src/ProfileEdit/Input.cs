/*
 * Passes one string through the public value field: the visibility handler loads it into textBox1
 * when shown, and the button1 click handler copies the edited text back.
 */
using System;
using System.Windows.Forms;

namespace ObvoZa
{
    public partial class Input : Form
    {
        public string value;

        public Input()
        {
            InitializeComponent();
        }

        private void Input_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.textBox1.Text = this.value;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.value = this.textBox1.Text;
        }
    }
}
