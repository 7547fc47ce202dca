/*
 * Edits one of two text fields of a stored record, and the form's caption picks the field by being
 * compared with a resource string. InitializeComponent sets the caption to that same string, so
 * the first branch applies unless Text is changed before the form is shown. Load reads the record
 * through DataAccess.GetRow and fills the box from the matching column. OK rejects blank input,
 * writes the trimmed text into the matching column between BuilderEdit and BuilderEditClose, and
 * then closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SoHuHao
{
    public class FormRndJuZiDaoRu : Form
    {
        private IContainer components;
        public TextBox ContentTextBox;
        private Button btnCancel;
        private Button btnOk;
        private Label lineLabel;
        private Label lblContent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormRndJuZiDaoRu()
        {
            // No container is ever assigned in this form, so Dispose skips it.
            this.components = null;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.ContentTextBox.Text.Trim() == "")
            {
                // The caption picks the message here, just as it picks the column below.
                if (this.Text == StringResources.Strings.GetString(16960))
                {
                    InputHooks.MessageBoxHelper.ShowInfo(
                        StringResources.Strings.GetString(16976));
                }
                else
                {
                    InputHooks.MessageBoxHelper.ShowInfo(
                        StringResources.Strings.GetString(16998));
                }
            }
            else
            {
                DataAccess access = new DataAccess();
                // BuilderEdit takes the same argument that Load passes to GetRow, and the column
                // is written through access.dr only between this call and BuilderEditClose.
                access.BuilderEdit(StringResources.Strings.GetString(17020));
                if (this.Text == StringResources.Strings.GetString(16960))
                {
                    access.dr[StringResources.Strings.GetString(17064)] =
                        this.ContentTextBox.Text.Trim();
                }
                else
                {
                    access.dr[StringResources.Strings.GetString(17086)] =
                        this.ContentTextBox.Text.Trim();
                }
                access.BuilderEditClose();
                // This line is reached only after BuilderEditClose returns, so a dialog result of
                // OK always follows the write.
                base.DialogResult = DialogResult.OK;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormRndJuZiDaoRu_Load(object sender, EventArgs e)
        {
            // Load fires when the form is first shown, after the constructor, so a caption set in
            // between already decides the branch.
            DataRow row = new DataAccess().GetRow(
                StringResources.Strings.GetString(17020));
            if (this.Text == StringResources.Strings.GetString(16960))
            {
                this.ContentTextBox.Text = row[StringResources.Strings.GetString(17110)].ToString();
            }
            else
            {
                this.ContentTextBox.Text = row[StringResources.Strings.GetString(17132)].ToString();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof (FormRndJuZiDaoRu));
            this.ContentTextBox = new TextBox();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.lineLabel = new Label();
            this.lblContent = new Label();
            base.SuspendLayout();
            this.ContentTextBox.Location = new Point(0x68, 0x30);
            this.ContentTextBox.Name = StringResources.Strings.GetString(17156);
            this.ContentTextBox.Size = new Size(190, 0x15);
            this.ContentTextBox.TabIndex = 0x2e;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(210, 0x77);
            this.btnCancel.Name = StringResources.Strings.GetString(11208);
            this.btnCancel.Size = new Size(0x57, 0x17);
            this.btnCancel.TabIndex = 0x2d;
            this.btnCancel.Text = StringResources.Strings.GetString(11230);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOk.Location = new Point(0x60, 0x77);
            this.btnOk.Name = StringResources.Strings.GetString(11256);
            this.btnOk.Size = new Size(0x57, 0x17);
            this.btnOk.TabIndex = 0x2c;
            this.btnOk.Text = StringResources.Strings.GetString(14378);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.lineLabel.BorderStyle = BorderStyle.Fixed3D;
            this.lineLabel.Location = new Point(6, 0x68);
            this.lineLabel.Name = StringResources.Strings.GetString(11312);
            this.lineLabel.Size = new Size(380, 2);
            this.lineLabel.TabIndex = 0x2b;
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new Point(0x13, 0x34);
            this.lblContent.Name = StringResources.Strings.GetString(13624);
            this.lblContent.Size = new Size(0x59, 12);
            this.lblContent.TabIndex = 0x2a;
            this.lblContent.Text = StringResources.Strings.GetString(17172);
            this.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x188, 0x9c);
            base.Controls.Add(this.ContentTextBox);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.lineLabel);
            base.Controls.Add(this.lblContent);
            this.Font = new Font(StringResources.Strings.GetString(7092), 12f, FontStyle.Regular,
                GraphicsUnit.Pixel);
            base.Icon = (Icon) resources.GetObject(StringResources.Strings.GetString(10430));
            this.Name = StringResources.Strings.GetString(17190);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringResources.Strings.GetString(16960);
            base.Load += new EventHandler(this.FormRndJuZiDaoRu_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
