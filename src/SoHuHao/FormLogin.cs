/*
 * Login dialog. The trimmed user name, the password as typed, a fixed site code and a time stamp
 * from TextHelper are serialised to JSON, encrypted and posted to the licence server at
 * ShopState.DefaultLabel. The decrypted reply is split on '|'. If the first field is "no", the
 * reason in the third field is shown. Otherwise the credentials and the token in the fourth field
 * go into ShopState and the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using Client.ProductPicker;
using InputHooks;
using Newtonsoft.Json;

namespace SoHuHao
{
    /// <summary>
    /// 账号登录: the account is checked with the licence server the way FormMain.timer2_Tick
    /// checks it; only a reply that accepts it answers OK.
    /// </summary>
    public class FormLogin : Form
    {
        private Label lblUser;
        private Label lblPass;
        private TextBox tbUser;
        private TextBox tbPass;
        private Button btnLogin;
        private Button btnCancel;

        public FormLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            User sendUser = new User()
            {
                UserName = tbUser.Text.Trim(),
                UserPass = tbPass.Text,
                Site = "shs",
                TimeNum = TextHelper.GetTimeNumStr()
            };
            string data = new WebHelper.HttpRequester().PostData("jygj_json", "s=" + TextHelper.Encrypt(JsonConvert.SerializeObject(sendUser)), ShopState.DefaultLabel + "ajaxRequestBack/json2.aspx", "", new System.Net.CookieContainer());
            // An empty reply is reported as no connection, and ShopState is left unchanged.
            if (data == "")
            {
                MessageBoxHelper.ShowInfo("无法连接服务器。");
                return;
            }
            // 返回 m[0] 成功或失败, m[2] 说明, m[3] 令牌
            string[] m = TextHelper.Decrypt(data).Split('|');
            if (m[0] == "no")
            {
                MessageBoxHelper.ShowInfo("登录失败：" + m[2]);
                return;
            }
            ShopState.SiteName = sendUser.UserName;
            ShopState.Password = sendUser.UserPass;
            ShopState.Tag = m[3];
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblUser = new Label();
            this.lblPass = new Label();
            this.tbUser = new TextBox();
            this.tbPass = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblUser.Text = "账号：";
            this.lblUser.Location = new System.Drawing.Point(20, 23);
            this.lblUser.Size = new System.Drawing.Size(50, 20);
            this.tbUser.Location = new System.Drawing.Point(75, 20);
            this.tbUser.Size = new System.Drawing.Size(170, 21);
            this.lblPass.Text = "密码：";
            this.lblPass.Location = new System.Drawing.Point(20, 53);
            this.lblPass.Size = new System.Drawing.Size(50, 20);
            this.tbPass.Location = new System.Drawing.Point(75, 50);
            this.tbPass.Size = new System.Drawing.Size(170, 21);
            this.tbPass.PasswordChar = '*';
            this.btnLogin.Text = "登录";
            this.btnLogin.Location = new System.Drawing.Point(75, 85);
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(170, 85);
            this.ClientSize = new System.Drawing.Size(270, 125);
            this.Controls.AddRange(new Control[] { this.lblUser, this.tbUser, this.lblPass, this.tbPass, this.btnLogin, this.btnCancel });
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "账号登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
