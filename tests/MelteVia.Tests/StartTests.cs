/*
 * These tests start the editor in three ways: as the BE_GO command through Editor, through
 * Program.Main as its own program with ACAD_DRAWING naming the drawing, and in a separate host
 * process run under mono and driven with xdotool. WaitForWindow polls xdotool for a window title
 * matching a pattern, and Run starts a program and returns its trimmed output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Application;
using DocumentManager = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace MelteVia.Tests
{
    /// <summary>Starting the editor as the add-in command and as its own program.</summary>
    public class StartTests
    {
        /// <summary>
        /// This is the tree's order at start, which is the drawing's order, not alphabetical.
        /// </summary>
        private static readonly string[] TopLevel = { "Frame", "Plate", "Tag", "Bolt", "Rack" };

        [Fact]
        public void BE_GO_lists_top_level_references_layers_and_status() => Editor.Run(() =>
        {
            using (var editor = new Editor())
            {
                var form = editor.Form;
                Assert.True(form.Visible);
                Assert.Equal(TopLevel, form.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "0", "Walls", "Fixed", "BEtmpLayer" }, form.cmbLayers.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(Environment.UserName + "@" + Environment.MachineName, form.lbl_0_Msg.Text);
                // Five top-level references; the seven blocks match the seven names that the
                // internal-blocks view lists.
                Assert.Equal("5", form.lbl_1_Counter.Text);
                Assert.Equal("7", form.lbl_2_Blocks.Text);
                Assert.Null(form.Owner);
            }
        });

        [Fact]
        public void Program_Main_opens_the_drawing_that_ACAD_DRAWING_names() => Editor.Run(() =>
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\NEWBEBYMM", false);
            // Clearing the active document through reflection makes Main open the drawing itself
            // from ACAD_DRAWING, and new Form_Values drops settings left by earlier tests.
            typeof(Autodesk.AutoCAD.ApplicationServices.DocumentCollection).GetProperty("MdiActiveDocument").SetValue(DocumentManager.DocumentManager, null);
            Environment.SetEnvironmentVariable("ACAD_DRAWING", Editor.SampleDrawing);
            BEMain.form_values = new Form_Values();
            string[] listed = null;
            // Main only returns once its form closes. The timer ticks every 100 ms on the same
            // message loop, waits until the form is visible, takes the tree names, and closes the
            // form so that Main returns.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                if (!BEMain.MainForm.Visible) return;
                timer.Stop();
                listed = BEMain.MainForm.trvBlocksTree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                BEMain.MainForm.Close();
            };
            timer.Start();
            try
            {
                // Main is non-public, so it is reached through reflection. An exception it throws
                // arrives wrapped in a TargetInvocationException.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                timer.Dispose();
                Environment.SetEnvironmentVariable("ACAD_DRAWING", null);
            }
            Assert.Equal(TopLevel, listed);
            Assert.Equal(Path.GetFullPath(Editor.SampleDrawing), DocumentManager.DocumentManager.MdiActiveDocument.FullName);
        });

        [Fact]
        public void With_the_dialog_option_the_editor_is_owned_by_the_AutoCAD_window() => Editor.Run(() =>
        {
            // keepSettings makes the new Editor read this DWord, so show_dialog_modal is on and
            // the AutoCAD main window owns the form.
            Registry.SetValue(@"HKEY_CURRENT_USER\Software\NEWBEBYMM\Functions", "SHOWDIALOGMODAL", 1, RegistryValueKind.DWord);
            using (var editor = new Editor(keepSettings: true))
            {
                Assert.True(BEMain.form_values.show_dialog_modal);
                Assert.Same(AcadApplication.MainWindow, editor.Form.Owner);
            }
        });

        [Fact]
        public void The_host_example_runs_BE_GO_typed_as_a_command() => Editor.Run(() =>
        {
            // The repository root is taken as five directory levels above the test assembly.
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "../../../../.."));
            var host = Path.Combine(root, "stubs/Host/bin/Debug/net48/AcadHost.exe");
            using (var process = Process.Start(new ProcessStartInfo("mono", $"\"{host}\" \"{Editor.SampleDrawing}\"") { UseShellExecute = false }))
            {
                try
                {
                    var acad = WaitForWindow(process, "^AutoCAD stand-in$");
                    // BE_GO is typed into the focused host window, and Return then runs it as a
                    // command.
                    Run("xdotool", $"windowfocus --sync {acad} type --window {acad} BE_GO");
                    Run("xdotool", $"key --window {acad} Return");
                    // form_caption, with its non-ASCII sign left to the pattern
                    Assert.NotEqual("", WaitForWindow(process, "^BE .+ " + typeof(BEMain).Assembly.GetName().Version.ToString().Replace(".", "\\.") + "$"));
                }
                finally
                {
                    // The host process is killed even when the assertion fails, so no host is left
                    // running.
                    process.Kill();
                }
            }
        });

        private static string WaitForWindow(Process process, string pattern)
        {
            string window = "";
            // The loop tries at most 100 times with 100 ms sleeps, about 10 s in all. It returns
            // "" if no window ever matches, and otherwise the first window id xdotool prints.
            for (int i = 0; i < 100 && window == ""; i++)
            {
                System.Threading.Thread.Sleep(100);
                window = Run("xdotool", $"search --pid {process.Id} --name \"{pattern}\"").Split('\n')[0];
            }
            return window;
        }

        private static string Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot block
                // the child while the test waits for it.
                var output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }
    }
}
