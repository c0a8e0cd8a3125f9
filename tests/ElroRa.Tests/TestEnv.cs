using ElroRa.RJControls;

namespace ElroRa.Tests
{
    /// <summary>Folders of the test run; tests/run sets them and starts the stand-in server.</summary>
    internal static class TestEnv
    {
        public static string Root => Environment.GetEnvironmentVariable("CALSARIX_ROOT");
        public static string UpdatesFolder => Environment.GetEnvironmentVariable("UPDATES");
        public static string UpdaterBuild => Path.Combine(Root, "Updater", "bin", "Debug", "net10.0");

        public static string NewFolder(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "calsarix-tests", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Runs the program's own Main on a UI thread, as its users start it.</summary>
        public static Thread StartProgram()
        {
            // Forms that an earlier, failed test left open would be taken for this program's.
            foreach (var form in OnUiOpenForms())
            {
                try { OnUi(form, () => { form.Close(); return true; }, 1000); }
                catch (TimeoutException) { }
            }
            var main = typeof(FormMain).Assembly.EntryPoint;
            var thread = new Thread(() =>
            {
                // Mono's WindowsFormsSynchronizationContext posts every await's continuation to one control made on
                // the first UI thread; a later program's thread needs its own, or its awaits never resume.
                var invokeControl = new Control();
                invokeControl.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)?.SetValue(null, invokeControl);
                main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        public static void SignIn(FormLogin login, string username, string password)
        {
            OnUi(login, () =>
            {
                var boxes = All<RJTextBox>(login).ToArray();
                boxes[0].Text = username;
                boxes[1].Text = password;
                All<RJButton>(login).Single().PerformClick();
            });
        }

        /// <summary>Starts the program and signs in as admin: the main window, once it shows the role's buttons.</summary>
        public static FormMain StartAsAdmin(out Thread program)
        {
            program = StartProgram();
            SignIn(WaitForForm<FormLogin>(), "admin", "admin123");
            return WaitForForm<FormMain>(f => All<RJButton>(f).Any(b => b.Visible));
        }

        public static T WaitForForm<T>(Func<T, bool> condition = null) where T : Form
        {
            T form = null;
            // A form left open by an earlier program has no live UI thread: it never answers and is passed over.
            bool Answers(T f)
            {
                try { return condition == null || OnUi(f, () => condition(f), 1000); }
                catch (TimeoutException) { return false; }
            }
            WaitFor(() => (form = OnUiOpenForms().OfType<T>().FirstOrDefault(f => f.IsHandleCreated && !f.IsDisposed && Answers(f))) != null);
            return form;
        }

        private static Form[] OnUiOpenForms()
        {
            lock (typeof(Application)) return Application.OpenForms.Cast<Form>().ToArray();
        }

        public static T OnUi<T>(Control control, Func<T> action, int milliseconds = 30000)
        {
            var call = control.BeginInvoke(action);
            if (!call.AsyncWaitHandle.WaitOne(milliseconds)) throw new TimeoutException("the UI thread did not answer");
            return (T)control.EndInvoke(call);
        }

        public static void OnUi(Control control, Action action) => OnUi(control, () => { action(); return true; });

        /// <summary>
        /// Closes a modal box and waits until its modal loop has ended, which removes its window only after Close
        /// returns; a window of the program closed before that stays open.
        /// </summary>
        public static void CloseModal(Form box)
        {
            OnUi(box, box.Close);
            WaitFor(() => !box.IsHandleCreated);
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(All<T>(c)));

        public static void WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > until) throw new TimeoutException("condition not met");
                Thread.Sleep(100);
            }
        }
    }
}
