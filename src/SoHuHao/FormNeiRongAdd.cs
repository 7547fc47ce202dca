/*
 * Edits one piece of content in a dialog. On load, a numeric Id pulls stored text from the
 * pcontent table into the editor; otherwise it starts blank. Each insert-menu item puts a
 * bracketed tag on the clipboard and sends Ctrl+V, so the tag lands where keyboard focus is. OK
 * and Cancel only set DialogResult; the edited text stays in the public heContent.
 */
using LuLuTong.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SoHuHao
{
    public partial class FormNeiRongAdd : Form
    {
        public FormNeiRongAdd()
        {
            InitializeComponent();
        }

        public string Id { get; set; }
        public string ChanPinId { get; set; }
        private void FormNeiRongAdd_Load(object sender, EventArgs e)
        {
            DataAccess dataAccess = new DataAccess();
            long id;
            // An empty or non-numeric Id skips the query. With Id "42", the query becomes "select
            // * from pcontent where id=42". Only the reparsed long is concatenated into the SQL.
            if(!string.IsNullOrEmpty(Id) && long.TryParse(Id, out id))
            {
                DataRow dataRow = dataAccess.GetRow("select * from pcontent where id=" + id);
                // The row's key column supplies the editor text.
                heContent.Text = dataRow["key"].ToString();
            }
        }
        private void btnHuanHangAdd_Click(object sender, EventArgs e)
        {
           

        }

        private void tsbtnPaste_Click(object sender, EventArgs e)
        {
            // The tag must be on the clipboard before Ctrl+V is sent, and it replaces whatever the
            // user had copied. The other insert handlers repeat these two steps with their own
            // tag.
            Clipboard.SetText("[标题]");
            SendKeys.Send("^V");
        }

        private void tsbtnbiaoti2_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[标题2]");
            SendKeys.Send("^V");
        }

        private void tsbtnjiaoyuLeiXing_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[教育类型]");
            SendKeys.Send("^V");
        }

        private void tsbtnShaDu_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[杀毒]");
            SendKeys.Send("^V");
        }

        private void tsbtnLieBiao_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[列表]");
            SendKeys.Send("^V");
        }

        private void tsbtnZhuangTai_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[状态]");
            SendKeys.Send("^V");
        }

        private void tsbtnrichengguo_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[日程过]");
            SendKeys.Send("^V");
        }

        private void tsbtnyingxiuri_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[应修日]");
            SendKeys.Send("^V");
        }

        private void tsbtnguoheri_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[过核日]");
            SendKeys.Send("^V");
        }

        private void tsbtnJinxingriqi_Click(object sender, EventArgs e)
        {
            Clipboard.SetText("[进行日]");
            SendKeys.Send("^V");
        }

        private void tsbtnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog and reports the choice.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
