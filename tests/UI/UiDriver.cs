/*
 * Queues every test body onto one static STA thread that has a Windows Forms synchronization
 * context. Run gives each body a new driver with its own temp folder, exposed as XDG_CONFIG_HOME.
 * While the body runs, a 50 ms timer answers message boxes. Run then disposes all open forms,
 * deletes the folder, and rethrows any failure on the calling thread. WaitFor pumps messages while
 * polling, which is what lets the timer fire during a wait. Get and Raise reach private fields and
 * protected methods by reflection.
 */
using System.Reflection;
using System.Runtime.ExceptionServices;
using BarcodeAppUI.Forms;
using BarcodeAppUI.Shared.Configuration;
using Microsoft.Extensions.DependencyInjection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UI.Tests
{
    /// <summary>
    /// Runs a test on its own UI thread with a fresh user data folder, and answers the message
    /// boxes the windows show, keeping their texts.
    /// </summary>
    internal sealed class UiDriver
    {
        /// <summary>
        /// Texts of answered message boxes, in the order they were found.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        public DialogResult Answer { get; set; } = DialogResult.Yes;

        /// <summary>Answers the program's own dialogs (printer choice, command preview).</summary>
        public Action<Form>? OnDialog { get; set; }
        /// <summary>
        /// Each driver creates a new uniquely named folder under the temp path when it is
        /// constructed.
        /// </summary>
        public string DataFolder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ui-" + Guid.NewGuid())).FullName;

        /// <summary>
        /// Mono's Windows Forms marshals awaits through one control, so every test shares one
        /// UI thread.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> UiWork = StartUiThread();

        private static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
        {
            var work = new System.Collections.Concurrent.BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // Awaits inside the forms resume on this thread through this context.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The loop blocks until work is queued and never ends. The thread is a background
                // thread, so it does not keep the test process alive.
                foreach (var action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static void Run(Action<UiDriver> body)
        {
            Exception? error = null;
            using var done = new ManualResetEventSlim();
            UiWork.Add(() =>
            {
                var driver = new UiDriver();
                // The environment variable is process-wide. This is safe only because test
                // parallelization is disabled for the assembly.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", driver.DataFolder);
                using var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (_, _) => driver.AnswerMessageBoxes();
                timer.Start();
                // The exception is stored rather than thrown so that cleanup and done.Set still
                // run. Otherwise the caller would wait forever and the shared UI thread would die.
                try { body(driver); }
                catch (Exception ex) { error = ex; }
                // The list is copied first because disposing forms changes Application.OpenForms.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
                Directory.Delete(driver.DataFolder, true);
                done.Set();
            });
            done.Wait();
            // The failure is rethrown with its original stack trace.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        private void AnswerMessageBoxes()
        {
            // Message boxes are found by type name, and their text is read from the private
            // msgbox_text field. Setting DialogResult closes each modal box.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form));
                form.DialogResult = Answer;
            }
            // Message boxes are excluded here, so OnDialog sees only the program's own modal
            // windows.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.GetType().Name != "MessageBoxForm").ToList())
                OnDialog?.Invoke(form);
        }

        /// <summary>
        /// The main window as the program composes it after a valid licence.
        /// </summary>
        public static MainForm OpenMainForm()
        {
            // Resolved from the container that ServiceConfiguration builds, so its dependencies
            // are wired as in the program.
            var form = ServiceConfiguration.Build().GetRequiredService<MainForm>();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// If no field has that name, GetField returns null and the call throws
        /// NullReferenceException.
        /// </summary>
        public static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(owner);

        /// <summary>Raises a control's event the way Windows Forms does, e.g. Raise(label, "OnClick").</summary>
        public static void Raise(Control control, string onEvent, EventArgs? args = null) =>
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(control, new object[] { args ?? EventArgs.Empty });

        /// <summary>
        /// The condition is checked every 20 ms while the message queue is pumped. With the default
        /// of 60000 ms, it gives up after a minute and the exception lists the messages collected
        /// so far.
        /// </summary>
        public void WaitFor(Func<bool> condition, int timeoutMs = 60000)
        {
            var deadline = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > deadline)
                    throw new TimeoutException("Condition not met; messages: " + string.Join(" | ", Messages));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
