using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sunny.UI.Demo;
using USB_HID;

namespace App.Tests
{
    /// <summary>
    /// Runs the program's main window on one UI thread shared by every test, with a fresh database
    /// file and the simulated logger holding the readings a test gives it.
    /// </summary>
    public static class Harness
    {
        private static readonly SynchronizationContext ui;
        private static readonly Thread uiThread;

        static Harness()
        {
            // Mono's file dialogs open on the desktop folder and refuse a typed path while it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            var ready = new ManualResetEvent(false);
            SynchronizationContext ctx = null;
            uiThread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                ctx = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(ctx);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            ready.WaitOne();
            ui = ctx;
            // The test domain is unloaded at the end of the run. Its UI thread ends first, as Mono can lose the
            // abort that the unload sends it in the middle of a paint, and the unload would then wait for ever.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                Ui(() => { DisposeForms(); Application.ExitThread(); });
                uiThread.Join(10000);
            };
        }

        private static void DisposeForms()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        /// <summary>Runs the action on the UI thread and waits for it, two minutes at most, so a modal form that
        /// nothing answers fails the test instead of holding the run.</summary>
        public static void Ui(Action action)
        {
            if (Thread.CurrentThread == uiThread) { action(); return; }   // a read inside another Ui call
            Exception error = null;
            var done = new ManualResetEvent(false);
            ui.Post(_ => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } }, null);
            if (!done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("the UI thread is held, e.g. by a form no test answers");
            if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
        }

        public static T Ui<T>(Func<T> func)
        {
            T result = default(T);
            Ui(() => { result = func(); });
            return result;
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20, string what = "condition")
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition))
            {
                if (DateTime.Now > end) throw new TimeoutException("timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A fresh database, the logger plugged in with the given readings, and a new main window
        /// in the given language and mode, shown on the UI thread.
        /// </summary>
        public static FMain Start(string language = "zh-CN", bool fda = false, string mode = "", params (double, double)[] readings)
            => Start(null, language, fda, mode, readings);

        /// <summary>
        /// As Start, with logIn run on the UI thread once the fresh database is in place and before the
        /// main window is made, as the FDA log-in runs at the program's start.
        /// </summary>
        public static FMain Start(Action logIn, string language = "zh-CN", bool fda = false, string mode = "", params (double, double)[] readings)
        {
            Ui(DisposeForms);
            DBHelper.SqLiteExt.DbPath = Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid().ToString("N") + ".db");
            SimulatedLogger.Reset();
            SimulatedLogger.Readings = readings.ToList();
            SimulatedLogger.Plugged = true;
            FMain.CurrLanguage = FMain.systemLanguage = language;
            FMain.CurrMode = mode;
            FMain.FDASwitch = fda;
            Export.FDASwitch = false;   // as at a program start; the report form reads the setting when made
            FMain.deviceConnected = false;
            FMain.newGroup = new Models.RecordGroup();   // no trip read yet, as at a program start
            FMain.newRecordListBase = new System.Collections.Generic.List<Models.PackageRecordModel>();
            if (logIn != null) Ui(logIn);
            return Ui(() => { var main = new FMain(); main.Show(); return main; });
        }

        /// <summary>
        /// Clicks the named button on the first open form that matches, as soon as it shows; runs
        /// in the background, so call it before the action that opens a modal form. fill, if given,
        /// fills the form in first; a null button clicks the form's accept button.
        /// </summary>
        public static void ClickWhenShown(Func<Form, bool> match, string button = "btnOK", int seconds = 20, Action<Form> fill = null)
        {
            new Thread(() =>
            {
                var end = DateTime.Now.AddSeconds(seconds);
                bool done = false;
                while (!done && DateTime.Now < end)
                {
                    Thread.Sleep(150);
                    ui.Send(_ =>
                    {
                        var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                        var ctrl = (button == null ? form?.AcceptButton as Control : form?.Controls.Find(button, true).FirstOrDefault()) as Button;
                        if (ctrl != null) { fill?.Invoke(form); ctrl.PerformClick(); done = true; }
                    }, null);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The shown forms other than the main window and its pages; read it on the UI thread.</summary>
        public static Form[] Dialogs() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is FMain) && !(f is Sunny.UI.UIPage)).ToArray();

        /// <summary>Texts of the open forms other than the main window, e.g. shown messages.</summary>
        public static string OpenFormTexts() => Ui(() => string.Join("\n", Application.OpenForms.Cast<Form>()
            .Where(f => !(f is FMain) && f.Visible)
            .Select(f => f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)))));
    }
}
