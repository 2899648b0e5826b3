using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;
using ObvoZa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The palette as a user drives it, behind the licence check: PalettesetTools in a PaletteSet as AVEVAOP puts it,
// a drawing opened, the real menu items clicked, the Input dialog and message boxes answered from a timer,
// prompts answered through Console.SetIn and the command line read from Console.Out.
internal sealed class Palette : IDisposable
{
    private readonly Queue<string> names = new Queue<string>();
    /// <summary>
    /// A WinForms timer ticks on the UI thread, and ShowDialog's modal loop keeps pumping it, so
    /// Answer runs while a dialog blocks the click.
    /// </summary>
    private readonly Timer timer = new Timer { Interval = 50 };
    private readonly TextWriter console = Console.Out;
    private readonly PalettesetTools tools = new PalettesetTools();

    public Palette(string drawing = "")
    {
        PaletteSet set = new PaletteSet("MELNOVO Profile Editor");
        set.Add("Profile Edit", this.tools);
        set.Visible = true;
        this.Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(this.Folder);
        File.WriteAllText(Path.Combine(this.Folder, "drawing.txt"), drawing);
        Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.Open(Path.Combine(this.Folder, "drawing.txt"));
        // Prompts and the command line go through the process-wide Console, which is why the tests
        // do not run in parallel.
        Console.SetOut(this.CommandLine);
        this.timer.Tick += this.Answer;
        this.timer.Start();
    }

    public string Folder { get; }

    public StringWriter CommandLine { get; } = new StringWriter();

    public List<string> MessageBoxes { get; } = new List<string>();

    public TreeView Tree => (TreeView)this.Field("ElementExplorer");

    public TreeNode World => this.Tree.Nodes[0];

    // Selects the node, queues the names for the Input dialog and the lines for the prompts, and clicks the item.
    public void Click(TreeNode node, string item, string typed = "", params string[] names)
    {
        this.Tree.SelectedNode = node;
        names.ToList().ForEach(this.names.Enqueue);
        // A fresh reader for each click, so lines left over from an earlier click never answer
        // this one.
        Console.SetIn(new StringReader(typed));
        ((ToolStripMenuItem)this.Field(item)).PerformClick();
        // Every queued name must have been taken by an Input dialog.
        Assert.Empty(this.names);
    }

    // Creates each level under the one selected before, named after its level: Create("site", "zone", "structure").
    public TreeNode Create(params string[] levels)
    {
        foreach (string level in levels)
        {
            // The first level goes under World. Each creation selects the new node, so the next
            // level goes under it.
            this.Click(this.Tree.SelectedNode ?? this.World, level + "ToolStripMenuItem", "", level);
        }
        return this.Tree.SelectedNode;
    }

    public void Dispose()
    {
        // The timer goes first, so no tick touches a disposed form.
        this.timer.Dispose();
        this.tools.FindForm().Dispose();
        Console.SetOut(this.console);
        Directory.Delete(this.Folder, true);
    }

    private object Field(string name) =>
        typeof(PalettesetTools).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.tools);

    private void Answer(object sender, EventArgs e)
    {
        // ToList copies OpenForms first, since closing a form changes that collection.
        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
        {
            if (form is Input)
            {
                form.Controls.OfType<TextBox>().Single().Text = this.names.Dequeue();
                ((Button)form.AcceptButton).PerformClick();
            }
            else
            {
                // Any other modal form is taken as a message box, with its text read from the
                // private msgbox_text field.
                this.MessageBoxes.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                form.Close();
            }
        }
    }
}
