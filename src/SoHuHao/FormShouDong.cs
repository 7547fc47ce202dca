/*
 * Fills SdItems only when OK is pressed, skipping blank lines. Cancel leaves SdItems as it was,
 * which is null if it was never set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SoHuHao
{
    /// <summary>
    /// 手动生成: each line of tbItems gives one SdItem of up to three parameters separated by
    /// commas; formatTextBox is the title template.
    /// </summary>
    public class FormShouDong : Form
    {
        public TextBox formatTextBox;
        private TextBox tbItems;
        private Button btnOk;
        private Button btnCancel;

        public List<SdItem> SdItems { get; set; }

        public FormShouDong()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SdItems = new List<SdItem>();
            foreach (string line in tbItems.Lines)
            {
                if (line.Trim() == "") { continue; }
                // Splits on ASCII or full-width commas into at most three parts, so later commas
                // stay in the third part. For example, "a, b，c,d" gives "a", "b" and "c,d".
                // Missing parts become empty strings.
                string[] p = line.Split(new char[] { ',', '，' }, 3);
                SdItems.Add(new SdItem(p[0].Trim(), p.Length > 1 ? p[1].Trim() : "", p.Length > 2 ? p[2].Trim() : ""));
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.formatTextBox = new TextBox();
            this.tbItems = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.formatTextBox.Location = new System.Drawing.Point(12, 12);
            this.formatTextBox.Size = new System.Drawing.Size(400, 21);
            this.tbItems.Multiline = true;
            this.tbItems.ScrollBars = ScrollBars.Vertical;
            this.tbItems.Location = new System.Drawing.Point(12, 42);
            this.tbItems.Size = new System.Drawing.Size(400, 240);
            this.btnOk.Text = "确定";
            this.btnOk.Location = new System.Drawing.Point(256, 292);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 292);
            this.ClientSize = new System.Drawing.Size(424, 326);
            this.Controls.AddRange(new Control[] { this.formatTextBox, this.tbItems, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "手动生成标题";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
