using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Client.ProductPicker;
using CustomUIControls;
using Newtonsoft.Json.Linq;
using SoHuHao;
using Xunit;

namespace Tests
{
    // 开始发送 → Website.Run on its thread → PostPublisher → the content site stand-in, with the logs.
    public class PublisherTests
    {
        // FormMain behind its checks, with its handle and no sleeps between posts.
        static FormMain Main(int limit = 100)
        {
            // The limit lands in BiaotiLen; Main(2) yields two posts and then the daily-limit log,
            // so a low value ends a run by itself.
            new DataAccess().RunSql("UPDATE sys_config SET BiaotiLen=@0, NeiRongLen=0, ImgMax=0", limit);
            return Kit.MainForm();
        }

        static void Start(FormMain frm)
        {
            // IsLoaded must be true before the click; with it false the handler refuses with the
            // account-verification message, as SendRefusedOrFailing shows.
            ShopState.IsLoaded = true;
            Kit.Call(frm, "button1_Click", null, null);
        }

        static void Stop(FormMain frm, string untilLog)
        {
            // Waits up to 50 × 100 ms for a log containing untilLog, then calls the handler these
            // tests use to end a run that would keep retrying.
            for (int i = 0; i < 50 && Logs().All(l => !l.Contains(untilLog)); i++) { Kit.Pump(100); }
            Kit.Call(frm, "showNotifyToolStripMenuItem_Click", null, null);
            Wait(frm);
        }

        static void Wait(FormMain frm)
        {
            for (int i = 0; i < 50 && frm.ShhSite.SendTd.IsAlive; i++) { Kit.Pump(100); }
            // Sampled after about five seconds, so the assert below tells whether the run ended on
            // its own and not through the cleanup that follows.
            bool alive = frm.ShhSite.SendTd.IsAlive;
            ShopState.IsLoaded = false; // a run left going ends at its next round
            while (frm.ShhSite.SendTd.IsAlive) { Kit.Pump(100); }
            Kit.Pump();
            // The assert comes after cleanup, so a failing test still leaves the thread stopped
            // for the next one.
            Assert.False(alive);
            Assert.True(Kit.Field<ToolStripButton>(frm, "btnStartSend").Enabled);
        }

        static string[] Logs()
        {
            // Ordered by Id, so array comparisons check the order the logs were written.
            return new DataAccess().GetTable("SELECT LogContent FROM log ORDER BY Id").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        static int Product(string name, string title, string text)
        {
            // The post's column is asserted as "101", taken from UserColumnId; a null title or
            // text skips that row, to test a missing title or content.
            int cp = Kit.Insert("INSERT INTO chanpin (ChanPinName, AttrIds, UserColumnId) VALUES (@0, '2', '101')", name);
            if (title != null) { Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题) VALUES (@0, @1)", cp, title); }
            if (text != null) { Kit.Insert("INSERT INTO chanpin_neirong (通栏产品ID, Neirong) VALUES (@0, @1)", cp, text); }
            return cp;
        }

        // The title and a text go out with their tags replaced until the daily limit; the title
        // is posted again each round (its sent mark rests on a hidden string).
        [Fact]
        public void SendPostsTitleAndTextUntilDailyLimit()
        {
            Kit.ResetDb();
            Kit.SignIn();
            // Expected output: [主题] and [标题] give 水泵 and 水泵厂家直销, the sentence loses its html to
            // 好句子, [随机词语] gives 批发, and 旧词 becomes 新词.
            Product("水泵", "[主题]厂家直销", "<p>[标题]：[随机句子]，[随机词语]，旧词</p>");
            Kit.Insert("INSERT INTO tbl_RndJuZi (QuestionC) VALUES ('<html><body>好句子</body></html>')");
            Kit.Insert("INSERT INTO RndCiYu (CiYuName) VALUES ('批发')");
            Kit.Insert("INSERT INTO WenZiTiHuan (OldWenZi, NewWenZi) VALUES ('旧词', '新词')");
            // ResetDb does not touch the site, so only posts after this count are checked.
            int before = Kit.SiteList("/posts").Count;
            FormMain frm = Main(2);

            Start(frm);
            Wait(frm);

            JToken[] posts = Kit.SiteList("/posts").Skip(before).ToArray();
            Assert.Equal(2, posts.Length);
            foreach (JToken p in posts)
            {
                Assert.Equal("水泵厂家直销", (string)p["title"]);
                Assert.Equal("<p>水泵厂家直销：好句子，批发，新词</p>", (string)p["content"]);
                Assert.Equal("101", (string)p["column"]);
            }
            // Two posts, then the limit log: three rows, matching TodayCount 2 and the list's size
            // of 3.
            Assert.Equal(new[] { "发布成功，文章ID：" + posts[0]["id"], "发布成功，文章ID：" + posts[1]["id"], "今日已发送 2 篇，已到每日上限，停止发送" }, Logs());
            Assert.Equal(2, Kit.Count("SELECT TodayCount FROM sys_config"));
            Assert.Equal(3, Kit.Field<FastObjectListView>(frm, "olvLog").VirtualListSize);
            Assert.True(Kit.Field<TaskbarNotifier>(frm, "TaskMsg").Visible);
            frm.Dispose();
        }

        // Nothing to send stops the run; a product without text is logged, 停止发送 ends its
        // retries, and the run goes on to the next product.
        [Fact]
        public void SendWithNothingToPost()
        {
            Kit.ResetDb();
            Kit.SignIn();
            int cp = Product("水泵", null, null);
            int before = Kit.SiteList("/posts").Count;
            FormMain frm = Main(1);

            Start(frm);
            Wait(frm);
            // With no title at all, the run stops with this single log.
            Assert.Equal(new[] { "没有待发送的标题，停止发送" }, Logs());

            Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题) VALUES (@0, '水泵价格')", cp);
            Start(frm);
            // The product now has a title but no text, so the run has to be stopped.
            Stop(frm, "没有内容");
            Assert.Contains("产品【水泵】没有内容", Logs());
            Assert.Equal(before, Kit.SiteList("/posts").Count);

            Product("阀门", "阀门价格", "阀门内容");
            // MainForm loaded the product list already; ReLoad picks up the new product.
            Kit.Call(frm, "ReLoad");
            Start(frm);
            Wait(frm);
            Assert.Equal("阀门价格", (string)Kit.SiteList("/posts").Skip(before).Single()["title"]);
            Assert.Equal("今日已发送 1 篇，已到每日上限，停止发送", Logs().Last());
            frm.Dispose();
        }

        // 开始发送's refusals, a session the site no longer knows, and the site refusing a post.
        [Fact]
        public void SendRefusedOrFailing()
        {
            Kit.ResetDb();
            FormMain frm = Main();
            string str;
            Assert.Null(new PostPublisher().Login("", "", out str));
            Assert.Equal("请先登录", str);
            ShopState.IsLoaded = false;
            // IsLoaded is false here, so the click refuses before any other check.
            Assert.Equal(new[] { "账号【" + ShopState.SiteName + "】验证未通过，无法发送！" }, Kit.Modal(() => Kit.Call(frm, "button1_Click", null, null)));
            // IsLoaded is true but sys_info is empty, so sign-in is missing.
            Assert.Equal(new[] { "请先登录!" }, Kit.Modal(() => Start(frm)));
            // A sid row gets past the sign-in check, leaving the product check.
            Kit.Insert("INSERT INTO sys_info (name, value, domain) VALUES ('sid', 'stale', '127.0.0.1')");
            Assert.Equal(new[] { "请先添加产品!" }, Kit.Modal(() => Start(frm)));

            // A product added after the form loaded: reload the list.
            Product("水泵", "[随机词语]", "内容");
            Kit.Call(frm, "ReLoad");
            Start(frm);
            Wait(frm);
            // The site does not know the stale session, so the run stops at login.
            Assert.Equal("登录失败，停止发送", Logs().Last());

            new DataAccess().RunSql("DELETE FROM sys_info");
            Kit.SignIn();
            int before = Kit.SiteList("/posts").Count;
            Start(frm);
            // RndCiYu is empty after ResetDb, so the [随机词语] title is empty and the site refuses
            // it.
            Stop(frm, "标题不能为空");
            Assert.Contains("标题不能为空", Logs());
            Assert.Equal(before, Kit.SiteList("/posts").Count);
            Assert.Equal(0, Kit.Count("SELECT TodayCount FROM sys_config"));
            frm.Dispose();
        }

        // The log list's 复制 and 清空.
        [Fact]
        public void LogMenuCopyAndClear()
        {
            Kit.ResetDb();
            Kit.Insert("INSERT INTO log (BiaoTiName, LogContent, NeiRongId) VALUES ('水泵价格', '发布成功，文章ID：7', '3')");
            FormMain frm = Main();
            FastObjectListView olv = Kit.Field<FastObjectListView>(frm, "olvLog");

            Assert.Equal(new[] { "请先选择要复制的日志。" }, Kit.Modal(() => Kit.Call(frm, "copyLogMenuItem_Click", null, null)));
            // Reading Handle creates the list's window before an index is selected.
            System.IntPtr lh = olv.Handle;
            olv.SelectedIndices.Add(0);
            Assert.Equal(new[] { "复制成功" }, Kit.Modal(() => Kit.Call(frm, "copyLogMenuItem_Click", null, null)));
            Assert.Contains("产品：水泵价格", Clipboard.GetText());
            Assert.Contains("描述：发布成功，文章ID：7", Clipboard.GetText());

            // Answering No keeps the row; the next call takes the default Yes and clears both the
            // table and the list.
            Kit.Modal(() => Kit.Call(frm, "clearLogMenuItem_Click", null, null), Kit.Answer(DialogResult.No));
            Assert.Equal(1, olv.VirtualListSize);
            Kit.Modal(() => Kit.Call(frm, "clearLogMenuItem_Click", null, null));
            Assert.Empty(Logs());
            Assert.Equal(0, olv.VirtualListSize);
            frm.Dispose();
        }
    }
}
