/*
 * Editor for the WenZiTiHuan pairs of old and new text. Each change is written straight to the
 * database, and then the whole table is reloaded into the virtual list, whose items are the
 * DataRows themselves. Selecting a row copies its pair into the two text boxes. Add uses those
 * boxes for a new row and Edit for the selected row. Delete asks first, then removes every
 * selected row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrightIdeasSoftware;
using InputHooks;

namespace SoHuHao
{
    /// <summary>
    /// 文字替换: the pairs the publisher replaces in every post (Website.ReLoadWenZi).
    /// </summary>
    public class FormWenZiTiHuan : Form
    {
        private FastObjectListView olvWenZi;
        private OLVColumn colOld;
        private OLVColumn colNew;
        private TextBox tbOld;
        private TextBox tbNew;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDel;

        public FormWenZiTiHuan()
        {
            InitializeComponent();
        }

        public void ReloadWenZi()
        {
            List<DataRow> lst = new List<DataRow>();
            foreach (DataRow dr in new DataAccess().GetTable("select * from WenZiTiHuan").Rows)
            {
                lst.Add(dr);
            }
            // The columns read each DataRow by field name, so the list needs no model class.
            colOld.AspectGetter = x => ((DataRow)x)["OldWenZi"];
            colNew.AspectGetter = x => ((DataRow)x)["NewWenZi"];
            olvWenZi.SetObjects(lst);
        }

        private void AddWenZi(object sender, EventArgs e)
        {
            if (tbOld.Text == "")
            {
                MessageBoxHelper.ShowInfo("请输入要替换的文字！");
                return;
            }
            DataAccess da = new DataAccess();
            // Given a bare table name, Builder selects no rows ("where 1=0") just to get the
            // schema. BuilderClose then inserts dr, and Id is not set here.
            da.Builder("WenZiTiHuan");
            da.dr["OldWenZi"] = tbOld.Text;
            da.dr["NewWenZi"] = tbNew.Text;
            da.BuilderClose();
            ReloadWenZi();
        }

        private void EditWenZi(object sender, EventArgs e)
        {
            DataRow row = (DataRow)olvWenZi.SelectedObject;
            // Edit needs both a selected row and a non-empty old text. It rewrites that row by Id
            // with the boxes' current text, which may differ from the selection if the user typed
            // afterwards.
            if (row == null || tbOld.Text == "")
            {
                MessageBoxHelper.ShowInfo("请选择要修改的文字！");
                return;
            }
            DataAccess da = new DataAccess();
            da.BuilderEdit("select * from WenZiTiHuan where Id=@0", row["Id"]);
            da.dr["OldWenZi"] = tbOld.Text;
            da.dr["NewWenZi"] = tbNew.Text;
            da.BuilderEditClose();
            ReloadWenZi();
        }

        private void DelWenZi(object sender, EventArgs e)
        {
            if (olvWenZi.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请选择要删除的文字！");
                return;
            }
            if (MessageBoxHelper.ConfirmYesNo("是否删除选中的文字？") == DialogResult.Yes)
            {
                DataAccess da = new DataAccess();
                foreach (DataRow row in olvWenZi.SelectedObjects)
                {
                    da.RunSql("delete from WenZiTiHuan where Id=@0", row["Id"]);
                }
                ReloadWenZi();
            }
        }

        private void olvWenZi_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow row = (DataRow)olvWenZi.SelectedObject;
            if (row != null)
            {
                tbOld.Text = row["OldWenZi"].ToString();
                tbNew.Text = row["NewWenZi"].ToString();
            }
        }

        private void InitializeComponent()
        {
            this.olvWenZi = new FastObjectListView();
            this.colOld = new OLVColumn();
            this.colNew = new OLVColumn();
            this.tbOld = new TextBox();
            this.tbNew = new TextBox();
            this.btnAdd = new Button();
            this.btnEdit = new Button();
            this.btnDel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.olvWenZi)).BeginInit();
            this.SuspendLayout();
            this.colOld.Text = "原文字";
            this.colOld.Width = 180;
            this.colNew.Text = "替换为";
            this.colNew.Width = 180;
            this.olvWenZi.AllColumns.Add(this.colOld);
            this.olvWenZi.AllColumns.Add(this.colNew);
            this.olvWenZi.Columns.AddRange(new ColumnHeader[] { this.colOld, this.colNew });
            this.olvWenZi.FullRowSelect = true;
            this.olvWenZi.View = View.Details;
            this.olvWenZi.VirtualMode = true;
            this.olvWenZi.Location = new System.Drawing.Point(12, 12);
            this.olvWenZi.Size = new System.Drawing.Size(380, 300);
            this.olvWenZi.SelectedIndexChanged += new EventHandler(this.olvWenZi_SelectedIndexChanged);
            this.tbOld.Location = new System.Drawing.Point(12, 322);
            this.tbOld.Size = new System.Drawing.Size(185, 21);
            this.tbNew.Location = new System.Drawing.Point(207, 322);
            this.tbNew.Size = new System.Drawing.Size(185, 21);
            this.btnAdd.Text = "添加";
            this.btnAdd.Location = new System.Drawing.Point(155, 352);
            this.btnAdd.Click += new EventHandler(this.AddWenZi);
            this.btnEdit.Text = "修改";
            this.btnEdit.Location = new System.Drawing.Point(236, 352);
            this.btnEdit.Click += new EventHandler(this.EditWenZi);
            this.btnDel.Text = "删除";
            this.btnDel.Location = new System.Drawing.Point(317, 352);
            this.btnDel.Click += new EventHandler(this.DelWenZi);
            this.ClientSize = new System.Drawing.Size(404, 386);
            this.Controls.AddRange(new Control[] { this.olvWenZi, this.tbOld, this.tbNew, this.btnAdd, this.btnEdit, this.btnDel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "文字替换";
            this.Load += delegate { ReloadWenZi(); };
            ((System.ComponentModel.ISupportInitialize)(this.olvWenZi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
