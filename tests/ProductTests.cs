/*
 * xUnit tests of FormMain's product list and of FormChanPin, the window that its add and edit
 * buttons and a double-click open. Product seeds a product by SQL with one title, text and
 * picture, an AttrIds of 2 and a UserColumnId of 102. Each test then drives handlers by name,
 * answers nested windows through Inner, and compares the list row with the tables. Titles and
 * texts deleted inside the product window stay deleted even when the window is then cancelled; the
 * window's cancel removes a product only when it is new.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SoHuHao;
using Xunit;

namespace Tests
{
    // 产品: the main window's product list and its add, edit and delete buttons, with the product
    // window's titles, texts and pictures.
    public class ProductTests
    {
        /// <summary>
        /// Handlers are called with a null sender and null event arguments.
        /// </summary>
        static void Click(object form, string handler) => Kit.Call(form, handler, null, null);

        static ListView List(Form f, string name) => Kit.Field<ListView>(f, name);

        /// <summary>
        /// The text of every cell of row i, first column included.
        /// </summary>
        static string[] Row(ListView lv, int i) => lv.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        // Windows opened from a modal window: Kit.Modal hands that open window to the first handler.
        static List<string> Inner(Action act, params Action<Form>[] h) => Kit.Modal(act, new Action<Form>[] { _ => { } }.Concat(h).ToArray());

        /// <summary>
        /// The first column of the first row, as text.
        /// </summary>
        static string One(string sql, params object[] values) => new DataAccess().GetRow(sql, values)[0].ToString();

        static int Product(string name, string title, string text)
        {
            int id = Kit.Insert("INSERT INTO chanpin (ChanPinName, AttrIds, UserColumnId) VALUES (@0, '2', '102')", name);
            Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题) VALUES (@0, @1)", id, title);
            Kit.Insert("INSERT INTO chanpin_neirong (通栏产品ID, Neirong) VALUES (@0, @1)", id, text);
            Kit.Insert("INSERT INTO tupian (chanPinId, imgUrl) VALUES (@0, 'x.png')", id);
            return id;
        }

        [Fact]
        public void AddProductWithTextAndPicture()
        {
            Kit.ResetDb();
            FormMain frm = Kit.MainForm();
            // Both add (button3) and button6 refuse before sign-in, each showing 请先登录!.
            Assert.Equal(new[] { "请先登录!", "请先登录!" }, Kit.Modal(() => { Click(frm, "button3_Click"); Click(frm, "button6_Click"); }));
            Kit.SignIn();
            string pic = Path.Combine(Path.GetTempPath(), "prod" + DateTime.Now.Ticks + ".png");
            File.WriteAllBytes(pic, new byte[] { 137, 80, 78, 71, 1, 2 });
            Kit.Modal(() => Click(frm, "button3_Click"), f =>
            {
                FormChanPin cp = (FormChanPin)f;
                // Three attributes, column item 2 reads 电子元件, and the picture button starts at 0.
                Assert.Equal("3 电子元件 图片总数0", cp.cbAttr.Items.Count + " " + cp.cbUserColumn.Items[2] + " " + Kit.Field<Button>(cp, "btn_tpcout").Text);
                // 保存 stops at the first missing part: the name, a title, a text.
                List<string> said = Inner(() => Click(cp, "toolStripButton_new_biaoti_Click"));
                cp.tbChanPin.Text = "产品A";
                said.AddRange(Inner(() => Click(cp, "toolStripButton_new_biaoti_Click")));
                // The title is inserted by SQL and reloaded, so the save gets past the title check
                // to the text.
                Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题) VALUES (@0, '标题一')", cp.ChanPinId);
                cp.ReLoadBiaoTi();
                said.AddRange(Inner(() => Click(cp, "toolStripButton_new_biaoti_Click")));
                Assert.Equal(new[] { "产品名称不能为空", "请添加标题", "请添加内容" }, said);
                // After each refusal the window stays open.
                Assert.Equal(DialogResult.None, cp.DialogResult);
                // 新增内容: 取消 saves nothing, 确定 saves the text.
                Inner(() => { Click(cp, "AddNeiRong"); Click(cp, "AddNeiRong"); }, n =>
                {
                    ((FormNeiRongAdd)n).heContent.Text = "内容零";
                    Kit.Field<ToolStripButton>(n, "tsbtnCancel").PerformClick();
                }, n =>
                {
                    ((FormNeiRongAdd)n).heContent.Text = "内容一";
                    Click(n, "tsbtnOk_Click");
                });
                Assert.Equal("内容一", Row(List(cp, "olv_content"), 0)[1]);
                Inner(() => Click(cp, "toolStrip1_new_pics_Click"), t =>
                {
                    // UploadFiles takes an array of paths; the picture button then counts one.
                    Kit.Call(t, "UploadFiles", new object[] { new[] { pic } });
                    t.Close();
                });
                Assert.Equal("图片总数1", Kit.Field<Button>(cp, "btn_tpcout").Text);
                // Attribute index 1 and column index 2 are saved as AttrIds 1 and UserColumnId
                // 102, as checked below.
                cp.cbAttr.SelectedIndex = 1;
                cp.cbUserColumn.SelectedIndex = 2;
                Click(cp, "toolStripButton_new_biaoti_Click");
            });
            ListView olv = List(frm, "olvChanPin");
            // name, titles, sent, to send, pictures, texts
            Assert.Equal(new[] { "产品A", "1", "0", "1", "1", "1" }, Row(olv, 0));
            string id = One("SELECT Id FROM chanpin");
            Assert.Equal("产品A 1 102 内容一", One("SELECT CONCAT_WS(' ', ChanPinName, AttrIds, UserColumnId, Neirong) FROM chanpin c JOIN chanpin_neirong n ON n.通栏产品ID=c.Id"));
            string url = One("SELECT imgUrl FROM tupian WHERE chanPinId=@0", id);
            // The stored imgUrl appears in the site's upload list under a name ending in the local
            // file's name.
            Assert.Contains(Kit.SiteList("/uploads"), u => (string)u["url"] == url && ((string)u["name"]).EndsWith(Path.GetFileName(pic)));
            // A video job keeps the address its video was uploaded to.
            Video video = new Video("1", "", "", id) { Site = frm.ShhSite, ImgFile = pic, VideoFile = pic, OutPutText = s => { } };
            video.UpdateFiles();
            Assert.Contains(Kit.SiteList("/uploads"), u => (string)u["url"] == video.VideoUrl);
            File.Delete(pic);

            // A second add, 取消: its row and title go, the first product stays.
            string second = null;
            // The add window has its ChanPinId as soon as it opens. 取消
            // (toolStripButton_del_biaoti) removes that product and the title inserted for it.
            Kit.Modal(() => Click(frm, "button3_Click"), f =>
            {
                second = ((FormChanPin)f).ChanPinId;
                Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题) VALUES (@0, '标题二')", second);
                Kit.Field<ToolStripButton>(f, "toolStripButton_del_biaoti").PerformClick();
            });
            Assert.NotEqual(id, second);
            Assert.Equal(0, Kit.Count("SELECT COUNT(*) FROM 通栏产品链接表 WHERE 通栏产品ID=@0", second));
            Assert.Equal(id, One("SELECT GROUP_CONCAT(Id) FROM chanpin"));
            Assert.Equal(1, olv.Items.Count);
        }

        [Fact]
        public void EditProductTextsAndTitles()
        {
            Kit.ResetDb();
            Kit.SignIn();
            int id = Product("产品A", "标题一", "<a href=\"http://x\">链接</a>内容一");
            int other = Product("产品Z", "标题Z", "内容Z");
            Kit.Insert("INSERT INTO 通栏产品链接表 (通栏产品ID, 标题, 作者) VALUES (@0, '标题二', ''), (@0, '标题三', '3')", id);
            Kit.Insert("INSERT INTO chanpin_neirong (通栏产品ID, Neirong) VALUES (@0, '内容二')", id);
            Kit.Insert("INSERT INTO t_url_repair (ProductID) VALUES (@0), (@1)", id, other);
            FormMain frm = Kit.MainForm();
            ListView olv = List(frm, "olvChanPin");
            _ = olv.Handle; // a hidden list keeps no selection without its handle
            olv.SelectedIndices.Add(0);
            // The double-click opens the selected product as 产品修改, with its name and its stored
            // attribute 2 and column 102 selected.
            Kit.Modal(() => Click(frm, "olvChanPin_MouseDoubleClick"), f =>
            {
                FormChanPin cp = (FormChanPin)f;
                Assert.Equal("产品修改 产品A 2 102", cp.Text + " " + cp.tbChanPin.Text + " " + ((ComboItems.ComboItem)cp.cbAttr.SelectedItem).Value + " " + ((ComboItems.ComboItem)cp.cbUserColumn.SelectedItem).Value);
                // 修改 (double-click) opens the text as stored; the list shows it without links.
                ListView texts = List(cp, "olv_content");
                // The list shows the text with its <a> tags stripped.
                Assert.Equal("链接内容一", Row(texts, 0)[1]);
                texts.SelectedIndices.Add(0);
                string loaded = null;
                Inner(() => Click(cp, "olv_content_MouseDoubleClick"), n =>
                {
                    FormNeiRongAdd e = (FormNeiRongAdd)n;
                    loaded = e.heContent.Text;
                    e.heContent.Text = "内容三";
                    Click(e, "tsbtnOk_Click");
                });
                Assert.Equal("<a href=\"http://x\">链接</a>内容一", loaded);
                Assert.Equal("内容三", Row(texts, 0)[1]);
                // 删除 the second text.
                texts.SelectedIndices.Clear();
                // After the edit, row 1 is 内容二.
                texts.SelectedIndices.Add(1);
                Inner(() => Click(cp, "DeleteNeiRong"));
                Assert.Equal(1, texts.Items.Count);
                // 作者加1: '' and '3' become 1 and 4.
                Inner(() => Click(cp, "mnAuthorPlus_Click"));
                // The seeded 标题一, inserted without an author, also ends at 1.
                Assert.Equal("1,1,4", One("SELECT GROUP_CONCAT(作者 ORDER BY Id) FROM 通栏产品链接表 WHERE 通栏产品ID=@0", id));
                // Titles 1 and 3 selected: 删除 answered No keeps them, Yes deletes them.
                ListView titles = List(cp, "olv");
                titles.SelectedIndices.Add(0);
                titles.SelectedIndices.Add(2);
                // Answered No, all three titles stay; the selection is set again before the
                // confirmed delete.
                Inner(() => Click(cp, "toolStripButton_delete_selected_Click"), Kit.Answer(DialogResult.No));
                Assert.Equal(3, titles.Items.Count);
                titles.SelectedIndices.Add(0);
                titles.SelectedIndices.Add(2);
                // With no answer handler the delete goes ahead, leaving 标题二 alone.
                Inner(() => Click(cp, "toolStripButton_delete_selected_Click"));
                Assert.Equal("标题二", Row(titles, 0)[0]);
                // 产品图片: the picture deleted, the count follows.
                Inner(() => Click(cp, "toolStrip1_new_pics_Click"), t =>
                {
                    ListBox pics = Kit.Field<ListBox>(t, "lbTuPian");
                    Assert.Equal("x.png", pics.GetItemText(pics.Items[0]));
                    pics.SelectedIndex = 0;
                    Click(t, "btnDel_Click");
                    Assert.Equal(0, pics.Items.Count);
                    t.Close();
                });
                Assert.Equal("图片总数0", Kit.Field<Button>(cp, "btn_tpcout").Text);
                // 剔除 clears the product's t_url_repair rows.
                Inner(() => Click(cp, "toolStripButton_clear_biaoti_Click"));
                cp.tbChanPin.Text = "产品B";
                cp.cbAttr.SelectedIndex = 1;
                cp.cbUserColumn.SelectedIndex = 1;
                // Saved as 产品B with attribute index 1 and column index 1, which read back as 1 and
                // 101.
                Click(cp, "toolStripButton_new_biaoti_Click");
            });
            Assert.Equal("产品B 1 101", One("SELECT CONCAT_WS(' ', ChanPinName, AttrIds, UserColumnId) FROM chanpin WHERE Id=@0", id));
            // 1 title, 0 sent, 1 to send, 0 pictures, 1 text.
            Assert.Equal(new[] { "产品B", "1", "0", "1", "0", "1" }, Row(olv, 0));
            // The send run takes the product with its new attribute and column.
            ChanPin next = (ChanPin)Kit.Call(frm, "GetNoSendChanPin");
            Assert.Equal("产品B 1 101", next.ChanPinName + " " + next.AttrIds + " " + next.UserColumnId);
            Assert.Equal("标题二", One("SELECT GROUP_CONCAT(标题) FROM 通栏产品链接表 WHERE 通栏产品ID=@0", id));
            Assert.Equal("内容三", One("SELECT GROUP_CONCAT(Neirong) FROM chanpin_neirong WHERE 通栏产品ID=@0", id));
            // Only the other product's t_url_repair row is left.
            Assert.Equal(other.ToString(), One("SELECT GROUP_CONCAT(ProductID) FROM t_url_repair"));

            // 全部删除 of titles and of texts, then 取消: the name stays, the row's counts follow.
            Kit.Modal(() => Click(frm, "button6_Click"), f =>
            {
                // Both 全部删除 are saved at once: the 取消 that follows keeps the name 产品B, yet the
                // counts drop to 0 and the other product's rows remain.
                Inner(() => { Click(f, "toolStripButton_delete_biaoti_Click"); Click(f, "DeleteAllNeiRong"); });
                Assert.Equal(0, List(f, "olv").Items.Count + List(f, "olv_content").Items.Count);
                ((FormChanPin)f).tbChanPin.Text = "产品C";
                Kit.Field<ToolStripButton>(f, "toolStripButton_del_biaoti").PerformClick();
            });
            Assert.Equal(new[] { "产品B", "0", "0", "0", "0", "0" }, Row(olv, 0));
            Assert.Equal(other + " " + other, One("SELECT GROUP_CONCAT(通栏产品ID) FROM 通栏产品链接表") + " " + One("SELECT GROUP_CONCAT(通栏产品ID) FROM chanpin_neirong"));
        }

        [Fact]
        public void DeleteProduct()
        {
            Kit.ResetDb();
            Product("产品A", "标题一", "内容一");
            int other = Product("产品Z", "标题Z", "内容Z");
            FormMain frm = Kit.MainForm();
            ListView olv = List(frm, "olvChanPin");
            _ = olv.Handle;
            // With nothing selected there is a message and nothing else.
            Assert.Equal(new[] { "请先选择要删除的产品。" }, Kit.Modal(() => Click(frm, "button5_Click")));
            olv.SelectedIndices.Add(0);
            // Answered No, both products stay.
            Kit.Modal(() => Click(frm, "button5_Click"), Kit.Answer(DialogResult.No));
            Assert.Equal(2, olv.Items.Count);
            // With no answer handler the confirmation goes ahead and 产品A goes, so 产品Z moves to row
            // 0.
            Assert.Equal(new[] { "请确认要删除产品吗？" }, Kit.Modal(() => Click(frm, "button5_Click")));
            Assert.Equal("产品Z", Row(olv, 0)[0]);
            Assert.Equal(1, olv.Items.Count);
            // chanpin, ChanPin_BiaoTi, chanpin_neirong and ChanPin_TuPian each list only the other
            // product's id.
            Assert.Equal(string.Join(" ", Enumerable.Repeat(other, 4)), One("SELECT CONCAT_WS(' ', (SELECT GROUP_CONCAT(Id) FROM chanpin), (SELECT GROUP_CONCAT(ChanPinId) FROM ChanPin_BiaoTi), "
                + "(SELECT GROUP_CONCAT(ChanPinId) FROM chanpin_neirong), (SELECT GROUP_CONCAT(ChanPinId) FROM ChanPin_TuPian))"));
        }
    }
}
