using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WebHelper
{
    public class HttpRequester
    {
        /// <summary>
        /// POSTs data (form-urlencoded, UTF-8) to url and answers the reply text, or "" when the
        /// request fails. Cookies the server sets are kept in cookies. tag is only a caller label.
        /// </summary>
        public string PostData(string tag, string data, string url, string referer, CookieContainer cookies)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                req.CookieContainer = cookies;
                if (!string.IsNullOrEmpty(referer))
                    req.Referer = referer;
                byte[] bytes = Encoding.UTF8.GetBytes(data ?? "");
                req.ContentLength = bytes.Length;
                using (Stream s = req.GetRequestStream())
                    s.Write(bytes, 0, bytes.Length);
                using (WebResponse res = req.GetResponse())
                using (StreamReader sr = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                    return sr.ReadToEnd();
            }
            catch
            {
                return "";
            }
        }
    }

    public class ApiClient
    {
        /// <summary>
        /// POSTs data to url with suffix added to the query, and answers the JSON inside a JSONP
        /// reply name(...), the reply as is when it is not wrapped, or "" when the request fails.
        /// </summary>
        public string Post(string url, string data, string referer, string suffix, CookieContainer cookies)
        {
            string str = new HttpRequester().PostData("", data, url + (url.Contains("?") ? "&" : "?") + suffix.TrimStart('&'), referer, cookies);
            int i = str.IndexOf('(');
            int j = str.LastIndexOf(')');
            if (i > 0 && j > i && Regex.IsMatch(str.Substring(0, i), @"^\s*[\w$.]+\s*$"))
                return str.Substring(i + 1, j - i - 1);
            return str;
        }
    }
}
