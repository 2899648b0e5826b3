/*
 * Checks how the palette's menu items build, name, place and delete tree elements, driven with no
 * drawing through Palette. Created nodes are named by the Input dialog answers. Refusals are read
 * from the captured message boxes.
 */
using System.Linq;
using System.Windows.Forms;
using ObvoZa;
using Xunit;

public class TreeTests
{
    /// <summary>
    /// Node texts read as type then name, such as "Site site".
    /// </summary>
    private static string[] Texts(TreeNode node) => node.Nodes.Cast<TreeNode>().Select(child => child.Text).ToArray();

    [Fact]
    public void CreatePutsEachElementUnderTheLevelAboveOrBesideItsOwnType()
    {
        using (Palette palette = new Palette())
        {
            // Create returns the equipment node; its parent is the zone and the zone's parent is
            // the site.
            TreeNode zone = palette.Create("site", "zone", "equipment").Parent;
            TreeNode site = zone.Parent;
            // Site clicked on a site adds the new one beside it under World.
            palette.Click(site, "siteToolStripMenuItem", "", "S2");
            palette.Click(zone, "structureToolStripMenuItem", "", "ST1");
            // Structure clicked on ST1 goes beside it in the same zone, after it.
            palette.Click(zone.Nodes[1], "structureToolStripMenuItem", "", "ST2");

            Assert.Equal(new[] { "Site site", "Site S2" }, Texts(palette.World));
            Assert.Equal(new[] { "Zone zone" }, Texts(site));
            Assert.Equal(new[] { "Equipment equipment", "Structure ST1", "Structure ST2" }, Texts(zone));
            Assert.Equal("ST2", ((DBElement)zone.Nodes[2].Tag).Name);
            Assert.Empty(palette.MessageBoxes);
        }
    }

    [Fact]
    public void CreateAtTheWrongLevelSaysSoAndAddsNothing()
    {
        using (Palette palette = new Palette())
        {
            // A zone can't sit directly under World, so the only message box says so.
            palette.Click(palette.World, "zoneToolStripMenuItem", "", "Z");

            Assert.Equal(new[] { "Can't create this element at this level!" }, palette.MessageBoxes);
            Assert.Empty(palette.World.Nodes);
        }
    }

    [Fact]
    public void NameRenamesTheSelectedElement()
    {
        using (Palette palette = new Palette())
        {
            TreeNode site = palette.Create("site");
            palette.Click(site, "nameToolStripMenuItem", "", "Renamed");

            Assert.Equal("Site Renamed", site.Text);
            Assert.Equal("Renamed", ((DBElement)site.Tag).Name);
        }
    }

    [Fact]
    public void PositionTakesThePointTypedAndNothingElse()
    {
        using (Palette palette = new Palette())
        {
            TreeNode site = palette.Create("site");
            palette.Click(site, "positionToolStripMenuItem", "1,2\n");
            // Text that isn't a point leaves the earlier point unchanged, and "1,2" gave z 0.
            palette.Click(site, "positionToolStripMenuItem", "not a point\n");

            Assert.Equal(new double[] { 1, 2, 0 }, ((DBElement)site.Tag).Position);
        }
    }

    [Fact]
    public void DeleteRemovesTheElementWithAllBelowItButNeverWorld()
    {
        using (Palette palette = new Palette())
        {
            TreeNode zone = palette.Create("site", "zone");
            // Delete on World leaves it in place; delete on the site removes the zone with it.
            palette.Click(palette.World, "deleteToolStripMenuItem");
            palette.Click(zone.Parent, "deleteToolStripMenuItem");

            Assert.Same(palette.World, palette.Tree.Nodes.Cast<TreeNode>().Single());
            Assert.Empty(palette.World.Nodes);
        }
    }
}
