using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CsvReader.Tests
{
    /// <summary>
    /// The main form as the program shows it, with the drop events a user's drag raises.
    /// </summary>
    public class TestForm : MainForm
    {
        static DragEventArgs Dragged(string[] files) => new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);

        public void Drop(params string[] files) => OnDragDrop(Dragged(files));

        public T Get<T>(string name) where T : Control => (T)Controls.Find(name, true)[0];

        public void Click(string name) => Get<Button>(name).PerformClick();

        public void Check(string name, bool value)
        {
            if (Get<Control>(name) is CheckBox box)
            {
                box.Checked = value;
            }
            else
            {
                Get<RadioButton>(name).Checked = value;
            }
        }

        public DragDropEffects Enter(params string[] files)
        {
            DragEventArgs e = Dragged(files);
            OnDragEnter(e);
            return e.Effect;
        }

        /// <summary>
        /// Raises a control's own event, as a click or a mouse move over it does.
        /// </summary>
        public void Raise(string name, string handler) => typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Runs the form on the test's thread from the default settings, closes each message box or
    /// dialog it opens (recording its text) and collects what the Excel stand-in shows.
    /// </summary>
    public sealed class Driver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "csvreader-tests-" + Guid.NewGuid().ToString("N"));
        public TestForm Form;

        /// <summary>
        /// The program's user settings.
        /// </summary>
        public static ApplicationSettingsBase Settings => (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("CsvReader.Properties.Settings").GetProperty("Default").GetValue(null);
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        public Driver()
        {
            Directory.CreateDirectory(Folder);
            Settings.Reset();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? box.Text);
                    box.Close();
                }
            };
            closer.Start();
            Form = Show();
        }

        /// <summary>
        /// Shows a new form. The form reads the runner's own arguments as a command line, so the
        /// message that refuses them is closed and the command-line state taken back.
        /// </summary>
        public TestForm Show()
        {
            TestForm form = new TestForm();
            form.Show();
            Pump(() => true);
            form.commandExecution = false;
            form.Check("AutoExitCheckBox", false);
            Messages.Clear();
            return form;
        }

        public void Pump(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (!done() && DateTime.Now < deadline);
            Application.DoEvents();
        }

        public string File(string name, string text, string encoding = "utf-8")
        {
            string path = Path.Combine(Folder, name);
            System.IO.File.WriteAllBytes(path, Encoding.GetEncoding(encoding).GetBytes(text));
            return path;
        }

        /// <summary>
        /// Runs the job on a file (as a drop does, or through the given start) and returns what the
        /// Excel stand-in showed.
        /// </summary>
        public string Open(string path, Action start = null)
        {
            TextWriter console = Console.Out;
            StringWriter shown = new StringWriter();
            Console.SetOut(shown);
            try
            {
                if (start == null)
                {
                    MainForm.originalFilePath = path;
                    Form.Click("SubmitButton");
                }
                else
                {
                    start();
                }
                Pump(() => MainForm.originalFilePath == "");
            }
            finally
            {
                Console.SetOut(console);
            }
            return shown.ToString().Replace("\r\n", "\n");
        }

        public void Dispose()
        {
            closer.Dispose();
            // a tray balloon left by a command-line run crashes Mono's finalizer at shutdown, so the
            // tray icon is hidden while the display is still there
            ((NotifyIcon)typeof(MainForm).GetField("notifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).Visible = false;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            MainForm.originalFilePath = "";
            Directory.Delete(Folder, true);
        }
    }
}
