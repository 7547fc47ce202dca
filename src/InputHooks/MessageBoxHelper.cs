/*
 * Wrappers over MessageBox.Show that share one caption: ShowInfo only informs, and ConfirmYesNo
 * returns whether the user chose Yes or No.
 */
using System.Windows.Forms;

namespace InputHooks
{
    public static class MessageBoxHelper
    {
        public static void ShowInfo(string text)
        {
            MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ConfirmYesNo(string text)
        {
            return MessageBox.Show(text, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
