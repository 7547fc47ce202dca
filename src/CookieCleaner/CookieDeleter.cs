/*
 * Deletes every cookie that CefSharp hands to this visitor.
 */
using CefSharp;

namespace CookieCleaner
{
	internal class CookieDeleter : ICookieVisitor
	{
		public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
		{
			deleteCookie = true;
			return true;
		}
	}
}
