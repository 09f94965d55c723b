using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>The WBLOCK and EXPORT split buttons and their items.</summary>
    public class BlockMenuTests
    {
        [Fact]
        public void COPY_inserts_a_copy_at_the_picked_point_with_the_layer_scales_and_rotation() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Plate");
                // The picked point is in the block's UCS, which the selection put at 50,0 turned 90°.
                editor.Type("0,-100");
                editor.Form.cmdKopierenEinfuegen.PerformClick();
                // 1 is the stored item that the WBLOCK split button repeats, and its text shows
                // it.
                Assert.Equal(1, BEMain.form_values.act_functionBL);
                Assert.Equal("COPY", editor.Form.cmdWBlock.Text);

                // X > 100 tells the new copy apart from the selected Plate at 50,0.
                var copy = editor.References.Single(r => r.Name == "Plate" && r.Position.X > 100);
                // Turning 0,-100 by 90° gives 100,0, and adding the UCS origin 50,0 gives 150,0.
                // Rounding removes the tiny residue left by cos(π/2), which is not exactly zero in
                // doubles.
                Assert.Equal(new[] { 150.0, 0, 0 }, ((double[])copy.InsertionPoint).Select(v => System.Math.Round(v, 6)));
                Assert.Equal(new[] { 2.0, 2, 2 }, new[] { copy.XScaleFactor, copy.YScaleFactor, copy.ZScaleFactor });
                Assert.Equal(System.Math.PI / 2, copy.Rotation, 9);
                // The tree starts with five top-level nodes, so the copy adds one, giving 6.
                Assert.Equal(6, editor.Form.trvBlocksTree.Nodes.Count);
                Assert.Equal(1, editor.Form.Opacity);
            }
        });

        [Fact]
        public void EXP_explodes_the_selected_reference_and_removes_it() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Plate");
                editor.Form.cmdBlockUrsprung.PerformClick();
                Assert.Equal("EXP", editor.Form.cmdWBlock.Text);
                Assert.DoesNotContain(editor.References, r => r.Name == "Plate");
                Assert.Equal(3, editor.Database.ModelSpace.Entities.OfType<Line>().Count());
                // One top-level Bolt was there already, and the two Bolts inside Plate join it,
                // giving 3.
                Assert.Equal(3, editor.References.Count(r => r.Name == "Bolt"));
                // The exploded Plate's node is gone, and its two Bolts are appended after the
                // existing nodes.
                Assert.Equal(new[] { "Frame", "Tag", "Bolt", "Rack", "Bolt", "Bolt" }, editor.Form.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        });

        [Fact]
        public void Exploding_sub_blocks_explodes_every_level_into_the_root_only_and_leaves_a_locked_reference_whole() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Rack");
                editor.Form.cmdSubUrsprung.PerformClick();
                Assert.Equal(4, BEMain.form_values.act_functionBL);
                Assert.Single(editor.References, r => r.Name == "Rack");
                var rack = editor.Block("Rack");
                // The Bolt on layer Fixed stays a whole reference, while every other level is
                // flattened into Rack.
                Assert.Equal("Fixed", rack.Entities.OfType<BlockReference>().Single(r => r.Name == "Bolt").Layer);
                Assert.Equal(2, rack.Entities.OfType<Circle>().Count());
                Assert.Equal(5, rack.Entities.OfType<Line>().Count());
                // The Plate definition that Frame and the top-level Plate share is as it was.
                Assert.Equal(2, editor.Block("Plate").Entities.OfType<BlockReference>().Count(r => r.Name == "Bolt"));
                Assert.Single(editor.Block("Frame").Entities.OfType<BlockReference>(), r => r.Name == "Plate");

                // a nested block keeps its own reference and loses its nested ones
                editor.Select("Frame", "Plate");
                editor.Form.cmdSubUrsprung.PerformClick();
                Assert.Single(editor.Block("Frame").Entities.OfType<BlockReference>(), r => r.Name == "Plate");
                Assert.Equal(4, editor.Block("Plate").Entities.OfType<Line>().Count());
                Assert.Empty(editor.Block("Plate").Entities.OfType<BlockReference>());
            }
        });

        [Fact]
        public void DEL_deletes_the_selected_reference_and_the_split_button_repeats_it() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Tag");
                editor.Form.cmdBlockLoeschen.PerformClick();
                Assert.DoesNotContain(editor.References, r => r.Name == "Tag");
                Assert.Equal("DEL", editor.Form.cmdWBlock.Text);

                editor.Select("Plate");
                // PerformButtonClick presses the main part of the split button, which repeats DEL
                // on the new selection.
                editor.Form.cmdWBlock.PerformButtonClick();
                Assert.DoesNotContain(editor.References, r => r.Name == "Plate");
                // Five nodes, less Tag and Plate, leaves 3.
                Assert.Equal(3, editor.Form.trvBlocksTree.Nodes.Count);
            }
        });

        [Fact]
        public void A_block_written_by_WBLOCK_comes_back_with_INSERT() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var file = Path.Combine(editor.Folder, "FrameCopy.dwg");
                editor.Select("Frame");
                editor.ChooseFile(file);
                editor.Form.cmdWBlockErstellen.PerformClick();
                Assert.Equal("WBLOCK", editor.Form.cmdWBlock.Text);
                Assert.True(File.Exists(file));

                editor.ChooseFile(file);
                editor.Type("200,0");
                editor.Form.cmdExternenBlockEinfuegen.PerformClick();
                Assert.Equal(3, BEMain.form_values.act_function);
                Assert.Equal("INSERT", editor.Form.cmdExport.Text);

                var inserted = editor.References.Single(r => r.Name == "FrameCopy");
                // The typed point is used as given, so no rounding is needed here, unlike the
                // rotated copy.
                Assert.Equal(new[] { 200.0, 0, 0 }, (double[])inserted.InsertionPoint);
                var frame = inserted.Definition.Entities.OfType<BlockReference>().Single();
                Assert.Equal("Frame", frame.Name);
                // The attributes of the nested Frame survive the write and read back through the
                // file.
                Assert.Equal(new[] { "NUMBER=100", "ROOM=A-12" }, frame.Attributes.Select(a => a.TagString + "=" + a.TextString));
                Assert.Equal("FrameCopy", editor.Form.trvBlocksTree.SelectedNode.Text);
            }
        });

        [Fact]
        public void In_the_definitions_view_WBLOCK_writes_and_COPY_inserts_the_selected_definition_and_runs_no_disabled_item() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Form.cmdAlleInternenAnzeigen.PerformClick();
                editor.Select("Plate");
                // The stored item is set directly, and with 3 in this view the selected Plate
                // reference must stay.
                BEMain.form_values.act_functionBL = 3;
                editor.Form.cmdWBlock.PerformButtonClick();
                Assert.Single(editor.References, r => r.Name == "Plate");

                var file = Path.Combine(editor.Folder, "PlateOut.dwg");
                editor.ChooseFile(file);
                // With 8 the definition is written to the chosen file, and the drawing keeps its
                // five references.
                BEMain.form_values.act_functionBL = 8;
                editor.Form.cmdWBlock.PerformButtonClick();
                Assert.Equal(5, editor.References.Count());
                Assert.Equal(2, editor.Database.ModelSpace.Entities.Count(e => e is Line || e is Circle));

                editor.Select("Plate");
                editor.Type("300,0");
                editor.Form.cmdKopierenEinfuegen.PerformClick();
                // Exact comparison of X with 300 holds because this insert has no UCS rotation.
                Assert.Equal(new[] { 300.0, 0, 0 }, (double[])editor.References.Single(r => r.Name == "Plate" && r.Position.X == 300).InsertionPoint);

                editor.Form.cmdSelectBlock.PerformButtonClick();
                editor.ChooseFile(file);
                editor.Type("0,-100");
                editor.Form.cmdExternenBlockEinfuegen.PerformClick();
                var content = editor.Block("PlateOut").Entities;
                Assert.Equal(2, content.OfType<Line>().Count());
                Assert.Equal(new[] { "Bolt", "Bolt" }, content.OfType<BlockReference>().Select(r => r.Name));
            }
        });

        [Fact]
        public void NEW_makes_a_definition_of_the_windowed_elements_and_a_reference_in_their_place() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Form.cmdNeuenBlockErstellen.PerformClick();
                var node = editor.Form.trvBlocksTree.SelectedNode;
                // Until the label edit ends, the new node carries the placeholder tag NEW and no
                // block exists.
                Assert.Equal("NEW", node.Tag);
                Assert.True(node.IsEditing);
                Assert.Equal("NEW", editor.Form.cmdExport.Text);

                // Return while the name is typed waits for the edit to end.
                editor.Type("-10,-10", "-24,-24 -4,-4");
                editor.Raise("trvBlocksTree_KeyUp", editor.Form.trvBlocksTree, new KeyEventArgs(Keys.Return));
                Assert.Null(editor.Database.FindBlock("NEW"));

                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, new NodeLabelEditEventArgs(node, "Mark"));

                var mark = editor.Block("Mark");
                Assert.Equal(2, mark.Count);
                // The circle at -10,-10 falls inside the window from -24,-24 to -4,-4.
                Assert.Equal(new[] { -10.0, -10, 0 }, mark.Entities.OfType<Circle>().Single().Center.ToArray());
                var reference = editor.References.Single(r => r.Name == "Mark");
                // The base point becomes the insertion point of the reference that replaces the
                // windowed elements.
                Assert.Equal(new[] { -10.0, -10, 0 }, (double[])reference.InsertionPoint);
                Assert.DoesNotContain(editor.Database.ModelSpace.Entities, e => e is Line || e is Circle);
                Assert.Equal("Mark", editor.Form.trvBlocksTree.Nodes[0].Text);
                Assert.Empty(editor.Messages);
                Assert.True(editor.Form.Visible);
            }
        });

        [Fact]
        public void NEW_cancelled_at_the_base_point_makes_no_block_and_shows_the_editor_again() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Form.cmdNeuenBlockErstellen.PerformClick();
                // An empty answer at the base point prompt cancels NEW.
                editor.Type("");
                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, new NodeLabelEditEventArgs(editor.Form.trvBlocksTree.SelectedNode, "Mark"));
                Assert.Null(editor.Database.FindBlock("Mark"));
                Assert.Equal(7, editor.Database.Blocks.Count);
                Assert.Equal(new[] { "Frame", "Plate", "Tag", "Bolt", "Rack" }, editor.Form.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Full opacity and an enabled panel show that the editor was brought back after
                // the prompt.
                Assert.Equal(1, editor.Form.Opacity);
                Assert.True(editor.Form.pnlContainer.Enabled);
                Assert.Empty(editor.Messages);
            }
        });

        [Fact]
        public void NEW_with_an_existing_name_asks_before_redefining_it() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Form.cmdNeuenBlockErstellen.PerformClick();
                // The Yes reply is queued before the prompt so that redefinition goes ahead.
                editor.Reply(DialogResult.Yes);
                editor.Type("-20,-20", "-24,-24 -16,-16");
                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, new NodeLabelEditEventArgs(editor.Form.trvBlocksTree.SelectedNode, "Tag"));

                Assert.Contains("Blockname schon vorhanden > Tag < Neu definieren ?", editor.Messages);
                var circle = (Circle)editor.Block("Tag").Entities.Single();
                // Only the circle found in the window around -20,-20 remains in Tag, so the old
                // content is replaced.
                Assert.Equal(3, circle.Radius);
            }
        });

        [Fact]
        public void EXPORT_writes_one_numbered_line_per_node_and_the_split_button_repeats_it() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Frame", "Plate");
                var file = Path.Combine(editor.Folder, "structure.txt");
                editor.ChooseFile(file);
                editor.Form.cmdExport.PerformButtonClick();
                // The number is the nesting depth: Frame 1, its Plate 2, and Plate's Bolts 3.
                // Lines starting with a digit skip the header lines beginning with "*".
                Assert.Equal(new[] { "1.Frame", "2.Plate", "3.Bolt", "3.Bolt", "1.Plate", "1.Tag", "1.Bolt", "1.Rack" },
                    File.ReadAllLines(file).Where(l => char.IsDigit(l[0])));
                Assert.Contains("* Zeichnung:        sample.dwg", File.ReadAllLines(file));
            }
        });

        [Fact]
        public void PURGE_removes_unreferenced_definitions_and_updates_the_block_count() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Tag");
                editor.Form.cmdBlockLoeschen.PerformClick();
                editor.Form.cmdBereinigenUndPruefen.PerformClick();
                Assert.Null(editor.Database.FindBlock("Tag"));
                // The database held 7 blocks, and purging Tag leaves 6.
                Assert.Equal("6", editor.Form.lbl_2_Blocks.Text);
                Assert.Equal("PURGE&&AUDIT", editor.Form.cmdExport.Text);
                // 7 is the stored item for PURGE&&AUDIT that the EXPORT split button repeats.
                Assert.Equal(7, BEMain.form_values.act_function);

                // the editor's temporary layer stays: a selection still gets its highlight copy and opens
                editor.Select("Frame");
                Assert.Equal("BEtmpLayer", ((BlockReference)(object)BEMain.HighlightBlockref).Layer);
                editor.Form.cmdOpenClose.PerformButtonClick();
                Assert.True(BEMain.IsOpenMode);
            }
        });
    }
}
