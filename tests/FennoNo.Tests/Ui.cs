using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FennoNo.Tests
{
    /// <summary>
    /// Drives the real forms on one UI thread. Message boxes are answered from a WinForms timer
    /// (Yes, OK or Ignore, or the next of Replies) and their texts kept in Messages; a file dialog
    /// gets PickFile typed into it and Open pressed.
    /// </summary>
    public static class Ui
    {
        public static List<string> Messages = new List<string>();
        public static Queue<DialogResult> Replies = new Queue<DialogResult>();
        public static string PickFile;

        static Thread thread;
        static readonly Queue<Action> work = new Queue<Action>();
        static readonly AutoResetEvent ready = new AutoResetEvent(false);

        /// <summary>
        /// Runs the body on the UI thread, after closing what the last body left open.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            lock (work)
            {
                if (thread == null)
                {
                    thread = new Thread(Loop) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    // A connection the program left open is closed by its finalizer over TLS,
                    // which deadlocks inside Mono's unload of the test domain; it is finalized
                    // before the unload instead.
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => { GC.Collect(); GC.WaitForPendingFinalizers(); };
                }
                work.Enqueue(() =>
                {
                    try { Reset(); body(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
            }
            ready.Set();
            if (!done.WaitOne(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The UI thread did not finish; message boxes: " + string.Join(" / ", Messages));
            if (error != null)
                throw new Exception("UI body failed: " + error.Message, error);
        }

        /// <summary>
        /// The test host is not the program's exe, so the paths that Globals and the web-service
        /// stand-in derive from the exe's folder are pointed at this test folder, as the program
        /// lays its files out.
        /// </summary>
        static void PointAtTestFolder()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string old = Globals.PathFennoNo;
            Globals.ApplicationPath = dir;
            foreach (Type t in new[] { typeof(Globals), typeof(FennoNoWebService.FennoNoService) })
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public))
                    if (f.FieldType == typeof(string) && ((string)f.GetValue(null)).StartsWith(old))
                        f.SetValue(null, dir + "//" + ((string)f.GetValue(null)).Substring(old.Length));
            System.IO.Directory.SetCurrentDirectory(dir);
            // Mono's file dialog opens in the desktop folder, which a bare machine lacks.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        static void Loop()
        {
            PointAtTestFolder();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => Answer();
            timer.Start();
            while (true)
            {
                ready.WaitOne(50);
                Action next = null;
                lock (work) { if (work.Count > 0) next = work.Dequeue(); }
                if (next != null) next();
                Application.DoEvents();
            }
        }

        static void Reset()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Messages.Clear();
            Replies.Clear();
            PickFile = null;
            Globals.AppIDList.Clear();
        }

        static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string type = f.GetType().FullName;
                if (type.EndsWith("MessageBoxForm") && f.Visible)
                {
                    Messages.Add((string)Field(f, "msgbox_text"));
                    var buttons = (MessageBoxButtons)Field(f, "msgbox_buttons");
                    DialogResult reply = Replies.Count > 0 ? Replies.Dequeue()
                        : buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes
                        : buttons == MessageBoxButtons.AbortRetryIgnore ? DialogResult.Ignore : DialogResult.OK;
                    // A box with OK alone gives OK however the user closes it.
                    f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : reply;
                }
                else if (type.EndsWith("DialogForm") && f.Visible && PickFile != null)
                {
                    FileDialog dialog = (FileDialog)Field(f, "owner");
                    // Typed and pressed after this tick returns, so a box the dialog shows is
                    // answered too.
                    string file = PickFile;
                    PickFile = null;
                    f.BeginInvoke((Action)(() =>
                    {
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                    }));
                }
            }
        }

        public static object Field(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, name);
        }

        public static T Get<T>(object form, string name)
        {
            return (T)Field(form, name);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Calls a handler that no control can raise from code, such as a double click.
        /// </summary>
        public static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static void Menu(Form form, string item)
        {
            Get<ToolStripMenuItem>(form, item).PerformClick();
        }

        public static void Select(object form, string listBox, string item)
        {
            ListBox list = Get<ListBox>(form, listBox);
            int idx = list.Items.IndexOf(item);
            Assert.True(idx != -1, item + " is not in " + listBox + ": " + string.Join(", ", list.Items.Cast<object>()));
            list.SelectedIndex = idx;
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Signs in through the real Login form and returns the Main window it opened.
        /// </summary>
        public static Main Login(string user, string password)
        {
            var login = new Login();
            login.Show();
            Get<TextBox>(login, "textBoxUser").Text = user;
            Get<TextBox>(login, "textBoxPassword").Text = password;
            Click(login, "buttonOK");
            Application.DoEvents();
            return Application.OpenForms.OfType<Main>().SingleOrDefault();
        }
    }

    public static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(Globals.ConnectionMySQL))
            {
                conn.Open();
                var cmd = new MySqlCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        public static long Count(string sql, params object[] values)
        {
            return Convert.ToInt64(Scalar(sql, values));
        }
    }
}
