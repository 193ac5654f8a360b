using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EwEnvironmentArchiver.Tests
{
    /// <summary>
    /// Runs Program.Main on its own UI thread, as a user starts the archiver, and reaches the dialog,
    /// its controls and the modal boxes it opens. Keeps the archiver's registry values as they were.
    /// </summary>
    public class ArchiverUi : IDisposable
    {
        public static readonly string Key = Field<string>(new EwRegistryOptions(), "mStrRegistryKey");
        private readonly Dictionary<RegistryKey, Dictionary<string, object>> saved = new Dictionary<RegistryKey, Dictionary<string, object>>();
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Thread uiThread = StartUiThread();
        private readonly ManualResetEventSlim ended = new ManualResetEventSlim();
        private bool started;

        private static Thread StartUiThread()
        {
            var thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public ArchiverUi()
        {
            foreach (var root in new[] { Registry.CurrentUser, Registry.LocalMachine })
                using (var key = root.CreateSubKey(Key))
                {
                    saved[root] = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
                    foreach (var name in key.GetValueNames()) key.DeleteValue(name);
                }
            Directory.CreateDirectory(Folder);
        }

        public EwEnvironmentArchiverDlg Dlg => Program.mEnvironmentArchiverDlg;
        public EwArchiveManager Manager => Field<EwArchiveManager>(Dlg, "mEwArchiveManager");
        public readonly EwRegistryOptions Options = new EwRegistryOptions();
        /// <summary>An empty output folder of the test's own, removed afterwards.</summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "archiver-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>The culture the user runs the archiver under.</summary>
        public CultureInfo Culture = CultureInfo.CurrentCulture;

        public static string StoredValue(string name) => (string)Registry.CurrentUser.OpenSubKey(Key).GetValue(name);

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        public T Control<T>(string name) where T : Control => Field<T>(Dlg, name);

        /// <summary>
        /// Starts Program.Main with these arguments; returns once the dialog is loaded and painted
        /// (a click posted before its window shows is lost). Every run uses the same UI thread:
        /// mono posts an Application.Exit made on another thread to the thread that first used
        /// Windows Forms.
        /// </summary>
        public void Start(params string[] args)
        {
            Program.mEnvironmentArchiverDlg = null;
            started = true;
            work.Add(() =>
            {
                Thread.CurrentThread.CurrentCulture = Culture;
                try { typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args }); }
                catch (TargetInvocationException e) { Failure = e.InnerException; }
                finally { ended.Set(); }
            });
            WaitFor(() => Dlg != null && Dlg.IsHandleCreated && Dlg.Tag?.ToString() == "Environment Archiver");
            var painted = new ManualResetEventSlim();
            On(() => { Dlg.btnOk.Paint += (sender, e) => painted.Set(); Dlg.btnOk.Invalidate(); });
            Assert.True(painted.Wait(TimeSpan.FromSeconds(30)));
        }

        /// <summary>What ended Program.Main by escaping it, if anything did.</summary>
        public Exception Failure { get; private set; }

        public bool WaitForExit(int seconds) => ended.Wait(TimeSpan.FromSeconds(seconds));

        public T On<T>(Func<T> action) => (T)Dlg.Invoke(action);

        public void On(Action action) => Dlg.Invoke(action);

        /// <summary>
        /// Clicks from the test thread, so that a modal box the click opens can be answered here.
        /// The press and release are posted to the button, so the click runs from the message loop
        /// as a user's does, and what escapes it is handled as it is then.
        /// </summary>
        public void Click(string buttonName)
        {
            IntPtr button = On(() => Control<Button>(buttonName).Handle);
            MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Control).Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);
            foreach (int message in new[] { 0x201, 0x202 }) // WM_LBUTTONDOWN, WM_LBUTTONUP at (1, 1)
                post.Invoke(null, new object[] { button, Enum.ToObject(post.GetParameters()[1].ParameterType, message), (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)0x10001 });
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Waits for an open form that fits, other than the main dialog.
        /// </summary>
        public static Form WaitForForm(Func<Form, bool> fits, int seconds = 30)
        {
            Form found = null;
            WaitFor(() => (found = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f != Program.mEnvironmentArchiverDlg && f.Visible && fits(f))) != null, seconds);
            return found;
        }

        /// <summary>
        /// Answers the next message box and returns its text.
        /// </summary>
        public static string AnswerMessageBox(DialogResult answer, int seconds = 30)
        {
            Form box = WaitForForm(f => f.GetType().Name == "MessageBoxForm", seconds);
            string text = Field<string>(box, "msgbox_text");
            box.Invoke(new Action(() => box.DialogResult = answer));
            WaitFor(() => !box.Visible);
            return text;
        }

        /// <summary>
        /// Waits for the archive worker to show this progress, then for its completion handler.
        /// </summary>
        public void WaitForArchiveEnd(string progress)
        {
            WaitFor(() => On(() => Control<Label>("labelProgress").Text) == progress, 60);
            // The worker pauses 5 s after the progress; its completion handler enables OK again.
            On(() => Dlg.btnOk.Enabled = false);
            WaitFor(() => On(() => Dlg.btnOk.Enabled));
        }

        /// <summary>
        /// Calls a private handler of the dialog on its thread without waiting for it.
        /// </summary>
        public void Handle(string handler) => Dlg.BeginInvoke(new Action(() =>
            Dlg.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Dlg, new object[] { Dlg, EventArgs.Empty })));

        /// <summary>
        /// Accepts the next common dialog (file or folder picker) as it is preset.
        /// </summary>
        public static void AcceptCommonDialog()
        {
            Form dialog = WaitForForm(f => f.AcceptButton != null && f.GetType().Name != "MessageBoxForm");
            dialog.Invoke(new Action(() => ((Button)dialog.AcceptButton).PerformClick()));
            WaitFor(() => !dialog.Visible);
        }

        public void Dispose()
        {
            if (started && !ended.IsSet)
            {
                Dlg.BeginInvoke(new Action(Application.Exit));
                ended.Wait(TimeSpan.FromSeconds(30));
            }
            foreach (var hive in saved)
                using (var key = hive.Key.CreateSubKey(Key))
                {
                    foreach (var name in key.GetValueNames()) key.DeleteValue(name);
                    foreach (var value in hive.Value) key.SetValue(value.Key, value.Value);
                }
            Directory.Delete(Folder, true);
        }
    }
}
