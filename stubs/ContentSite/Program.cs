// Stand-in for the content site the program publishes to: login with a "sid" session cookie,
// the attribute and column lists (JSONP when jsoncallback is given), file upload and article
// add. GET /posts and GET /uploads let tests read back what was posted. Test helper only.
// Usage: mono ContentSite.exe <dataDir> <port>   (reads <dataDir>/site.json)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ContentSite
{
    class Program
    {
        static string dataDir;
        static string baseUrl;
        static JObject site;
        static JArray posts;
        static Dictionary<string, JObject> sessions = new Dictionary<string, JObject>();

        static void Main(string[] args)
        {
            dataDir = args[0];
            baseUrl = "http://127.0.0.1:" + args[1] + "/";
            site = JObject.Parse(File.ReadAllText(Path.Combine(dataDir, "site.json")));
            string postsFile = Path.Combine(dataDir, "posts.json");
            posts = File.Exists(postsFile) ? JArray.Parse(File.ReadAllText(postsFile)) : new JArray();
            Directory.CreateDirectory(Path.Combine(dataDir, "uploads"));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            Console.WriteLine("listening on " + baseUrl);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                ctx.Response.Close();
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath;
            bool post = req.HttpMethod == "POST";
            MemoryStream ms = new MemoryStream();
            req.InputStream.CopyTo(ms);
            byte[] body = ms.ToArray();
            Console.WriteLine(req.HttpMethod + " " + req.Url.PathAndQuery);

            JObject user = null;
            Cookie sid = req.Cookies["sid"];
            if (sid != null)
                sessions.TryGetValue(sid.Value, out user);

            if (path == "/ajaxRequestBack/json2.aspx")
            {
                Send(ctx, 200, "text/plain", LicenceServer.Answer());
            }
            else if (post && path == "/login")
            {
                var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
                foreach (JObject a in site["accounts"])
                {
                    if ((string)a["user"] == form["user"] && (string)a["pass"] == form["pass"])
                    {
                        string id = Guid.NewGuid().ToString("N");
                        sessions[id] = a;
                        ctx.Response.AppendHeader("Set-Cookie", "sid=" + id + "; Path=/");
                        Json(ctx, new JObject { ["ok"] = true, ["userId"] = a["userId"] });
                        return;
                    }
                }
                Json(ctx, Fail("用户名或密码错误"));
            }
            else if (path == "/pposition_json.html" || path == "/supply/column_sort_json_n.htm")
            {
                string key = path == "/pposition_json.html" ? "pposition" : "columns";
                JObject res = user == null ? Fail("not signed in") : new JObject { [key] = site[key] };
                string callback = req.QueryString["jsoncallback"];
                if (string.IsNullOrEmpty(callback))
                    Json(ctx, res);
                else
                    Send(ctx, 200, "application/javascript; charset=utf-8", callback + "(" + res.ToString(Formatting.None) + ")");
            }
            else if (path == "/whoami")
            {
                Json(ctx, user == null ? Fail("not signed in") : new JObject { ["ok"] = true, ["user"] = user["user"], ["userId"] = user["userId"] });
            }
            else if (post && path == "/upload")
            {
                Json(ctx, user == null ? Fail("not signed in") : SaveUpload(req.ContentType ?? "", body));
            }
            else if (!post && path == "/uploads")
            {
                JArray list = new JArray();
                foreach (string f in Directory.GetFiles(Path.Combine(dataDir, "uploads")))
                    list.Add(new JObject { ["name"] = Path.GetFileName(f), ["url"] = baseUrl + "uploads/" + Uri.EscapeDataString(Path.GetFileName(f)), ["size"] = new FileInfo(f).Length });
                Json(ctx, list);
            }
            else if (!post && path.StartsWith("/uploads/"))
            {
                string name = Path.GetFileName(Uri.UnescapeDataString(path.Substring(9)));
                string file = Path.Combine(dataDir, "uploads", name);
                if (File.Exists(file))
                    Send(ctx, 200, MimeMapping.GetMimeMapping(name), File.ReadAllBytes(file));
                else
                    Send(ctx, 404, "application/json; charset=utf-8", Fail("not found").ToString(Formatting.None));
            }
            else if (post && path == "/article/add")
            {
                var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body));
                if (user == null)
                    Json(ctx, Fail("not signed in"));
                else if (string.IsNullOrEmpty(form["title"]))
                    Json(ctx, Fail("标题不能为空"));
                else
                {
                    int id = posts.Count + 1;
                    posts.Add(new JObject
                    {
                        ["id"] = id,
                        ["user"] = user["user"],
                        ["title"] = form["title"],
                        ["content"] = form["content"],
                        ["attr"] = form["attr"],
                        ["column"] = form["column"],
                        ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    });
                    File.WriteAllText(Path.Combine(dataDir, "posts.json"), posts.ToString());
                    Json(ctx, new JObject { ["ok"] = true, ["id"] = id });
                }
            }
            else if (!post && path == "/posts")
            {
                Json(ctx, posts);
            }
            else
            {
                Send(ctx, 404, "application/json; charset=utf-8", Fail("not found").ToString(Formatting.None));
            }
        }

        // Stores the first file part of a multipart/form-data body as uploads/<n>_<name>.
        static JObject SaveUpload(string contentType, byte[] body)
        {
            Match b = Regex.Match(contentType, "boundary=\"?([^\";]+)");
            if (!b.Success)
                return Fail("not multipart");
            Encoding latin = Encoding.GetEncoding(28591);
            foreach (string part in latin.GetString(body).Split(new[] { "--" + b.Groups[1].Value }, StringSplitOptions.None))
            {
                int head = part.IndexOf("\r\n\r\n");
                if (head < 0)
                    continue;
                Match m = Regex.Match(part.Substring(0, head), "filename=\"([^\"]*)\"");
                if (!m.Success || m.Groups[1].Value == "")
                    continue;
                string name = Path.GetFileName(Encoding.UTF8.GetString(latin.GetBytes(m.Groups[1].Value)));
                string dir = Path.Combine(dataDir, "uploads");
                string stored = (Directory.GetFiles(dir).Length + 1) + "_" + name;
                string content = part.Substring(head + 4, part.Length - head - 4 - 2);
                File.WriteAllBytes(Path.Combine(dir, stored), latin.GetBytes(content));
                return new JObject { ["ok"] = true, ["url"] = baseUrl + "uploads/" + Uri.EscapeDataString(stored) };
            }
            return Fail("no file");
        }

        static JObject Fail(string msg)
        {
            return new JObject { ["ok"] = false, ["msg"] = msg };
        }

        static void Json(HttpListenerContext ctx, JToken json)
        {
            Send(ctx, 200, "application/json; charset=utf-8", json.ToString(Formatting.None));
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, string text)
        {
            Send(ctx, status, contentType, Encoding.UTF8.GetBytes(text));
        }

        static void Send(HttpListenerContext ctx, int status, string contentType, byte[] bytes)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
