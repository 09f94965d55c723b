/*
 * Exercises how the editor window behaves toward the drawing: it refuses erases while shown,
 * cleans up differently when closed by Escape or by Close, steps transparency with Ctrl and the
 * wheel, and handles splitter layout and zoom-to-block. Each test builds an Editor in a using
 * block inside Editor.Run and acts on the form or the document. It calls Editor.Pump so queued
 * window messages and deferred work run before the asserts. The Ctrl test holds a real key with
 * the external xdotool tool, because Control.ModifierKeys reads the live keyboard state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>Erase protection, window handling and zoom.</summary>
    public class WindowTests
    {
        [Fact]
        public void Erasing_an_element_while_the_editor_is_shown_is_refused_and_allowed_again_when_it_hides() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var circle = editor.Database.ModelSpace.Entities.OfType<Circle>().Single();
                // The erase throws an AutoCAD runtime exception at once. The refusal message only
                // appears once Pump has run the queued work.
                Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => circle.Delete());
                Editor.Pump();
                Assert.False(circle.IsErased);
                Assert.Contains("Bitte keine Elemente der Zeichnung löschen während der Blockeditor offen ist! Löschen wurde unterdrückt.", editor.Messages);

                // Within 30 seconds a second erase is refused without a second message.
                Assert.Throws<Autodesk.AutoCAD.Runtime.Exception>(() => circle.Delete());
                Editor.Pump();
                Assert.Single(editor.Messages);

                // Hiding the form lifts the protection, and ShowForm(false) brings the form back
                // before the using block disposes the editor.
                editor.Form.HideForm();
                circle.Delete();
                Assert.True(circle.IsErased);
                editor.Form.ShowForm(false);
            }
        });

        [Fact]
        public void Escape_closes_the_editor_saves_the_settings_and_cleans_up() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var form = editor.Form;
                editor.Select("Frame");
                Assert.NotNull(editor.Database.FindLayer("BEtmpLayer"));
                // Escape runs the full shutdown. It removes the temporary highlight layer with its
                // entities, the selection sets and the temporary UCS, and makes the named world
                // UCS current again. It also writes the window height to the user registry as text
                // and clears BEMain.dwg.
                editor.Raise("frmMain_KeyDown", form, new KeyEventArgs(Keys.Escape));
                Editor.Pump();

                Assert.True(form.IsDisposed);
                Assert.DoesNotContain(editor.Database.ModelSpace.Entities, e => e.Layer == "BEtmpLayer");
                Assert.Null(editor.Database.FindLayer("BEtmpLayer"));
                Assert.Empty(((Autodesk.AutoCAD.ApplicationServices.SelectionSetCollection)(object)editor.Document.SelectionSets).Sets);
                Assert.Equal("Welt", editor.Document.GetVariable("UCSNAME"));
                Assert.DoesNotContain(editor.Database.Ucss, u => u.Name == "BEtmpUCS");
                Assert.Equal((short)1, editor.Document.GetVariable("WORLDUCS"));
                Assert.Equal(form.Height.ToString(), Registry.GetValue(@"HKEY_CURRENT_USER\Software\NEWBEBYMM\Window", "HEIGHT", null));
                Assert.Null(BEMain.dwg);
            }
        });

        [Fact]
        public void Closing_while_a_block_is_open_shows_the_small_form_instead() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Select("Frame");
                // With a block opened for editing, closing does not dispose the form. The small
                // form takes over with the main form's opacity, and open mode stays set.
                editor.Form.cmdOpenClose.PerformButtonClick();
                editor.Form.Opacity = 0.8;
                editor.Form.Close();
                Editor.Pump();
                Assert.False(editor.Form.IsDisposed);
                Assert.True(BEMain.SmallForm.Visible);
                Assert.Equal(0.8, BEMain.SmallForm.Opacity, 2);
                Assert.True(BEMain.IsOpenMode);
            }
        });

        [Fact]
        public void Ctrl_and_the_wheel_step_the_transparency() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var form = editor.Form;
                form.Activate();
                Editor.Pump();
                Xdotool("keydown --window " + form.Handle + " ctrl");
                try
                {
                    // xdotool acts outside this process, so the loop polls up to 50 times at 20
                    // ms, about one second, pumping messages until the held Ctrl shows.
                    for (int i = 0; i < 50 && Control.ModifierKeys != Keys.Control; i++)
                    {
                        System.Threading.Thread.Sleep(20);
                        Editor.Pump();
                    }
                    Assert.Equal(Keys.Control, Control.ModifierKeys);
                    // OnMouseWheel is protected, so it is invoked through reflection, and a delta
                    // of 120 is one wheel notch.
                    var wheel = typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    for (int i = 0; i < 5; i++) wheel.Invoke(form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });
                    // Five forward notches leave the opacity at 0.2, and one backward notch then
                    // raises it by 0.2 to 0.4.
                    Assert.Equal(0.2, form.Opacity, 2);
                    wheel.Invoke(form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
                    Assert.Equal(0.4, form.Opacity, 2);
                }
                finally
                {
                    // The key is released in finally, so a failed assert does not leave Ctrl held
                    // for later tests.
                    Xdotool("keyup --window " + form.Handle + " ctrl");
                }
            }
        });

        [Fact]
        public void Moving_the_splitter_gives_the_tree_the_height_and_keeps_the_properties_at_the_bottom() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var form = editor.Form;
                form.Height = 700;
                // With the form 700 high and the splitter at 400, the properties panel ends 3
                // pixels above the splitter. The tree fills down to 6 pixels above the panel, and
                // its top stays at 30.
                form.splitContainer1.SplitterDistance = 400;
                Editor.Pump();
                Assert.Equal(400 - 3, form.pnlProperties.Bottom);
                Assert.Equal(form.pnlProperties.Top - 6, form.trvBlocksTree.Bottom);
                Assert.Equal(30, form.trvBlocksTree.Top);
            }
        });

        private static void Xdotool(string arguments)
        {
            // Runs xdotool directly without a shell and waits for it to exit, so the key change
            // has been sent before the test goes on.
            using (var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
                process.WaitForExit();
        }

        [Fact]
        public void The_zoom_scroll_bar_zooms_to_the_selected_block_by_its_factor() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // zoom2bloc turns on zooming to the selected block, and the scroll bar value sets
                // the zoom factor.
                BEMain.form_values.zoom2bloc = true;
                editor.Form.ctlZoomScrollbar.Value = 10;
                editor.Select("Tag");
                // Tag's circle of radius 2, scaled 1,2,1, is 8 high: the view's height at factor 10/10.
                double full = editor.Document.GetVariable("VIEWSIZE");
                Assert.Equal(8, full, 6);

                editor.Form.ctlZoomScrollbar.Value = 5;
                // Halving the scroll bar value from 10 to 5 doubles VIEWSIZE, from 8 to 16.
                Assert.Equal(full * 2, (double)editor.Document.GetVariable("VIEWSIZE"), 6);
            }
        });
    }
}
