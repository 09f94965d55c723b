/*
 * Each test runs inside Editor.Run, opens an Editor on the sample drawing, selects a block
 * reference by name, and then sets form fields or raises the form's handlers by name. It then
 * checks the changed reference or block definition in the drawing. Selected reads BEMain.BlockRef,
 * which is the reference the form is currently working on. form_values is a static shared by all
 * tests, so a flag set here, such as show_elements, stays set on that shared object.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>Editing a reference's properties, insertion and base point, and the element list.</summary>
    public class PropertyTests
    {
        /// <summary>
        /// The cast goes through object so it compiles whatever type BEMain.BlockRef is declared
        /// as; at runtime it throws if the value is not a BlockReference.
        /// </summary>
        private static BlockReference Selected => (BlockReference)(object)BEMain.BlockRef;

        [Fact]
        public void Return_or_leaving_a_field_and_the_layer_list_change_the_reference() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Tag");
                var form = editor.Form;
                form.txtInsertX.Text = "120";
                // Return and leaving a field go to different handlers, and the test alternates
                // between them so both ways of committing a value are covered.
                editor.Raise("Textbox_KeyDown", form.txtInsertX, new KeyEventArgs(Keys.Return));
                form.txtInsertY.Text = "-4";
                editor.Raise("Textbox_Leave", form.txtInsertY, EventArgs.Empty);
                form.txtInsertZ.Text = "3";
                editor.Raise("Textbox_Leave", form.txtInsertZ, EventArgs.Empty);
                form.txtRotation.Text = "90";
                editor.Raise("Textbox_KeyDown", form.txtRotation, new KeyEventArgs(Keys.Return));
                form.txtScaleX.Text = "3";
                editor.Raise("Textbox_Leave", form.txtScaleX, EventArgs.Empty);
                form.txtScaleY.Text = "0";
                editor.Raise("Textbox_Leave", form.txtScaleY, EventArgs.Empty);
                form.txtScaleZ.Text = "abc";
                editor.Raise("Textbox_Leave", form.txtScaleZ, EventArgs.Empty);

                var tag = editor.References.Single(r => r.Name == "Tag");
                Assert.Equal(new[] { 120.0, -4, 3 }, (double[])tag.InsertionPoint);
                // The rotation is typed in degrees and stored in radians, so 90 becomes π/2; the
                // comparison uses 9 decimal places.
                Assert.Equal(Math.PI / 2, tag.Rotation, 9);
                Assert.Equal(new[] { 3.0, 2, 1 }, new[] { tag.XScaleFactor, tag.YScaleFactor, tag.ZScaleFactor });

                // The index is looked up by name because the list order comes from the drawing.
                // Setting SelectedIndex fires the combo's change handler, and that handler moves
                // the reference to the chosen layer.
                form.cmbLayers.SelectedIndex = form.cmbLayers.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("Walls");
                Assert.Equal("Walls", tag.Layer);
                Assert.Equal("Walls", form.cmbLayers.Text);
            }
        });

        [Fact]
        public void The_scale_fields_are_read_in_the_culture_s_number_format() => Editor.Run(() =>
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses the comma as its decimal separator, so "1,5" must read as 1.5. The
            // finally block restores the thread's culture so later code on this thread parses
            // numbers as before.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var editor = new Editor())
                {
                    editor.Select("Tag");
                    var form = editor.Form;
                    form.txtScaleX.Text = "1,5";
                    editor.Raise("Textbox_KeyDown", form.txtScaleX, new KeyEventArgs(Keys.Return));
                    form.txtScaleY.Text = "2,5";
                    editor.Raise("Textbox_KeyDown", form.txtScaleY, new KeyEventArgs(Keys.Return));
                    // Return in the unchanged fields, which show the values as the form fills them in
                    editor.Raise("Textbox_KeyDown", form.txtScaleX, new KeyEventArgs(Keys.Return));
                    editor.Raise("Textbox_KeyDown", form.txtScaleY, new KeyEventArgs(Keys.Return));
                    var tag = editor.References.Single(r => r.Name == "Tag");
                    Assert.Equal(new[] { 1.5, 2.5 }, new[] { tag.XScaleFactor, tag.YScaleFactor });
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        });

        [Fact]
        public void A_new_insertion_point_moves_the_reference_and_a_new_base_point_moves_the_content() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Tag");
                // Type queues the answer for the next point prompt. Starting from insertion point
                // 100,0,0, the test expects 105,1,0 after the typed 5,1, and the X field must show
                // the new value.
                editor.Type("5,1");
                editor.Form.cmdEP.PerformClick();
                Assert.Equal(new[] { 105.0, 1, 0 }, (double[])Selected.InsertionPoint);
                Assert.Equal("105", editor.Form.txtInsertX.Text);

                editor.Select("Tag");
                editor.Type("1,1");
                editor.Form.cmdBP.PerformClick();
                var circle = editor.Block("Tag").Entities.OfType<Circle>().Single();
                // The circle is expected at -1,-0.5,0 after the typed 1,1 base point. The content
                // moves opposite to the point, and the Y part comes out halved, which is
                // consistent with Tag's Y scale of 2.
                Assert.Equal(new[] { -1.0, -0.5, 0 }, circle.Center.ToArray());
            }
        });

        [Fact]
        public void A_cancelled_point_changes_nothing() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Tag");
                // An empty answer stands for a cancelled prompt. Opacity 1 and an enabled
                // pnlContainer show that the form is back in its normal state after the cancelled
                // pick.
                editor.Type("");
                editor.Form.cmdEP.PerformClick();
                Assert.Equal(new[] { 100.0, 0, 0 }, (double[])Selected.InsertionPoint);
                Assert.Equal(1, editor.Form.Opacity);
                Assert.True(editor.Form.pnlContainer.Enabled);
            }
        });

        [Fact]
        public void Clicking_the_first_column_hides_and_shows_an_element_and_a_double_click_edits_an_attribute() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // show_elements is set before selecting so that the element list gets filled for
                // Frame.
                BEMain.form_values.show_elements = true;
                editor.Select("Frame");
                var list = editor.Form.lvwSelection;
                var row = list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "AcDbLine");
                var line = editor.Block("Frame").Entities.OfType<Line>().Single();

                Cursor.Position = list.PointToScreen(new Point(row.Bounds.Left + 5, row.Bounds.Top + row.Bounds.Height / 2));
                editor.Raise("lvwSelection_Click", list, EventArgs.Empty);
                Assert.False(line.Visible);
                // Image 24 marks a hidden element and image 23 a visible one; a second click flips
                // the element back.
                Assert.Equal(24, row.ImageIndex);
                editor.Raise("lvwSelection_Click", list, EventArgs.Empty);
                Assert.True(line.Visible);
                Assert.Equal(23, row.ImageIndex);

                var attribute = list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "NUMBER (std)");
                Cursor.Position = list.PointToScreen(new Point(attribute.Bounds.Left + 80, attribute.Bounds.Top + attribute.Bounds.Height / 2));
                // The handler is registered before the double click because the attribute dialog
                // is modal. It fills in the new text and confirms before control returns to the
                // test.
                editor.Handle<frmEditAttribForm>(dialog =>
                {
                    dialog.txtText.Text = "200";
                    dialog.cmdOK.PerformClick();
                });
                editor.Raise("lvwSelection_DoubleClick", list, EventArgs.Empty);
                // SubItems[2] is the value column. The attribute on the Frame reference in the
                // drawing must change as well as the list row.
                Assert.Equal("200", attribute.SubItems[2].Text);
                Assert.Equal("200", editor.References.Single(r => r.Name == "Frame").Attributes.Single(a => a.TagString == "NUMBER").TextString);
            }
        });
    }
}
