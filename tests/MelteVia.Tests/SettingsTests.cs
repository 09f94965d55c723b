/*
 * These tests exercise the settings dialog frmSetupInfoForm, the saving of settings when one
 * Editor closes and their reading by a second one created with keepSettings, the fallbacks for bad
 * stored values, and the start log written when an INI enables it. Dialogs are modal, so each test
 * registers a handler with editor.Handle before the click that opens the dialog. Field reads the
 * dialog's private controls through reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MelteVia.Tests
{
    /// <summary>The settings dialog, settings across starts and the start log.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a wrong name fails with a
        /// NullReferenceException, not a cast error.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void SETTINGS_opens_the_setup_tab_on_a_left_click_the_info_tab_on_a_right_click_and_OK_saves() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // tab is captured inside the handler because the dialog is only open while the
                // handler runs. A left click must open tab 0 and a right click tab 1.
                int tab = -1;
                editor.Handle<frmSetupInfoForm>(dialog =>
                {
                    tab = dialog.tabctlSetupInfo.SelectedIndex;
                    Field<CheckBox>(dialog, "chkZoom2Block").Checked = true;
                    Field<CheckBox>(dialog, "chkShowElements").Checked = true;
                    Field<Button>(dialog, "cmdOK").PerformClick();
                });
                editor.Raise("cmdSettings_MouseDown", editor.Form.cmdSettings, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(0, tab);
                Assert.True(BEMain.form_values.zoom2bloc);
                Assert.True(BEMain.form_values.show_elements);
                // With zoom2bloc saved as true, the zoom scrollbar is shown.
                Assert.True(editor.Form.ctlZoomScrollbar.Visible);

                editor.Handle<frmSetupInfoForm>(dialog =>
                {
                    tab = dialog.tabctlSetupInfo.SelectedIndex;
                    Field<CheckBox>(dialog, "chkZoom2Block").Checked = false;
                    Field<Button>(dialog, "cmdCancel").PerformClick();
                });
                editor.Raise("cmdSettings_MouseDown", editor.Form.cmdSettings, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal(1, tab);
                // Cancel discards the unchecked box, so zoom2bloc stays true from the first run.
                Assert.True(BEMain.form_values.zoom2bloc);
            }
        });

        [Fact]
        public void Closing_the_dialog_asks_whether_to_save() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                editor.Handle<frmSetupInfoForm>(dialog =>
                {
                    Field<CheckBox>(dialog, "chkSmallAfterOpen").Checked = true;
                    editor.Reply(DialogResult.No);
                    dialog.Close();
                });
                editor.Form.cmdSetupInfo.PerformClick();
                Assert.False(BEMain.form_values.small_after_open);

                editor.Handle<frmSetupInfoForm>(dialog =>
                {
                    Field<CheckBox>(dialog, "chkSmallAfterOpen").Checked = true;
                    editor.Reply(DialogResult.Yes);
                    dialog.Close();
                });
                editor.Form.cmdSetupInfo.PerformClick();
                Assert.True(BEMain.form_values.small_after_open);
                // The save question is asked once for each of the two closes.
                Assert.Equal(2, editor.Messages.Count(m => m == "Settings speichern?"));
            }
        });

        [Fact]
        public void The_font_buttons_apply_their_font_and_the_documentation_button_says_that_it_found_nothing() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var chosen = new Font(FontFamily.GenericSansSerif, 12);
                editor.Handle<frmSetupInfoForm>(dialog =>
                {
                    // The nested handler catches the form that the font button opens. The test
                    // reads the FontDialog from that form's private owner field, sets the chosen
                    // font, and clicks the form's OK button.
                    editor.Handle<Form>(fontForm =>
                    {
                        var fontDialog = Field<FontDialog>(fontForm, "owner");
                        fontDialog.Font = chosen;
                        fontForm.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    });
                    Field<Button>(dialog, "cmdTreeFont1").PerformClick();
                    // The documentation button is on tab 1. No online documentation or local file
                    // is found, so it shows a message.
                    dialog.tabctlSetupInfo.SelectedIndex = 1;
                    Field<Button>(dialog, "cmdDocumentation").PerformClick();
                    Field<Button>(dialog, "cmdOK").PerformClick();
                });
                editor.Form.cmdSetupInfo.PerformClick();

                Assert.Equal(chosen.FontFamily.Name, editor.Form.trvBlocksTree.Font.FontFamily.Name);
                Assert.Equal(12, editor.Form.trvBlocksTree.Font.Size);
                Assert.Equal(chosen.FontFamily.Name, BEMain.form_values.Tree_Font);
                Assert.Contains("Es wurde keine Online Dokumentation und auch keine lokale Datei zum Anzeigen gefunden!", editor.Messages);
            }
        });

        [Fact]
        public void A_second_start_brings_back_place_fonts_options_zoom_factor_functions_and_the_internal_blocks_view() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                // Everything set in this first Editor is saved when it is disposed. The second
                // Editor, with keepSettings, must read it all back.
                editor.Form.Left = 120;
                editor.Form.Top = 80;
                BEMain.form_values.Tree_Font = BEMain.form_values.Tree2_Font = FontFamily.GenericMonospace.Name;
                BEMain.form_values.Tree_FontSize = "11";
                BEMain.form_values.zoom2bloc = true;
                BEMain.form_values.all_struct_click = true;
                BEMain.form_values.listsort = true;
                editor.Form.ctlZoomScrollbar.Value = 7;
                // This shows internal blocks, so the second start lists *Model_Space and
                // *Paper_Space. listsort puts the tree in alphabetical order, unlike the drawing
                // order seen at start.
                editor.Form.cmdAlleInternenAnzeigen.PerformClick();
                BEMain.form_values.act_function = 3;
                BEMain.form_values.act_functionBL = 1;
            }
            using (var editor = new Editor(keepSettings: true))
            {
                Assert.Equal(new[] { 120, 80 }, new[] { editor.Form.Left, editor.Form.Top });
                Assert.Equal(FontFamily.GenericMonospace.Name, editor.Form.trvBlocksTree.Font.FontFamily.Name);
                Assert.Equal(11, editor.Form.trvBlocksTree.Font.Size);
                Assert.Equal(FontFamily.GenericMonospace.Name, editor.Form.lvwSelection.Font.FontFamily.Name);
                Assert.True(BEMain.form_values.zoom2bloc && BEMain.form_values.all_struct_click);
                Assert.Equal(7, editor.Form.ctlZoomScrollbar.Value);
                Assert.Equal("INSERT", editor.Form.cmdExport.Text);
                Assert.Equal("COPY", editor.Form.cmdWBlock.Text);
                Assert.True(BEMain.form_values.show_intern_blocks);
                Assert.Equal(new[] { "*Model_Space", "*Paper_Space", "Bolt", "Frame", "Plate", "Rack", "Tag" }, editor.Form.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        });

        [Fact]
        public void Stored_places_outside_the_drawing_window_and_a_missing_zoom_factor_fall_back() => Editor.Run(() =>
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\NEWBEBYMM", false);
            // TOP 5000 and LEFT -20 lie outside the drawing window, so both fall back to 0. HEIGHT
            // 200 is raised to 310. The missing zoom factor becomes "4".
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\NEWBEBYMM\Window", "TOP", "5000");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\NEWBEBYMM\Window", "LEFT", "-20");
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\NEWBEBYMM\Window", "HEIGHT", "200");
            using (var editor = new Editor(keepSettings: true))
            {
                Assert.Equal(new[] { 0, 0, 310 }, new[] { BEMain.form_values.top, BEMain.form_values.left, BEMain.form_values.height });
                Assert.Equal(new[] { 0, 0 }, new[] { editor.Form.Top, editor.Form.Left });
                Assert.True(editor.Form.Height >= editor.Form.MinimumSize.Height);
                Assert.Equal("4", BEMain.form_values.zoomfactor);
                Assert.Equal("EXPORT", editor.Form.cmdExport.Text);
                Assert.Equal("WBLOCK", editor.Form.cmdWBlock.Text);
            }
        });

        [Fact]
        public void The_start_writes_its_line_when_the_ini_that_it_names_enables_logging() => Editor.Run(() =>
        {
            // log_BE names u:\sys\dbase\sys.ini; here a path with backslashes is a file of that name.
            var ini = Path.Combine(Directory.GetCurrentDirectory(), @"u:\sys\dbase\sys.ini");
            var server = Path.Combine(Path.GetTempPath(), "meltevia-log");
            // On this platform the backslash is part of the file name, so dat is a file directly
            // in the temp folder, not in a meltevia-log folder.
            var dat = server + @"\dbase" + Environment.UserName + ".dat";
            try
            {
                File.WriteAllLines(ini, new[] { "[BE]", "LOG=1", "SERVER_PATH=" + server });
                File.WriteAllText(dat, "");
                using (var editor = new Editor())
                {
                    var lines = File.ReadAllLines(dat);
                    Assert.Equal("[BE-Starting]", lines[0]);
                    Assert.StartsWith(BEMain.form_caption + " Starting ", lines[1]);
                    // The start line begins with the form caption and " Starting ", and ends with
                    // "=" and the drawing's full name.
                    Assert.EndsWith("=" + editor.Document.FullName, lines[1]);
                }

                File.WriteAllLines(ini, new[] { "[BE]", "LOG=0", "SERVER_PATH=" + server });
                File.WriteAllText(dat, "");
                using (new Editor())
                {
                    // With LOG=0, the file stays empty.
                    Assert.Equal("", File.ReadAllText(dat));
                }
            }
            finally
            {
                File.Delete(ini);
                File.Delete(dat);
            }
        });
    }
}
