/*
 * Publisher for the content site at the ContentSite app setting. Login rebuilds the session from
 * the cookies stored in sys_info and checks it at /whoami. UpdateImg and AddMsg then send the
 * Cookie container inherited from Website. Replies are parsed as JSON objects with ok and msg
 * fields. Reply turns an empty response into ok false with a network-error msg.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;

namespace SoHuHao
{
    // 内容网站发布器: 用登录时存入 sys_info 的会话发布文章、上传图片
    public class PostPublisher : Website
    {
        // 网站地址
        public string b2bUrl = ConfigurationManager.AppSettings["ContentSite"];

        public string UserId { get; set; }

        // 取 sys_info 中的会话，并向网站确认
        public override CookieContainer Login(string userName, string userPass, out string str)
        {
            DataTable dt = new DataAccess().GetTable("SELECT * FROM sys_info");
            if (dt.Rows.Count == 0)
            {
                str = "请先登录";
                return null;
            }
            CookieContainer cookies = new CookieContainer();
            foreach (DataRow row in dt.Rows)
            {
                // Each sys_info row becomes one cookie from its name, value and domain, all at
                // path "/".
                cookies.Add(new Cookie(row["name"].ToString(), row["value"].ToString(), "/", row["domain"].ToString()));
            }
            JObject jo = Reply(new WebHelper.HttpRequester().PostData("whoami", "", b2bUrl + "/whoami", "", cookies));
            str = (string)jo["msg"] ?? "";
            // When ok is false, null is returned with the site's msg in str. On success, UserId is
            // taken from the reply.
            if (!(bool)jo["ok"])
            {
                return null;
            }
            UserId = (string)jo["userId"];
            return cookies;
        }

        // 上传图片，返回图片地址，失败返回 ""
        public override string UpdateImg(string fileName, string chanPinName)
        {
            try
            {
                // The boundary is the clock's ticks in hex. The body is one hand-built file part:
                // header, raw file bytes, then the closing boundary.
                string boundary = "----" + DateTime.Now.Ticks.ToString("x");
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(b2bUrl + "/upload");
                req.Method = "POST";
                req.ContentType = "multipart/form-data; boundary=" + boundary;
                req.CookieContainer = Cookie;
                using (Stream s = req.GetRequestStream())
                {
                    byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + Path.GetFileName(fileName) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    byte[] file = File.ReadAllBytes(fileName);
                    byte[] tail = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                    s.Write(head, 0, head.Length);
                    s.Write(file, 0, file.Length);
                    s.Write(tail, 0, tail.Length);
                }
                using (WebResponse res = req.GetResponse())
                using (StreamReader sr = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                {
                    JObject jo = Reply(sr.ReadToEnd());
                    return (bool)jo["ok"] ? (string)jo["url"] : "";
                }
            }
            catch
            {
                // Any failure, from reading the file to parsing the reply, returns "" just as a
                // refused upload does.
                return "";
            }
        }

        // 编辑器插入图片时的上传
        public string UploadImg(string fileName)
        {
            // With no current product, an empty product name is passed.
            return UpdateImg(fileName, CurCp == null ? "" : CurCp.ChanPinName);
        }

        // 发布当前标题与内容
        public override string AddMsg()
        {
            // CurCp is read without a null check, so it must be set before posting.
            string data = "title=" + HttpUtility.UrlEncode(ThBiaoTiName) + "&content=" + HttpUtility.UrlEncode(ThContent)
                + "&attr=" + HttpUtility.UrlEncode(CurCp.AttrIds) + "&column=" + HttpUtility.UrlEncode(CurCp.UserColumnId);
            string str = new WebHelper.HttpRequester().PostData("addmsg", data, b2bUrl + "/article/add", b2bUrl, Cookie);
            JObject jo = Reply(str);
            if ((bool)jo["ok"])
            {
                SendOK("发布成功，文章ID：" + jo["id"]);
            }
            else
            {
                SendErr((string)jo["msg"]);
            }
            return str;
        }

        // 网站的回复，请求失败时为 ok false
        private static JObject Reply(string str)
        {
            return str == "" ? new JObject { ["ok"] = false, ["msg"] = "网络错误" } : JObject.Parse(str);
        }
    }
}
