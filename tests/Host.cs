/*
 * Runs the plug-in the way its host program would, on one background STA thread with its own
 * message loop, so every test hands UI work to that thread through Invoke or BeginInvoke. On first
 * use, Host finds a stubs/site folder by walking up from the test directory and publishes its path
 * in an environment variable. It then starts the UI thread and blocks until the marshalling
 * control exists. Each instance builds a plug-in for account T/7, runs the caller's setup on the
 * form before showing it, and stops and closes it on Dispose; test parallelization is off because
 * all tests share this one thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>Joins the plug-in as the host program does, on one UI thread shared by all tests.</summary>
    sealed class Host : IDisposable
    {
        /// <summary>
        /// Exceptions caught on the UI thread collect here. The handler takes a lock on the list
        /// because it writes from the UI thread while tests run on their own threads.
        /// </summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        static readonly Control Ui = StartUi();
        public readonly AppPlugin Plugin;

        static Control StartUi()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "site"))) dir = Path.GetDirectoryName(dir);
            Environment.SetEnvironmentVariable("STANDIN_SITE", Path.Combine(dir, "stubs", "site"));
            Control ui = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // CatchException sends unhandled UI exceptions to ThreadException instead of
                // ending the process, so tests can assert on them.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (sender, e) => { lock (Errors) Errors.Add(e.Exception); };
                ui = new Control();
                // Creating the handle now is what lets Invoke and BeginInvoke reach this thread;
                // calls queued before Application.Run starts are pumped once it does.
                ui.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            // WinForms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return ui;
        }

        /// <summary>A new plug-in, its saved session gone unless kept; its form is shown after the setup.</summary>
        public Host(Action<FrmGarroRel> setup = null, bool keepSession = false)
        {
            // Deleting the saved session keeps state from earlier tests out; File.Delete does
            // nothing when the file is absent.
            if (!keepSession) File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "T_7.session.json"));
            Plugin = Run(() => new AppPlugin(new Account { Code = "T", Id = 7 }, null));
            // Setup runs before Show, so values it sets, such as a limit or a URL filter, are in
            // place when the form starts.
            Run(() => { setup?.Invoke(Form); Plugin.PluginForm().Show(); });
        }

        public FrmGarroRel Form => Plugin.FrmPlugin;

        public static T Run<T>(Func<T> func) => (T)Ui.Invoke(func);

        public static void Run(Action action) => Ui.Invoke(action);

        public static void Post(Action action) => Ui.BeginInvoke(action);

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        public T Find<T>(string name) where T : Control => Find<T>(Form, name);

        public static void Until(Func<bool> done, int seconds = 90)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // The predicate is checked on the UI thread every 200 ms; the assertion fails the test
            // once the deadline passes.
            while (!Run(done)) { Assert.True(DateTime.Now < end, "timed out"); Thread.Sleep(200); }
        }

        /// <summary>
        /// The script starts on the UI thread, but only the test thread blocks on its Result, so
        /// the message loop keeps running.
        /// </summary>
        public string Script(string script) => Run(() => Form.WaitAndExecuteScript(script)).Result;

        /// <summary>
        /// Stop is skipped if the form is already disposed, as it is after a test has called Stop
        /// itself; the plug-in form is closed either way.
        /// </summary>
        public void Dispose() => Run(() => { if (!Form.IsDisposed) Plugin.Stop(); Plugin.PluginForm().Close(); });
    }
}
