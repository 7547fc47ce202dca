namespace SoHuHao
{
    partial class FormNeiRongAdd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNeiRongAdd));
            this.heContent = new LuLuTong.Controls.HtmlEditor();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsddbInsert = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiBiaoTi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiRiChengGuo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiYingXiuRi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiGuoHeRi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBiaoTi2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiJiaoYuLeiXing = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShaDu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiJinXingRi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiLieBiao = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZhuangTai = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnOk = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // heContent
            // 
            this.heContent.DeUpload = null;
            this.heContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heContent.Location = new System.Drawing.Point(0, 39);
            this.heContent.Name = "heContent";
            this.heContent.Size = new System.Drawing.Size(828, 526);
            this.heContent.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbInsert,
            this.tsbtnOk,
            this.tsbtnCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(828, 39);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsddbInsert
            // 
            this.tsddbInsert.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsddbInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBiaoTi,
            this.toolStripSeparator1,
            this.tsmiRiChengGuo,
            this.toolStripSeparator2,
            this.tsmiYingXiuRi,
            this.toolStripSeparator3,
            this.tsmiGuoHeRi,
            this.toolStripSeparator4,
            this.tsmiBiaoTi2,
            this.toolStripSeparator5,
            this.tsmiJiaoYuLeiXing,
            this.toolStripSeparator6,
            this.tsmiShaDu,
            this.toolStripSeparator7,
            this.tsmiJinXingRi,
            this.toolStripSeparator8,
            this.tsmiLieBiao,
            this.toolStripSeparator9,
            this.tsmiZhuangTai,
            this.toolStripSeparator10});
            this.tsddbInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsddbInsert.Image")));
            this.tsddbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbInsert.Name = "tsddbInsert";
            this.tsddbInsert.Size = new System.Drawing.Size(122, 36);
            this.tsddbInsert.Text = "插入标签";
            // 
            // tsmiBiaoTi
            // 
            this.tsmiBiaoTi.Name = "tsmiBiaoTi";
            this.tsmiBiaoTi.Size = new System.Drawing.Size(166, 22);
            this.tsmiBiaoTi.Text = "标题";
            this.tsmiBiaoTi.Click += new System.EventHandler(this.tsbtnPaste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiRiChengGuo
            // 
            this.tsmiRiChengGuo.Name = "tsmiRiChengGuo";
            this.tsmiRiChengGuo.Size = new System.Drawing.Size(166, 22);
            this.tsmiRiChengGuo.Text = "日程过";
            this.tsmiRiChengGuo.Click += new System.EventHandler(this.tsbtnrichengguo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiYingXiuRi
            // 
            this.tsmiYingXiuRi.Name = "tsmiYingXiuRi";
            this.tsmiYingXiuRi.Size = new System.Drawing.Size(166, 22);
            this.tsmiYingXiuRi.Text = "应修日";
            this.tsmiYingXiuRi.Click += new System.EventHandler(this.tsbtnyingxiuri_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiGuoHeRi
            // 
            this.tsmiGuoHeRi.Name = "tsmiGuoHeRi";
            this.tsmiGuoHeRi.Size = new System.Drawing.Size(166, 22);
            this.tsmiGuoHeRi.Text = "过核日";
            this.tsmiGuoHeRi.Click += new System.EventHandler(this.tsbtnguoheri_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiBiaoTi2
            // 
            this.tsmiBiaoTi2.Name = "tsmiBiaoTi2";
            this.tsmiBiaoTi2.Size = new System.Drawing.Size(166, 22);
            this.tsmiBiaoTi2.Text = "标题2";
            this.tsmiBiaoTi2.Click += new System.EventHandler(this.tsbtnbiaoti2_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiJiaoYuLeiXing
            // 
            this.tsmiJiaoYuLeiXing.Name = "tsmiJiaoYuLeiXing";
            this.tsmiJiaoYuLeiXing.Size = new System.Drawing.Size(166, 22);
            this.tsmiJiaoYuLeiXing.Text = "教育类型";
            this.tsmiJiaoYuLeiXing.Click += new System.EventHandler(this.tsbtnjiaoyuLeiXing_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiShaDu
            // 
            this.tsmiShaDu.Name = "tsmiShaDu";
            this.tsmiShaDu.Size = new System.Drawing.Size(166, 22);
            this.tsmiShaDu.Text = "杀毒";
            this.tsmiShaDu.Click += new System.EventHandler(this.tsbtnShaDu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiJinXingRi
            // 
            this.tsmiJinXingRi.Name = "tsmiJinXingRi";
            this.tsmiJinXingRi.Size = new System.Drawing.Size(166, 22);
            this.tsmiJinXingRi.Text = "进行日";
            this.tsmiJinXingRi.Click += new System.EventHandler(this.tsbtnJinxingriqi_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiLieBiao
            // 
            this.tsmiLieBiao.Name = "tsmiLieBiao";
            this.tsmiLieBiao.Size = new System.Drawing.Size(166, 22);
            this.tsmiLieBiao.Text = "列表";
            this.tsmiLieBiao.Click += new System.EventHandler(this.tsbtnLieBiao_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(163, 6);
            // 
            // tsmiZhuangTai
            // 
            this.tsmiZhuangTai.Name = "tsmiZhuangTai";
            this.tsmiZhuangTai.Size = new System.Drawing.Size(166, 22);
            this.tsmiZhuangTai.Text = "状态";
            this.tsmiZhuangTai.Click += new System.EventHandler(this.tsbtnZhuangTai_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(163, 6);
            // 
            // tsbtnOk
            // 
            this.tsbtnOk.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOk.Image")));
            this.tsbtnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOk.Name = "tsbtnOk";
            this.tsbtnOk.Size = new System.Drawing.Size(89, 36);
            this.tsbtnOk.Text = "确定";
            this.tsbtnOk.Click += new System.EventHandler(this.tsbtnOk_Click);
            // 
            // tsbtnCancel
            // 
            this.tsbtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCancel.Image")));
            this.tsbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Size = new System.Drawing.Size(89, 36);
            this.tsbtnCancel.Text = "取消";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // FormNeiRongAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 565);
            this.Controls.Add(this.heContent);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormNeiRongAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "内容编辑";
            this.Load += new System.EventHandler(this.FormNeiRongAdd_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public LuLuTong.Controls.HtmlEditor heContent;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton tsddbInsert;
        private System.Windows.Forms.ToolStripMenuItem tsmiBiaoTi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiBiaoTi2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiJiaoYuLeiXing;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiShaDu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsmiLieBiao;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmiZhuangTai;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem tsmiRiChengGuo;
        private System.Windows.Forms.ToolStripMenuItem tsmiYingXiuRi;
        private System.Windows.Forms.ToolStripMenuItem tsmiGuoHeRi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiJinXingRi;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbtnOk;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
    }
}
