/*
 * Dialog that asks for a single name and closes with OK only once the entry passes two checks. The
 * OK handler rejects text that is blank after trimming or longer than 20 characters after
 * trimming, shows a message and puts focus back in the box; Cancel closes through its own
 * DialogResult. tbCiYuName is public, so its text can still be read after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SoHuHao
{
    public class FormRndCiYuAdd : Form
    {
        private IContainer components;
        public TextBox tbCiYuName;
        private Button btnCancel;
        private Button btnOk;
        private Label lineLabel;
        private Label lblName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormRndCiYuAdd()
        {
            this.components = null;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.tbCiYuName.Text.Trim() == "")
            {
                InputHooks.MessageBoxHelper.ShowInfo((StringResources.Strings.GetString(16824)));
                this.tbCiYuName.Focus();
            }
            else if (this.tbCiYuName.Text.Trim().Length > 20)
            {
                // The limit applies to the trimmed text, while the box keeps its spaces: 20
                // letters followed by two spaces pass the check.
                InputHooks.MessageBoxHelper.ShowInfo((StringResources.Strings.GetString(16846)));
                this.tbCiYuName.Focus();
            }
            else
            {
                // Setting DialogResult on a modal form closes it, and this is the only place this
                // form sets OK.
                base.DialogResult = DialogResult.OK;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FormRndCiYuAdd));
            this.tbCiYuName = new TextBox();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.lineLabel = new Label();
            this.lblName = new Label();
            base.SuspendLayout();
            this.tbCiYuName.Location = new Point(100, 0x2e);
            this.tbCiYuName.Name = StringResources.Strings.GetString(16890);
            this.tbCiYuName.Size = new Size(190, 0x15);
            this.tbCiYuName.TabIndex = 0x2e;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(210, 0x75);
            this.btnCancel.Name = StringResources.Strings.GetString(11208);
            this.btnCancel.Size = new Size(0x57, 0x17);
            this.btnCancel.TabIndex = 0x2d;
            this.btnCancel.Text = StringResources.Strings.GetString(11230);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOk.Location = new Point(0x60, 0x75);
            this.btnOk.Name = StringResources.Strings.GetString(11256);
            this.btnOk.Size = new Size(0x57, 0x17);
            this.btnOk.TabIndex = 0x2c;
            this.btnOk.Text = StringResources.Strings.GetString(14378);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.lineLabel.BorderStyle = BorderStyle.Fixed3D;
            this.lineLabel.Location = new Point(6, 0x66);
            this.lineLabel.Name = StringResources.Strings.GetString(11312);
            this.lineLabel.Size = new Size(380, 2);
            this.lineLabel.TabIndex = 0x2b;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(0x24, 50);
            this.lblName.Name = StringResources.Strings.GetString(13624);
            this.lblName.Size = new Size(0x41, 12);
            this.lblName.TabIndex = 0x2a;
            this.lblName.Text = StringResources.Strings.GetString(16914);
            this.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x188, 0x9c);
            base.Controls.Add(this.tbCiYuName);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.lineLabel);
            base.Controls.Add(this.lblName);
            this.Font = new Font(StringResources.Strings.GetString(7092), 12f, FontStyle.Regular,
                GraphicsUnit.Pixel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject(StringResources.Strings.GetString(10430));
            this.Name = StringResources.Strings.GetString(16928);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.Strings.GetString(15602);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
