/*
 * Shows a modal settings dialog. On load it copies scheduling and limit values from the static
 * ShopState into its controls. On OK it writes the edited values back and calls
 * ShopState.SaveSettings before closing with DialogResult.OK. Only buttonOk_Click writes to
 * ShopState, so cancelling or closing leaves it unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using System;
using Client.ProductPicker;

namespace SoHuHao
{
    
    public class FormSys : System.Windows.Forms.Form
    {
		private IContainer components;
		private Button buttonCancel;
		private Button buttonOk;
		private Label labelLine;
		private Label labelTimeout;
		private NumericUpDown numericUpDownMaxThread;
		private Label labelMilliseconds;
		private Label labelBatchCount;
		private NumericUpDown numericUpDownUpdateT;
		private NumericUpDown numericUpDownUpdate;
		private Label labelMinute;
		private Label labelSecondsPerTime;
		private Label labelPublishInterval;
		private CheckBox checkBoxPublish;
		private Label labelTime;
		private DateTimePicker dateTimePickerTime;
        private CheckBox checkBoxTime;

        public FormSys()
        {
            components = null;
            InitializeComponent();
        }
		
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSys));
            buttonCancel = new Button();
            buttonOk = new Button();
            labelLine = new Label();
            labelTimeout = new Label();
            numericUpDownMaxThread = new NumericUpDown();
            labelMilliseconds = new Label();
            labelBatchCount = new Label();
            numericUpDownUpdateT = new NumericUpDown();
            numericUpDownUpdate = new NumericUpDown();
            labelMinute = new Label();
            labelSecondsPerTime = new Label();
            labelPublishInterval = new Label();
            checkBoxPublish = new CheckBox();
            labelTime = new Label();
            dateTimePickerTime = new DateTimePicker();
            checkBoxTime = new CheckBox();
            numericUpDownMaxThread.BeginInit();
            numericUpDownUpdateT.BeginInit();
            numericUpDownUpdate.BeginInit();
            SuspendLayout();
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(206, 168);
            buttonCancel.Name = "取消";
            buttonCancel.Size = new System.Drawing.Size(87, 23);
            buttonCancel.TabIndex = 43;
            buttonCancel.Text = "取消";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonOk.DialogResult = DialogResult.Cancel;
            buttonOk.Location = new System.Drawing.Point(92, 168);
            buttonOk.Name = "确定";
            buttonOk.Size = new System.Drawing.Size(87, 23);
            buttonOk.TabIndex = 42;
            buttonOk.Text = "确定";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += new System.EventHandler(buttonOk_Click);
            labelLine.BorderStyle = BorderStyle.Fixed3D;
            labelLine.Location = new System.Drawing.Point(2, 153);
            labelLine.Name = "label1";
            labelLine.Size = new System.Drawing.Size(380, 2);
            labelLine.TabIndex = 41;
            labelTimeout.AutoSize = true;
            labelTimeout.Location = new System.Drawing.Point(43, 59);
            labelTimeout.Margin = new Padding(2, 0, 2, 0);
            labelTimeout.Name = "每批次线程间";
            labelTimeout.Size = new System.Drawing.Size(59, 12);
            labelTimeout.TabIndex = 44;
            labelTimeout.Text = "操作超时为";
            numericUpDownMaxThread.Location = new System.Drawing.Point(104, 55);
            numericUpDownMaxThread.Margin = new Padding(2);
            numericUpDownMaxThread.Maximum = new decimal(new int[]
			{
				10000000,
				0,
				0,
				0
			});
            numericUpDownMaxThread.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
            numericUpDownMaxThread.Name = "numericUpDownmaxthread";
            numericUpDownMaxThread.Size = new System.Drawing.Size(74, 21);
            numericUpDownMaxThread.TabIndex = 45;
            numericUpDownMaxThread.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
            labelMilliseconds.AutoSize = true;
            labelMilliseconds.Location = new System.Drawing.Point(183, 59);
            labelMilliseconds.Margin = new Padding(2, 0, 2, 0);
            labelMilliseconds.Name = "label5";
            labelMilliseconds.Size = new System.Drawing.Size(17, 12);
            labelMilliseconds.TabIndex = 44;
            labelMilliseconds.Text = "毫秒";
            labelBatchCount.AutoSize = true;
            labelBatchCount.Location = new System.Drawing.Point(43, 90);
            labelBatchCount.Margin = new Padding(2, 0, 2, 0);
            labelBatchCount.Name = "label6";
            labelBatchCount.Size = new System.Drawing.Size(59, 12);
            labelBatchCount.TabIndex = 44;
            labelBatchCount.Text = "每批次数为";
            numericUpDownUpdateT.Location = new System.Drawing.Point(105, 86);
            numericUpDownUpdateT.Margin = new Padding(2);
            numericUpDownUpdateT.Maximum = new decimal(new int[]
			{
				10000000,
				0,
				0,
				0
			});
            numericUpDownUpdateT.Name = "numericUpDownupdateT";
            numericUpDownUpdateT.Size = new System.Drawing.Size(74, 21);
            numericUpDownUpdateT.TabIndex = 46;
            numericUpDownUpdate.Location = new System.Drawing.Point(200, 86);
            numericUpDownUpdate.Margin = new Padding(2);
            numericUpDownUpdate.Name = "numericUpDownupdate";
            numericUpDownUpdate.Size = new System.Drawing.Size(74, 21);
            numericUpDownUpdate.TabIndex = 46;
            labelMinute.AutoSize = true;
            labelMinute.Location = new System.Drawing.Point(183, 90);
            labelMinute.Margin = new Padding(2, 0, 2, 0);
            labelMinute.Name = "label4";
            labelMinute.Size = new System.Drawing.Size(11, 12);
            labelMinute.TabIndex = 44;
            labelMinute.Text = "分";
            labelSecondsPerTime.AutoSize = true;
            labelSecondsPerTime.Location = new System.Drawing.Point(278, 90);
            labelSecondsPerTime.Margin = new Padding(2, 0, 2, 0);
            labelSecondsPerTime.Name = "秒/次";
            labelSecondsPerTime.Size = new System.Drawing.Size(65, 12);
            labelSecondsPerTime.TabIndex = 44;
            labelSecondsPerTime.Text = "秒/次";
            labelPublishInterval.AutoSize = true;
            labelPublishInterval.Location = new System.Drawing.Point(43, 121);
            labelPublishInterval.Margin = new Padding(2, 0, 2, 0);
            labelPublishInterval.Name = "label1";
            labelPublishInterval.Size = new System.Drawing.Size(59, 12);
            labelPublishInterval.TabIndex = 44;
            labelPublishInterval.Text = "发表动态间";
            checkBoxPublish.AutoSize = true;
            checkBoxPublish.Location = new System.Drawing.Point(104, 119);
            checkBoxPublish.Margin = new Padding(2);
            checkBoxPublish.Name = "checkBoxpublish";
            checkBoxPublish.Size = new System.Drawing.Size(108, 16);
            checkBoxPublish.TabIndex = 47;
            checkBoxPublish.Text = "是否间隔发表动态";
            checkBoxPublish.UseVisualStyleBackColor = true;
            labelTime.AutoSize = true;
            labelTime.Location = new System.Drawing.Point(43, 28);
            labelTime.Margin = new Padding(2, 0, 2, 0);
            labelTime.Name = "label7";
            labelTime.Size = new System.Drawing.Size(59, 12);
            labelTime.TabIndex = 44;
            labelTime.Text = "时间段";
            dateTimePickerTime.CustomFormat = "HH:mm:ss";
            dateTimePickerTime.Format = DateTimePickerFormat.Custom;
            dateTimePickerTime.Location = new System.Drawing.Point(105, 24);
            dateTimePickerTime.Name = "dateTimePicker1time";
            dateTimePickerTime.ShowUpDown = true;
            dateTimePickerTime.Size = new System.Drawing.Size(74, 21);
            dateTimePickerTime.TabIndex = 48;
            checkBoxTime.AutoSize = true;
            checkBoxTime.Location = new System.Drawing.Point(185, 26);
            checkBoxTime.Name = "checkBoxtime";
            checkBoxTime.Size = new System.Drawing.Size(96, 16);
            checkBoxTime.TabIndex = 49;
            checkBoxTime.Text = "指定时间执行";
            checkBoxTime.UseVisualStyleBackColor = true;
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(385, 214);
            Controls.Add(checkBoxTime);
            Controls.Add(dateTimePickerTime);
            Controls.Add(checkBoxPublish);
            Controls.Add(numericUpDownUpdate);
            Controls.Add(numericUpDownUpdateT);
            Controls.Add(numericUpDownMaxThread);
            Controls.Add(labelSecondsPerTime);
            Controls.Add(labelMinute);
            Controls.Add(labelMilliseconds);
            Controls.Add(labelPublishInterval);
            Controls.Add(labelBatchCount);
            Controls.Add(labelTime);
            Controls.Add(labelTimeout);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            Controls.Add(labelLine);
            Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Icon = ((System.Drawing.Icon)(resources.GetObject("icoskin.ico")));
            Margin = new Padding(2);
            Name = "FormSys";
            StartPosition = FormStartPosition.CenterParent;
            Text = "软件设置";
            Load += new System.EventHandler(FormSys_Load);
            numericUpDownMaxThread.EndInit();
            numericUpDownUpdateT.EndInit();
            numericUpDownUpdate.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void FormSys_Load(object sender, System.EventArgs e)
        {
            // Setting Value outside a control's Minimum–Maximum range throws
            // ArgumentOutOfRangeException, so stored values must fit. numericUpDownUpdate keeps
            // the default 0–100 range, and numericUpDownMaxThread requires at least 1.
            numericUpDownUpdate.Value = ShopState.IntervalTo;
            numericUpDownUpdateT.Value = ShopState.IntervalFrom;
            checkBoxPublish.Checked = ShopState.ShowNotify;
            numericUpDownMaxThread.Value = ShopState.DailyLimit;
			// PauseUntil is kept as text and round-trips through the picker's HH:mm:ss display
			// format.
			dateTimePickerTime.Text=ShopState.PauseUntil;
            checkBoxTime.Checked = ShopState.TimedPause;
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            ShopState.IntervalTo = (int)numericUpDownUpdate.Value;
            ShopState.IntervalFrom = (int)numericUpDownUpdateT.Value;
            ShopState.ShowNotify = checkBoxPublish.Checked;
            ShopState.TimedPause = checkBoxTime.Checked;
            ShopState.PauseUntil = dateTimePickerTime.Text;
            ShopState.DailyLimit = (int)numericUpDownMaxThread.Value;
            // Runs after all six assignments so the new values are the ones persisted.
            ShopState.SaveSettings();
            // Assigning DialogResult closes the modal dialog and replaces the Cancel result set on
            // the button itself.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
