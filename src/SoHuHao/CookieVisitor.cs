/*
 * Hands every cookie CefSharp visits to the SendCookie subscribers without deleting it, and
 * returns true so the enumeration continues through all cookies.
 */
using System;

using CefSharp;
namespace SoHuHao
{
    public class CookieVisitor : ICookieVisitor
    {
        public event Action<Cookie> SendCookie;
        #region ICookieVisitor Members

        public void Dispose()
        {
        }

        public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
        {
            deleteCookie = false;
            if (SendCookie != null)
            {
                SendCookie(cookie);
            }
            return true;
        }

        #endregion
    }
}
