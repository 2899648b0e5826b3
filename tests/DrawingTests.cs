/*
 * Drives the palette over a six-entity drawing and checks what each drawing command leaves behind:
 * tree elements, pmldat output and command line messages. Each test builds a hierarchy with
 * Palette.Create and clicks a menu item with the prompt answers typed in. It then reads the
 * DBElement tags of the child nodes. Types, Numbers and Near turn nodes and output lines into
 * arrays that are compared in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ObvoZa;
using Xunit;

public class DrawingTests
{
    // Handles 1 to 6: two lines, a closed polyline whose second segment is a half circle about (2,1) from (2,0) to (2,2),
    // an open polyline with a bulge on its last vertex, a circle and a quarter arc.
    private const string Drawing = "LINE 0,0,0 10,0,0\nLINE 1,2,3 4,5,6\nLWPOLYLINE CLOSED 0,0,0 2,0,1 2,2,0\n"
        + "LWPOLYLINE 0,0,0 3,0,0.5\nCIRCLE 1,1,0 2\nARC 0,0,0 2 0 90\n";

    /// <summary>
    /// Reads each child's DBElement type in child order; the cast throws if a child's Tag holds
    /// anything else.
    /// </summary>
    private static string[] Types(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(child => ((DBElement)child.Tag).Type.ToString()).ToArray();

    /// <summary>
    /// Pulls each signed decimal, with an optional exponent, out of an output line in order,
    /// skipping words such as x, y and to; "x 2 y 0 z 0" gives 2, 0, 0.
    /// </summary>
    private static double[] Numbers(string line) =>
        Regex.Matches(line, @"-?\d+(\.\d+)?(E-?\d+)?").Cast<Match>().Select(number => double.Parse(number.Value)).ToArray();

    /// <summary>
    /// Checks the lengths first so that an extra or missing number fails; each pair is then
    /// compared rounded to six decimal places, which is enough for cosines and square roots printed
    /// in full.
    /// </summary>
    private static void Near(double[] expected, double[] actual)
    {
        Assert.Equal(expected.Length, actual.Length);
        for (int i = 0; i < expected.Length; i++)
        {
            Assert.Equal(expected[i], actual[i], 6);
        }
    }

    [Fact]
    public void FrmworkTakesTheSelectedLinesAndNothingWhenTheFilterLeavesNone()
    {
        using (Palette palette = new Palette(Drawing))
        {
            TreeNode structure = palette.Create("site", "zone", "structure");
            palette.Click(structure, "frmworkSectionToolStripMenuItem", "3 5\n");
            palette.Click(structure, "frmworkSectionToolStripMenuItem", "1 3 2\n");

            TreeNode frmwork = structure.Nodes.Cast<TreeNode>().Single();
            Assert.Equal(new[] { "SCTN", "SCTN" }, Types(frmwork));
            DBElement second = (DBElement)frmwork.Nodes[1].Tag;
            // The second SCTN takes both ends of the line at handle 2, the second line typed.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, second.Posstart.Concat(second.Posend));
        }
    }

    [Fact]
    public void ExtrusionAndNxtrusionFollowTheBulgedSegmentInTenPoints()
    {
        using (Palette palette = new Palette(Drawing))
        {
            TreeNode equipment = palette.Create("site", "zone", "equipment");
            // The second typed line picks handle 3, the closed polyline with the half-circle
            // segment.
            palette.Click(equipment, "eXTRUSIONToolStripMenuItem", "2\n3\n");
            TreeNode extrusion = equipment.Nodes[0];
            palette.Click(extrusion, "nXTRUSIONToolStripMenuItem", "1\n3\n");

            Assert.Equal(new[] { "Loop", "Nxtrusion" }, Types(extrusion));
            TreeNode loop = extrusion.Nodes[0];
            // Twelve vertices: (0,0), then eleven points from (2,0) to (2,2) in ten steps of 0.1π
            // about (2,1); the closing straight segment adds none.
            Assert.Equal(Enumerable.Repeat("Vertex", 12), Types(loop));
            Assert.Equal(Types(loop), Types(extrusion.Nodes[1].Nodes[0]));
            // Index 2 is one step on from angle -π/2, at -0.4π; index 6 is five steps on, at angle
            // 0, giving (3,1); index 11 ends at (2,2).
            Near(new double[] { 2, 0, 0, 2 + Math.Cos(0.4 * Math.PI), 1 - Math.Sin(0.4 * Math.PI), 0, 3, 1, 0, 2, 2, 0 },
                new[] { 1, 2, 6, 11 }.SelectMany(i => ((DBElement)loop.Nodes[i].Tag).Position).ToArray());
        }
    }

    [Fact]
    public void PanelWritesTheParametersPastAnOpenPolylinesEndAsMessages()
    {
        using (Palette palette = new Palette(Drawing))
        {
            TreeNode structure = palette.Create("site", "zone", "structure");
            // Typed 2, then handle 4, the open polyline whose bulge sits on its last vertex, with
            // no vertex after it.
            palette.Click(structure, "panelToolStripMenuItem", "2\n4\n");

            Assert.Equal(new[] { "Ploop" }, Types(structure.Nodes[0]));
            TreeNode ploop = structure.Nodes[0].Nodes[0];
            Assert.Equal(new[] { "Pavert", "Pavert" }, Types(ploop));
            Assert.Equal(new double[] { 3, 0, 0 }, ((DBElement)ploop.Nodes[1].Tag).Position);
            // Only the two real vertices become Paverts, while the bulge past the end yields nine
            // messages.
            Assert.Equal(9, Regex.Matches(palette.CommandLine.ToString(), "is off the polyline").Count);
        }
    }

    [Fact]
    public void RevolutionIsRelativeToThePickedPointAndOnlyOnEquipment()
    {
        using (Palette palette = new Palette(Drawing))
        {
            TreeNode equipment = palette.Create("site", "zone", "equipment");
            // The zone is refused with a command line message rather than a message box.
            palette.Click(equipment.Parent, "revolutionToolStripMenuItem");
            Assert.Contains("Can't create revolution at this level", palette.CommandLine.ToString());
            palette.Click(equipment, "revolutionToolStripMenuItem", "1,1,0\n3\n");

            // The refused click added nothing beside Equipment; the revolution sits under it.
            Assert.Equal(new[] { "Equipment", "Revolution" }, Types(equipment.Parent).Concat(Types(equipment)));
            TreeNode loop = equipment.Nodes[0].Nodes[0];
            Assert.Equal(12, loop.Nodes.Count);
            // Positions are relative to the picked (1,1,0): vertex (0,0) becomes (-1,-1), and the
            // half circle's (3,1) becomes (2,0).
            Near(new double[] { -1, -1, 0, 2, 0, 0 }, new[] { 0, 6 }.SelectMany(i => ((DBElement)loop.Nodes[i].Tag).Position).ToArray());
            Assert.EndsWith("Finish!" + Environment.NewLine, palette.CommandLine.ToString());
        }
    }

    [Fact]
    public void AidWritesLinesCirclesAndArcsAndNothingWithoutAFileName()
    {
        using (Palette palette = new Palette(Drawing))
        {
            string file = Path.Combine(palette.Folder, "aids.pmldat");
            // An empty file name writes no file, so the folder keeps only drawing.txt.
            palette.Click(palette.World, "aIDToolStripMenuItem", "1\n\n");
            Assert.Single(Directory.GetFiles(palette.Folder));
            palette.Click(palette.World, "aIDToolStripMenuItem", "1 3 5 6\n" + file + "\n");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(9, lines.Length);
            Assert.Equal("onerror continue", lines[4]);
            Assert.Equal("Aid Line x 0 y 0 z 0 to x 10 y 0 z 0 ", lines[5]);
            Assert.Equal("Aid Arc  x -1 y 1 z 0 to x 3 y 1 z 0 thro x 1 y 3 z 0", lines[6]);
            Assert.Equal("Aid Arc  x 3 y 1 z 0 to x -1 y 1 z 0 thro x 1 y -1 z 0", lines[7]);
            Assert.StartsWith("Aid Arc  x ", lines[8]);
            // The quarter arc of radius 2 runs from (2,0) to (0,2) through its 45 degree point
            // (√2,√2).
            Near(new[] { 2, 0, 0, 0, 2, 0, Math.Sqrt(2), Math.Sqrt(2), 0 }, Numbers(lines[8]));
        }
    }

    [Fact]
    public void OutputWritesTheElementWithAllBelowItOrOnlyAllBelowIt()
    {
        using (Palette palette = new Palette(Drawing))
        {
            palette.Create("site");
            // The zone is created by hand with one name answer and then taken from the selection.
            palette.Click(palette.Tree.SelectedNode, "zoneToolStripMenuItem", "", "");
            TreeNode zone = palette.Tree.SelectedNode;
            TreeNode structure = palette.Create("structure");
            palette.Click(structure, "frmworkSectionToolStripMenuItem", "1\n");
            palette.Click(structure, "panelToolStripMenuItem", "5\n4\n");
            palette.Click(structure, "panelToolStripMenuItem", "7\n4\n");
            string ce = Path.Combine(palette.Folder, "ce.pmldat");
            string members = Path.Combine(palette.Folder, "members.pmldat");
            palette.Click(zone, "cEToolStripMenuItem", ce + "\n");
            palette.Click(zone, "cEMembersToolStripMenuItem", members + "\n");

            string[] expected =
            {
                "onerror continue", "new Zone", "Position x 0 y 0 z 0",
                "new Structure", "Position x 0 y 0 z 0", "Name /structure",
                "new Frmwork", "Position x 0 y 0 z 0",
                "new SCTN", "Position x 0 y 0 z 0", "Posstart x 0 y 0 z 0", "Posend x 10 y 0 z 0",
                "new Panel", "Position x 0 y 0 z 0", "new Ploop", "Position x 0 y 0 z 0", "Height 5",
                "new Pavert", "Position x 0 y 0 z 0", "new Pavert", "Position x 3 y 0 z 0",
                "new Panel", "Position x 0 y 0 z 0", "new Ploop", "Position x 0 y 0 z 0", "Height 7",
                "new Pavert", "Position x 0 y 0 z 0", "new Pavert", "Position x 3 y 0 z 0",
            };
            // Skip(4) passes the header; each panel's Ploop carries the first typed value as its
            // Height.
            Assert.Equal(expected, File.ReadAllLines(ce).Skip(4));
            // The members file drops the zone's own new and Position lines but keeps onerror
            // continue.
            Assert.Equal(expected.Take(1).Concat(expected.Skip(3)), File.ReadAllLines(members).Skip(4));
            Assert.EndsWith("Finish!" + Environment.NewLine, palette.CommandLine.ToString());
        }
    }
}
