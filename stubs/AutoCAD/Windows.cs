// Stand-in for AutoCAD's Autodesk.AutoCAD.Windows: not AutoCAD, just what ProfileEdit calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public enum DockSides
    {
        None,
    }

    public enum PaletteSetStyles
    {
        Snappable,
    }

    // A floating window titled with the set's name.
    public class PaletteSet
    {
        private Form window = new Form();

        public PaletteSet(string name)
        {
            this.window.Text = name;
        }

        public bool Visible
        {
            get { return this.window.Visible; }
            set { this.window.Visible = value; }
        }

        public Size Size
        {
            get { return this.window.Size; }
            set { this.window.Size = value; }
        }

        /// <summary>
        /// Dock, KeepFocus, Style and Opacity are only stored and do nothing to the window, unlike
        /// in AutoCAD.
        /// </summary>
        public DockSides Dock { get; set; }

        public bool KeepFocus { get; set; }

        public PaletteSetStyles Style { get; set; }

        public int Opacity { get; set; }

        public void Add(string name, Control control)
        {
            // The name is ignored; AutoCAD shows it as the palette's tab.
            control.Dock = DockStyle.Fill;
            this.window.Controls.Add(control);
        }
    }

    // As AutoCAD does with FILEDIA=0, the file name is asked on the command line.
    public class SaveFileDialog
    {
        private string title;

        public SaveFileDialog(string title, string defaultName, string extension, string dialogName, SaveFileDialogFlags flags)
        {
            this.title = title;
        }

        public enum SaveFileDialogFlags
        {
            PromptForOverwrite,
        }

        public string Filename { get; private set; }

        public DialogResult ShowDialog()
        {
            Console.Write(this.title + ": ");
            this.Filename = Console.ReadLine();
            return string.IsNullOrEmpty(this.Filename) ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
