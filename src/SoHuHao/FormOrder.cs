/*
 * Payment dialog. Its text points to the FormKeFu contact. 已支付 asks Billing.IsPaid about
 * ShopState.SiteName, which FormLogin sets. An unpaid account keeps the dialog open with a
 * message, and a paid one closes it with OK.
 */
using System;
using System.Windows.Forms;
using Client.ProductPicker;
using InputHooks;

namespace SoHuHao
{
    /// <summary>
    /// 充值: after paying, 已支付 asks the billing service; only a paid account answers OK.
    /// </summary>
    public class FormOrder : Form
    {
        private Label lblInfo;
        private Button btnPaid;

        public FormOrder()
        {
            InitializeComponent();
        }

        private void btnPaid_Click(object sender, EventArgs e)
        {
            if (!Billing.IsPaid(ShopState.SiteName))
            {
                MessageBoxHelper.ShowInfo("尚未收到账号【" + ShopState.SiteName + "】的付款。");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnPaid = new Button();
            this.SuspendLayout();
            this.lblInfo.Text = "请联系客服QQ：" + FormKeFu.KeFuQQ + " 充值，付款后点击“已支付”。";
            this.lblInfo.Location = new System.Drawing.Point(12, 15);
            this.lblInfo.Size = new System.Drawing.Size(300, 40);
            this.btnPaid.Text = "已支付";
            this.btnPaid.Location = new System.Drawing.Point(120, 60);
            this.btnPaid.Click += new EventHandler(this.btnPaid_Click);
            this.ClientSize = new System.Drawing.Size(324, 100);
            this.Controls.AddRange(new Control[] { this.lblInfo, this.btnPaid });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "充值";
            this.ResumeLayout(false);
        }
    }
}
