/*
 * Hosts a Chromium browser for signing in, then records who signed in along with the session
 * cookies. Load deletes every cookie in the global CEF store, creates the browser at a resource
 * address and starts statusTimer, which runs a script each second until it returns a set value.
 * loginCheckTimer runs from construction at the default 100 ms interval. Once the browser is
 * ready, it runs another script, and a non-empty result becomes UserName. A SQL statement then
 * runs, every cookie goes through SaveCookie, and the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace SoHuHao
{
    public class FormSoHuLogin : Form
    {
        public CookieContainer Cookie = new CookieContainer();
        private ChromiumWebBrowser browser;
        /// <summary>
        /// Shared by all instances and created in the static constructor, it serializes SaveCookie
        /// so that cookie callbacks arriving together do not interleave their database writes.
        /// </summary>
        private static object cookieLock;
        public string UserId;
        public string UserName;
        private IContainer components;
        private Timer statusTimer;
        private Timer loginCheckTimer;
        private Timer closeTimer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormSoHuLogin()
        {
            this.components = null;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormSoHuLogin_Load(object sender, EventArgs e)
        {
            // Every stored cookie is passed to the deleting visitor before the browser is created.
            ICookieManager cookieManager = Cef.GetGlobalCookieManager();
            CookieCleaner.CookieDeleter visitor = new CookieCleaner.CookieDeleter();
            cookieManager.VisitAllCookies(visitor);
            // The browser exists only from Load onward, which is why both timers check it for null
            // first.
            this.browser =
                new ChromiumWebBrowser(
                    StringResources.Strings.GetString(17226));
            base.Controls.Add(this.browser);
            this.statusTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loginCheckTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while a check runs because task.Wait blocks the UI thread. It
            // is turned back on at the end unless a user name came back, so polling goes on until
            // the user has logged in.
            this.loginCheckTimer.Enabled = false;
            // Any failure, such as a script error surfacing from Wait, is swallowed, and the next
            // tick tries again.
            try
            {
                // Until the browser is ready this does nothing, and the timer is turned back on
                // for the next tick.
                if ((this.browser != null) && this.browser.IsBrowserInitialized)
                {
                    Task<JavascriptResponse> task =
                        this.browser.EvaluateScriptAsync(
                            StringResources.Strings.GetString(17296),
                            default(TimeSpan?));
                    task.Wait();
                    JavascriptResponse response = task.Result;
                    if (response.Success && (response.Result != null))
                    {
                        string str = response.Result.ToString();
                        // An empty result means no one has signed in yet, so polling goes on.
                        if (str != "")
                        {
                            this.UserName = str;
                            new DataAccess().RunSql(
                                StringResources.Strings.GetString(18000));
                            ICookieManager cookieManager = Cef.GetGlobalCookieManager();
                            CookieVisitor visitor = new CookieVisitor();
                            // Each cookie the visitor reports is handed to SaveCookie.
                            visitor.SendCookie += new Action<CefSharp.Cookie>(this.SaveCookie);
                            cookieManager.VisitAllCookies(visitor);
                            base.DialogResult = DialogResult.OK;
                            // Returning here skips the re-enable below, so polling ends once a
                            // name is found.
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
            this.loginCheckTimer.Enabled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveCookie(CefSharp.Cookie cookie)
        {
            lock (cookieLock)
            {
                DataAccess access = new DataAccess();
                // Each cookie gets its own DataAccess and its own Builder/BuilderClose pair,
                // holding its name, value and domain.
                access.Builder(StringResources.Strings.GetString(18042));
                access.dr[StringResources.Strings.GetString(18088)] =
                    cookie.Name;
                access.dr[StringResources.Strings.GetString(18112)] =
                    cookie.Value;
                access.dr[StringResources.Strings.GetString(18138)] =
                    cookie.Domain;
                access.BuilderClose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it fire once: it closes the dialog with OK on its
            // first tick.
            this.closeTimer.Enabled = false;
            base.DialogResult = DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void statusTimer_Tick(object sender, EventArgs e)
        {
            if ((this.browser != null) && this.browser.IsBrowserInitialized)
            {
                Task<JavascriptResponse> task = this.browser.EvaluateScriptAsync(
                    StringResources.Strings.GetString(18166),
                    default(TimeSpan?));
                task.Wait();
                JavascriptResponse response = task.Result;
                if (response.Success && (response.Result != null))
                {
                    // Only this exact result stops the one-second polling; any other result, a
                    // failed script or a browser that is not ready keeps it going.
                    if (response.Result.ToString() ==
                        StringResources.Strings.GetString(13478))
                        this.statusTimer.Enabled = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FormSoHuLogin));
            this.statusTimer = new Timer(this.components);
            this.loginCheckTimer = new Timer(this.components);
            this.closeTimer = new Timer(this.components);
            base.SuspendLayout();
            this.statusTimer.Interval = 0x3e8;
            this.statusTimer.Tick += new EventHandler(this.statusTimer_Tick);
            this.loginCheckTimer.Enabled = true;
            this.loginCheckTimer.Tick += new EventHandler(this.loginCheckTimer_Tick);
            this.closeTimer.Interval = 0xbb8;
            this.closeTimer.Tick += new EventHandler(this.closeTimer_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3b4, 0x237);
            this.Font = new Font(StringResources.Strings.GetString(7092), 12f, FontStyle.Regular,
                GraphicsUnit.Pixel);
            base.Icon = (Icon) resources.GetObject(StringResources.Strings.GetString(10430));
            this.Name = StringResources.Strings.GetString(19030);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.Strings.GetString(19060);
            base.Load += new EventHandler(this.FormSoHuLogin_Load);
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FormSoHuLogin()
        {
            cookieLock = new object();
        }
    }
}
