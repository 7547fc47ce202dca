/*
 * Manages a table of sentences (tbl_RndJuZi, text in QuestionC) shown in an object list view. It
 * supports single add, edit, delete, clear, batch add from pasted HTML, and import and export
 * through a text file. For long jobs, a handler points OutStr, Wait and Complate at a FormProcess
 * dialog's methods and attaches a worker method to its TdStart, so the worker can report progress.
 * Each worker reads its input from fields (htmlCont, exportPath, separator) that the click handler
 * fills before showing that dialog. After a change, ReLoadJuZi rereads the whole table and
 * rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Threading;

using BrightIdeasSoftware;

namespace SoHuHao
{
	public class FormRndJuZi : Form
	{
		/// <summary>
		/// Progress callbacks. The On* wrappers below check each one for null, so the worker
		/// methods also run when no progress dialog is attached.
		/// </summary>
		public InvokDelegate.StringHandler OutStr { get; set; }
		public InvokDelegate.WaitHandler  Wait { get; set; }
		public InvokDelegate.CompleteHandler  Complate { get; set; }

		/// <summary>
		/// Shared text buffer, depending on which handler set it last: pasted HTML for batch add,
		/// file contents for import, or the joined output for export.
		/// </summary>
		private string htmlCont = "";
		
		private string exportPath = "";
		/// <summary>
		/// Filled from the import dialog's trimmed text and used by ImportRows to split htmlCont.
		/// </summary>
		private string separator = "";
		
		public FormRndJuZi()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		public void OnWait() {
			if (Wait != null) {
				Wait();
			}
		}

		
		public void OnOutStr(string str) {
			if (OutStr != null) {
				OutStr(str);
			}
		}


		public void OnComplate() {
			if (Complate != null) {
				Complate();
			}
		}

		
		private   void mnuNewJuZi_Click	(object sender, EventArgs e)
		{
			using (FormRndJuZiAdd frm=new FormRndJuZiAdd()) {
				if (frm.ShowDialog()==DialogResult.OK) {
					DataAccess da=new DataAccess();
					
					// Index 0 stores one entry exactly as typed, untrimmed unlike an edit. Any
					// other index sends the text through AddBatchContent.
					if (frm.tsAddType.SelectedIndex==0) {
						//Add
						da.Builder("select * from tbl_RndJuZi");
						da.dr["QuestionC"]=frm.heContent.Text;
						
						da.BuilderClose();
					} else {
						//批量
						htmlCont=frm.heContent.Text;
						
						
						
						using(FormProcess frm2=new FormProcess()) {
						  this.OutStr=new InvokDelegate.StringHandler(frm2.SetText);
						  this.Wait=new InvokDelegate.WaitHandler(frm2.ShowWait);
						  this.Complate=new InvokDelegate.CompleteHandler(frm2.Complete);
						  
						  frm2.TdStart+=new System.Threading.ThreadStart(AddBatchContent);
						  
						  frm2.ShowDialog();
						}
						
						
	
						
						

					}
					
					// Runs after either path, and for the batch path only once the progress dialog
					// has closed.
					ReLoadJuZi();
				}
			}
		}
		
		public void AddBatchContent() {
			int posS1=htmlCont.IndexOf("<!-相关句子开始->")  ;
			int posE1=htmlCont.IndexOf("<!-相关句子结束->");;
			
			if (posS1>=0 && posE1>=0) {
				// Both markers must be present for the cut to happen; otherwise the whole pasted
				// text is split. The cut starts right after the 11-character start marker.
				htmlCont=htmlCont.Substring(posS1 + 11,posE1-posS1-11);
			}
			
			// Turns line-breaking tags into CRLF so the split below yields one piece per line.
			// Only the exact upper- and lower-case spellings listed are matched. For example,
			// "<p>a</p><br>b" becomes "\r\na\r\n\r\nb", and its blank pieces are then dropped by
			// the check in the loop.
			htmlCont=htmlCont.Replace("<BR>","\r\n").Replace("<br>","\r\n").Replace("<p>","\r\n").Replace("</p>","\r\n").Replace("<div>","\r\n").Replace("</div>","\r\n").Replace("<DIV>","\r\n").Replace("</DIV>","\r\n"); ;
			
					
			DataAccess da=new DataAccess();
			
			string[] strs=TextHelper.Split(htmlCont,"\r\n");
			
			// The count reported here includes pieces that the loop later skips as blank.
			OnOutStr("共获取到 " + strs.Length.ToString() + " 条句子\n");
			
			OnWait();
			
			// New rows are appended to this table. Only rows made with NewRow are in the Added
			// state, so the later adapter.Update inserts just those and leaves the loaded rows
			// untouched.
			DataTable dt=da.GetTable("select *  from tbl_RndJuZi");
			
			OnWait();
			
			
			
			try {
				foreach(string s in strs) {
					// A line is kept only if it still has text once its HTML and &nbsp; are
					// removed, but the stored value is the trimmed line with its markup intact.
					if (s.Trim()!="" && TextHelper.ClearHTML(s).Trim().Replace("&nbsp;","")!="") {
						DataRow nr=dt.NewRow();
						nr["QuestionC"]=s.Trim();
						
						dt.Rows.Add(nr);
					} 
					
				}
			} finally {
						
				// Runs in finally, so rows gathered before a failure in the loop are still written
				// and the progress dialog still gets its completion call.
				OnOutStr("\n更新数据库...\n");
				
				OleDbCommand cmd = new OleDbCommand("select *  from tbl_RndJuZi", da.cn);
				OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			    // The command builder attached to the adapter supplies the INSERT command that
			    // Update needs, derived from the single-table select above.
			    OleDbCommandBuilder build = new OleDbCommandBuilder(adapter);

			    adapter.Update(dt);
				
				da.Close();
				OnOutStr("完成。");
				
				OnComplate();
			}
			
			
			OnComplate();
		}
		
		private   void FormRndJuZi_Load	(object sender, EventArgs e)
		{
			ReLoadJuZi();	
		}
		
		
		private void JuZiUpdate() {
			if (lstLibMng.SelectedIndices.Count==0) {
				InputHooks.MessageBoxHelper.ShowInfo("at least a item must be selected.");
				
				lstLibMng.Focus();
			} else {
				// Only the first selected row is edited, even when several are selected.
				OLVListItem  li=(OLVListItem )lstLibMng.Items[lstLibMng.SelectedIndices[0]];
				
				string Id=((NeiRong)li.RowObject).Id;
				
				using (FormRndJuZiAdd frm=new FormRndJuZiAdd()) {
					frm.Text="修改";
					frm.Id=Id;
					
					if (frm.ShowDialog()==DialogResult.OK) {
						DataAccess da=new DataAccess();
						
						long idNum;
						// When Id is not numeric, TryParse leaves idNum at 0, so the query targets
						// Id=0.
						long.TryParse(Id, out idNum);
						
						da.BuilderEdit("select * from tbl_RndJuZi where Id=" + idNum.ToString() );
		
						// Edited text is trimmed before it is stored.
						da.dr["QuestionC"]=(frm.heContent.Text.Trim());
						
						da.BuilderEditClose();
						
						ReLoadJuZi();
					}
				}
			}
		}
		
		
		public void ReLoadJuZi() {
			List<NeiRong> juZiList = new List<NeiRong>();
			
			DataAccess da=new DataAccess();
			
			DataTable dt=da.GetTable("select *  from tbl_RndJuZi");
			
			foreach (DataRow dr in dt.Rows) {
				// The list shows only a preview: HTML is stripped and the text is passed through
				// CutLen with 50. NeiRong keeps the row Id so edit and delete can find the record.
				string str=dr["QuestionC"].ToString();
				
				str=TextHelper.ClearHTML(str);
				
				string id=dr["Id"].ToString();
				
				str=TextHelper.CutLen(str,50);
				
				juZiList.Add(new NeiRong(id,str,""));
				
				
			}
			
			colRndJuZiContent.AspectGetter = delegate(Object x) { return ((NeiRong)x).Content; };
			// Every row uses image index 0, the one icon loaded into imageList1.
			colRndJuZiContent.ImageGetter =  delegate(Object x) {return 0; };

			
			lstLibMng.SetObjects(juZiList);
			
			statusBar.Text="共获取到 "  + juZiList.Count.ToString() + " 个句子。";
		}
		
		
		
		private   void mnuDeleteMngLib_Click	(object sender, EventArgs e)
		{
			if (lstLibMng.SelectedIndices.Count==0) {
				InputHooks.MessageBoxHelper.ShowInfo("at least a item must be selected.");
				
				lstLibMng.Focus();
			} else {
				if (InputHooks.MessageBoxHelper.ConfirmYesNo("Confirm to delete the item?")==DialogResult.Yes) {
					DataAccess da=new DataAccess();
					
					string IdLs="";
						
					// Collects numeric Ids into one comma list for a single IN clause. For
					// selected Ids "3" and "7", the statement becomes "delete from tbl_RndJuZi
					// where Id in (3,7)". Ids that do not parse are left out.
					foreach (int i  in lstLibMng.SelectedIndices) {
						OLVListItem li=(OLVListItem)lstLibMng.Items[i];
						NeiRong obj=(NeiRong)li.RowObject;
						
						long idNum;
						if (long.TryParse(obj.Id, out idNum)) {
							IdLs+=(IdLs=="")?idNum.ToString(): (","+idNum.ToString());
						}
					}
				
					da.RunSql("delete from tbl_RndJuZi where Id in (" + IdLs + ")");
					
					ReLoadJuZi();
				}
			}
		}
		
		private   void mnuClearMngLib_Click	(object sender, EventArgs e)
		{
			
			if (InputHooks.MessageBoxHelper.ConfirmYesNo("Confirm to clear?")==DialogResult.Yes) {
				DataAccess da=new DataAccess();
				
				da.RunSql("delete from tbl_RndJuZi");
				
				ReLoadJuZi();
			}
		}
		
		private   void lstLibMng_MouseDoubleClick	(object sender, MouseEventArgs e)
		{
			JuZiUpdate();
		}
		

		private   void mnuJuZiAdd_Click	(object sender, EventArgs e)
		{
			// The target handlers ignore sender and e, so null is passed.
			mnuNewJuZi_Click(null,null);
		}


		private   void mnuJuZiEdit_Click	(object sender, EventArgs e)
		{
			JuZiUpdate();
		}

		private   void mnuJuZiEdit1_Click	(object sender, EventArgs e)
		{
			JuZiUpdate();
		}


		private   void mnuJuZiDel_Click	(object sender, EventArgs e)
		{
			mnuDeleteMngLib_Click(null,null);
		}


		private   void mnuJuZiClear_Click	(object sender, EventArgs e)
		{
			mnuClearMngLib_Click(null,null);
		}



		
		private   void mnuDaoChu_Click	(object sender, EventArgs e)
		{
			using(FormRndJuZiDaoRu frm=new FormRndJuZiDaoRu()) {
				frm.Text="导出";
				
				if (frm.ShowDialog()==DialogResult.OK) {
					if (saveFileDialog1.ShowDialog()==DialogResult.OK) {
						// Export reuses the import dialog, and its trimmed text becomes the
						// separator written between entries.
						string sepstr=frm.ContentTextBox.Text.Trim();
						
						DataAccess da=new DataAccess();
						
						DataTable dt=da.GetTable("select *  from tbl_RndJuZi");
						
						exportPath=saveFileDialog1.FileName;
						
						htmlCont="";
						
						foreach (DataRow dr in dt.Rows) {
							string str=dr["QuestionC"].ToString();
							
							if (str.Trim()!="") {
							
								int posS=str.IndexOf("<!-相关句子开始->")  ;
								int posE=str.IndexOf("<!-相关句子结束->");
								// Extract some of the characters from the input string.
								if (!(posS<0 || posE<0)) {
									// Same marker cut as in AddBatchContent, except that the
									// result is trimmed here.
									str=str.Substring(posS + 11,posE-posS-11).Trim();
								}

								// Entries are joined with the separator on its own line: rows "A"
								// and "B" with separator "###" give "A\r\n###\r\nB". Blank rows
								// are skipped, so no empty entry sits between two separators.
								htmlCont += (htmlCont=="")?str:  ( "\r\n" + sepstr + "\r\n" + str);
								
								
							}
						}
						
						
						
						using(FormProcess frm2=new FormProcess()) {
						  this.OutStr=new InvokDelegate.StringHandler(frm2.SetText);
						  this.Wait=new InvokDelegate.WaitHandler(frm2.ShowWait);
						  this.Complate=new InvokDelegate.CompleteHandler(frm2.Complete);
						  
						  frm2.TdStart+=new System.Threading.ThreadStart(ExportToFile);
						  
						  if (frm2.ShowDialog()==DialogResult.OK) {
						  	InputHooks.MessageBoxHelper.ShowInfo("操作成功。");
						  }
						}

					}
				}
			}
		}
		
		
		public void ExportToFile() {
			OnWait();
			OnOutStr("\n正在导出...");
			
			
			// Encoding.Default is the system ANSI code page. Import reads with the same encoding,
			// so a file exported and reimported on one machine keeps its text.
			System.IO.File.WriteAllText(exportPath,htmlCont,System.Text.Encoding.Default);

			OnOutStr("完成！");
			
			OnComplate();
		}
		
		public void ImportRows() {
								
				
			DataAccess da=new DataAccess();
			
			// Splits on the separator. Each piece is trimmed next, so the CRLFs that export puts
			// around the separator disappear, and "A\r\n###\r\nB" gives back "A" and "B".
			string[] strs=TextHelper.Split(htmlCont,separator );
			
			// As in batch add, this count includes pieces that are later skipped as blank.
			OnOutStr("共获取到 " + strs.Length.ToString() + " 个句子\n");
			
			OnWait();
			
			DataTable dt=da.GetTable("select *  from tbl_RndJuZi");
			
			OnWait();
			
			
			
			try {
				foreach(string s in strs ) {
					string str2=s.Trim();
					
					if (str2 != "") {
						DataRow nr=dt.NewRow();
					
					
						// On each line, removes everything up to and including the first period,
						// such as a leading number. "12. Hello" becomes " Hello" and "1.a.b"
						// becomes "a.b". Lines with no period do not match and are kept whole.
						nr["QuestionC"]=System.Text.RegularExpressions.Regex.Replace( str2, @"(?im)^(\s*.*?\.)(.*)$","$2");
						
						dt.Rows.Add(nr);
					}
					
				}
			} finally {
						
				OnOutStr("\n更新数据库...");
				
				OleDbCommand cmd = new OleDbCommand("select *  from tbl_RndJuZi", da.cn);
				OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			    OleDbCommandBuilder build = new OleDbCommandBuilder(adapter);

			    adapter.Update(dt);
				
				da.Close();
				OnOutStr("完成。");
				
				OnComplate();
			}

			OnComplate();
		}
		
	
		private   void mnuDaoRu_Click	(object sender, EventArgs e)
		{
						
			using(FormRndJuZiDaoRu frm=new FormRndJuZiDaoRu()) {

				if (frm.ShowDialog()==DialogResult.OK) {
					
					if (OpenFileDlg.ShowDialog()==DialogResult.OK) {

					

					
					// The file is read into htmlCont before the progress dialog starts, so
					// ImportRows only splits and inserts.
					htmlCont=System.IO.File.ReadAllText(OpenFileDlg.FileName,System.Text.Encoding.Default);
					
					
					
					separator = frm.ContentTextBox.Text.Trim();
					
					using(FormProcess frm2=new FormProcess()) {
						  this.OutStr=new InvokDelegate.StringHandler(frm2.SetText);
						  this.Wait=new InvokDelegate.WaitHandler(frm2.ShowWait);
						  this.Complate=new InvokDelegate.CompleteHandler(frm2.Complete);
						  
						  frm2.TdStart+=new System.Threading.ThreadStart(ImportRows);
						  
						  frm2.ShowDialog();
					}

					
	
					
					// Runs after the progress dialog closes, so the list shows the imported rows.
					ReLoadJuZi();
					}
				}
			}
		}


		/// <summary>
		/// Disposing components also disposes the image list and context menu, both created with
		/// this.components.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRndJuZi));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.mnuNewJuZi = new System.Windows.Forms.ToolStripButton();
			this.mnuJuZiEdit1 = new System.Windows.Forms.ToolStripButton();
			this.mnuDaoRu = new System.Windows.Forms.ToolStripButton();
			this.mnuDaoChu = new System.Windows.Forms.ToolStripButton();
			this.mnuDeleteMngLib = new System.Windows.Forms.ToolStripButton();
			this.mnuClearMngLib = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusBar = new System.Windows.Forms.ToolStripStatusLabel();
			this.contextMenuStripLib = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuJuZiAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuJuZiEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuJuZiDel = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuJuZiClear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.OpenFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.lstLibMng = new BrightIdeasSoftware.FastObjectListView();
			this.colRndJuZiContent = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.contextMenuStripLib.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstLibMng)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "icon.ico");
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuNewJuZi,
			this.mnuJuZiEdit1,
			this.mnuDaoRu,
			this.mnuDaoChu,
			this.mnuDeleteMngLib,
			this.mnuClearMngLib});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(519, 51);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// mnuNewJuZi
			// 
			this.mnuNewJuZi.Image = ((System.Drawing.Image)(resources.GetObject("mnuNewJuZi.Image")));
			this.mnuNewJuZi.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuNewJuZi.Name = "mnuNewJuZi";
			this.mnuNewJuZi.Size = new System.Drawing.Size(81, 48);
			this.mnuNewJuZi.Text = "增加";
			this.mnuNewJuZi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mnuNewJuZi.Click += new System.EventHandler(this.mnuNewJuZi_Click);
			// 
			// mnuJuZiEdit1
			// 
			this.mnuJuZiEdit1.Image = ((System.Drawing.Image)(resources.GetObject("mnuJuZiEdit1.Image")));
			this.mnuJuZiEdit1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuJuZiEdit1.Name = "mnuJuZiEdit1";
			this.mnuJuZiEdit1.Size = new System.Drawing.Size(81, 48);
			this.mnuJuZiEdit1.Text = "修改";
			this.mnuJuZiEdit1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mnuJuZiEdit1.ToolTipText = "修改";
			this.mnuJuZiEdit1.Click += new System.EventHandler(this.mnuJuZiEdit1_Click);
			// 
			// mnuDaoRu
			// 
			this.mnuDaoRu.Image = ((System.Drawing.Image)(resources.GetObject("mnuDaoRu.Image")));
			this.mnuDaoRu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuDaoRu.Name = "mnuDaoRu";
			this.mnuDaoRu.Size = new System.Drawing.Size(81, 48);
			this.mnuDaoRu.Text = "导入";
			this.mnuDaoRu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mnuDaoRu.Click += new System.EventHandler(this.mnuDaoRu_Click);
			// 
			// mnuDaoChu
			// 
			this.mnuDaoChu.Image = ((System.Drawing.Image)(resources.GetObject("mnuDaoChu.Image")));
			this.mnuDaoChu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuDaoChu.Name = "mnuDaoChu";
			this.mnuDaoChu.Size = new System.Drawing.Size(81, 48);
			this.mnuDaoChu.Text = "导出";
			this.mnuDaoChu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mnuDaoChu.Click += new System.EventHandler(this.mnuDaoChu_Click);
			// 
			// mnuDeleteMngLib
			// 
			this.mnuDeleteMngLib.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteMngLib.Image")));
			this.mnuDeleteMngLib.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuDeleteMngLib.Name = "mnuDeleteMngLib";
			this.mnuDeleteMngLib.Size = new System.Drawing.Size(81, 48);
			this.mnuDeleteMngLib.Text = "删除";
			this.mnuDeleteMngLib.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mnuDeleteMngLib.Click += new System.EventHandler(this.mnuDeleteMngLib_Click);
			// 
			// mnuClearMngLib
			// 
			this.mnuClearMngLib.Image = ((System.Drawing.Image)(resources.GetObject("mnuClearMngLib.Image")));
			this.mnuClearMngLib.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuClearMngLib.Name = "mnuClearMngLib";
			this.mnuClearMngLib.Size = new System.Drawing.Size(81, 48);
			this.mnuClearMngLib.Text = "清空";
			this.mnuClearMngLib.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mnuClearMngLib.Click += new System.EventHandler(this.mnuClearMngLib_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusBar});
			this.statusStrip1.Location = new System.Drawing.Point(0, 366);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(519, 22);
			this.statusStrip1.TabIndex = 5;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusBar
			// 
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(0, 17);
			this.statusBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// contextMenuStripLib
			// 
			this.contextMenuStripLib.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuJuZiAdd,
			this.toolStripSeparator11,
			this.mnuJuZiEdit,
			this.toolStripSeparator12,
			this.mnuJuZiDel,
			this.toolStripSeparator13,
			this.mnuJuZiClear,
			this.toolStripSeparator14});
			this.contextMenuStripLib.Name = "contextMenuStrip1";
			this.contextMenuStripLib.Size = new System.Drawing.Size(166, 116);
			// 
			// mnuJuZiAdd
			// 
			this.mnuJuZiAdd.Image = ((System.Drawing.Image)(resources.GetObject("mnuJuZiAdd.Image")));
			this.mnuJuZiAdd.Name = "mnuJuZiAdd";
			this.mnuJuZiAdd.Size = new System.Drawing.Size(165, 22);
			this.mnuJuZiAdd.Text = "增加(&A)";
			this.mnuJuZiAdd.Click += new System.EventHandler(this.mnuJuZiAdd_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(162, 6);
			// 
			// mnuJuZiEdit
			// 
			this.mnuJuZiEdit.Image = ((System.Drawing.Image)(resources.GetObject("mnuJuZiEdit.Image")));
			this.mnuJuZiEdit.Name = "mnuJuZiEdit";
			this.mnuJuZiEdit.Size = new System.Drawing.Size(165, 22);
			this.mnuJuZiEdit.Text = "修改(&U)";
			this.mnuJuZiEdit.Click += new System.EventHandler(this.mnuJuZiEdit_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(162, 6);
			// 
			// mnuJuZiDel
			// 
			this.mnuJuZiDel.Image = ((System.Drawing.Image)(resources.GetObject("mnuJuZiDel.Image")));
			this.mnuJuZiDel.Name = "mnuJuZiDel";
			this.mnuJuZiDel.Size = new System.Drawing.Size(165, 22);
			this.mnuJuZiDel.Text = "删除(&D)";
			this.mnuJuZiDel.Click += new System.EventHandler(this.mnuJuZiDel_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(162, 6);
			// 
			// mnuJuZiClear
			// 
			this.mnuJuZiClear.Image = ((System.Drawing.Image)(resources.GetObject("mnuJuZiClear.Image")));
			this.mnuJuZiClear.Name = "mnuJuZiClear";
			this.mnuJuZiClear.Size = new System.Drawing.Size(165, 22);
			this.mnuJuZiClear.Text = "清空(&C)";
			this.mnuJuZiClear.Click += new System.EventHandler(this.mnuJuZiClear_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(162, 6);
			// 
			// OpenFileDlg
			// 
			this.OpenFileDlg.Filter = "TAB导出文件(*.tab)|*.tab|所有文件 (*.*)|*.*";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "txt";
			this.saveFileDialog1.Filter = "TAB导出文件(*.tab)|*.tab|所有文件 (*.*)|*.*";
			// 
			// lstLibMng
			// 
			this.lstLibMng.AllColumns.Add(this.colRndJuZiContent);
			this.lstLibMng.AlternateRowBackColor = System.Drawing.Color.Empty;
			this.lstLibMng.AlwaysGroupByColumn = null;
			this.lstLibMng.AlwaysGroupBySortOrder = System.Windows.Forms.SortOrder.None;
			this.lstLibMng.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colRndJuZiContent});
			this.lstLibMng.ContextMenuStrip = this.contextMenuStripLib;
			this.lstLibMng.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstLibMng.FullRowSelect=true;
			this.lstLibMng.GridLines = true;
			this.lstLibMng.HighlightBackgroundColor = System.Drawing.Color.Empty;
			this.lstLibMng.HighlightForegroundColor = System.Drawing.Color.Empty;
			this.lstLibMng.LastSortColumn = null;
			this.lstLibMng.LastSortOrder = System.Windows.Forms.SortOrder.None;
			this.lstLibMng.Location = new System.Drawing.Point(0, 51);
			this.lstLibMng.Name = "lstLibMng";
			this.lstLibMng.ShowGroups = false;
			this.lstLibMng.Size = new System.Drawing.Size(519, 315);
			this.lstLibMng.SmallImageList = this.imageList1;
			this.lstLibMng.TabIndex = 4;
			this.lstLibMng.UseCompatibleStateImageBehavior = false;
			this.lstLibMng.View = System.Windows.Forms.View.Details;
			this.lstLibMng.VirtualMode = true;
			this.lstLibMng.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstLibMng_MouseDoubleClick);
			// 
			// colRndJuZiContent
			// 
			this.colRndJuZiContent.AspectName = null;
			this.colRndJuZiContent.Text = "字符串";
			this.colRndJuZiContent.Width = 500;
			// 
			// FormRndJuZi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(519, 388);
			this.Controls.Add(this.lstLibMng);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormRndJuZi";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "内容管理";
			this.Load += new System.EventHandler(this.FormRndJuZi_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuStripLib.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstLibMng)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private BrightIdeasSoftware.FastObjectListView lstLibMng;
		private BrightIdeasSoftware.OLVColumn colRndJuZiContent;
		
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton mnuNewJuZi;
		private System.Windows.Forms.ToolStripButton mnuJuZiEdit1;
		private System.Windows.Forms.ToolStripButton mnuDeleteMngLib;
		private System.Windows.Forms.ToolStripButton mnuClearMngLib;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusBar;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripLib;
		private System.Windows.Forms.ToolStripMenuItem mnuJuZiAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem mnuJuZiEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem mnuJuZiDel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem mnuJuZiClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripButton mnuDaoRu;
		private System.Windows.Forms.OpenFileDialog OpenFileDlg;
		private System.Windows.Forms.ToolStripButton mnuDaoChu;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		
		
	
		
		
		
	}
}
