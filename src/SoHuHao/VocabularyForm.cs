/*
 * Manages the RndCiYu word table in a list view: it loads every row as a Keyword, adds and edits
 * single words after a duplicate-name query, deletes selected or all words, and imports or exports
 * words as a text file. Import and export are split in two. The button handler stores its data in
 * the fields csDaoru and fileDaochu and points the three delegate fields at a FormProcess dialog's
 * methods. It then hands ImportWords or ExportWords to that dialog as a ThreadStart. The worker
 * reports progress through OnOutStr, OnWait and OnComplate, and every change ends with ReloadCiYu
 * re-reading the whole table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using BrightIdeasSoftware;
using System.Text;
using InputHooks;

namespace SoHuHao
{
    /// <summary>
    /// 词语管理
    /// </summary>
    public class VocabularyForm : Form
    {
        /// <summary>
        /// Progress-text callback; Daoru and Daochu rebind it to the current FormProcess dialog's
        /// SetText before each run, so it always targets the latest dialog.
        /// </summary>
        private InvokDelegate.StringHandler outStr;
        public InvokDelegate.StringHandler OutStr
        {
            get { return outStr; }
            set { outStr = value; }
        }
        private InvokDelegate.WaitHandler wait;
        public InvokDelegate.WaitHandler Wait
        {
            get { return wait; }
            set { wait = value; }
        }
        private InvokDelegate.CompleteHandler complate;
        public InvokDelegate.CompleteHandler Complate
        {
            get { return complate; }
            set { complate = value; }
        }
        /// <summary>
        /// Each On* wrapper checks for null first, so the worker methods can call it even when no
        /// dialog has been bound.
        /// </summary>
        public void OnWait()
        {
            if (wait != null)
            {
                wait();
            }
        }
        public void OnOutStr(string str)
        {
            if (outStr != null)
            {
                outStr(str);
            }
        }
        public void OnComplate()
        {
            if (complate != null)
            {
                complate();
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public VocabularyForm()
        {
            components = null;
            InitializeComponent();
        }
        /// <summary>
        /// 重新加载词语列表
        /// </summary>
        public void ReloadCiYu()
        {
            // Rebuilds the list from scratch: every row becomes a Keyword holding the ID and
            // CiYuName text, and SetObjects replaces the previous contents.
            DataAccess dataAccess = new DataAccess();
            DataTable dataTable = dataAccess.GetTable("select * from RndCiYu ");
            List<Keyword> lst = new List<Keyword>();
            foreach (DataRow dr in dataTable.Rows)
            {
                lst.Add(new Keyword(dr["ID"].ToString(), dr["CiYuName"].ToString()));
            }
            colCiYuName.AspectGetter = x => { return ((Keyword)x).CiYuName; };
            // Every row uses image index 0, the single ciyu.png entry in imageList1.
            colCiYuName.ImageGetter = x => { return 0; };
            olvCiYu.SetObjects(lst);
            // The status label shows the row count; for example, 3 rows give "共3词组".
            lblCount.Text = "共" + lst.Count.ToString() + "词组";
        }
        /// <summary>
        /// 添加词语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddCiYu(object sender, EventArgs e)
        {
            using (FormRndCiYuAdd frm = new FormRndCiYuAdd())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataAccess dataAccess = new DataAccess();
                    // Quotes are doubled only for the SQL text; the value stored in CiYuName is the
                    // trimmed input without doubling.
                    string name = frm.tbCiYuName.Text.Trim().Replace("'", "''");
                    // A match must be exact on the trimmed text; for example, the input " it's "
                    // is queried as 'it''s'.
                    if (dataAccess.GetRsCount("select * from RndCiYu where CiYuName='" + name + "'") > 0)
                    {
                        MessageBoxHelper.ShowInfo("词语库中已有同名词语，添加失败");
                        return;
                    }
                    // The assignment to dr must happen between Builder and BuilderClose; the query
                    // on id=-1 only supplies the table shape, and no ID is set here.
                    dataAccess.Builder("select * from RndCiYu where id=-1");
                    dataAccess.dr["CiYuName"] = frm.tbCiYuName.Text.Trim();
                    dataAccess.BuilderClose();
                    ReloadCiYu();
                }
            }
        }
        /// <summary>
        /// 编辑词语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditCiYu(object sender, EventArgs e)
        {
            // Only the first selected index is edited, even when several rows are selected.
            if (olvCiYu.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请选择词语！");
                return;
            }
            DataAccess dataAccess = new DataAccess();
            OLVListItem item = (OLVListItem)olvCiYu.Items[olvCiYu.SelectedIndices[0]];
            Keyword ciyu = (Keyword)item.RowObject;
            // The row is re-read from the database by the Keyword's Id, so the dialog starts with
            // the stored name, not the list's copy.
            DataRow dataRow = dataAccess.GetRow("select * from RndCiYu where id=" + ciyu.Id);
            using (FormRndCiYuAdd frm = new FormRndCiYuAdd())
            {
                frm.Text = "编辑词语";
                frm.tbCiYuName.Text = dataRow["CiYuName"].ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string name1 = frm.tbCiYuName.Text.Trim().Replace("'", "''");
                    // The id<> clause excludes the row being edited, so saving an unchanged name
                    // does not count as a duplicate.
                    if (dataAccess.GetRsCount("select * from RndCiYu where CiYuName='" + name1 + "' and id<>" + dataRow["id"]) > 0)
                    {
                        MessageBoxHelper.ShowInfo("词语库中已有同名词语，更新失败");
                        return;
                    }
                    // Same pairing as in AddCiYu: dr is filled between BuilderEdit and
                    // BuilderEditClose.
                    dataAccess.BuilderEdit("select * from RndCiYu where id=" + dataRow["id"].ToString());
                    dataAccess.dr["CiYuName"] = frm.tbCiYuName.Text.Trim();
                    dataAccess.BuilderEditClose();
                    ReloadCiYu();
                }
            }
        }
        /// <summary>
        /// 删除词语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelCiYu(object sender, EventArgs e)
        {
            if (olvCiYu.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请选择要删除的词语！");
                olvCiYu.Focus();
                return;
            }
            if (MessageBoxHelper.ConfirmYesNo("是否删除选中的词语？") == DialogResult.Yes)
            {
                string str = "";
                foreach (int index in olvCiYu.SelectedIndices)
                {
                    OLVListItem item = (OLVListItem)olvCiYu.Items[index];
                    Keyword ciyu = (Keyword)item.RowObject;
                    // Joins the selected IDs with commas; for example, IDs 3, 7 and 9 give "3,7,9"
                    // for one IN clause.
                    str += (str == "" ? ciyu.Id : "," + ciyu.Id);
                }
                DataAccess dataAccess = new DataAccess();
                dataAccess.RunSql("delete from RndCiYu where ID in ( " + str + ")");
                ReloadCiYu();
            }
        }
        /// <summary>
        /// 清空词语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearCiYu(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmYesNo("是否清空所有的词语？") == DialogResult.Yes)
            {
                DataAccess dataAccess = new DataAccess();
                // The always-true condition removes every row.
                dataAccess.RunSql("delete from RndCiYu where 1=1");
                ReloadCiYu();
            }
        }

        /// <summary>
        /// Shared text buffer: Daoru fills it with the file contents for ImportWords, and Daochu
        /// overwrites it with the export text for ExportWords.
        /// </summary>
        string csDaoru;
        /// <summary>
        /// 导入词语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Daoru(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Reads the whole file at once, using the system default encoding.
                csDaoru = File.ReadAllText(openFileDialog1.FileName, Encoding.Default);
                using (FormProcess frm = new FormProcess())
                {
                    // The delegates are rebound here because each FormProcess instance is new and
                    // is disposed when the using block ends.
                    outStr = new InvokDelegate.StringHandler(frm.SetText);
                    wait = new InvokDelegate.WaitHandler(frm.ShowWait);
                    complate = new InvokDelegate.CompleteHandler(frm.Complete);
                    frm.TdStart += new ThreadStart(ImportWords);
                    frm.ShowDialog();
                }
                // Runs after the dialog closes, so the list reflects whatever rows the import
                // wrote.
                ReloadCiYu();
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        public void ImportWords()
        {
            DataAccess dataAccess = new DataAccess();
            string[] rss = TextHelper.Split(csDaoru, "\r\n");
            // The count includes blank lines, which the loop below skips.
            OnOutStr("共 " + rss.Length.ToString() + " 词语，需判断是否已存在！");
            OnWait();
            // The table holds the stored words, so the duplicate test below compares each line
            // with them and with the lines before it; only the added rows are written.
            DataTable dataTable = dataAccess.GetTable("select * from RndCiYu");
            OnWait();
            try
            {
                foreach (string rs in rss)
                {
                    string tmp = rs.Trim();
                    if (tmp != "")
                    {
                        // Lines longer than 20 characters are cut; for example, a 25-character
                        // line keeps its first 20, and the duplicate test uses the cut text.
                        tmp = tmp.Length > 20 ? tmp.Substring(0, 20) : tmp;
                        // Quotes are doubled for the DataTable filter expression, while the raw
                        // text is stored.
                        if (dataTable.Select("CiYuName='" + tmp.Replace("'", "''") + "'").Length == 0)
                        {
                            DataRow dataRow = dataTable.NewRow();
                            dataRow["CiYuName"] = tmp;
                            dataTable.Rows.Add(dataRow);
                        }
                    }
                }
            }
            finally
            {
                // Because this is a finally block, the rows added before any exception in the loop
                // are still written.
                OnOutStr("开始更新数据库...");
                OleDbCommand command = new OleDbCommand("select * from RndCiYu where id=-1", dataAccess.cn);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                // The command builder derives the INSERT command from the select on id=-1, so
                // Update can write the added rows through dataAccess.cn.
                OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(adapter);
                adapter.Update(dataTable);
                dataAccess.Close();
                OnOutStr("更新结束！");
                OnComplate();
            }
        }

        string fileDaochu;
        /// <summary>
        /// 导出词语
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Daochu(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DataAccess dataAccess = new DataAccess();
                DataTable dataTable = dataAccess.GetTable("select * from RndCiYu ");
                fileDaochu = saveFileDialog1.FileName;
                // Reuses csDaoru as the output buffer, so any text left from an earlier import is
                // discarded.
                csDaoru = "";
                foreach (DataRow dr in dataTable.Rows)
                {
                    string vb = dr["CiYuName"].ToString();
                    if (vb.Trim() != "")
                    {
                        // Lines are joined with CRLF and there is no trailing newline; for
                        // example, rows "a", "" and "b" give "a\r\nb", because blank rows are
                        // skipped.
                        csDaoru += (csDaoru == "" ? vb : ("\r\n" + vb));
                    }
                }
                using (FormProcess frm = new FormProcess())
                {
                    outStr = new InvokDelegate.StringHandler(frm.SetText);
                    wait = new InvokDelegate.WaitHandler(frm.ShowWait);
                    complate = new InvokDelegate.CompleteHandler(frm.Complete);
                    frm.TdStart += new ThreadStart(ExportWords);
                    // The confirmation appears only when the dialog returns OK.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        MessageBoxHelper.ShowInfo("导出完毕！");
                    }
                }
            }
        }
        /// <summary>
        /// 开始导出
        /// </summary>
        public void ExportWords()
        {
            // Writes the prepared text in a single call with the default encoding and replaces any
            // existing file.
            OnWait();
            OnOutStr("开始更新数据库...");
            File.WriteAllText(fileDaochu, csDaoru, Encoding.Default);
            OnOutStr("导出成功");
            OnComplate();
        }

        /// <summary>
        /// The menu handlers pass null because the called handlers never read sender or e.
        /// </summary>
        private void MenuAdd_Click(object sender, EventArgs e)
        {
            AddCiYu(null, null);
        }

        private void MenuEdit_Click(object sender, EventArgs e)
        {
            EditCiYu(null, null);
        }

        private void MenuDel_Click(object sender, EventArgs e)
        {
            DelCiYu(null, null);
        }

        private void MenuClear_Click(object sender, EventArgs e)
        {
            ClearCiYu(null, null);
        }

        private void MenuDaoru_Click(object sender, EventArgs e)
        {
            Daoru(null, null);
        }

        private void MenuDaochu_Click(object sender, EventArgs e)
        {
            Daochu(null, null);
        }

        private void VocabularyForm_Load(object sender, EventArgs e)
        {
            ReloadCiYu();
        }
        /// <summary>
        /// 双击编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvCiYu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With no row selected, EditCiYu shows its prompt and returns.
            EditCiYu(null, null);
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1 and contextMenuStrip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Runs in virtual mode; the handlers map SelectedIndices through Items and read each
        /// OLVListItem's RowObject as a Keyword.
        /// </summary>
        private FastObjectListView olvCiYu;
        private OLVColumn colCiYuName;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDel;
        private ToolStripButton btnClear;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblCount;
        private ToolStripButton btnDaoru;
        private ToolStripButton btnDaochu;
        private ImageList imageList1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menuAdd;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuEdit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuDel;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuClear;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menuDaoru;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem menuDaochu;
        private ToolStripSeparator toolStripSeparator6;

        /// <summary>
        /// Builds the controls. The toolbar buttons are wired straight to the handlers, the
        /// context-menu items go through the Menu*_Click forwarders, and the Load event calls
        /// ReloadCiYu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VocabularyForm));
            this.toolStrip1 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDel = new ToolStripButton();
            this.btnClear = new ToolStripButton();
            this.btnDaoru = new ToolStripButton();
            this.btnDaochu = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.lblCount = new ToolStripStatusLabel();
            this.imageList1 = new ImageList(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.menuAdd = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menuEdit = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.menuDel = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.menuClear = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.menuDaoru = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.menuDaochu = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.olvCiYu = new FastObjectListView();
            this.colCiYuName = new OLVColumn();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)this.olvCiYu).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnDel, this.btnClear, this.btnDaoru, this.btnDaochu });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(552, 51);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = (Image)resources.GetObject("btnAdd.Image");
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(81, 48);
            this.btnAdd.Text = "添加词语";
            this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnAdd.Click += new EventHandler(this.AddCiYu);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = (Image)resources.GetObject("btnEdit.Image");
            this.btnEdit.ImageTransparentColor = Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(81, 48);
            this.btnEdit.Text = "编辑词语";
            this.btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnEdit.ToolTipText = "编辑选中的词语";
            this.btnEdit.Click += new EventHandler(this.EditCiYu);
            // 
            // btnDel
            // 
            this.btnDel.Image = (Image)resources.GetObject("btnDel.Image");
            this.btnDel.ImageTransparentColor = Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(81, 48);
            this.btnDel.Text = "删除词语";
            this.btnDel.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDel.Click += new EventHandler(this.DelCiYu);
            // 
            // btnClear
            // 
            this.btnClear.Image = (Image)resources.GetObject("btnClear.Image");
            this.btnClear.ImageTransparentColor = Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(81, 48);
            this.btnClear.Text = "清空词语";
            this.btnClear.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnClear.Click += new EventHandler(this.ClearCiYu);
            // 
            // btnDaoru
            // 
            this.btnDaoru.Image = (Image)resources.GetObject("btnDaoru.Image");
            this.btnDaoru.ImageTransparentColor = Color.Magenta;
            this.btnDaoru.Name = "btnDaoru";
            this.btnDaoru.Size = new Size(81, 48);
            this.btnDaoru.Text = "导入词语";
            this.btnDaoru.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDaoru.Click += new EventHandler(this.Daoru);
            // 
            // btnDaochu
            // 
            this.btnDaochu.Image = (Image)resources.GetObject("btnDaochu.Image");
            this.btnDaochu.ImageTransparentColor = Color.Magenta;
            this.btnDaochu.Name = "btnDaochu";
            this.btnDaochu.Size = new Size(81, 48);
            this.btnDaochu.Text = "导出词语";
            this.btnDaochu.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDaochu.Click += new EventHandler(this.Daochu);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.lblCount });
            this.statusStrip1.Location = new Point(0, 294);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(552, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblCount
            // 
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(0, 17);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ciyu.png");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "文本文件|*.txt";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.Filter = "文本文件|*.txt";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.menuAdd, this.toolStripSeparator1, this.menuEdit, this.toolStripSeparator2, this.menuDel, this.toolStripSeparator3, this.menuClear, this.toolStripSeparator4, this.menuDaoru, this.toolStripSeparator5, this.menuDaochu, this.toolStripSeparator6 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(167, 172);
            // 
            // menuAdd
            // 
            this.menuAdd.Image = (Image)resources.GetObject("menuAdd.Image");
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.Size = new Size(166, 22);
            this.menuAdd.Text = "添加词语";
            this.menuAdd.Click += new EventHandler(this.MenuAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(163, 6);
            // 
            // menuEdit
            // 
            this.menuEdit.Image = (Image)resources.GetObject("menuEdit.Image");
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new Size(166, 22);
            this.menuEdit.Text = "编辑词语";
            this.menuEdit.Click += new EventHandler(this.MenuEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(163, 6);
            // 
            // menuDel
            // 
            this.menuDel.Image = (Image)resources.GetObject("menuDel.Image");
            this.menuDel.Name = "menuDel";
            this.menuDel.Size = new Size(166, 22);
            this.menuDel.Text = "删除词语";
            this.menuDel.Click += new EventHandler(this.MenuDel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(163, 6);
            // 
            // menuClear
            // 
            this.menuClear.Image = (Image)resources.GetObject("menuClear.Image");
            this.menuClear.Name = "menuClear";
            this.menuClear.Size = new Size(166, 22);
            this.menuClear.Text = "清空词语";
            this.menuClear.Click += new EventHandler(this.MenuClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(163, 6);
            // 
            // menuDaoru
            // 
            this.menuDaoru.Image = (Image)resources.GetObject("menuDaoru.Image");
            this.menuDaoru.Name = "menuDaoru";
            this.menuDaoru.Size = new Size(166, 22);
            this.menuDaoru.Text = "导入词语";
            this.menuDaoru.Click += new EventHandler(this.MenuDaoru_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(163, 6);
            // 
            // menuDaochu
            // 
            this.menuDaochu.Image = (Image)resources.GetObject("menuDaochu.Image");
            this.menuDaochu.Name = "menuDaochu";
            this.menuDaochu.Size = new Size(166, 22);
            this.menuDaochu.Text = "导出词语";
            this.menuDaochu.Click += new EventHandler(this.MenuDaochu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(163, 6);
            // 
            // olvCiYu
            // 
            this.olvCiYu.AllColumns.Add(this.colCiYuName);
            this.olvCiYu.AlternateRowBackColor = Color.Empty;
            this.olvCiYu.AlwaysGroupByColumn = null;
            this.olvCiYu.AlwaysGroupBySortOrder = SortOrder.None;
            this.olvCiYu.Columns.AddRange(new ColumnHeader[] { this.colCiYuName });
            this.olvCiYu.Dock = DockStyle.Fill;
            this.olvCiYu.FullRowSelect = true;
            this.olvCiYu.GridLines = true;
            this.olvCiYu.HighlightBackgroundColor = Color.Empty;
            this.olvCiYu.HighlightForegroundColor = Color.Empty;
            this.olvCiYu.LastSortColumn = null;
            this.olvCiYu.LastSortOrder = SortOrder.None;
            this.olvCiYu.Location = new Point(0, 51);
            this.olvCiYu.Name = "olvCiYu";
            this.olvCiYu.ShowGroups = false;
            this.olvCiYu.Size = new Size(552, 243);
            this.olvCiYu.SmallImageList = this.imageList1;
            this.olvCiYu.TabIndex = 5;
            this.olvCiYu.UseCompatibleStateImageBehavior = false;
            this.olvCiYu.View = View.Details;
            this.olvCiYu.VirtualMode = true;
            this.olvCiYu.MouseDoubleClick += new MouseEventHandler(this.olvCiYu_MouseDoubleClick);
            // 
            // colCiYuName
            // 
            this.colCiYuName.AspectName = null;
            this.colCiYuName.Text = "词语库";
            this.colCiYuName.Width = 520;
            // 
            // VocabularyForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(552, 316);
            this.Controls.Add(this.olvCiYu);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "VocabularyForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "词语库";
            this.Load += new EventHandler(this.VocabularyForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)this.olvCiYu).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
