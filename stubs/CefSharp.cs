// Stand-in for CefSharp (Chromium Embedded Framework): no browser and no script engine, only the
// members this program calls, so it can run without the native browser. The global cookie manager
// holds the cookies of a browser that never loads a page: none.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public class CefSettings
    {
        public string Locale { get; set; }
    }

    public static class Cef
    {
        private static bool initialized;
        private static readonly CookieManager cookieManager = new CookieManager();

        /// <summary>Works once per process; later calls return false.</summary>
        public static bool Initialize(CefSettings settings)
        {
            if (initialized) return false;
            initialized = true;
            return true;
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return cookieManager;
        }
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
    }

    public interface ICookieVisitor
    {
        /// <summary>Set deleteCookie to remove the cookie; return false to stop the visit.</summary>
        bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie);
    }

    public interface ICookieManager
    {
        bool VisitAllCookies(ICookieVisitor visitor);
    }

    public class CookieManager : ICookieManager
    {
        private readonly List<Cookie> cookies = new List<Cookie>();

        /// <summary>Calls the visitor for each cookie, in order, and removes those it marks for deletion.</summary>
        public bool VisitAllCookies(ICookieVisitor visitor)
        {
            List<Cookie> all = new List<Cookie>(cookies);
            for (int i = 0; i < all.Count; i++)
            {
                bool delete = false;
                bool goOn = visitor.Visit(all[i], i, all.Count, ref delete);
                if (delete) cookies.Remove(all[i]);
                if (!goOn) break;
            }
            return true;
        }
    }

    public class JavascriptResponse
    {
        public bool Success { get; set; }
        public object Result { get; set; }
        public string Message { get; set; }
    }
}

namespace CefSharp.WinForms
{
    /// <summary>An empty control in place of the browser; it never loads the address.</summary>
    public class ChromiumWebBrowser : Control
    {
        public ChromiumWebBrowser(string address)
        {
        }

        /// <summary>True once the control's window exists.</summary>
        public bool IsBrowserInitialized
        {
            get { return IsHandleCreated; }
        }

        /// <summary>Runs nothing: returns a finished task with Success false.</summary>
        public Task<JavascriptResponse> EvaluateScriptAsync(string script, TimeSpan? timeout = null)
        {
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "No script engine: the browser is a stand-in." });
        }
    }
}
