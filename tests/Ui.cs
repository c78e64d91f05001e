using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FennoNo;
using RentaRel;
using RentaRel.Config;
using RentaRel.Prams;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the forms as a user would: opens the program's windows and answers its dialogs.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            foreach (var m in o.GetType().GetMethods(All))
            {
                if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// Reads the program's database (Obvitec_Db.SQLConnStr).
        /// </summary>
        public static System.Data.DataSet Read(string sql)
        {
            talveVik.IDbInterface db = new talveVik.SQLiteDataProvider();
            Assert.Equal(1, db.ConnDb(Obvitec_Db.SQLConnStr));
            System.Data.DataSet ds = db.ReadData(sql);
            db.Free();
            return ds;
        }

        [ThreadStatic] static List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers;
        [ThreadStatic] static Timer timer;

        static void Tick(object sender, EventArgs e)
        {
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (handlers.Count == 0) break;
                if (!f.Visible || !handlers[0].Key(f)) continue;
                Action<Form> act = handlers[0].Value;
                handlers.RemoveAt(0);
                // Run after this tick returns, so the timer can answer dialogs that act opens.
                f.BeginInvoke(act, f);
            }
            if (handlers.Count == 0) timer.Stop();
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>
        /// When the next dialog of type T (that which picks, if given) opens, runs act on it.
        /// </summary>
        public static void OnDialog<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            if (timer == null)
            {
                handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
                timer = new Timer { Interval = 30 };
                timer.Tick += Tick;
            }
            handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && f.Modal && (which == null || which((T)f)), f => act((T)f)));
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box (Yes/OK or No/Cancel) and records its text.
        /// </summary>
        public static void Answer(List<string> texts, bool yes)
        {
            OnDialog<FrmMessageBox>(m =>
            {
                texts.Add(m.lblMsg.Text);
                (yes ? m.btnYes : m.btnCancel).PerformClick();
            });
        }

        /// <summary>
        /// Waits until every queued answer was given.
        /// </summary>
        public static void Pump()
        {
            for (int i = 0; i < 200 && handlers != null && handlers.Count > 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs body on a UI thread of its own, so that Application.Exit in one test leaves the others alone.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new System.Threading.Thread(() =>
            {
                Application.ThreadException += (s, e) => { if (error == null) error = e.Exception; };
                try { body(); }
                catch (Exception ex) { if (error == null) error = ex; }
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    if (!f.IsDisposed) f.Dispose();
                    Application.OpenForms.GetType().GetMethod("Remove", All).Invoke(Application.OpenForms, new object[] { f });
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.ToString());
        }

        /// <summary>
        /// A fresh data folder for RentaRel, as Init.Show and FrmRentaRel_Load set it.
        /// </summary>
        public static string NewDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rentarel_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Soft_Info.UserDataFolder = folder;
            Obvitec_Db.SQLConnStr = folder + "\\Softs.dat|";
            Obvitec_Db.SQLConnStr_Logs = folder + "\\logs.dat|";
            return folder;
        }

        /// <summary>
        /// Opens the main window as Init.Show does, answering No to the autorun prompt.
        /// </summary>
        public static FrmRentaRel StartMain(List<string> texts, params string[] args)
        {
            Answer(texts, false);
            var frm = new FrmRentaRel(args);
            frm.Show();
            Pump();
            return frm;
        }
    }
}
