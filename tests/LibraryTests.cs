/*
 * xUnit tests of the three library windows: 随机句子, 随机词语 and 文字替换. Each test drives the private
 * handlers and checks the tables they write. Column reads a table back as one sorted string, and
 * Select sets the row that the next handler acts on. JuZi and CiYu build handlers that fill and
 * confirm the add windows Kit.Modal meets. The last test loads the replacement pairs and sentences
 * into PostPublisher and checks the text it produces.
 */
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using SoHuHao;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        // The column's values, sorted and joined by "|".
        static string Column(string column, string table)
        {
            // Values ordered by the first selected expression and joined with "|", so rows 'b' and
            // 'a' give "a|b".
            return new DataAccess().GetRow("select group_concat(" + column + " order by 1 separator '|') from " + table)[0].ToString();
        }

        static void Select(Form frm, string list, int row)
        {
            ObjectListView olv = Kit.Field<ObjectListView>(frm, list);
            // Cleared first so that only the given row is selected.
            olv.SelectedIndices.Clear();
            olv.SelectedIndices.Add(row);
        }

        // The sentence window closes with OK after setting the kind and the text.
        static System.Action<Form> JuZi(int kind, string text)
        {
            return f =>
            {
                FormRndJuZiAdd a = (FormRndJuZiAdd)f;
                // Kind 0 stores the text as typed, markup included. Kind 1 stores a batch: from
                // "二<br><p>&nbsp;</p><div> 三 </div><BR><b> </b>" only 二 and 三 are kept. Pieces
                // holding nothing but markup, &nbsp; or spaces are dropped, and the rest lose
                // their markup and spaces.
                a.tsAddType.SelectedIndex = kind;
                a.heContent.Text = text;
                Kit.Field<ToolStripButton>(f, "tsbtnOk").PerformClick();
            };
        }

        // 随机句子: add one, add a batch (markup-only lines dropped), edit, delete, clear.
        [Fact]
        public void RndJuZiAddEditDelete()
        {
            Kit.ResetDb();
            FormRndJuZi frm = new FormRndJuZi();
            frm.Show();
            Kit.Pump();
            Kit.Modal(() => Kit.Call(frm, "mnuNewJuZi_Click", null, null), JuZi(0, "<b>一</b>"));
            Kit.Modal(() => Kit.Call(frm, "mnuNewJuZi_Click", null, null), JuZi(1, "二<br><p>&nbsp;</p><div> 三 </div><BR><b> </b>"));
            Assert.Equal("<b>一</b>|三|二", Column("QuestionC", "tbl_RndJuZi"));
            Assert.Equal("共获取到 3 个句子。", Kit.Field<ToolStripStatusLabel>(frm, "statusBar").Text);
            // Row 0 is <b>一</b>, and the edit window opens with it as stored.
            Select(frm, "lstLibMng", 0);
            string before = null;
            Kit.Modal(() => Kit.Call(frm, "mnuJuZiEdit_Click", null, null), f =>
            {
                before = ((FormRndJuZiAdd)f).heContent.Text;
                // " 改 " is saved trimmed, as 改.
                JuZi(0, " 改 ")(f);
            });
            Assert.Equal("<b>一</b>", before);
            Assert.Equal("三|二|改", Column("QuestionC", "tbl_RndJuZi"));
            // Row 1 is 二 at this point; it is the one deleted.
            Select(frm, "lstLibMng", 1);
            Kit.Modal(() => Kit.Call(frm, "mnuDeleteMngLib_Click", null, null));
            Assert.Equal("三|改", Column("QuestionC", "tbl_RndJuZi"));
            Kit.Modal(() => Kit.Call(frm, "mnuClearMngLib_Click", null, null), Kit.Answer(DialogResult.No));
            Assert.Equal(2, Kit.Count("select count(*) from tbl_RndJuZi"));
            // With no answer handler the confirmation goes ahead, unlike the No above, which kept
            // both rows.
            Kit.Modal(() => Kit.Call(frm, "mnuClearMngLib_Click", null, null));
            Assert.Equal(0, Kit.Count("select count(*) from tbl_RndJuZi"));
            frm.Dispose();
        }

        // The word window refuses an empty and an over-long word, and takes one of 20.
        [Fact]
        public void RndCiYuAddChecks()
        {
            Kit.ResetDb();
            FormRndCiYuAdd frm = new FormRndCiYuAdd();
            // Blank text and 21 characters each give one message and leave the window open.
            foreach (string text in new[] { "  ", new string('字', 21) })
            {
                frm.tbCiYuName.Text = text;
                Assert.Single(Kit.Modal(() => Kit.Call(frm, "btnOk_Click", null, null)));
                Assert.Equal(DialogResult.None, frm.DialogResult);
            }
            // 20 characters inside spaces: trimmed to 20 and accepted without a message.
            frm.tbCiYuName.Text = " " + new string('字', 20) + " ";
            Assert.Empty(Kit.Modal(() => Kit.Call(frm, "btnOk_Click", null, null)));
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            frm.Dispose();
        }

        static System.Action<Form> CiYu(string name)
        {
            return f =>
            {
                Kit.Field<TextBox>(f, "tbCiYuName").Text = name;
                Kit.Field<Button>(f, "btnOk").PerformClick();
            };
        }

        // 随机词语: add (a duplicate refused), edit, delete, clear, then import a text file and
        // export to one, both through the progress window.
        [Fact]
        public void RndCiYuLibrary()
        {
            Kit.ResetDb();
            VocabularyForm frm = new VocabularyForm();
            frm.Show();
            Kit.Pump();
            // Saved trimmed as 词一, so the later plain 词一 counts as a duplicate.
            Kit.Modal(() => Kit.Call(frm, "AddCiYu", null, null), CiYu(" 词一 "));
            Kit.Modal(() => Kit.Call(frm, "AddCiYu", null, null), CiYu("词二"));
            Assert.Contains("词语库中已有同名词语，添加失败", Kit.Modal(() => Kit.Call(frm, "AddCiYu", null, null), CiYu("词一")));
            Assert.Equal("词一|词二", Column("CiYuName", "RndCiYu"));
            Select(frm, "olvCiYu", 1);
            // Renaming row 1 (词二) to an existing name is refused as well.
            Assert.Contains("词语库中已有同名词语，更新失败", Kit.Modal(() => Kit.Call(frm, "EditCiYu", null, null), CiYu("词一")));
            Kit.Modal(() => Kit.Call(frm, "EditCiYu", null, null), CiYu("词三"));
            Assert.Equal("词一|词三", Column("CiYuName", "RndCiYu"));
            Select(frm, "olvCiYu", 0);
            Kit.Modal(() => Kit.Call(frm, "DelCiYu", null, null));
            Assert.Equal("词三", Column("CiYuName", "RndCiYu"));
            Kit.Modal(() => Kit.Call(frm, "ClearCiYu", null, null));
            Assert.Equal(0, Kit.Count("select count(*) from RndCiYu"));

            // 甲 already exists, so both 甲 lines in the file are skipped.
            Kit.Insert("INSERT INTO RndCiYu (CiYuName) VALUES ('甲')");
            string file = Path.GetTempFileName();
            // Blank lines are dropped, the 25 乙 are cut to 20, and " 丙 " is trimmed. Writing and
            // reading both use Encoding.Default.
            File.WriteAllText(file, "甲\r\n\r\n  \r\n" + new string('乙', 25) + "\r\n甲\r\n 丙 ", Encoding.Default);
            Kit.Modal(() => Kit.Call(frm, "Daoru", null, null), Kit.Pick(Kit.Field<FileDialog>(frm, "openFileDialog1"), file));
            Assert.Equal("丙|乙乙乙乙乙乙乙乙乙乙乙乙乙乙乙乙乙乙乙乙|甲", Column("CiYuName", "RndCiYu"));
            Assert.Equal("共3词组", Kit.Field<ToolStripStatusLabel>(frm, "lblCount").Text);
            File.Delete(file);
            Assert.Contains("导出完毕！", Kit.Modal(() => Kit.Call(frm, "Daochu", null, null), Kit.Pick(Kit.Field<FileDialog>(frm, "saveFileDialog1"), file)));
            // The export is not sorted: 甲, already in the table before the import, comes first.
            // The three lines are joined by CRLF with nothing after the last.
            Assert.Equal(new[] { "甲", new string('乙', 20), "丙" }, File.ReadAllText(file, Encoding.Default).Split(new[] { "\r\n" }, 0));
            File.Delete(file);
            frm.Dispose();
        }

        // 文字替换: add, edit and delete pairs; the publisher replaces OldWenZi by NewWenZi.
        [Fact]
        public void WenZiTiHuanPairs()
        {
            Kit.ResetDb();
            int cp = Kit.Insert("INSERT INTO chanpin (ChanPinName) VALUES ('产品')");
            FormWenZiTiHuan frm = new FormWenZiTiHuan();
            frm.Show();
            Kit.Pump();
            TextBox tbOld = Kit.Field<TextBox>(frm, "tbOld"), tbNew = Kit.Field<TextBox>(frm, "tbNew");
            // An empty old text is refused with a message.
            Assert.Contains("请输入要替换的文字！", Kit.Modal(() => Kit.Call(frm, "AddWenZi", null, null)));
            tbOld.Text = "旧";
            tbNew.Text = "新";
            // Called without Kit.Modal since a filled pair raises no box; 旧=新 is added.
            Kit.Call(frm, "AddWenZi", null, null);
            tbOld.Text = "甲";
            // tbNew still holds 新, so the second pair is 甲=新.
            Kit.Call(frm, "AddWenZi", null, null);
            Select(frm, "olvWenZi", 0);
            // Selecting row 0 loads its pair into the boxes.
            Assert.Equal("新", tbNew.Text);
            tbNew.Text = "新的";
            Kit.Call(frm, "EditWenZi", null, null);
            Select(frm, "olvWenZi", 1);
            // Row 1, 甲, is deleted, leaving only 旧=新的.
            Kit.Modal(() => Kit.Call(frm, "DelWenZi", null, null));
            Assert.Equal("旧=新的", Column("concat(OldWenZi, '=', NewWenZi)", "WenZiTiHuan"));
            frm.Dispose();

            PostPublisher p = new PostPublisher();
            p.CurCp = new ChanPin(cp.ToString(), "产品", "", "", SendState.NoSend);
            p.CurBt = new BiaoTi("1", "标题", cp.ToString(), "", "", "", SendState.NoSend);
            Kit.Insert("INSERT INTO tbl_RndJuZi (QuestionC) VALUES ('短'), (@0)", new string('长', 150));
            p.ReLoadRndJuZi();
            p.ReLoadCiYu();
            p.ReLoadImgs();
            p.ReLoadWenZi();
            // [标题] becomes the title, [主题] the product name, and 旧 becomes 新的. 甲 stays because its
            // pair was deleted.
            Assert.Equal("标题新的产品甲", p.TiHuan("[标题]旧[主题]甲"));
            // The description reads one expansion of the random sentence, long or short.
            p.CurNr = new NeiRong("1", "[随机句子]", cp.ToString());
            for (int i = 0; i < 30; i++)
            {
                // The sentence is picked at random, hence 30 tries. The 150-character one is cut
                // to 120 and every result ends in "...".
                Assert.Contains(p.Description, new[] { "短...", new string('长', 120) + "..." });
            }
        }
    }
}
