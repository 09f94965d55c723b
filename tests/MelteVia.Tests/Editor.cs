using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;

namespace MelteVia.Tests
{
    /// <summary>
    /// Starts the editor on a fresh copy of the sample drawing, on the one thread that runs every
    /// test body (the code keeps static state and Windows Forms wants one UI thread), answers its
    /// dialogs and feeds its command line.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public static readonly string SampleDrawing = Path.Combine(Path.GetDirectoryName(typeof(Editor).Assembly.Location), "stubs", "sample.dwg");

        static Editor()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the body on the UI thread and rethrows what it throws.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "meltevia-" + Guid.NewGuid().ToString("N"));
        public readonly Document Document;
        public readonly List<string> Messages = new List<string>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly Queue<Func<Form, bool>> answers = new Queue<Func<Form, bool>>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        /// <summary>Opens a copy of the drawing and starts the editor as BE_GO does.</summary>
        public Editor(bool keepSettings = false, string drawing = null)
        {
            if (!keepSettings) Registry.CurrentUser.DeleteSubKeyTree(@"Software\NEWBEBYMM", false);
            Directory.CreateDirectory(Folder);
            var path = Path.Combine(Folder, "sample.dwg");
            File.Copy(drawing ?? SampleDrawing, path);
            BEMain.form_values = new Form_Values();
            BEMain.IsOpenMode = false;
            BEMain.OpenBlock = BEMain.BlockRef = BEMain.HighlightBlockref = BEMain.ParentBlockRef = BEMain.DisplayBlockRef = null;
            BEMain.Ep_Point = null;
            BEMain.CurrentTreeNode = null;
            Document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(path);
            timer.Tick += AnswerDialogs;
            timer.Start();
            Commands.ShowMainForm();
            Pump();
        }

        public frmMain Form => BEMain.MainForm;
        public Database Database => Document.Database;
        public BlockTableRecord Block(string name) => Database.GetBlock(name);
        public IEnumerable<BlockReference> References => Database.ModelSpace.Entities.OfType<BlockReference>().Where(r => r.Layer != "BEtmpLayer");

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>The lines typed at AutoCAD's command line, one answer each.</summary>
        public void Type(params string[] lines) => Console.SetIn(new StringReader(string.Join(Environment.NewLine, lines) + Environment.NewLine));

        /// <summary>Selects the node as a click does, by the path of node texts from the root.</summary>
        public TreeNode Select(params string[] path)
        {
            var nodes = Form.trvBlocksTree.Nodes;
            TreeNode node = null;
            foreach (var text in path)
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text == text);
                Form.trvBlocksTree.SelectedNode = node;
                nodes = node.Nodes;
            }
            Pump();
            return node;
        }

        /// <summary>Calls one of the form's private event handlers, as its control would.</summary>
        public void Raise(string handler, object sender, EventArgs e) =>
            typeof(frmMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new[] { sender, e });

        /// <summary>The next message box is answered with the result.</summary>
        public void Reply(DialogResult result) => answers.Enqueue(f =>
        {
            if (f.GetType().Name != "MessageBoxForm") return false;
            f.DialogResult = result;
            return true;
        });

        /// <summary>The next file dialog is answered with the path.</summary>
        public void ChooseFile(string path) => answers.Enqueue(f =>
        {
            var dialog = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as FileDialog;
            if (dialog == null) return false;
            var field = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
            ((ComboBox)field.GetValue(dialog)).Text = path;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            return true;
        });

        /// <summary>
        /// The next dialog of type T is handled by the action, which runs after the timer's tick, so
        /// that it may open further dialogs.
        /// </summary>
        public void Handle<T>(Action<T> action) where T : Form => answers.Enqueue(f =>
        {
            if (!(f is T form)) return false;
            form.BeginInvoke(action, form);
            return true;
        });

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToArray())
            {
                bool isMessage = form.GetType().Name == "MessageBoxForm";
                if (isMessage) Messages.Add(Text(form));
                if (answers.Count > 0 && answers.Peek()(form))
                {
                    answers.Dequeue();
                    answered.Add(form);
                }
                else if (isMessage)
                {
                    // A message box no test answers is noted and closed, so that no test hangs on it.
                    form.DialogResult = DialogResult.OK;
                    answered.Add(form);
                }
            }
        }

        private static string Text(Form messageBox) =>
            (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(messageBox);

        public void Dispose()
        {
            BEMain.IsOpenMode = false;
            BEMain.OpenBlock = null;
            if (!Form.IsDisposed) Form.Close();
            Pump();
            timer.Stop();
            timer.Dispose();
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f is frmSmallForm).ToArray()) form.Dispose();
            Console.SetIn(new StringReader(""));
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
