/*
 * Picture manager for the product in ChanPinId. On load, the tupian rows for that id are listed as
 * TuPian items shown by ImgUrl. Upload hands the chosen files and ShhSite to a TuPian job, which
 * writes progress to the status label and calls ReLoadTuPian when done. Delete removes the
 * selected rows from the database and reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using InputHooks;

namespace SoHuHao
{
    /// <summary>
    /// 产品图片: the product's pictures; 上传 sends local files to the site (TuPian.UpdateFiles),
    /// 删除 removes the selected ones.
    /// </summary>
    public class FormTuPian : Form
    {
        public PostPublisher ShhSite { get; set; }
        public string ChanPinId { get; set; }
        private ListBox lbTuPian;
        private Button btnUpload;
        private Button btnDel;
        private Label lblState;
        private OpenFileDialog openFileDialog1;

        public FormTuPian()
        {
            InitializeComponent();
        }

        public void ReLoadTuPian()
        {
            lbTuPian.Items.Clear();
            foreach (DataRow dr in new DataAccess().GetTable("select * from tupian where chanPinId=@0", ChanPinId).Rows)
            {
                lbTuPian.Items.Add(new TuPian(dr["Id"].ToString(), dr["imgUrl"].ToString(), ChanPinId));
            }
            lblState.Text = "图片总数" + lbTuPian.Items.Count;
        }

        public void UploadFiles(string[] fileNames)
        {
            TuPian tp = new TuPian();
            tp.Site = ShhSite;
            tp.ChanPinId = ChanPinId;
            tp.FileNames = fileNames;
            tp.OutPutText = delegate(string str) { lblState.Text = str; };
            tp.Complete = ReLoadTuPian;
            tp.UpdateFiles();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                UploadFiles(openFileDialog1.FileNames);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lbTuPian.SelectedItems.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请选择要删除的图片");
                return;
            }
            DataAccess da = new DataAccess();
            foreach (TuPian tp in lbTuPian.SelectedItems)
            {
                // Only the database row is removed here, and the site's copy is not touched. A
                // failing delete just makes RunSql return -1, and the list is reloaded anyway.
                da.RunSql("delete from tupian where Id=@0", tp.Id);
            }
            ReLoadTuPian();
        }

        private void InitializeComponent()
        {
            this.lbTuPian = new ListBox();
            this.btnUpload = new Button();
            this.btnDel = new Button();
            this.lblState = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();
            this.lbTuPian.DisplayMember = "ImgUrl";
            this.lbTuPian.SelectionMode = SelectionMode.MultiExtended;
            this.lbTuPian.Location = new System.Drawing.Point(12, 12);
            this.lbTuPian.Size = new System.Drawing.Size(460, 280);
            this.lblState.Location = new System.Drawing.Point(12, 305);
            this.lblState.Size = new System.Drawing.Size(280, 20);
            this.btnUpload.Text = "上传";
            this.btnUpload.Location = new System.Drawing.Point(316, 300);
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.btnDel.Text = "删除";
            this.btnDel.Location = new System.Drawing.Point(397, 300);
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.openFileDialog1.Filter = "图片|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            this.openFileDialog1.Multiselect = true;
            this.ClientSize = new System.Drawing.Size(484, 334);
            this.Controls.AddRange(new Control[] { this.lbTuPian, this.lblState, this.btnUpload, this.btnDel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "产品图片";
            this.Load += delegate { ReLoadTuPian(); };
            this.ResumeLayout(false);
        }
    }
}
