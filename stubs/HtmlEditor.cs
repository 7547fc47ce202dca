// Stand-in for LuLuTong.Controls.HtmlEditor: a multiline TextBox holding the HTML source, with a
// tool strip button that uploads a picture through DeUpload and inserts an <img> tag for it.
using System;
using System.Windows.Forms;

namespace LuLuTong.Controls
{
    /// <summary>Uploads the local file and returns the picture's address, or "" on failure.</summary>
    public delegate string UploadHandler(string fileName);

    public class HtmlEditor : UserControl
    {
        private readonly TextBox box = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, AcceptsReturn = true, Dock = DockStyle.Fill };

        public HtmlEditor()
        {
            ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            strip.Items.Add("插入图片", null, InsertImageClick);
            Controls.Add(box);
            Controls.Add(strip);
        }

        public UploadHandler DeUpload { get; set; }

        /// <summary>The HTML source.</summary>
        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        /// <summary>Uploads the file through DeUpload and inserts &lt;img src="ADDRESS" /&gt; at the cursor; false when the upload gave no address.</summary>
        public bool InsertImage(string fileName)
        {
            string address = DeUpload == null ? "" : DeUpload(fileName);
            if (string.IsNullOrEmpty(address)) return false;
            box.SelectedText = "<img src=\"" + address + "\" />";
            return true;
        }

        private void InsertImageClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.gif;*.bmp|所有文件|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && !InsertImage(dlg.FileName))
                    MessageBox.Show("图片上传失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
