/*
 * Builds in code a fixed-size dialog whose only content is a centred label showing KeFuQQ.
 * FormOrder reads the same constant for its own text, so changing it updates both dialogs.
 */
using System.Windows.Forms;

namespace SoHuHao
{
    // QQ客服
    public class FormKeFu : Form
    {
        public const string KeFuQQ = "12345678";
        private Label lblQQ;

        public FormKeFu()
        {
            this.lblQQ = new Label();
            this.lblQQ.Dock = DockStyle.Fill;
            this.lblQQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQQ.Text = "客服QQ：" + KeFuQQ;
            this.ClientSize = new System.Drawing.Size(260, 80);
            this.Controls.Add(this.lblQQ);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "QQ客服";
        }
    }
}
