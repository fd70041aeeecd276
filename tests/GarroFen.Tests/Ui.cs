// Drives the program's forms as a user would, under Xvfb: each run gets its own STA thread, the
// forms' private controls and handlers are reached by name, and the message boxes they open are
// answered (and their texts kept) so that no modal box blocks a test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace GarroFen.Tests
{
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // One long-lived STA thread runs every form test: under Mono, BackgroundWorker completions
        // go through a control made on the first thread that used WinForms, so that thread must
        // stay alive for the whole run.
        static readonly System.Collections.Concurrent.BlockingCollection<Action> Queue = new System.Collections.Concurrent.BlockingCollection<Action>();
        static readonly Thread UiThread = StartUiThread();

        static Thread StartUiThread()
        {
            var t = new Thread(() => { foreach (var a in Queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Queue.Add(() =>
            {
                try { action(); } catch (Exception e) { error = e; }
                finally { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("the form did not return");
            if (error != null) throw new Exception(error.Message, error);
        }

        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o);
                var p = t.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            var m = o.GetType().GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == (args.Length == 0 && IsHandler(x) ? 2 : args.Length));
            if (args.Length == 0 && IsHandler(m)) args = new object[] { null, EventArgs.Empty };
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        static bool IsHandler(MethodInfo m) => m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType.IsSubclassOf(typeof(EventArgs)) || m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType == typeof(EventArgs);

        // Runs the action while every message box (or other modal form) it opens is closed with
        // the given answer; returns the caption and text of each.
        public static List<string> Answering(DialogResult answer, Action action, params Type[] keepOpen)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && !keepOpen.Contains(f.GetType()) && !Driven.Contains(f.GetType()) && f.Visible)
                    {
                        seen.Add(f.Text + "|" + MessageOf(f));
                        f.DialogResult = answer;
                        f.Close();
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        // The dialogs that a Driving below waits for: no Answering closes them, so drivings nest.
        static readonly HashSet<Type> Driven = new HashSet<Type>();

        // Runs open, during which the modal dialog T must appear: a timer hands it to fill (which
        // fills and saves it; boxes it opens are answered OK and returned), then closes it if fill
        // left it open. An error in fill is thrown once open returns.
        public static List<string> Driving<T>(Action<T> fill, Action open) where T : Form
        {
            Driven.Add(typeof(T));
            var boxes = new List<string>();
            Exception error = null;
            bool seen = false;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal && x.Visible);
                if (f == null || seen) return;
                seen = true;
                timer.Stop();
                try { boxes.AddRange(Answering(DialogResult.OK, () => fill(f), typeof(T))); }
                catch (Exception x) { error = x; }
                if (f.Visible) f.Close();
            };
            timer.Start();
            try { open(); } finally { timer.Stop(); timer.Dispose(); Driven.Remove(typeof(T)); }
            if (error != null) throw new Exception(error.Message, error);
            if (!seen) throw new Exception(typeof(T).Name + " did not open");
            return boxes;
        }

        static string MessageOf(Form f)
        {
            var field = f.GetType().GetField("msgbox_text", All);
            return field?.GetValue(f) as string ?? string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
        }

        public static void Pump(int ms = 300)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static void PumpUntil(Func<bool> done, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done()) { if (DateTime.Now > end) throw new TimeoutException("condition not met"); Application.DoEvents(); Thread.Sleep(10); }
        }
    }
}
