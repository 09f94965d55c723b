using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>Opening, closing and resetting a block, and changing its elements.</summary>
    public class OpenCloseTests
    {
        /// <summary>
        /// Rounding to 6 digits absorbs the error from turning and scaling, since cos(π/2) is about
        /// 6e-17 and not 0. Adding 0.0 turns a rounded -0.0 into 0.0.
        /// </summary>
        private static double[] Round(Point3d p) => p.ToArray().Select(v => System.Math.Round(v, 6) + 0.0).ToArray();

        [Fact]
        public void OPEN_explodes_the_reference_and_CLOSE_writes_a_new_part_into_the_definition() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Plate");
                // Entities on BEtmpLayer are left out of every count, so only drawing content is
                // compared before and after.
                int before = editor.Database.ModelSpace.Entities.Count(e => e.Layer != "BEtmpLayer");
                editor.Form.cmdOpenClose.PerformButtonClick();
                Assert.True(BEMain.IsOpenMode);
                Assert.Equal("CLOSE", editor.Form.cmdOpenClose.Text);
                // While a block is open, neither the plus nor the minus button may be used.
                Assert.False(editor.Form.cmdSelectPlus.Enabled || editor.Form.cmdSelectMinus.Enabled);
                // The reference is hidden while open, not erased. After CLOSE the same reference
                // is visible again.
                Assert.False(editor.References.Single(r => r.Name == "Plate").Visible);
                // the four exploded parts: two lines and two bolts
                Assert.Equal(before + 4, editor.Database.ModelSpace.Entities.Count(e => e.Layer != "BEtmpLayer"));

                // Plate is at 50,0, turned 90° and scaled 2: a world line from 50,0 to 50,10 is 0,0 to 5,0 inside.
                editor.Database.ModelSpace.Append(new Line { StartPoint = new Point3d(50, 0, 0), EndPoint = new Point3d(50, 10, 0) }, "0");
                // A second click on the same button closes the block.
                editor.Form.cmdOpenClose.PerformButtonClick();

                Assert.False(BEMain.IsOpenMode);
                Assert.Equal("OPEN", editor.Form.cmdOpenClose.Text);
                // After CLOSE, plus follows whatever state the SELECTION button has, not a fixed
                // value.
                Assert.Equal(editor.Form.cmdSelectSet.Enabled, editor.Form.cmdSelectPlus.Enabled);
                var plate = editor.Block("Plate");
                // The four exploded parts plus the appended line make 5.
                Assert.Equal(5, plate.Count);
                // Worked numbers: 50,0 to 50,10 minus the insertion point gives 0,0 to 0,10.
                // Turning it back by 90° gives 0,0 to 10,0, and dividing by 2 gives 0,0 to 5,0.
                Assert.Single(plate.Entities.OfType<Line>(), l => Round(l.StartPoint).SequenceEqual(new[] { 0.0, 0, 0 }) && Round(l.EndPoint).SequenceEqual(new[] { 5.0, 0, 0 }));
                Assert.Single(plate.Entities.OfType<Line>(), l => Round(l.StartPoint).SequenceEqual(new[] { 10.0, 0, 0 }) && Round(l.EndPoint).SequenceEqual(new[] { 10.0, 5, 0 }));
                Assert.Equal(2, plate.Entities.OfType<BlockReference>().Count(r => r.Name == "Bolt"));
                Assert.True(editor.References.Single(r => r.Name == "Plate").Visible);
                // After CLOSE, model space holds none of the exploded parts and not the appended
                // line, because that line now lives in the definition.
                Assert.Equal(before, editor.Database.ModelSpace.Entities.Count(e => e.Layer != "BEtmpLayer"));
            }
        });

        [Fact]
        public void CLOSE_after_a_rename_while_open_inserts_the_new_name_turned_and_scaled_as_the_old_reference() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var node = editor.Select("Plate");
                editor.Form.cmdOpenClose.PerformButtonClick();
                // The rename handler is called directly with the new label, as the tree would call
                // it after an edit.
                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, new NodeLabelEditEventArgs(node, "Plate2"));
                editor.Form.cmdOpenClose.PerformButtonClick();

                var plate = editor.References.Single(r => r.Name == "Plate2");
                // The new reference takes the old one's place 50,0, its turn of π/2 and its scale
                // of 2 on all axes.
                Assert.Equal(new[] { 50.0, 0, 0 }, Round(plate.Position));
                Assert.Equal(System.Math.PI / 2, plate.Rotation, 9);
                Assert.Equal(new[] { 2.0, 2, 2 }, new[] { plate.XScaleFactor, plate.YScaleFactor, plate.ZScaleFactor });
            }
        });

        [Fact]
        public void CLOSE_of_a_nested_block_rebuilds_the_tree_from_its_top_level_reference_or_closes_the_editor() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Frame", "Plate");
                editor.Form.cmdOpenClose.PerformButtonClick();
                editor.Form.cmdOpenClose.PerformButtonClick();
                // Closing the nested Plate rebuilds the tree from its top-level Frame, with Plate
                // below it.
                Assert.Equal(new[] { "Frame" }, editor.Form.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Plate" }, editor.Form.trvBlocksTree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Nothing was added while open, so Plate keeps its four elements.
                Assert.Equal(4, editor.Block("Plate").Count);

                // The form is kept in a local because it is disposed by the end of this part.
                var form = editor.Form;
                // With close_after_close set, CLOSE shuts the editor instead of rebuilding the
                // tree.
                BEMain.form_values.close_after_close = true;
                editor.Select("Frame", "Plate");
                form.cmdOpenClose.PerformButtonClick();
                form.cmdOpenClose.PerformButtonClick();
                // The disposal only shows once pending window messages have been processed.
                Editor.Pump();
                Assert.True(form.IsDisposed);
            }
        });

        [Fact]
        public void OPEN_refuses_a_reference_with_unequal_scales() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Tag");
                editor.Form.cmdOpenClose.PerformButtonClick();
                Assert.False(BEMain.IsOpenMode);
                // Tag is scaled 1, 2, 1, so OPEN must stay refused and show exactly this message.
                Assert.Contains("Ungleich skalierte Blöcke können nicht editiert werden!", editor.Messages);
            }
        });

        [Fact]
        public void RESET_leaves_the_definition_as_it_was_and_no_exploded_part_behind() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Frame");
                int before = editor.Database.ModelSpace.Entities.Count(e => e.Layer != "BEtmpLayer");
                editor.Form.cmdOpenClose.PerformButtonClick();
                // RESET is offered once a block is open.
                Assert.True(editor.Form.cmdResetBe.Enabled);
                editor.Form.cmdResetBe.PerformClick();

                Assert.False(BEMain.IsOpenMode);
                // The definition keeps its two elements, the same as before OPEN.
                Assert.Equal(2, editor.Block("Frame").Count);
                Assert.Equal(before, editor.Database.ModelSpace.Entities.Count(e => e.Layer != "BEtmpLayer"));
                Assert.True(editor.References.Single(r => r.Name == "Frame").Visible);
                Assert.Equal(5, editor.Form.trvBlocksTree.Nodes.Count);
            }
        });

        [Fact]
        public void With_small_after_open_the_small_form_stands_in_and_its_Back_button_brings_the_editor_back() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // With small_after_open set, the small form replaces the editor after OPEN.
                BEMain.form_values.small_after_open = true;
                editor.Select("Frame");
                editor.Form.cmdOpenClose.PerformButtonClick();
                // The small form only becomes visible after pending messages are processed.
                Editor.Pump();
                Assert.True(BEMain.SmallForm.Visible);
                Assert.Equal("Frame", BEMain.SmallForm.txtBlockName.Text);
                // The editor is made fully transparent, not closed, so Back can bring it back at
                // opacity 1.
                Assert.Equal(0, editor.Form.Opacity);

                // The small form must hold exactly one Button, the Back button, or Single throws.
                BEMain.SmallForm.Controls.OfType<Button>().Single().PerformClick();
                Assert.False(BEMain.SmallForm.Visible);
                Assert.Equal(1, editor.Form.Opacity);
                // Back only swaps the forms; the block stays open.
                Assert.True(BEMain.IsOpenMode);
            }
        });

        [Fact]
        public void SELECTION_and_the_minus_button_add_windowed_elements_to_the_definition_and_remove_them_again() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Frame");
                // Answer "+", then a window from -11,-11 to -4,-4, which catches the line starting
                // at -10,-10.
                editor.Type("+", "-11,-11 -4,-4");
                editor.Form.cmdSelectSet.PerformClick();
                var frame = editor.Block("Frame");
                // The definition goes from 2 elements to 3.
                Assert.Equal(3, frame.Count);
                Assert.Single(frame.Entities.OfType<Line>(), l => Round(l.StartPoint).SequenceEqual(new[] { -10.0, -10, 0 }));
                // The picked line is moved into the definition, not copied, so no line is left in
                // model space.
                Assert.DoesNotContain(editor.Database.ModelSpace.Entities, e => e is Line);

                editor.Select("Frame");
                // The window -12,-12 to -4,-4 covers that same line again.
                editor.Type("-12,-12 -4,-4");
                editor.Form.cmdSelectMinus.PerformClick();
                Assert.Equal(2, frame.Count);
                // The removed element is the line with a negative start X; the count drops back to
                // 2.
                Assert.DoesNotContain(frame.Entities, e => e is Line l && l.StartPoint.X < 0);
                Assert.Equal(1, editor.Form.Opacity);
            }
        });

        [Fact]
        public void Every_way_out_of_SELECTION_that_does_not_rebuild_leaves_the_drawing_as_it_was_and_shows_the_editor() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // any other key, an empty answer, an empty window, and No after removing every element
                foreach (var answers in new[] { new[] { "x" }, new[] { "" }, new[] { "+", "" }, new[] { "-", "-100,-100 100,100" } })
                {
                    editor.Select("Frame");
                    // The No answer is queued before the prompt that follows removing every
                    // element.
                    if (answers[0] == "-") editor.Reply(DialogResult.No);
                    editor.Type(answers);
                    editor.Form.cmdSelectSet.PerformClick();
                    // None of these ways out changes the definition, the drawing, the opacity or
                    // the enabled panel.
                    Assert.Equal(2, editor.Block("Frame").Count);
                    Assert.Equal(2, editor.Database.ModelSpace.Entities.Count(e => e is Line || e is Circle));
                    Assert.Equal(1, editor.Form.Opacity);
                    Assert.True(editor.Form.pnlContainer.Enabled);
                }
                // The empty window is the case that gives this message.
                Assert.Contains(editor.Messages, m => m.StartsWith("Sie haben keine Elemente"));
            }
        });
    }
}
