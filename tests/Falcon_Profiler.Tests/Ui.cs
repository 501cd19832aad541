/*
 * Keeps one background STA thread with a hidden host form and a message loop, and Run marshals
 * each test onto it with Invoke and waits. A 150 ms timer on that thread scans the open forms.
 * Message boxes are recorded in Messages and clicked, and other forms with a registered handler
 * get it queued. Answer and On must be called before the code that opens the dialog. Both are
 * cleared after each Run, and Messages at its start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Falcon_Profiler.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, as the program runs, and answers the
    /// dialogs the code opens: message boxes get the button the test names (Yes, else OK) and their
    /// text is kept; other forms get the test's handler for their type.
    /// </summary>
    public static class Ui
    {
        private static Form host;
        public static List<string> Messages = new List<string>();
        private static Dictionary<string, string> answers = new Dictionary<string, string>();
        private static Dictionary<string, Action<Form>> handlers = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Forms already answered, so later ticks skip them while they close.
        /// </summary>
        private static HashSet<Form> handled = new HashSet<Form>();

        public static void Run(Action test)
        {
            if (host == null) startThread();
            Exception error = null;
            // The test's exception is caught on the UI thread and rethrown here with its original
            // stack, after the cleanup has run.
            host.Invoke((MethodInvoker)delegate
            {
                Messages.Clear();
                try { test(); }
                catch (Exception e) { error = e; }
                answers.Clear();
                handlers.Clear();
                // Every open form but the host is disposed, so the next test starts with none.
                // ToList is needed because disposing changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList()) f.Dispose();
            });
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Message boxes whose text holds the key get the named button.
        /// </summary>
        public static void Answer(string textPart, string button)
        {
            answers[textPart] = button;
        }

        public static void On<T>(Action<T> handler) where T : Form
        {
            // Keyed by type name, so there is one handler per form type, and a later On for the
            // same type replaces it.
            handlers[typeof(T).Name] = f => handler((T)f);
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The test runs on the UI thread, so waiting pumps messages with DoEvents. A plain
            // sleep would stop the timer and the window's updates.
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in " + seconds + " s");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Field<T>(object o, string name)
        {
            // Walks the base types, because private fields of a base class are not returned for a
            // derived type.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Clicks a private button handler as a click on it would.
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).First();
        }

        private static void startThread()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                host = new Form();
                // Reading Handle creates the window, which Invoke from the test thread needs.
                IntPtr handle = host.Handle;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 150 };
                timer.Tick += delegate { answerDialogs(); };
                timer.Start();
                ready.Set();
                Application.Run();
            });
            // WinForms dialogs need an STA thread. As a background thread, it does not keep the
            // test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        private static void answerDialogs()
        {
            // Takes a snapshot, since clicking a button closes forms and changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == host || !f.Visible || handled.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo textField = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // The text comes from the private msgbox_text field when the form has it,
                    // otherwise from its title.
                    string text = textField == null ? f.Text : (string)textField.GetValue(f);
                    Messages.Add(text);
                    string button = answers.Where(a => text.Contains(a.Key)).Select(a => a.Value).FirstOrDefault();
                    List<Button> buttons = f.Controls.OfType<Button>().ToList();
                    // The button chosen is the one named by the first matching answer, else Yes,
                    // else OK, else the first button. For example, an unanswered delete
                    // confirmation gets Yes.
                    Button choice = buttons.FirstOrDefault(b => b.Text == button) ?? buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons.FirstOrDefault(b => b.Text == "OK") ?? buttons.First();
                    // Marked before the click, so a tick during the click's work does not answer
                    // the box again.
                    handled.Add(f);
                    choice.PerformClick();
                }
                else if (handlers.ContainsKey(f.GetType().Name))
                {
                    handled.Add(f);
                    Action<Form> handler = handlers[f.GetType().Name];
                    // BeginInvoke queues the handler, so the tick returns before it runs.
                    f.BeginInvoke((MethodInvoker)delegate { handler(f); });
                }
            }
        }
    }
}
