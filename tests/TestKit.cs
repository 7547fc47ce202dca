using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SoHuHao;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// What the tests share: a clean database, the content-site stand-in, and answering the
    /// modal windows the program opens.
    /// </summary>
    public static class Kit
    {
        public static readonly string Site = System.Configuration.ConfigurationManager.AppSettings["ContentSite"];

        // Empties every table and puts back the seeded settings row.
        public static void ResetDb()
        {
            DataAccess da = new DataAccess();
            foreach (string t in new[] { "chanpin", "通栏产品链接表", "chanpin_neirong", "tupian", "log", "sys_config", "sys_info", "RndCiYu", "tbl_RndJuZi", "WenZiTiHuan", "t_url_repair" })
            {
                da.RunSql("DELETE FROM " + t);
            }
            da.RunSql("INSERT INTO sys_config (Id) VALUES (1)");
        }

        // Signs in to the site stand-in and stores its session in sys_info, as the sign-in
        // window would.
        public static void SignIn(string user = "test01", string pass = "123456")
        {
            CookieContainer cookies = new CookieContainer();
            new WebHelper.HttpRequester().PostData("login", "user=" + user + "&pass=" + pass, Site + "/login", "", cookies);
            foreach (Cookie c in cookies.GetCookies(new Uri(Site)))
            {
                new DataAccess().RunSql("INSERT INTO sys_info (name, value, domain) VALUES (@0, @1, @2)", c.Name, c.Value, c.Domain);
            }
        }

        // FormMain behind its key and licence checks: the steps its Load runs after them.
        public static FormMain MainForm()
        {
            FormMain frm = new FormMain();
            IntPtr handle = frm.Handle;
            foreach (string step in new[] { "ReLoad", "LoadConfig", "CreateShh", "InitNotify" }) { Call(frm, step); }
            return frm;
        }

        // Answers Mono's file dialog d with file, typed into its box and confirmed.
        public static Action<Form> Pick(FileDialog d, string file)
        {
            return f =>
            {
                BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", bf).GetValue(d)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", bf).GetValue(d)).PerformClick();
            };
        }

        public static JArray SiteList(string path)
        {
            return JArray.Parse(new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(Site + path));
        }

        public static int Insert(string sql, params object[] values)
        {
            // One command, so LAST_INSERT_ID is read on the connection that inserted.
            return Convert.ToInt32(new DataAccess().GetRow(sql + "; SELECT LAST_INSERT_ID()", values)[0]);
        }

        public static int Count(string sql, params object[] values)
        {
            return Convert.ToInt32(new DataAccess().GetRow(sql, values)[0]);
        }

        // Runs act, answering each modal window it opens with the next handler, in order. A
        // handler gets the window; message boxes are answered with their default (OK/Yes) unless
        // a handler is given for them. Texts of the message boxes shown are returned.
        public static List<string> Modal(Action act, params Action<Form>[] handlers)
        {
            List<string> texts = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) { continue; }
                    seen.Add(f);
                    bool box = f.GetType().Name == "MessageBoxForm";
                    if (box) { texts.Add(BoxText(f)); }
                    if (queue.Count > 0 && (!box || handlers.Length > 0)) { queue.Dequeue()(f); }
                    else if (box) { ((Button)f.AcceptButton).PerformClick(); }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        // Answers a message box with the given result.
        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        public static string BoxText(Form box)
        {
            FieldInfo fi = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? box.Text : (string)fi.GetValue(box);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        public static void Pump(int ms = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }
    }
}
