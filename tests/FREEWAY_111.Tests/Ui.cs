using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FREEWAY_111.Tests
{
    /// <summary>Drives the program's forms as a user does: their own controls, and any modal dialog answered by the test.</summary>
    internal static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Only the current thread's UI culture changes, so number and date formats stay as they
        /// were.
        /// </summary>
        public static void Chinese()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-TW");
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Overloads are told apart only by parameter count, and the first such match is
            // invoked.
            return o.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>Clicks a menu item, tool button or button of the form.</summary>
        public static void Click(object o, string name)
        {
            object item = Get<object>(o, name);
            // Anything other than a ToolStripItem must be a Button, or the cast throws.
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }

        /// <summary>Runs the action; each modal form that opens meanwhile goes to the first answer that takes it, and a message box nobody takes is closed. Returns the message boxes' texts.</summary>
        public static List<string> Answer(Action action, params Func<Form, bool>[] answers)
        {
            List<string> messages = new List<string>();
            List<Func<Form, bool>> pending = answers.ToList();
            // A Windows Forms timer ticks on the UI thread, so it only fires while a message loop
            // runs, such as the one inside a modal dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // The list is copied first, because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A tagged form already has its work queued or is closing. Skipping it keeps
                    // the form from going to a second answer or being added to the messages twice.
                    if (!f.Visible || !f.Modal || f.Tag as string == "answered")
                        continue;
                    // Answers are tried in the order given, and each is used only once. Accepting
                    // a form queues that answer's work, so FirstOrDefault stopping at the first
                    // match keeps a form from being worked twice.
                    Func<Form, bool> answer = pending.FirstOrDefault(a => a(f));
                    if (answer != null)
                    {
                        f.Tag = "answered";
                        pending.Remove(answer);
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(MessageText(f));
                        f.Tag = "answered";
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                // This runs work still queued when the action returned, while the timer can still
                // tick.
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        /// <summary>Runs the work from the dialog's own message loop, not inside the timer, so that message boxes it raises are answered too.</summary>
        static void Later(Form f, Action work)
        {
            f.BeginInvoke(work);
        }

        /// <summary>The text of Mono's message box form.</summary>
        public static string MessageText(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", All);
            return field != null ? (string)field.GetValue(box) : box.Text;
        }

        /// <summary>An answer that clicks the named button of a modal form of type T.</summary>
        public static Func<Form, bool> Press<T>(string button, Action<T> before = null) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                Later(f, () =>
                {
                    if (before != null) before((T)f);
                    Click(f, button);
                });
                return true;
            };
        }

        /// <summary>An answer that works a modal form of type T; the action closes it (message boxes it raises meanwhile are closed too).</summary>
        public static Func<Form, bool> Act<T>(Action<T> act) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                Later(f, () => act((T)f));
                return true;
            };
        }

        /// <summary>An answer that types the path into Mono's open or save dialog and presses Open/Save.</summary>
        public static Func<Form, bool> FileDialog(string path)
        {
            return f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                Later(f, () =>
                {
                    object dialog = f.GetType().GetField("owner", All).GetValue(f);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", All).GetValue(dialog)).PerformClick();
                    f.Tag = null;   // Mono shows the same dialog form again next time
                });
                return true;
            };
        }

        /// <summary>An answer that reads a modal form of type T and closes it.</summary>
        public static Func<Form, bool> Read<T>(Action<T> read) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                Later(f, () =>
                {
                    read((T)f);
                    f.Close();
                });
                return true;
            };
        }
    }
}
