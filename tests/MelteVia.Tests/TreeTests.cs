/*
 * Drives the block editor form against a fixed test drawing and checks what selecting, searching
 * and listing in the tree put on screen. Each test runs inside Editor.Run and creates a fresh
 * Editor in a using block. It then picks nodes by a path of names through Select, presses buttons
 * or hands a named handler an event with Raise. Finally it reads the form's controls and the
 * shared static state on BEMain. The expected texts and orders come from the drawing: a Frame
 * reference on layer Walls holds Plate, which holds Bolt, beside top-level Plate, Tag, Bolt and
 * Rack references.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>Selecting, searching and listing in the tree.</summary>
    public class TreeTests
    {
        [Fact]
        public void Selecting_a_node_shows_properties_attributes_nested_blocks_and_a_highlight_copy() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var node = editor.Select("Frame");
                var form = editor.Form;
                Assert.Equal("Walls", form.cmbLayers.Text);
                // Frame sits untransformed, so its insertion is 0,0,0, its rotation is 0 and its
                // scales are 1, each read back as plain text without decimals.
                Assert.Equal(new[] { "0", "0", "0", "0", "1", "1", "1" }, new[] { form.txtInsertX, form.txtInsertY, form.txtInsertZ, form.txtRotation, form.txtScaleX, form.txtScaleY, form.txtScaleZ }.Select(t => t.Text));
                // Each attribute row shows the tag with its kind in column 1 and the value in
                // column 2, and a constant attribute is listed next to the standard ones, marked
                // (const).
                Assert.Equal(new[] { "NUMBER (std)|100", "ROOM (std)|A-12", "MAKER (const)|ACME" },
                    form.lvwSelection.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text));
                // The child nodes list the references nested in Frame's definition, here only
                // Plate.
                Assert.Equal(new[] { "Plate" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The highlight is a separate BlockReference on the temporary layer BEtmpLayer
                // rather than the selected reference, which sits on Walls.
                var highlight = (BlockReference)BEMain.HighlightBlockref;
                Assert.Equal("BEtmpLayer", highlight.Layer);
                Assert.Equal("Frame", highlight.Name);
                Assert.True(highlight.IsHighlighted);
                Assert.True(form.cmdOpenClose.Enabled);
            }
        });

        [Fact]
        public void A_rotated_scaled_reference_shows_its_rotation_and_scales_and_a_nested_one_its_world_highlight() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Plate");
                // Rotation is shown in degrees, so this reference reads 90 and scale 2, as whole
                // numbers.
                Assert.Equal(new[] { "50", "0", "90", "2" }, new[] { editor.Form.txtInsertX, editor.Form.txtInsertY, editor.Form.txtRotation, editor.Form.txtScaleX }.Select(t => t.Text));

                // For the Bolt nested in Frame's Plate, the highlight copy is placed in world
                // coordinates through the parent transforms, at 7,7,0. The X text box keeps Bolt's
                // own insertion X of 2 inside Plate.
                editor.Select("Frame", "Plate", "Bolt");
                var highlight = (BlockReference)BEMain.HighlightBlockref;
                Assert.Equal(new[] { 7.0, 7.0, 0.0 }, (double[])highlight.InsertionPoint);
                Assert.Equal("2", editor.Form.txtInsertX.Text);
            }
        });

        [Fact]
        public void A_locked_reference_disables_opening_and_editing() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var node = editor.Select("Bolt");
                // Image index 2 is the tree's icon for a locked reference, and opening, the
                // property panel and write-block are all switched off for it.
                Assert.Equal(2, node.ImageIndex);
                Assert.False(editor.Form.cmdOpenClose.Enabled);
                Assert.False(editor.Form.pnlProperties.Enabled);
                Assert.False(editor.Form.cmdWBlock.Enabled);
            }
        });

        [Fact]
        public void Return_in_the_search_box_and_the_search_button_select_the_first_match() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // Raise hands the named key handler the search box as sender together with a
                // Return key event.
                editor.Form.txtSearch.Text = "ac";
                editor.Raise("txtSearch_KeyDown", editor.Form.txtSearch, new KeyEventArgs(Keys.Return));
                // The first match in tree order is selected, and "ac" matches inside Rack rather
                // than at its start.
                Assert.Equal("Rack", editor.Form.trvBlocksTree.SelectedNode.Text);

                editor.Form.txtSearch.Text = "Ta";
                editor.Form.cmdSearch.PerformClick();
                Assert.Equal("Tag", editor.Form.trvBlocksTree.SelectedNode.Text);
                // Selecting by search also fills the properties, so Tag's insertion X of 100
                // shows.
                Assert.Equal("100", editor.Form.txtInsertX.Text);
            }
        });

        [Fact]
        public void Internal_blocks_list_every_definition_and_SELECT_goes_back_to_the_references() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Frame");
                // The internal view lists every block definition, with the two layout spaces
                // first. It also drops the highlight copy, since no reference is selected.
                editor.Form.cmdAlleInternenAnzeigen.PerformClick();
                Assert.Equal(new[] { "*Model_Space", "*Paper_Space", "Bolt", "Plate", "Frame", "Rack", "Tag" }, editor.Form.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Null(BEMain.HighlightBlockref);

                editor.Form.txtSearch.Text = "Plat";
                editor.Form.cmdSearch.PerformClick();
                // In this view a partial name selects nothing. Only the full definition name is
                // found, and BEMain.BlockDefinition then holds that definition.
                Assert.Null(editor.Form.trvBlocksTree.SelectedNode);
                editor.Form.txtSearch.Text = "Plate";
                editor.Form.cmdSearch.PerformClick();
                Assert.Equal("Plate", ((BlockTableRecord)(object)BEMain.BlockDefinition).Name);

                // SELECT rebuilds the tree of top-level references.
                editor.Form.cmdSelectBlock.PerformButtonClick();
                Assert.Equal(new[] { "Frame", "Plate", "Tag", "Bolt", "Rack" }, editor.Form.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        });
    }
}
