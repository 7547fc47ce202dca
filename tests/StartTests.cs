using System.Windows.Forms;
using SoHuHao;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        // With no keys.txt beside the program, FormMain says so and closes.
        [Fact]
        public void MainWindowClosesWithoutKey()
        {
            FormMain frm = new FormMain();
            var texts = Kit.Modal(() => { frm.Show(); Kit.Pump(); });
            Assert.Contains("请放下载KEY放入程序目录!", texts);
            Assert.True(frm.IsDisposed);
        }
    }
}
