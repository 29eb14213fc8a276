/*
 * Copies the program's data files into a new temp folder, points XDG_CONFIG_HOME and the current
 * directory there, and starts one STA background thread that runs queued actions in order. Run
 * queues a test's steps on that thread, waits for them, and rethrows the first error raised by the
 * steps, by a When handler or through Application.ThreadException. When polls the open forms with
 * a 50 ms WinForms timer and runs steps on the first visible match, so it must be called before
 * Main, whose message loop makes the timer tick. Get, Call and Click reach non-public fields and
 * methods by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Cal9;
using Cal9.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Cal9.Tests
{
    // Runs each test's steps on one UI thread, in a copy of the program's folder where main's statics load,
    // and answers the dialogs the program opens.
    static class Ui
    {
        /// <summary>
        /// A new Guid gives each test process its own folder, so the copies below never meet
        /// existing files.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "9cal-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Tests delete or write this file to set the trial state before Main runs.
        /// </summary>
        public static string Evaluation { get { return Path.Combine(Folder, "config", "Infralution", "9Cal.eval"); } }
        /// <summary>
        /// Only the UI thread takes from this queue; Run adds to it from the test thread.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// The first error seen on the UI thread outside a test's own steps; Run reports it and
        /// clears it after each test.
        /// </summary>
        static Exception failure;
        /// <summary>
        /// Lets Start run the program at most once per process.
        /// </summary>
        static bool started;

        static Ui()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Folder);
            foreach (string file in new[] { "quote.xml", "skinpanel.xml" })
                File.Copy(Path.Combine(bin, file), Path.Combine(Folder, file));
            Directory.CreateDirectory(Path.Combine(Folder, "temp"));
            foreach (string dir in new[] { "digit", "skin", "sound" })
            {
                Directory.CreateDirectory(Path.Combine(Folder, dir));
                foreach (string file in Directory.GetFiles(Path.Combine(bin, dir)))
                    File.Copy(file, Path.Combine(Folder, dir, Path.GetFileName(file)));
            }
            // These are set before the UI thread starts and before any Main call, so the program's
            // config and relative paths resolve inside the copy.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            Environment.CurrentDirectory = Folder;
            Thread thread = new Thread(() =>
            {
                // Exceptions from event handlers in the message loop land here instead of ending
                // the thread; only the first is kept.
                Application.ThreadException += (s, e) => failure = failure ?? e.Exception;
                // The queue is never marked complete, so this loop blocks between tests and the
                // thread lives until the process ends, which IsBackground allows.
                foreach (Action step in work.GetConsumingEnumerable())
                    step();
            });
            thread.IsBackground = true;
            // WinForms needs a single-threaded apartment, and it has to be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action steps)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // Exceptions are caught so the loop survives for later tests, and done is set
                // after the catch so Wait returns even when the steps throw.
                work.Add(() => { try { steps(); } catch (Exception e) { error = e; } done.Set(); });
                done.Wait();
            }
            // An error from the steps wins over a stored failure; clearing failure keeps it from
            // failing the next test.
            error = error ?? failure;
            failure = null;
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Runs Main once as the program starts: evaluate and Next on the welcome window, then File > Exit
        // on the calculator, which stays loaded for the tests that only need it started.
        public static void Start()
        {
            if (started)
                return;
            // A fresh trial makes the welcome window show before the calculator.
            File.Delete(Evaluation);
            When<FormWelcome>(welcome => Click(welcome, "but_next"));
            When<FormMainSmall>(calculator => Call(calculator, "mnuExit_Click", null, EventArgs.Empty));
            Main();
            started = true;
        }

        public static void Main()
        {
            // Main is non-public, so it is called by reflection; anything it throws arrives
            // wrapped in a TargetInvocationException.
            typeof(main).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        // Runs the steps on the first visible form that matches, once the program has opened it.
        public static System.Windows.Forms.Timer When(Func<Form, bool> match, Action<Form> steps)
        {
            // The timer is created on the UI thread, so Tick runs there, but only while a message
            // loop such as the program's is running.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Visible && match(form))
                    {
                        // The timer is disposed before the steps, so a modal dialog they open,
                        // which keeps pumping messages, cannot make it fire again.
                        timer.Dispose();
                        // On failure the form is closed so the program is not left waiting on it,
                        // and the error reaches Run.
                        try { steps(form); }
                        catch (Exception error) { failure = failure ?? error; form.Close(); }
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        // ready: what the steps wait for on the form, for ten seconds at most.
        public static System.Windows.Forms.Timer When<T>(Action<T> steps, Func<T, bool> ready = null) where T : Form
        {
            // The ten seconds count from this call, not from when the form appears; a form shown
            // twelve seconds later gets its steps on the first tick, ready or not.
            DateTime until = DateTime.Now.AddSeconds(10);
            return When(form => form is T && (ready == null || ready((T)form) || DateTime.Now > until), form => steps((T)form));
        }

        // A message box: its text is handed to the steps, and it is closed.
        public static void WhenMessage(Action<string> steps)
        {
            When(form => form.GetType().Name == "MessageBoxForm", box =>
            {
                // The text is read before Close, and the steps run after it, so a failing
                // assertion cannot leave the box open.
                string text = (string)Get<object>(box, "msgbox_text");
                box.Close();
                steps(text);
            });
        }

        public static T Get<T>(object target, string field)
        {
            // GetField does not return private fields declared in a base class, so each type in
            // the chain is searched, most derived first.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Methods are matched only by name and argument count; the first found wins, so
            // overloads with equal counts are not told apart.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
                foreach (MethodInfo info in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    if (info.Name == method && info.GetParameters().Length == args.Length)
                        return info.Invoke(target, args);
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static void Click(Form form, string button)
        {
            // Any button that implements IButtonControl works; the cast throws for other fields.
            Get<IButtonControl>(form, button).PerformClick();
        }
    }
}
