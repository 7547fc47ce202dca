/*
 * Edits one product, chosen by ChanPinId. On load it reads the product name, fills two dropdowns
 * from JSON fetched from the site in ShhSite, and lists the product's title rows and content rows
 * from the local database. Title rows are kept in the DataTable dt, and each BiaoTi in the list
 * holds its own DataRow. Deleting from the list marks rows deleted in dt, and SaveBiaoTiToData
 * writes those changes back through an OleDbDataAdapter. Generating, importing and bulk deleting
 * titles run as a TitleBatchJob inside a FormProcess dialog, and each job is handed
 * SaveBiaoTiToData as its save callback. ShhSite, ChanPinId, AttrIds and UserColumnId must be set
 * before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Net;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using BrightIdeasSoftware;
using System.Threading;
using InputHooks;
using BatchImport;
namespace SoHuHao
{
    /// <summary>
    /// Used as a modal dialog. Its DialogResult becomes OK only after SaveChanPinInfo passes
    /// validation and writes the product, and becomes Cancel from the 取消 button.
    /// </summary>
    public class FormChanPin : Form
    {
        private System.ComponentModel.IContainer components = null;
        System.Windows.Forms.SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_new_biaoti;
        private ToolStripButton toolStripButton_del_biaoti;
        private GroupBox groupBox3;
        private Button btn_tpcout;
        private Label lbl_jiage;
        private Label lbl_chanpin;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem ReplaceTitle;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ReplaceContent;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem RepilceDefaultContent;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem AddPic;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem InsertKeyword2;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem InsertKeyword3;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem InsertSd;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem InsertXj;
        private ToolStripSeparator toolStripSeparator24;
        private BrightIdeasSoftware.FastObjectListView olv;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mn_author_plus;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem mn_delete_title;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem mn_copy_title;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mn_paste_title;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem mn_clear_title;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem mn_reset_title;
        private ToolStripSeparator toolStripSeparator20;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem mn_contentpaste;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem mn_showmap;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem mn_hismap;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem mn_nextmap;
        private ToolStripSeparator toolStripSeparator19;
        private OpenFileDialog openFileDialog1;
        private ToolStripStatusLabel toolStripLab;
        private ImageList imageList1;
        private GroupBox groupBox4;
        private SplitContainer splitContainer2;
        private FastObjectListView olv_content;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator15;
        
        public TextBox tbChanPin;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private Label lbl_attr;
        private Label label7;
        public ComboBox cbUserColumn;
        public ComboBox cbAttr;
        /// <summary>
        /// BiaoTi wrappers for the title list. This list is rebuilt from dt on every ReLoadBiaoTi.
        /// </summary>
        List<BiaoTi> lsBt;
        List<NeiRong> lsNr;
        /// <summary>
        /// Title rows of the current product. The batch jobs share it as ResultTable, and
        /// SaveBiaoTiToData writes it. ReLoadBiaoTi replaces it with a fresh query result, so
        /// changes still pending in the old table are not kept.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Content rows of the product. The Neirong column comes from the query expression
        /// TrimHref(Neirong), not from the raw column.
        /// </summary>
        DataTable dt_nr;
        /// <summary>
        /// Static, so saves and direct SQL updates from every FormChanPin instance, and from batch
        /// jobs calling back into SaveBiaoTiToData, run one at a time.
        /// </summary>
        static object saveLock = new object();
        public CookieContainer Cookie;

        /// <summary>
        /// Column id that GetColumn preselects in cbUserColumn. It is matched by string equality
        /// against each column_id.
        /// </summary>
        public string UserColumnId
        {
            get;
            set;
        }
        /// <summary>
        /// Attribute value that GetAttrIds preselects in cbAttr. It is matched by string equality
        /// against each pos_value.
        /// </summary>
        public string AttrIds
        {
            get;
            set;
        }

        /// <summary>
        /// Supplies b2bUrl, UserId and Cookie for the site requests, and UploadImg for the content
        /// editor. It must be set before Load, because GetAttrIds reads it first.
        /// </summary>
        public PostPublisher ShhSite
        {
            get;
            set;
        }
        public string PostData
        {
            get;
            set;
        }
        /// <summary>
        /// Concatenated unquoted into every SQL statement of this form, so it must be text that
        /// forms a valid numeric literal.
        /// </summary>
        public string ChanPinId
        {
            get;
            set;
        }

        public FormChanPin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Posts to the site's pposition_json.html and rebuilds cbAttr. A placeholder with value
        /// "0" goes at index 0, followed by one item per entry in the response's pposition array.
        /// If the response is an empty string, only the placeholder remains and it is selected. For
        /// example, AttrIds "12" with entries valued "5" and "12" adds them at indexes 1 and 2, and
        /// index 2 is selected.
        /// </summary>
        public void GetAttrIds()
        {
            WebHelper.ApiClient sc = new WebHelper.ApiClient();
            string str = sc.Post(ShhSite.b2bUrl + "/pposition_json.html", "",
                    ShhSite.b2bUrl + "/supplyself/add.html?&info_id=266&PostSource=pc&VarKeyWordName=" + ShhSite.UserId + "&_=" + TextHelper.GetTimeNumStr(), "&jsoncallback=jQuery112406360364382414904_", ShhSite.Cookie);
            cbAttr.Items.Clear();
            cbAttr.Items.Add(new ComboItems.ComboItem() { Text = "请选择产品属性", Value = "0" });
            // Stays 0 when no entry matches, so the placeholder is selected. If several entries
            // match, the last one wins.
            int iSelectIndex = 0;
            if (str != "")
            {
                // The response is parsed as a JSON object that must contain a pposition array.
                // Each element needs pos_name and pos_value.
                JObject jb = (JObject)JsonConvert.DeserializeObject(str);
                JArray data = (JArray)jb["pposition"];
                foreach (JToken ob in data)
                {
                    JObject item = (JObject)ob;
                    string pos_name = item["pos_name"].ToString();
                    string pos_value = item["pos_value"].ToString();
                    int iIndex = cbAttr.Items.Add(new ComboItems.ComboItem { Text = pos_name, Value = pos_value });
                    if (pos_value == AttrIds)
                    {
                        iSelectIndex = iIndex;
                    }
                }

            }
            cbAttr.SelectedIndex = iSelectIndex;
        }

        /// <summary>
        /// Follows the same pattern as GetAttrIds, but reads the columns array from
        /// column_sort_json_n.htm into cbUserColumn. The 通栏分类 placeholder with value "0" goes at
        /// index 0, and UserColumnId picks the preselected item.
        /// </summary>
        public void GetColumn()
        {
            WebHelper.ApiClient sc = new WebHelper.ApiClient();
            string str = sc.Post(ShhSite.b2bUrl + "/supply/column_sort_json_n.htm", "",
                ShhSite.b2bUrl + "/supply/show_supply.html?&PostSource=pc&VarKeyWordName=" + ShhSite.UserId + "&_=" + TextHelper.GetTimeNumStr(), "&jsoncallback=jQuery112406360364382414904_", ShhSite.Cookie);
                    
            // Stays 0 when no column_id matches UserColumnId, so the placeholder is selected.
            Int32 iSel = 0;
            cbUserColumn.Items.Clear();
            cbUserColumn.Items.Add(new ComboItems.ComboItem() { Text = "通栏分类", Value = "0" });
            if (str != "")
            {
                JObject jb = (JObject)JsonConvert.DeserializeObject(str);
                JArray data = (JArray)jb["columns"];
                foreach (JToken ob in data)
                {
                    JObject item = (JObject)ob;
                    string column_name = item["column_name"].ToString();
                    string column_id = item["column_id"].ToString();
                    int iIndex = cbUserColumn.Items.Add(new ComboItems.ComboItem { Text = column_name, Value = column_id });
                    if (column_id == UserColumnId)
                    {
                        iSel = iIndex;
                    }
                }

            }

            cbUserColumn.SelectedIndex = iSel;
        }

        public void ShowQuery(string keywords)
        {
        }

        /// <summary>
        /// Loads the product's title rows whose 状态 is NULL or not 1, then wraps each row in a
        /// BiaoTi and shows them in olv. The status bar gives the total, the number of rows whose
        /// state is IsSend, and the remainder. For example, 10 rows with 3 sent shows "共计数量 10 成功 3
        /// 待发送 7".
        /// </summary>
        public void ReLoadBiaoTi()
        {
            DataAccess da = new DataAccess();
            dt = da.GetTable("select * from 通栏产品链接表 where 通栏产品ID=" + ChanPinId + "  and (isnull(状态) or 状态<>1) ");
            lsBt = new List<BiaoTi>();
            Int32 iSend = 0;
            foreach (DataRow drBiaoti in dt.Rows)
            {
                // A NULL state, which the query lets through, counts as not sent.
                SendState state = drBiaoti["状态"] is DBNull ? SendState.NoSend : (SendState)drBiaoti["状态"];
                BiaoTi bt = new BiaoTi(drBiaoti["Id"].ToString(),
                       drBiaoti["标题"].ToString(), drBiaoti["标题内容"].ToString(), drBiaoti["作者"].ToString(),
                       drBiaoti["文章链接"].ToString(), drBiaoti["文章网站"].ToString(), state);
                // Keeps the link back to dt, so toolStripButton_delete_selected_Click can delete
                // the underlying row straight from the list item.
                bt.Row = drBiaoti;
                lsBt.Add(bt);
                if (state == SendState.IsSend)
                {
                    iSend += 1;
                }
            }
            // The state cast to an int is used as the image index into imageList1, which holds
            // five images at indexes 0 to 4.
            olvColumn2.ImageGetter = delegate(object x)
            {
                return (Int32)((BiaoTi)x).State;
            };
            olvColumn2.AspectGetter = delegate(object x)
            {
                return ((BiaoTi)x).BiaoTiName;
            };
            olv.SetObjects(lsBt);
            toolStripLab.Text = "共计数量 " + dt.Rows.Count + " 成功 " + iSend + " 待发送 " + (dt.Rows.Count - iSend);
        }

        /// <summary>
        /// Writes every pending insert, update and delete in dt back to 通栏产品链接表 while holding
        /// saveLock. The select command exists only so the OleDbCommandBuilder can generate the
        /// write commands. It is also handed to batch jobs as OnSaveRequested. The finally block
        /// closes the connection even when Update throws, and the exception still propagates.
        /// </summary>
        public void SaveBiaoTiToData()
        {
            lock (saveLock)
            {
                DataAccess da = new DataAccess();
                OleDbCommand command = null;
                OleDbDataAdapter adapter = null;
                try
                {
                    da.Open();
                    command = new OleDbCommand("select * from 通栏产品链接表 where 通栏产品链接ID=0", da.cn);
                    adapter = new OleDbDataAdapter(command);
                    OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(adapter);
                    // With OverwriteChanges, the generated UPDATE and DELETE statements match rows
                    // by primary key only. A row changed by someone else since loading is
                    // overwritten rather than reported as a concurrency conflict.
                    commandBuilder.ConflictOption = ConflictOption.OverwriteChanges;
                    // With SetAllValues false, each generated UPDATE sets only the columns that
                    // were modified in that row.
                    commandBuilder.SetAllValues = false;
                    adapter.Update(dt);
                    // Row errors left after Update are cleared, so those rows are no longer
                    // flagged in dt.
                    if (dt.HasErrors)
                    {
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        foreach (DataRow dr in dt.GetErrors())
                        {
                            dr.ClearErrors();
                        }
                    }
                }
                finally
                {
                    da.Close();
                    if (adapter != null)
                    {
                        adapter.Dispose();
                        adapter = null;
                    }
                    if (command != null)
                    {
                        command = null;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors SaveBiaoTiToData for dt_nr against chanpin_neirong, with the same lock, conflict
        /// settings and error clearing.
        /// </summary>
        public void SaveNeiRongToData()
        {
            lock (saveLock)
            {
                DataAccess da = new DataAccess();
                OleDbCommand command = null;
                OleDbDataAdapter adapter = null;
                try
                {
                    da.Open();
                    command = new OleDbCommand("select * from chanpin_neirong", da.cn);
                    adapter = new OleDbDataAdapter(command);
                    OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(adapter);
                    commandBuilder.ConflictOption = ConflictOption.OverwriteChanges;
                    commandBuilder.SetAllValues = false;
                    adapter.Update(dt_nr);
                    if (dt_nr.HasErrors)
                    {
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        foreach (DataRow dr in dt_nr.GetErrors())
                        {
                            dr.ClearErrors();
                        }
                    }
                }
                finally
                {
                    da.Close();
                    if (adapter != null)
                    {
                        adapter.Dispose();
                        adapter = null;
                    }
                    if (command != null)
                    {
                        command = null;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the context menu item labelled 生成标题, so it runs the title generator.
        /// </summary>
        private void mn_author_plus_Click(object sender, EventArgs e)
        {
            toolStripButton_settle_Click(null, null);
        }

        /// <summary>
        /// Reloads the product's content rows into olv_content. Each row becomes a NeiRong built
        /// from the trimmed text. The Id column is hidden in the designer, but its getter is still
        /// set.
        /// </summary>
        public void ReLoadNeiRong()
        {
            DataAccess da = new DataAccess();
            dt_nr = da.GetTable("select Id,通栏产品ID,TrimHref(Neirong) as Neirong from chanpin_neirong where 通栏产品ID=" + ChanPinId);
            lsNr = new List<NeiRong>();
            foreach (DataRow drneirong in dt_nr.Rows)
            {

                // The second argument is a 50-character preview for the list, and the third is the
                // full text.
                NeiRong nr = new NeiRong(drneirong["Id"].ToString(),
                    TextHelper.CutLen(drneirong["Neirong"].ToString(),50), drneirong["Neirong"].ToString());
                lsNr.Add(nr);
            }
            olvColumn4.AspectGetter = delegate(object x)
            {
                return ((NeiRong)x).Id;
            };
            olvColumn4.ImageGetter = delegate(object x)
            {
                // Every content row shows image 3 from imageList1.
                return 3;
            };
            olvColumn5.AspectGetter = delegate(object x)
            {
                return ((NeiRong)x).Content;
            };
            olv_content.SetObjects(lsNr);
        }

        /// <summary>
        /// Edits only the first selected content row, even when several are selected. On OK, the
        /// row with that Id is rewritten with the editor text and the current ChanPinId, and then
        /// the list is reloaded.
        /// </summary>
        private void EditNeiRong(Object sender, EventArgs e)
        {
            #region 
            if (olv_content.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请选择一行");
                return;
            }
            OLVListItem item = (OLVListItem)olv_content.Items[olv_content.SelectedIndices[0]];
            NeiRong nrCnt = (NeiRong)item.RowObject;
            using (FormNeiRongAdd fnradd = new FormNeiRongAdd())
            {
                // Gives the editor the site's image upload handler.
                fnradd.heContent.DeUpload = ShhSite.UploadImg;
                string id = nrCnt.Id;
                fnradd.Text = "修改内容";
                fnradd.Id = id;
                
                if (DialogResult.OK == fnradd.ShowDialog())
                {
                    fnradd.Text = "修改内容";
                    DataAccess da = new DataAccess();
                    da.BuilderEdit("Select * from chanpin_neirong where Id=" + id);
                    da.dr["通栏产品ID"] = ChanPinId;
                    da.dr["Neirong"] = fnradd.heContent.Text;

                    da.BuilderEditClose();
                    ReLoadNeiRong();

                }
            }
            #endregion
        }

        /// <summary>
        /// Deletes all selected content rows with one SQL statement after a confirmation. For
        /// selected ids 4, 7 and 9 the list becomes "4,7,9", giving "delete from chanpin_neirong
        /// where id in (4,7,9)".
        /// </summary>
        private void DeleteNeiRong(Object sender, EventArgs e)
        {
            if (olv_content.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请选择一行");
                return;
            }

            if (MessageBoxHelper.ConfirmYesNo("确认删除？") == DialogResult.Yes)
            {
                string sId = "";
                foreach (Int32 i in olv_content.SelectedIndices)
                {
                    OLVListItem item = (OLVListItem)olv_content.Items[i];
                    NeiRong nr = (NeiRong)item.RowObject;
                    // Only the first id is added without a leading comma.
                    sId += sId == "" ? nr.Id : "," + nr.Id;
                }
                DataAccess da = new DataAccess();
                da.RunSql("delete from chanpin_neirong where id in (" + sId + ")");
                ReLoadNeiRong();
            }
        }

        /// <summary>
        /// Wired to the title menu item labelled 全部删除, so it deletes every title row of the
        /// product.
        /// </summary>
        private void mn_clear_title_Click(object sender, EventArgs e)
        {
            toolStripButton_delete_biaoti_Click(null, null);
        }

        /// <summary>
        /// Wired to the title menu item labelled 清除记录, which deletes the product's rows from
        /// t_url_repair.
        /// </summary>
        private void mn_reset_title_Click(object sender, EventArgs e)
        {
            toolStripButton_clear_biaoti_Click(null, null);
        }

        /// <summary>
        /// Wired to the 作者加1 menu item. It adds 1 to 作者 in every title row of the product in a
        /// single SQL update, holding the lock only for that statement, and then reloads the list.
        /// </summary>
        private void mnAuthorPlus_Click(object sender, EventArgs e)
        {
            #region 
            if (MessageBoxHelper.ConfirmYesNo("确定作者加1？") == DialogResult.Yes)
            {
                lock (saveLock)
                {
                    DataAccess da = new DataAccess();
                    da.RunSql("update 通栏产品链接表  set 作者=作者+1 where 1=1 and 通栏产品ID=" + ChanPinId);
                }
                ReLoadBiaoTi();
            }
            #endregion
        }

        /// <summary>
        /// Wired to the 新增内容 item of the content context menu.
        /// </summary>
        private void mn_contentpaste_Click(object sender, EventArgs e)
        {
            AddNeiRong(null, null);
        }

        /// <summary>
        /// Opens the content editor and, on OK, adds a new chanpin_neirong row linked to ChanPinId,
        /// then reloads the list. Nothing is written if the dialog is cancelled.
        /// </summary>
        private void AddNeiRong(object sender, EventArgs e)
        {
            DataAccess da = new DataAccess();
            FormNeiRongAdd fnradd = new FormNeiRongAdd();
            fnradd.heContent.DeUpload = ShhSite.UploadImg;
            fnradd.ChanPinId = ChanPinId;
            fnradd.Text = "新增内容";
            if (DialogResult.OK == fnradd.ShowDialog())
            {
                // The condition 1=0 matches no rows, so only the table's columns are fetched
                // before the new values are set on da.dr.
                da.Builder("Select * from chanpin_neirong where 1=0");
                da.dr["通栏产品ID"] = ChanPinId;
                da.dr["Neirong"] = fnradd.heContent.Text;
                da.BuilderClose();
                ReLoadNeiRong();
            }
            // The dialog is not in a using block, so it is disposed here after ShowDialog returns.
            fnradd.Dispose();
        }

        /// <summary>
        /// Wired to the title menu item labelled 删除选中, so it deletes the selected titles.
        /// </summary>
        private void mn_copy_title_Click(object sender, EventArgs e)
        {
            toolStripButton_delete_selected_Click(null, null);
        }

        /// <summary>
        /// Deletes every content row of the product. The toolbar and context menu items labelled
        /// 全部删除 both call it.
        /// </summary>
        private void DeleteAllNeiRong(Object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmYesNo("确认全部删除？") == DialogResult.Yes)
            {
                DataAccess da = new DataAccess();
                da.RunSql("delete from chanpin_neirong where 通栏产品ID=" + ChanPinId);
                ReLoadNeiRong();
            }
        }

        private void mn_nextmap_Click(object sender, EventArgs e)
        {
            DeleteAllNeiRong(null, null);
        }

        /// <summary>
        /// Wired to the title menu item labelled 导入标题, so it starts the file import.
        /// </summary>
        private void mn_delete_title_Click(object sender, EventArgs e)
        {
            toolStripButton_import_biaoti_Click(null, null);
        }

        private void FormChanPin_Load(object sender, EventArgs e)
        {
            #region 
            // The product name is loaded here only when the caller has set Text to "产品修改"
            // (editing) before showing the form.
            if (this.Text == "产品修改")
            {
                DataAccess da = new DataAccess();
                DataRow dr = da.GetRow("select tl_title from tl_chanpin where 通栏产品ID=" + ChanPinId);
                tbChanPin.Text = dr["tl_title"].ToString();
            }
            // The dropdowns are filled from the site first. The two lists and the picture count
            // then come from the local database.
            GetAttrIds();
            GetColumn();
            ReLoadBiaoTi();
            ReLoadNeiRong();
            GetTuPianCount();
            #endregion
        }

        /// <summary>
        /// Reloads only the product name from tl_chanpin. It assumes GetRow returns a row for
        /// ChanPinId.
        /// </summary>
        public void GetChanPinInfo()
        {
            #region 
            DataAccess da = new DataAccess();
            DataRow dr = da.GetRow("select tl_title from tl_chanpin where 通栏产品ID=" + ChanPinId);
            tbChanPin.Text = dr["tl_title"].ToString();
            #endregion
        }

        /// <summary>
        /// Checks, in this order, that the name is not blank, that olv has at least one title and
        /// that olv_content has at least one content row. The first check that fails shows a
        /// message and returns. Otherwise it writes the name, the selected attribute value and the
        /// selected column value to tl_chanpin.
        /// </summary>
        public void SaveChanPinInfo()
        {
            #region 
            if (tbChanPin.Text.Trim() == "")
            {
                MessageBoxHelper.ShowInfo("产品名称不能为空");
                return;
            }
            if (olv.Items.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请添加标题");
                olv.Focus();
                return;
            }

            if (olv_content.Items.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请添加内容");
                olv_content.Focus();
                return;
            }
            DataAccess da = new DataAccess();
            da.BuilderEdit("Select * from tl_chanpin where 通栏产品ID=" + ChanPinId);
            da.dr["tl_title"] = tbChanPin.Text;
            // If the placeholder item is selected, "0" is stored for attr_id, and the same applies
            // to tl_typeid.
            da.dr["attr_id"] = ((ComboItems.ComboItem)cbAttr.SelectedItem).Value;
            da.dr["tl_typeid"] = ((ComboItems.ComboItem)cbUserColumn.SelectedItem).Value;
            da.dr["tl_title"] = tbChanPin.Text;

            da.BuilderEditClose();
            // Setting DialogResult on a modal form closes it, and the caller sees OK.
            DialogResult = DialogResult.OK;
            #endregion
        }

        /// <summary>
        /// Generates titles from items entered in FormShouDong and a template. Before opening
        /// FormShouDong, it stops if no row with an empty 标题内容 exists. That count query has no
        /// ChanPinId filter, so it looks at rows of every product.
        /// </summary>
        private void toolStripButton_settle_Click(object sender, EventArgs e)
        {
            #region 
            DataAccess da = new DataAccess();
            if (da.GetRsCount("select * from 通栏产品链接表 where 标题内容= ''") == 0)
            {
                MessageBoxHelper.ShowInfo("内容已经清理干净");
                return;
            }
            using (FormShouDong f1 = new FormShouDong())
            {
                if (DialogResult.OK == f1.ShowDialog())
                {
                    TitleBatchJob ctb = new TitleBatchJob();
                    using (FormProcess fp = new FormProcess())
                    {
                        // The job gets dt as its result table and reports status, progress, waits
                        // and completion through the FormProcess methods.
                        ctb.BatchName = ChanPinId;
                        ctb.ResultTable = dt;
                        ctb.SourceItems = f1.SdItems;
                        ctb.Template = f1.formatTextBox.Text.Trim();
                        ctb.OnStatus = new InvokDelegate.StringHandler(fp.SetText);
                        ctb.OnCompleted = new InvokDelegate.CompleteHandler(fp.Complete);
                        ctb.OnProgress = new InvokDelegate.SetProcessValueHandler(fp.SetProcessValue);
                        ctb.OnWaitRequested = new InvokDelegate.WaitHandler(fp.ShowWait);
                        // Saves requested by the job go through SaveBiaoTiToData and so take
                        // saveLock.
                        ctb.OnSaveRequested = new InvokDelegate.SaveDataHandler(SaveBiaoTiToData);
                        fp.Text = "准备生成";
                        fp.TdStart = new ThreadStart(ctb.BuildFromItems);
                        // The list is reloaded from the database only when the progress dialog
                        // returns OK.
                        if (fp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            ReLoadBiaoTi();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs the import from a chosen .txt file through TitleBatchJob.LoadFromFile inside
        /// FormProcess. It reloads only when FormProcess returns OK.
        /// </summary>
        private void toolStripButton_import_biaoti_Click(object sender, EventArgs e)
        {
            #region 
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                TitleBatchJob ctb = new TitleBatchJob();
                using (FormProcess fp = new FormProcess())
                {
                    ctb.FilePath = openFileDialog1.FileName;
                    ctb.BatchName = ChanPinId;
                    ctb.ResultTable = dt;
                    ctb.OnStatus = new InvokDelegate.StringHandler(fp.SetText);
                    ctb.OnCompleted = new InvokDelegate.CompleteHandler(fp.Complete);
                    ctb.OnProgress = new InvokDelegate.SetProcessValueHandler(fp.SetProcessValue);
                    ctb.OnWaitRequested = new InvokDelegate.WaitHandler(fp.ShowWait);
                    ctb.OnSaveRequested = new InvokDelegate.SaveDataHandler(SaveBiaoTiToData);
                    fp.Text = "准备读取";
                    fp.TdStart = new ThreadStart(ctb.LoadFromFile);
                    if (fp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        ReLoadBiaoTi();
                }
            }
            #endregion
        }

        /// <summary>
        /// Deletes the product's rows in t_url_repair after confirmation. It then reloads the
        /// titles while still holding saveLock.
        /// </summary>
        private void toolStripButton_clear_biaoti_Click(object sender, EventArgs e)
        {
            #region 
            if (MessageBoxHelper.ConfirmYesNo("确定剔除？") == DialogResult.Yes)
            {
                lock (saveLock)
                {
                    DataAccess da = new DataAccess();
                    da.RunSql("delete from t_url_repair where ProductID=" + ChanPinId);
                    ReLoadBiaoTi();
                }
            }
            #endregion
        }

        /// <summary>
        /// Marks each selected title's DataRow deleted in dt, then writes the deletions. At least
        /// 1000 deleted rows go through a TitleBatchJob in FormProcess; fewer are saved directly on
        /// the UI thread.
        /// </summary>
        private void toolStripButton_delete_selected_Click(object sender, EventArgs e)
        {
            #region 
            if (olv.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请选择一行");
                return;
            }
            if (MessageBoxHelper.ConfirmYesNo("确定删除？") == DialogResult.Yes)
            {
                Int32 iCount = 0;
                foreach (Int32 i in olv.SelectedIndices)
                {
                    OLVListItem item = (OLVListItem)olv.Items[i];
                    BiaoTi bt = (BiaoTi)item.RowObject;
                    bt.Row.Delete();
                    iCount += 1;
                    // Lets the UI process messages every 300 rows. For example, 2500 selected rows
                    // trigger DoEvents at 300, 600 and so on up to 2400, which is 8 times.
                    if (iCount % 300 == 0)
                    {
                        Application.DoEvents();
                    }
                }
                if (iCount >= 1000)
                {
                    using (FormProcess fp = new FormProcess())
                    {
                        fp.MainForm = this;
                        fp.Text = "删除通栏产品链接表数据";
                        TitleBatchJob cb = new TitleBatchJob();
                        cb.OnSaveRequested = new InvokDelegate.SaveDataHandler(SaveBiaoTiToData);
                        cb.OnStatus = new InvokDelegate.StringHandler(fp.SetText);
                        cb.OnWaitRequested = new InvokDelegate.WaitHandler(fp.ShowWait);
                        cb.OnCompleted = new InvokDelegate.CompleteHandler(fp.Complete);
                        fp.TdStart = new ThreadStart(cb.Process);
                        fp.ShowDialog();
                    }
                }
                else
                {
                    SaveBiaoTiToData();
                }
                
            }
            // Also runs when the confirmation is declined, reloading the list from the database.
            ReLoadBiaoTi();
            #endregion
        }

        /// <summary>
        /// Deletes every title row of the product in one SQL statement after confirmation, then
        /// reloads the list.
        /// </summary>
        private void toolStripButton_delete_biaoti_Click(object sender, EventArgs e)
        {
            #region 
            if (MessageBoxHelper.ConfirmYesNo("确定剔除？") == DialogResult.Yes)
            {
                lock (saveLock)
                {
                    DataAccess da = new DataAccess();
                    da.RunSql("delete from 通栏产品链接表 where 通栏产品ID=" + ChanPinId);
                }
                ReLoadBiaoTi();
            }
            #endregion
        }

        /// <summary>
        /// Counts the product's rows in 链接图片表 and shows the count on the button, for example
        /// "图片总数12".
        /// </summary>
        public void GetTuPianCount()
        {
            DataAccess da = new DataAccess();
            Int32 iCount = da.GetRsCount("select Id from 链接图片表 where 通栏产品ID=" + ChanPinId);
            btn_tpcout.Text = "图片总数" + iCount;
        }

        /// <summary>
        /// Opens the picture dialog for this product and site, then refreshes the count after it
        /// closes.
        /// </summary>
        private void toolStrip1_new_pics_Click(object sender, EventArgs e)
        {
            FormTuPian fp = new FormTuPian();
            fp.ShhSite = ShhSite;
            fp.ChanPinId = ChanPinId;
            fp.ShowDialog();
            fp.Dispose();
            GetTuPianCount();
        }

        /// <summary>
        /// The 保存 toolbar button. The form closes only if SaveChanPinInfo passes validation.
        /// </summary>
        private void toolStripButton_new_biaoti_Click(object sender, EventArgs e)
        {
            SaveChanPinInfo();
        }

        private void toolStripButton_del_biaoti_Click(object sender, EventArgs e)
        {
            // Closes the modal form with Cancel and writes nothing to tl_chanpin. Changes already
            // saved by the list actions stay in the database.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Double-clicking a content row opens it for editing.
        /// </summary>
        private void olv_content_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditNeiRong(null, null);
        }

        /// <summary>
        /// Only in System render mode, limits the Paint Graphics to the strip minus its bottom two
        /// pixel rows. For toolStrip2 at 99×281, the clip is 99×279.
        /// </summary>
        private void toolStrip2_Paint(object sender, PaintEventArgs e)
        {
            ToolStrip tool = sender as ToolStrip;

            if (tool.RenderMode == ToolStripRenderMode.System)
            {
                Rectangle r = new Rectangle(0, 0, tool.Width, tool.Height - 2);
                e.Graphics.SetClip(r);
            }
        }

        /// <summary>
        /// Same clip for toolStrip3. At 326×43 its clip is 326×41.
        /// </summary>
        private void toolStrip3_Paint(object sender, PaintEventArgs e)
        {
            ToolStrip tool = sender as ToolStrip;

            if (tool.RenderMode == ToolStripRenderMode.System)
            {
                Rectangle r = new Rectangle(0, 0, tool.Width, tool.Height - 2);
                e.Graphics.SetClip(r);
            }
        }

        /// <summary>
        /// Puts the tag on the clipboard, replacing whatever was there, then sends ^V through
        /// SendKeys to the control that has focus. The other tag handlers below follow the same
        /// pattern.
        /// </summary>
        private void mn_zt_replace_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[主题]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Wired to the [模块] menu item.
        /// </summary>
        private void mn_zt_plus_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[模块]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Wired to the [模块关键词] menu item.
        /// </summary>
        private void mn_zt_delete_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[模块关键词]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Wired to the [关键词1] menu item.
        /// </summary>
        private void mn_zt_clear_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[关键词1]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Wired to the [关键词2] menu item.
        /// </summary>
        private void mn_zt_copy_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[关键词2]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Wired to the [关键词3] menu item.
        /// </summary>
        private void mn_zt_paste_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[关键词3]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Wired to the [sd] menu item.
        /// </summary>
        private void mn_zt_S_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[sd]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Wired to the [xj] menu item.
        /// </summary>
        private void mn_zt_G_Click(object sender, EventArgs e)
        {
            #region 
            Clipboard.SetText("[xj]");
            SendKeys.Send("^V");
            #endregion
        }

        /// <summary>
        /// Disposes the components container, which holds both context menus and imageList1, and
        /// then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects events. Several menu and toolbar handlers have names that
        /// differ from their labels; for example, mn_delete_title shows 导入标题 and runs the import.
        /// Both list views use imageList1 and VirtualMode. olvColumn3 is registered in AllColumns
        /// but not added to the visible columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChanPin));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.olv_content = new BrightIdeasSoftware.FastObjectListView();
            this.olvColumn4 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn5 = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mn_contentpaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_showmap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_hismap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_nextmap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbUserColumn = new System.Windows.Forms.ComboBox();
            this.cbAttr = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_attr = new System.Windows.Forms.Label();
            this.btn_tpcout = new System.Windows.Forms.Button();
            this.tbChanPin = new System.Windows.Forms.TextBox();
            this.lbl_jiage = new System.Windows.Forms.Label();
            this.lbl_chanpin = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.olv = new BrightIdeasSoftware.FastObjectListView();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn3 = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mn_author_plus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_delete_title = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_copy_title = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_paste_title = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_clear_title = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mn_reset_title = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripLab = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_new_biaoti = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_del_biaoti = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.ReplaceTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ReplaceContent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.RepilceDefaultContent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.AddPic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertKeyword2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertKeyword3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertSd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.InsertXj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olv_content)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olv)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Size = new System.Drawing.Size(819, 451);
            this.splitContainer1.SplitterDistance = 474;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.splitContainer2);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(4, 142);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox4.Size = new System.Drawing.Size(466, 305);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "内容列表";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(4, 19);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.olv_content);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer2.Size = new System.Drawing.Size(458, 281);
            this.splitContainer2.SplitterDistance = 355;
            this.splitContainer2.TabIndex = 7;
            // 
            // olv_content
            // 
            this.olv_content.AllColumns.Add(this.olvColumn4);
            this.olv_content.AllColumns.Add(this.olvColumn5);
            this.olv_content.AlternateRowBackColor = System.Drawing.Color.Empty;
            this.olv_content.AlwaysGroupByColumn = null;
            this.olv_content.AlwaysGroupBySortOrder = System.Windows.Forms.SortOrder.None;
            this.olv_content.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn4,
            this.olvColumn5});
            this.olv_content.ContextMenuStrip = this.contextMenuStrip2;
            this.olv_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olv_content.FullRowSelect = true;
            this.olv_content.GridLines = true;
            this.olv_content.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olv_content.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olv_content.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olv_content.LastSortColumn = null;
            this.olv_content.LastSortOrder = System.Windows.Forms.SortOrder.None;
            this.olv_content.Location = new System.Drawing.Point(0, 0);
            this.olv_content.Margin = new System.Windows.Forms.Padding(2);
            this.olv_content.Name = "olv_content";
            this.olv_content.ShowGroups = false;
            this.olv_content.ShowItemToolTips = true;
            this.olv_content.Size = new System.Drawing.Size(350, 276);
            this.olv_content.SmallImageList = this.imageList1;
            this.olv_content.TabIndex = 1;
            this.olv_content.UseCompatibleStateImageBehavior = false;
            this.olv_content.View = System.Windows.Forms.View.Details;
            this.olv_content.VirtualMode = true;
            this.olv_content.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.olv_content_MouseDoubleClick);
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = null;
            this.olvColumn4.IsVisible = false;
            this.olvColumn4.Text = "Id";
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = null;
            this.olvColumn5.FillsFreeSpace = true;
            this.olvColumn5.Text = "内容";
            this.olvColumn5.Width = 250;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mn_contentpaste,
            this.toolStripSeparator16,
            this.mn_showmap,
            this.toolStripSeparator17,
            this.mn_hismap,
            this.toolStripSeparator18,
            this.mn_nextmap,
            this.toolStripSeparator19});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(141, 116);
            // 
            // mn_contentpaste
            // 
            this.mn_contentpaste.Image = ((System.Drawing.Image)(resources.GetObject("mn_contentpaste.Image")));
            this.mn_contentpaste.Name = "mn_contentpaste";
            this.mn_contentpaste.Size = new System.Drawing.Size(140, 22);
            this.mn_contentpaste.Text = "新增内容";
            this.mn_contentpaste.Click += new System.EventHandler(this.mn_contentpaste_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(137, 6);
            // 
            // mn_showmap
            // 
            this.mn_showmap.Image = ((System.Drawing.Image)(resources.GetObject("mn_showmap.Image")));
            this.mn_showmap.Name = "mn_showmap";
            this.mn_showmap.Size = new System.Drawing.Size(140, 22);
            this.mn_showmap.Text = "查看";
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(137, 6);
            // 
            // mn_hismap
            // 
            this.mn_hismap.Image = ((System.Drawing.Image)(resources.GetObject("mn_hismap.Image")));
            this.mn_hismap.Name = "mn_hismap";
            this.mn_hismap.Size = new System.Drawing.Size(140, 22);
            this.mn_hismap.Text = "历史";
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(137, 6);
            // 
            // mn_nextmap
            // 
            this.mn_nextmap.Image = ((System.Drawing.Image)(resources.GetObject("mn_nextmap.Image")));
            this.mn_nextmap.Name = "mn_nextmap";
            this.mn_nextmap.Size = new System.Drawing.Size(140, 22);
            this.mn_nextmap.Text = "全部删除";
            this.mn_nextmap.Click += new System.EventHandler(this.mn_nextmap_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(137, 6);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "state0.png");
            this.imageList1.Images.SetKeyName(1, "state1.png");
            this.imageList1.Images.SetKeyName(2, "state2.png");
            this.imageList1.Images.SetKeyName(3, "state3.png");
            this.imageList1.Images.SetKeyName(4, "state4.png");
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(0, 245, 243, 240);
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator12,
            this.toolStripButton2,
            this.toolStripSeparator13,
            this.toolStripButton3,
            this.toolStripSeparator14,
            this.toolStripButton4,
            this.toolStripSeparator15});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(99, 281);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip3";
            this.toolStrip2.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip2_Paint);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(98, 45);
            this.toolStripButton1.Text = "新增内容";
            this.toolStripButton1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.AddNeiRong);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(98, 6);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(98, 45);
            this.toolStripButton2.Text = "修改内容";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new System.EventHandler(this.EditNeiRong);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(98, 6);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(98, 45);
            this.toolStripButton3.Text = "删除内容";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new System.EventHandler(this.DeleteNeiRong);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(98, 6);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(98, 45);
            this.toolStripButton4.Text = "全部删除";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.Click += new System.EventHandler(this.DeleteAllNeiRong);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(98, 6);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbUserColumn);
            this.groupBox3.Controls.Add(this.cbAttr);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.lbl_attr);
            this.groupBox3.Controls.Add(this.btn_tpcout);
            this.groupBox3.Controls.Add(this.tbChanPin);
            this.groupBox3.Controls.Add(this.lbl_jiage);
            this.groupBox3.Controls.Add(this.lbl_chanpin);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(4, 4);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(466, 138);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "产品信息";
            // 
            // cbUserColumn
            // 
            this.cbUserColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUserColumn.FormattingEnabled = true;
            this.cbUserColumn.Location = new System.Drawing.Point(120, 106);
            this.cbUserColumn.Name = "cbUserColumn";
            this.cbUserColumn.Size = new System.Drawing.Size(205, 20);
            this.cbUserColumn.TabIndex = 13;
            // 
            // cbAttr
            // 
            this.cbAttr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAttr.FormattingEnabled = true;
            this.cbAttr.Location = new System.Drawing.Point(120, 79);
            this.cbAttr.Name = "cbAttr";
            this.cbAttr.Size = new System.Drawing.Size(205, 20);
            this.cbAttr.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(80, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "分类：";
            // 
            // lbl_attr
            // 
            this.lbl_attr.AutoSize = true;
            this.lbl_attr.Location = new System.Drawing.Point(80, 83);
            this.lbl_attr.Name = "lbl_attr";
            this.lbl_attr.Size = new System.Drawing.Size(35, 12);
            this.lbl_attr.TabIndex = 12;
            this.lbl_attr.Text = "属性：";
            // 
            // btn_tpcout
            // 
            this.btn_tpcout.Location = new System.Drawing.Point(118, 50);
            this.btn_tpcout.Margin = new System.Windows.Forms.Padding(2);
            this.btn_tpcout.Name = "btn_tpcout";
            this.btn_tpcout.Size = new System.Drawing.Size(205, 25);
            this.btn_tpcout.TabIndex = 11;
            this.btn_tpcout.Text = "图片总数";
            this.btn_tpcout.UseVisualStyleBackColor = true;
            this.btn_tpcout.Click += new System.EventHandler(this.toolStrip1_new_pics_Click);
            // 
            // tbChanPin
            // 
            this.tbChanPin.Location = new System.Drawing.Point(118, 25);
            this.tbChanPin.Margin = new System.Windows.Forms.Padding(2);
            this.tbChanPin.Name = "tbChanPin";
            this.tbChanPin.Size = new System.Drawing.Size(205, 21);
            this.tbChanPin.TabIndex = 5;
            // 
            // lbl_jiage
            // 
            this.lbl_jiage.AutoSize = true;
            this.lbl_jiage.Location = new System.Drawing.Point(56, 56);
            this.lbl_jiage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_jiage.Name = "lbl_jiage";
            this.lbl_jiage.Size = new System.Drawing.Size(59, 12);
            this.lbl_jiage.TabIndex = 3;
            this.lbl_jiage.Text = "产品图片：";
            // 
            // lbl_chanpin
            // 
            this.lbl_chanpin.AutoSize = true;
            this.lbl_chanpin.Location = new System.Drawing.Point(56, 29);
            this.lbl_chanpin.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_chanpin.Name = "lbl_chanpin";
            this.lbl_chanpin.Size = new System.Drawing.Size(59, 12);
            this.lbl_chanpin.TabIndex = 4;
            this.lbl_chanpin.Text = "产品名称：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.olv);
            this.groupBox1.Controls.Add(this.toolStrip3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(334, 443);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标题列表";
            // 
            // olv
            // 
            this.olv.AllColumns.Add(this.olvColumn2);
            this.olv.AllColumns.Add(this.olvColumn3);
            this.olv.AllowColumnReorder = true;
            this.olv.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.olv.AlwaysGroupByColumn = null;
            this.olv.AlwaysGroupBySortOrder = System.Windows.Forms.SortOrder.None;
            this.olv.BackgroundImageTiled = true;
            this.olv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn2});
            this.olv.ContextMenuStrip = this.contextMenuStrip1;
            this.olv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olv.FullRowSelect = true;
            this.olv.GridLines = true;
            this.olv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olv.HideSelection = false;
            this.olv.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olv.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olv.LastSortColumn = null;
            this.olv.LastSortOrder = System.Windows.Forms.SortOrder.None;
            this.olv.Location = new System.Drawing.Point(4, 19);
            this.olv.Margin = new System.Windows.Forms.Padding(2);
            this.olv.Name = "olv";
            this.olv.OwnerDraw = true;
            this.olv.ShowGroups = false;
            this.olv.ShowImagesOnSubItems = true;
            this.olv.ShowItemToolTips = true;
            this.olv.Size = new System.Drawing.Size(326, 376);
            this.olv.SmallImageList = this.imageList1;
            this.olv.TabIndex = 1;
            this.olv.UseCompatibleStateImageBehavior = false;
            this.olv.View = System.Windows.Forms.View.Details;
            this.olv.VirtualMode = true;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = null;
            this.olvColumn2.Text = "标题";
            this.olvColumn2.Width = 300;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = null;
            this.olvColumn3.DisplayIndex = 1;
            this.olvColumn3.IsVisible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mn_author_plus,
            this.toolStripSeparator7,
            this.mn_delete_title,
            this.toolStripSeparator8,
            this.mn_copy_title,
            this.toolStripSeparator9,
            this.mn_paste_title,
            this.toolStripSeparator10,
            this.mn_clear_title,
            this.toolStripSeparator11,
            this.mn_reset_title,
            this.toolStripSeparator20});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(176, 172);
            // 
            // mn_author_plus
            // 
            this.mn_author_plus.Image = ((System.Drawing.Image)(resources.GetObject("mn_author_plus.Image")));
            this.mn_author_plus.Name = "mn_author_plus";
            this.mn_author_plus.Size = new System.Drawing.Size(175, 22);
            this.mn_author_plus.Text = "生成标题";
            this.mn_author_plus.Click += new System.EventHandler(this.mn_author_plus_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(172, 6);
            // 
            // mn_delete_title
            // 
            this.mn_delete_title.Image = ((System.Drawing.Image)(resources.GetObject("mn_delete_title.Image")));
            this.mn_delete_title.Name = "mn_delete_title";
            this.mn_delete_title.Size = new System.Drawing.Size(175, 22);
            this.mn_delete_title.Text = "导入标题";
            this.mn_delete_title.Click += new System.EventHandler(this.mn_delete_title_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(172, 6);
            // 
            // mn_copy_title
            // 
            this.mn_copy_title.Image = ((System.Drawing.Image)(resources.GetObject("mn_copy_title.Image")));
            this.mn_copy_title.Name = "mn_copy_title";
            this.mn_copy_title.Size = new System.Drawing.Size(175, 22);
            this.mn_copy_title.Text = "删除选中";
            this.mn_copy_title.Click += new System.EventHandler(this.mn_copy_title_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(172, 6);
            // 
            // mn_paste_title
            // 
            this.mn_paste_title.Image = ((System.Drawing.Image)(resources.GetObject("mn_paste_title.Image")));
            this.mn_paste_title.Name = "mn_paste_title";
            this.mn_paste_title.Size = new System.Drawing.Size(175, 22);
            this.mn_paste_title.Text = "作者加1";
            this.mn_paste_title.Click += new System.EventHandler(this.mnAuthorPlus_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(172, 6);
            // 
            // mn_clear_title
            // 
            this.mn_clear_title.Image = ((System.Drawing.Image)(resources.GetObject("mn_clear_title.Image")));
            this.mn_clear_title.Name = "mn_clear_title";
            this.mn_clear_title.Size = new System.Drawing.Size(175, 22);
            this.mn_clear_title.Text = "全部删除";
            this.mn_clear_title.Click += new System.EventHandler(this.mn_clear_title_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(172, 6);
            // 
            // mn_reset_title
            // 
            this.mn_reset_title.Image = ((System.Drawing.Image)(resources.GetObject("mn_reset_title.Image")));
            this.mn_reset_title.Name = "mn_reset_title";
            this.mn_reset_title.Size = new System.Drawing.Size(175, 22);
            this.mn_reset_title.Text = "清除记录";
            this.mn_reset_title.Click += new System.EventHandler(this.mn_reset_title_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(172, 6);
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.Color.FromArgb(0, 245, 243, 240);
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9});
            this.toolStrip3.Location = new System.Drawing.Point(4, 395);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(326, 43);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
            this.toolStrip3.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip3_Paint);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(60, 45);
            this.toolStripButton5.Text = "生成标题";
            this.toolStripButton5.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton_settle_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(60, 45);
            this.toolStripButton6.Text = "导入标题";
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton_import_biaoti_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(60, 45);
            this.toolStripButton7.Text = "删除选中";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton_delete_selected_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(60, 45);
            this.toolStripButton8.Text = "清除记录";
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton_clear_biaoti_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(60, 45);
            this.toolStripButton9.Text = "全部删除";
            this.toolStripButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton_delete_biaoti_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLab});
            this.statusStrip1.Location = new System.Drawing.Point(0, 490);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(819, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripLab
            // 
            this.toolStripLab.Name = "toolStripLab";
            this.toolStripLab.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_new_biaoti,
            this.toolStripButton_del_biaoti,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(819, 39);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_new_biaoti
            // 
            this.toolStripButton_new_biaoti.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_new_biaoti.Image")));
            this.toolStripButton_new_biaoti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_new_biaoti.Name = "toolStripButton_new_biaoti";
            this.toolStripButton_new_biaoti.Size = new System.Drawing.Size(92, 36);
            this.toolStripButton_new_biaoti.Text = "保存";
            this.toolStripButton_new_biaoti.Click += new System.EventHandler(this.toolStripButton_new_biaoti_Click);
            // 
            // toolStripButton_del_biaoti
            // 
            this.toolStripButton_del_biaoti.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_del_biaoti.Image")));
            this.toolStripButton_del_biaoti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_del_biaoti.Name = "toolStripButton_del_biaoti";
            this.toolStripButton_del_biaoti.Size = new System.Drawing.Size(92, 36);
            this.toolStripButton_del_biaoti.Text = "取消";
            this.toolStripButton_del_biaoti.Click += new System.EventHandler(this.toolStripButton_del_biaoti_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReplaceTitle,
            this.toolStripSeparator3,
            this.ReplaceContent,
            this.toolStripSeparator4,
            this.RepilceDefaultContent,
            this.toolStripSeparator5,
            this.AddPic,
            this.toolStripSeparator6,
            this.InsertKeyword2,
            this.toolStripSeparator21,
            this.InsertKeyword3,
            this.toolStripSeparator22,
            this.InsertSd,
            this.toolStripSeparator23,
            this.InsertXj,
            this.toolStripSeparator24});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(125, 36);
            this.toolStripDropDownButton1.Text = "插入标签";
            // 
            // ReplaceTitle
            // 
            this.ReplaceTitle.Name = "ReplaceTitle";
            this.ReplaceTitle.Size = new System.Drawing.Size(172, 22);
            this.ReplaceTitle.Text = "[主题]";
            this.ReplaceTitle.Click += new System.EventHandler(this.mn_zt_replace_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // ReplaceContent
            // 
            this.ReplaceContent.Name = "ReplaceContent";
            this.ReplaceContent.Size = new System.Drawing.Size(172, 22);
            this.ReplaceContent.Text = "[模块]";
            this.ReplaceContent.Click += new System.EventHandler(this.mn_zt_plus_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
            // 
            // RepilceDefaultContent
            // 
            this.RepilceDefaultContent.Name = "RepilceDefaultContent";
            this.RepilceDefaultContent.Size = new System.Drawing.Size(172, 22);
            this.RepilceDefaultContent.Text = "[模块关键词]";
            this.RepilceDefaultContent.Click += new System.EventHandler(this.mn_zt_delete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // AddPic
            // 
            this.AddPic.Name = "AddPic";
            this.AddPic.Size = new System.Drawing.Size(172, 22);
            this.AddPic.Text = "[关键词1]";
            this.AddPic.Click += new System.EventHandler(this.mn_zt_clear_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // 
            // InsertKeyword2
            // 
            this.InsertKeyword2.Name = "InsertKeyword2";
            this.InsertKeyword2.Size = new System.Drawing.Size(172, 22);
            this.InsertKeyword2.Text = "[关键词2]";
            this.InsertKeyword2.Click += new System.EventHandler(this.mn_zt_copy_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(169, 6);
            // 
            // InsertKeyword3
            // 
            this.InsertKeyword3.Name = "InsertKeyword3";
            this.InsertKeyword3.Size = new System.Drawing.Size(172, 22);
            this.InsertKeyword3.Text = "[关键词3]";
            this.InsertKeyword3.Click += new System.EventHandler(this.mn_zt_paste_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(169, 6);
            // 
            // InsertSd
            // 
            this.InsertSd.Name = "InsertSd";
            this.InsertSd.Size = new System.Drawing.Size(172, 22);
            this.InsertSd.Text = "[sd]";
            this.InsertSd.Click += new System.EventHandler(this.mn_zt_S_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(169, 6);
            // 
            // InsertXj
            // 
            this.InsertXj.Name = "InsertXj";
            this.InsertXj.Size = new System.Drawing.Size(172, 22);
            this.InsertXj.Text = "[xj]";
            this.InsertXj.Click += new System.EventHandler(this.mn_zt_G_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(169, 6);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "txt";
            this.openFileDialog1.Filter = "文本文件(*.txt)|*.txt";
            // 
            // FormChanPin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 512);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormChanPin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "产品信息";
            this.Load += new System.EventHandler(this.FormChanPin_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olv_content)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olv)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
