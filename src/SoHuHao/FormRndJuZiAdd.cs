/*
 * Sentence editor that saves nothing itself. OK and Cancel only set DialogResult, and the chosen
 * mode and text stay in the public tsAddType and heContent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LuLuTong.Controls;

namespace SoHuHao
{
    /// <summary>
    /// 句子编辑: tsAddType 0 adds one sentence, 1 hands the pasted text over as a batch. Id, when
    /// set, is the sentence being edited.
    /// </summary>
    public class FormRndJuZiAdd : Form
    {
        public ToolStripComboBox tsAddType;
        public HtmlEditor heContent;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnOk;
        private ToolStripButton tsbtnCancel;

        public string Id { get; set; }

        public FormRndJuZiAdd()
        {
            InitializeComponent();
        }

        private void FormRndJuZiAdd_Load(object sender, EventArgs e)
        {
            long id;
            // An Id that does not parse as a long, including null or empty, leaves the editor
            // empty for a new sentence.
            if (long.TryParse(Id, out id))
            {
                DataRow dr = new DataAccess().GetRow("select * from tbl_RndJuZi where Id=@0", id);
                heContent.Text = dr["QuestionC"].ToString();
            }
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsAddType = new ToolStripComboBox();
            this.tsbtnOk = new ToolStripButton();
            this.tsbtnCancel = new ToolStripButton();
            this.heContent = new HtmlEditor();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.tsAddType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsAddType.Items.AddRange(new object[] { "单条添加", "批量添加" });
            this.tsAddType.SelectedIndex = 0;
            this.tsbtnOk.Text = "确定";
            this.tsbtnOk.Click += delegate { DialogResult = DialogResult.OK; };
            this.tsbtnCancel.Text = "取消";
            this.tsbtnCancel.Click += delegate { DialogResult = DialogResult.Cancel; };
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsAddType, this.tsbtnOk, this.tsbtnCancel });
            this.heContent.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.heContent);
            this.Controls.Add(this.toolStrip1);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "增加";
            this.Load += new EventHandler(this.FormRndJuZiAdd_Load);
            this.toolStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
