/*
 * Progress dialog with no control box. Showing it starts TdStart, and that job drives the label
 * and bar through the public methods. Ui runs each update on the UI thread and drops any call that
 * arrives after disposal. Complete sets DialogResult to OK, which closes the modal dialog.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SoHuHao
{
    /// <summary>
    /// 进度窗口: runs TdStart on a worker thread once shown; the job reports through SetText,
    /// ShowWait and SetProcessValue, and Complete closes the window with OK.
    /// </summary>
    public class FormProcess : Form
    {
        public ThreadStart TdStart;
        public Form MainForm;
        private Label lblText;
        private ProgressBar progressBar1;

        public FormProcess()
        {
            InitializeComponent();
        }

        private void FormProcess_Shown(object sender, EventArgs e)
        {
            // TdStart must be set before the dialog is shown. Because the thread is a background
            // thread, it does not keep the process alive after the UI exits.
            Thread td = new Thread(TdStart);
            td.IsBackground = true;
            td.Start();
        }

        public void SetText(string str)
        {
            Ui(delegate { lblText.Text = str; });
        }

        // 等待: 进度条滚动
        public void ShowWait()
        {
            Ui(delegate { progressBar1.Style = ProgressBarStyle.Marquee; });
        }

        public void SetProcessValue(int value, int maxValue, string str)
        {
            Ui(delegate
            {
                progressBar1.Style = ProgressBarStyle.Continuous;
                progressBar1.Maximum = maxValue;
                // The value is capped at maxValue, so a job reporting 12 of 10 shows a full bar
                // instead of throwing.
                progressBar1.Value = Math.Min(value, maxValue);
                lblText.Text = str;
            });
        }

        public void Complete()
        {
            Ui(delegate { DialogResult = DialogResult.OK; });
        }

        private void Ui(MethodInvoker m)
        {
            if (IsDisposed) { return; }
            if (InvokeRequired) { Invoke(m); } else { m(); }
        }

        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Size = new System.Drawing.Size(360, 40);
            this.progressBar1.Location = new System.Drawing.Point(12, 60);
            this.progressBar1.Size = new System.Drawing.Size(360, 20);
            this.ClientSize = new System.Drawing.Size(384, 92);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.FormProcess_Shown);
            this.ResumeLayout(false);
        }
    }
}
