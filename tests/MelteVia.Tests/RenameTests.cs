/*
 * These tests rename block references through the tree's label-edit handler and the rename
 * buttons. They use the sample drawing, where Frame holds one Plate, Plate holds two Bolt
 * references, and Tag holds a single circle. Manual renames drive trvBlocksTree_AfterLabelEdit
 * directly, and queued message-box replies answer the redefine prompt. The automatic modes produce
 * generated names, which IsGenerated recognises by their shape alone.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>The RENAME split button and its items.</summary>
    public class RenameTests
    {
        /// <summary>
        /// A generated name is accepted if it is at least 19 characters long and all digits; the
        /// exact value is never checked.
        /// </summary>
        private static bool IsGenerated(string name) => name.Length >= 19 && name.All(char.IsDigit);

        [Fact]
        public void A_manual_rename_gives_the_reference_a_definition_of_the_new_name_with_the_same_content() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var node = editor.Select("Tag");
                // The manual button puts the node into label edit and sets the split button's
                // caption to manRN. The test then calls the AfterLabelEdit handler itself, as the
                // tree would when the edit ends.
                editor.Form.cmdManuellUmbenennen.PerformClick();
                Assert.True(node.IsEditing);
                Assert.Equal("manRN", editor.Form.cmdRename.Text);
                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, new NodeLabelEditEventArgs(node, "Marker"));

                // The renamed reference keeps its position and its 1,2,1 scales, and the Marker
                // definition receives Tag's circle. No reference named Tag remains.
                var reference = editor.References.Single(r => r.Name == "Marker");
                Assert.Equal(new[] { 100.0, 0, 0 }, (double[])reference.InsertionPoint);
                Assert.Equal(new[] { 1.0, 2, 1 }, new[] { reference.XScaleFactor, reference.YScaleFactor, reference.ZScaleFactor });
                Assert.Single(editor.Block("Marker").Entities.OfType<Circle>());
                Assert.DoesNotContain(editor.References, r => r.Name == "Tag");
                Assert.Equal("Marker", node.Text);
            }
        });

        [Fact]
        public void A_rename_to_an_existing_name_answered_Yes_leaves_that_definition_holding_exactly_the_renamed_content() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var node = editor.Select("Tag");
                // Reply queues the answer to the next message box, which asks whether the existing
                // Bolt should be redefined.
                editor.Reply(DialogResult.Yes);
                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, new NodeLabelEditEventArgs(node, "Bolt"));

                Assert.Contains("Blockname schon vorhanden > Bolt < Neu definieren ?", editor.Messages);
                var circle = (Circle)editor.Block("Bolt").Entities.Single();
                Assert.Equal(2, circle.Radius);
            }
        });

        [Fact]
        public void A_rename_to_an_existing_name_answered_No_changes_nothing() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var node = editor.Select("Tag");
                editor.Reply(DialogResult.No);
                var args = new NodeLabelEditEventArgs(node, "Bolt");
                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, args);
                // With No, CancelEdit is set so the tree keeps the old label, and Bolt still has
                // its two entities.
                Assert.True(args.CancelEdit);
                Assert.Equal(2, editor.Block("Bolt").Count);
                Assert.Single(editor.References, r => r.Name == "Tag");
            }
        });

        [Fact]
        public void An_empty_name_is_refused_and_renames_nothing() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var node = editor.Select("Rack");
                // A blank label produces a message containing InvalidInput. The Rack reference
                // keeps its name, and no block with an empty name is created.
                editor.Form.trvBlocksTree_AfterLabelEdit(editor.Form.trvBlocksTree, new NodeLabelEditEventArgs(node, " "));
                Assert.Contains(editor.Messages, m => m.Contains("InvalidInput"));
                Assert.Single(editor.References, r => r.Name == "Rack");
                Assert.Null(editor.Database.FindBlock(""));
            }
        });

        [Fact]
        public void Automatic_rename_of_a_nested_block_gives_it_a_generated_name_inside_its_parent() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // Select takes a path, so this selects the Plate nested in Frame. The automatic
                // button sets autoname and gives the split button the caption autoRN.
                editor.Select("Frame", "Plate");
                editor.Form.cmdAutomatischUmbenennen.PerformClick();
                Assert.True(BEMain.form_values.autoname);
                Assert.Equal("autoRN", editor.Form.cmdRename.Text);

                var nested = editor.Block("Frame").Entities.OfType<BlockReference>().Single();
                Assert.True(IsGenerated(nested.Name));
                // The generated copy and the original Plate both keep 4 entities, and the
                // top-level Plate reference still points at Plate.
                Assert.Equal(4, editor.Block(nested.Name).Count);
                Assert.Equal(4, editor.Block("Plate").Count);
                Assert.Single(editor.References, r => r.Name == "Plate");

                // the split button repeats the automatic rename; the reference keeps its rotation and scales
                editor.Select("Plate");
                // PerformButtonClick repeats the mode the split button last used, here the
                // automatic rename. The reference at X=50 is the top-level Plate, found by
                // position because its name changes.
                editor.Form.cmdRename.PerformButtonClick();
                var plate = editor.References.Single(r => r.Position.X == 50);
                Assert.True(IsGenerated(plate.Name));
                Assert.Equal(System.Math.PI / 2, plate.Rotation, 9);
                Assert.Equal(new[] { 2.0, 2, 2 }, new[] { plate.XScaleFactor, plate.YScaleFactor, plate.ZScaleFactor });
            }
        });

        [Fact]
        public void All_sub_blocks_gives_each_nested_reference_its_own_definition() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Frame");
                // After the run, rename_sub_struct is false again.
                editor.Form.cmdAlleSubUmbenennen.PerformClick();
                Assert.False(BEMain.form_values.rename_sub_struct);

                // Frame is found by its position at 0,0 because its name is replaced.
                var frame = editor.References.Single(r => r.Position.X == 0 && r.Position.Y == 0);
                Assert.True(IsGenerated(frame.Name));
                var plate = frame.Definition.Entities.OfType<BlockReference>().Single();
                Assert.True(IsGenerated(plate.Name));
                Assert.All(plate.Definition.Entities.OfType<BlockReference>(), bolt => Assert.True(IsGenerated(bolt.Name)));
                // The two Bolt references inside the renamed Plate get two distinct generated
                // names, so each has its own definition, while the original Plate still refers to
                // Bolt twice.
                Assert.Equal(2, plate.Definition.Entities.OfType<BlockReference>().Select(b => b.Name).Distinct().Count());
                Assert.Equal(new[] { "Bolt", "Bolt" }, editor.Block("Plate").Entities.OfType<BlockReference>().Select(b => b.Name));
            }
        });

        [Fact]
        public void All_top_blocks_renames_the_selected_block_and_its_parents() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var bolt = editor.Select("Frame", "Plate", "Bolt");
                // The selection is one Bolt in Plate in Frame, and the renaming walks upward from
                // it.
                editor.Form.cmdAlleTopUmbenennen.PerformClick();

                var frame = editor.References.Single(r => r.Position.X == 0 && r.Position.Y == 0);
                Assert.True(IsGenerated(frame.Name));
                var plate = frame.Definition.Entities.OfType<BlockReference>().Single();
                Assert.True(IsGenerated(plate.Name));
                // Contains is used rather than All, because only the selected Bolt is expected to
                // be renamed.
                Assert.Contains(plate.Definition.Entities.OfType<BlockReference>(), b => IsGenerated(b.Name));
                Assert.Single(editor.References, r => r.Name == "Plate");
                // the same top-level references as before, and at most one highlight copy
                Assert.True(editor.Database.ModelSpace.Entities.OfType<BlockReference>().Count(r => r.Layer == "BEtmpLayer") <= 1);
                editor.Form.cmdSelectBlock.PerformButtonClick();
                // The counter shows 5, the same top-level reference count the form shows at start.
                Assert.Equal("5", editor.Form.lbl_1_Counter.Text);
            }
        });
    }
}
