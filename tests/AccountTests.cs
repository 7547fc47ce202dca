/*
 * xUnit tests of the account side of the program. They cover the sign-in window, FormMain's
 * account check, the top-up window it opens, the auto-update check, and the code backup and
 * restore buttons. Each test resets the database with Kit.ResetDb and calls private handlers by
 * name through Kit.Call. Any message boxes and windows a handler opens are answered by the
 * handlers passed to Kit.Modal, in the order they appear. The two tests that write into the
 * application folder put the files back in finally blocks, so later tests find the shipped state.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Client.ProductPicker;
using SoHuHao;
using Xunit;

namespace Tests
{
    public class AccountTests
    {
        // The licence server stand-in refuses every account: the sign-in window does not answer
        // OK, the account check leaves sending locked, and a paid top-up only runs the check again.
        [Fact]
        public void AccountRefused()
        {
            Kit.ResetDb();
            // The stored site is test01 while the form types test02, so a failed sign-in is seen
            // to leave SiteName unchanged.
            ShopState.SiteName = "test01";
            FormLogin fl = new FormLogin();
            Kit.Field<TextBox>(fl, "tbUser").Text = "test02";
            Kit.Field<TextBox>(fl, "tbPass").Text = "123456";
            // Kit.Modal returns the texts of the boxes shown during the call; here there is
            // exactly one, the refusal.
            Assert.Equal(new[] { "登录失败：账号未授权" }, Kit.Modal(() => Kit.Call(fl, "btnLogin_Click", null, null)));
            Assert.NotEqual(DialogResult.OK, fl.DialogResult);
            Assert.Equal("test01", ShopState.SiteName);

            FormMain frm = Kit.MainForm();
            // Set true so the refused check has something to clear; the refusal also writes the
            // reason into status label 3.
            ShopState.IsLoaded = true;
            Assert.Equal(new[] { "验证失败，账号【test01】账号未授权！！" }, Kit.Modal(() => Kit.Call(frm, "timer2_Tick", null, null)));
            Assert.False(ShopState.IsLoaded);
            Assert.Equal("test01【账号未授权】", Kit.Field<ToolStripStatusLabel>(frm, "toolStripStatusLabel3").Text);

            // 已支付 is refused while unpaid; once paid the window answers OK and the check runs.
            bool refused = false;
            // The first handler is queued with BeginInvoke so it runs once the top-up window is
            // up. It clicks 已支付 before and after Billing.SetPaid. The two OK answers then close
            // the unpaid notice and the check's refusal, in that order.
            var texts = Kit.Modal(() => Kit.Call(frm, "btnOrder_Click", null, null), f => f.BeginInvoke((Action)delegate
            {
                Button paid = Kit.Field<Button>(f, "btnPaid");
                paid.PerformClick();
                // DialogResult still None after the unpaid click means the window stayed open.
                refused = f.DialogResult == DialogResult.None;
                Billing.SetPaid("test01");
                paid.PerformClick();
            }), Kit.Answer(DialogResult.OK), Kit.Answer(DialogResult.OK));
            Assert.True(refused);
            Assert.Equal(new[] { "尚未收到账号【test01】的付款。", "验证失败，账号【test01】账号未授权！！" }, texts);
            frm.Dispose();
        }

        // Without einput.exe there is no check; with it, a remote update.config whose versions
        // differ from the local one means an update, the same one none.
        [Fact]
        public void UpdateCheck()
        {
            Kit.ResetDb();
            string dir = Application.StartupPath, remote = Path.Combine(Path.GetTempPath(), "acct-remote");
            Directory.CreateDirectory(remote);
            // {0} is the version of the one listed file. aupdaterUrl points at the temp folder as
            // a file URI ending in "/", which is where the remote update.config is written.
            string xml = "<AutoUpdater><aupdaterUrl>" + new Uri(remote + "/").AbsoluteUri + "</aupdaterUrl><Files><File Name=\"a.dll\" Ver=\"{0}\" /></Files></AutoUpdater>";
            File.WriteAllText(Path.Combine(dir, "update.config"), string.Format(xml, "1.0"));
            FormMain frm = new FormMain();
            try
            {
                File.WriteAllText(Path.Combine(remote, "update.config"), string.Format(xml, "1.1"));
                // Versions 1.0 and 1.1 differ, but without einput.exe no update is reported.
                Assert.False(frm.CheckAutoUpdate());
                File.WriteAllText(Path.Combine(dir, "einput.exe"), "");
                File.WriteAllText(Path.Combine(remote, "update.config"), string.Format(xml, "1.0"));
                // einput.exe present and both versions 1.0: no update.
                Assert.False(frm.CheckAutoUpdate());
                File.WriteAllText(Path.Combine(remote, "update.config"), string.Format(xml, "1.1"));
                // einput.exe present with 1.0 against 1.1: an update.
                Assert.True(frm.CheckAutoUpdate());
            }
            finally
            {
                frm.Dispose();
                File.Delete(Path.Combine(dir, "einput.exe"));
                File.Delete(Path.Combine(dir, "update.config"));
                // Removed only when present, so the next run starts without an update folder.
                if (Directory.Exists(Path.Combine(dir, "update"))) Directory.Delete(Path.Combine(dir, "update"), true);
                Directory.Delete(remote, true);
            }
        }

        // 备份配置 copies the shipped mtpic/code.bmp out, 读取配置 copies it back and reloads the lists.
        [Fact]
        public void BackupAndLoadCode()
        {
            Kit.ResetDb();
            string code = Path.Combine(Application.StartupPath, "mtpic", "code.bmp"), backup = Path.Combine(Path.GetTempPath(), "acct-code.bmp");
            // Kept so the finally block can restore code.bmp after the test overwrites it.
            byte[] shipped = File.ReadAllBytes(code);
            File.Delete(backup);
            FormMain frm = Kit.MainForm();
            try
            {
                // Kit.Pick answers saveFileDialog2 with the backup path, and OK closes the done
                // box.
                var texts = Kit.Modal(() => Kit.Call(frm, "btnBackupCode_Click", null, null),
                    Kit.Pick(Kit.Field<FileDialog>(frm, "saveFileDialog2"), backup), Kit.Answer(DialogResult.OK));
                Assert.Equal(new[] { "验证码备份完成" }, texts);
                Assert.Equal(shipped, File.ReadAllBytes(backup));

                // Overwriting code.bmp shows the restore brings the shipped bytes back. The
                // product inserted next shows the lists were reloaded, giving one row in
                // olvChanPin.
                File.WriteAllText(code, "new");
                Kit.Insert("INSERT INTO chanpin (ChanPinName) VALUES ('p1')");
                // Yes confirms the import, and OK closes the done box.
                texts = Kit.Modal(() => Kit.Call(frm, "button2_Click", null, null),
                    Kit.Pick(Kit.Field<FileDialog>(frm, "openFileDialog2"), backup), Kit.Answer(DialogResult.Yes), Kit.Answer(DialogResult.OK));
                Assert.Equal(new[] { "请确认要导入验证码和默认账号密码吗？", "验证码读取完成" }, texts);
                Assert.Equal(shipped, File.ReadAllBytes(code));
                Assert.Equal(1, Kit.Field<ListView>(frm, "olvChanPin").Items.Count);
            }
            finally
            {
                frm.Dispose();
                File.WriteAllBytes(code, shipped);
                File.Delete(backup);
            }
        }
    }
}
