/*
 * Runs the main window of a desktop publisher that keeps a list of products in a database, sends
 * them one after another on a background thread, and shows a log of the results. On load, the form
 * does several things in order. It starts an update check, decrypts keys.txt, shows a login dialog
 * and takes a named mutex for the site. Then it loads products, logs and sys_config, creates the
 * PostPublisher, starts both timers and initializes CEF. The sending thread runs ShhSite.Run and
 * calls back through three delegates (OutLog, SendSwitch, GetNoSendChanPin), which hop to the UI
 * thread through Invoke or BeginInvoke. The static ShopState is the shared state: IsStopped is
 * flipped by the start and stop buttons, and IsLoaded is set by the periodic account check and
 * read before sending starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using BrightIdeasSoftware;
using CefSharp;
using Newtonsoft.Json;

using Client.ProductPicker;
using CustomUIControls;
using InputHooks;

namespace SoHuHao
{
    /// <summary>
    /// Main form; it owns the publisher, the product and log lists, and the two timers, and it is
    /// the only place here that starts the sending thread.
    /// </summary>
    public class FormMain : Form
    {
        #region 变量

        // 版本日期
        DateTime VerDate = DateTime.Today;

        // 产品列表
        List<ChanPin> ChanPinList;

        // 搜狐号发布器
        public PostPublisher ShhSite { get; set; }

        // 静态变量
        static object ListLock = new object();
        /// <summary>
        /// GetNoSendChanPin locks on this object, so two callers can't both move the Sending mark
        /// at the same time; ListLock is used only around clearing the log table.
        /// </summary>
        static object ChanPinLock = new object();

        // 工作线程
        Thread WorkThread;

        // 消息提示窗
        TaskbarNotifier TaskMsg;

        //添加计数器
        public int addCount = 0;

        #endregion

        #region 界面控件

        /// <summary>
        /// Container that Dispose releases; the timers, image list, context menus and tray icon are
        /// created with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        // Held for as long as the program runs, so a second copy for the same site is refused.
        private System.Threading.Mutex run;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSoHuLogin;
        private System.Windows.Forms.ToolStripButton btnRndJuZi;
        private System.Windows.Forms.ToolStripButton btnWenZiTiHuan;
        private System.Windows.Forms.ToolStripButton btnAddChanPin;
        private System.Windows.Forms.ToolStripButton btnEditChanPin;
        private System.Windows.Forms.ToolStripButton btnDelChanPin;
        private System.Windows.Forms.ToolStripButton btnStartSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnStopSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblState;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripStatusLabel lblUseTime;
        /// <summary>
        /// Ticks every 1000 ms to redraw the elapsed-time label.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip logMenu;
        private System.Windows.Forms.ToolStripMenuItem copyLogMenuItem;
        private System.Windows.Forms.ToolStripSeparator logMenuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem clearLogMenuItem;
        private System.Windows.Forms.ToolStripSeparator logMenuSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        /// <summary>
        /// Log list; its rows are Log objects, and all columns read them through the AspectGetters
        /// set in ReLoadLog.
        /// </summary>
        private BrightIdeasSoftware.FastObjectListView olvLog;
        private BrightIdeasSoftware.OLVColumn olvColLogDate;
        private System.Windows.Forms.NotifyIcon SoHoo_Pub_notifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem showMainMenuItem;
        private System.Windows.Forms.ToolStripSeparator trayMenuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripSeparator trayMenuSeparator2;
        private System.Windows.Forms.ToolStripButton btnRndCiYu;
        private System.Windows.Forms.ToolStripButton btnSys;
        private System.Windows.Forms.ToolStripButton btnBackupCode;
        private System.Windows.Forms.ToolStripButton btnLoadCode;
        private System.Windows.Forms.ToolStripButton btnOrder;
        private BrightIdeasSoftware.OLVColumn olvColLogTitle;
        private BrightIdeasSoftware.OLVColumn olvColLogContent;
        private BrightIdeasSoftware.OLVColumn olvColLogContentId;
        /// <summary>
        /// Product list; its rows are ChanPin objects, and images come from imageList1 by the index
        /// the ImageGetters return.
        /// </summary>
        private BrightIdeasSoftware.FastObjectListView olvChanPin;
        private BrightIdeasSoftware.OLVColumn olvColName;
        private BrightIdeasSoftware.OLVColumn olvColBiaoti;
        private BrightIdeasSoftware.OLVColumn olvColSend;
        private BrightIdeasSoftware.OLVColumn olvColNoSend;
        private BrightIdeasSoftware.OLVColumn olvColTuPian;
        private BrightIdeasSoftware.OLVColumn olvColNeiRong;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        /// <summary>
        /// No interval is set in the designer, so the first tick comes after the Timer default of
        /// 100 ms; timer2_Tick then raises the interval to ten minutes.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnVisitSite;
        private System.Windows.Forms.ToolStripButton btnKeFu;

        #endregion

        #region 公共函数

        // 构造函数
        public FormMain()
        {
            // Must run before anything touches a control field, because the fields are null until
            // it creates them.
            InitializeComponent();

            // 允许在工作线程中直接访问控件
            CheckForIllegalCrossThreadCalls = false;
        }

        // 启动发送线程
        public void StartSendThread()
        {
            // A new thread is made only when there is none or the previous one has ended, so
            // pressing Start while a run is alive starts no second sender; IsBackground keeps the
            // thread from holding the process open after the window closes.
            if (ShhSite.SendTd == null || ShhSite.SendTd.IsAlive == false)
            {
                ShhSite.SendTd = new Thread(new ThreadStart(ShhSite.Run));
                ShhSite.SendTd.IsBackground = true;
                ShhSite.SendTd.Start();
            }
        }
        #endregion

        #region 私有函数

        // 刷新状态条
        public void ReFreshState()
        {
            // Both counts come from the database rather than from the list; a product counts as
            // finished when its BaiHuaoCount is zero or below.
            DataAccess da = new DataAccess();
            int totalCount = da.GetRsCount("SELECT * FROM ChanPin");
            int sendCount = da.GetRsCount("SELECT * FROM ChanPin WHERE BaiHuaoCount <= 0");

            // Called from the sending thread as well as the UI thread; Invoke waits until the
            // label is written.
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokDelegate.FreshStateHandler(ReFreshStateMethod), new object[] { totalCount, sendCount });
            }
            else
            {
                ReFreshStateMethod(totalCount, sendCount);
            }
        }

        /// <summary>
        /// Example: 10 rows of which 4 have BaiHuaoCount &lt;= 0 give the ending
        /// "共有(10)-已完成(4)-未完成(6)"; the first two numbers are ShopState.TodayCount and
        /// ShopState.DailyLimit under the labels shown.
        /// </summary>
        public void ReFreshStateMethod(int totalCount, int sendCount)
        {
            lblState.Text = "版本:" + ShopState.TodayCount.ToString() + " 产品:" + ShopState.DailyLimit.ToString() + " 共有(" + totalCount.ToString() + ")-已完成(" + sendCount.ToString() + ")-未完成(" + (totalCount - sendCount).ToString() + ")";
        }

        // 重新载入产品
        public void ReLoadChanPin()
        {
            DataAccess da = new DataAccess();

            // Before loading, it drops products that have no titles, contents or images and were
            // added more than a day ago; DATE_ADD and NOW are MySQL syntax.
            da.RunSql("DELETE FROM ChanPin WHERE BiaotiCount=0 and NeiRongCount=0 and TuPianCount=0 and AddTime<DATE_ADD(NOW(),INTERVAL - 1 DAY)");
            DataTable dt = da.GetTable("SELECT * FROM ChanPin");

            ChanPinList = new List<ChanPin>();
            foreach (DataRow dr in dt.Rows)
            {
                string chanpinId = dr["Id"].ToString();
                // The State column is unboxed straight to SendState, which works only when the
                // column's boxed type matches the enum's underlying type.
                ChanPin chp = new ChanPin(chanpinId, dr["ChanPinName"].ToString(), dr["AttrIds"].ToString(), dr["UserColumnId"].ToString(), (SendState)dr["State"]);
                chp.TongJi();
                ChanPinList.Add(chp);
            }

            olvColName.AspectGetter = delegate(Object x) { return ((ChanPin)x).ChanPinName; };
            // The enum value of State is used directly as an index into imageList1, which holds
            // images 0 to 6.
            olvColName.ImageGetter = delegate (object x) { return (int)((ChanPin)x).State; }; // 状态做图标
            olvColTuPian.AspectGetter = delegate(Object x) { return ((ChanPin)x).TuPianCount; };
            olvColBiaoti.AspectGetter = delegate(Object x) { return ((ChanPin)x).BiaotiCount; };
            olvColSend.AspectGetter = delegate(Object x) { return ((ChanPin)x).SendCount; };
            olvColNoSend.AspectGetter = delegate(Object x) { return ((ChanPin)x).NoSendCount; };
            // An image is chosen per row: 5 when nothing is left to send, otherwise 6.
            olvColNoSend.ImageGetter = delegate(Object x) { if (((ChanPin)x).NoSendCount == 0) { return 5; } else { return 6; } };
            olvColNeiRong.AspectGetter = delegate (Object x) { return ((ChanPin)x).NeiRongCount; };
            olvColNoSend.Renderer = new BaseRenderer();

            // SetObjects replaces every row, so rows added earlier with AddObject are rebuilt from
            // ChanPinList.
            olvChanPin.SetObjects(ChanPinList);

            ReFreshState();

        }

        // 重新载入日志
        public void ReLoadLog()
        {
            DataAccess da = new DataAccess();

            // Rows are read newest first, matching the descending sort set on olvLog.
            DataTable dt = da.GetTable("SELECT * FROM Log ORDER BY LogDate DESC");
            List<Log> ll = new List<Log>();
            foreach (DataRow dr in dt.Rows)
            {
                // Convert.ToDateTime throws on a null LogDate, which would stop the whole reload.
                Log log = new Log(dr["Id"].ToString(), dr["BiaoTiName"].ToString(), dr["LogContent"].ToString(), dr["NeiRongId"].ToString(), Convert.ToDateTime(dr["LogDate"]));
                ll.Add(log);
            }

            // Every log row shows image 4.
            olvColLogDate.ImageGetter = delegate (object x) { return 4; };
            // Example: a log written at 14:07:09 on the fifth of March displays as 03-05 14:07:09,
            // without the year.
            olvColLogDate.AspectGetter = delegate (Object x) { return ((Log)x).LogDate.ToString("MM-dd HH:mm:ss"); };
            olvColLogContent.AspectGetter = delegate (Object x) { return ((Log)x).LogContent; };
            olvColLogTitle.AspectGetter = delegate (Object x) { return ((Log)x).BiaoTiName; };
            olvColLogContentId.AspectGetter = delegate (Object x) { return ((Log)x).NeiRongId; };
            olvLog.SetObjects(ll);
        }

        // 检查自动更新
        public bool CheckAutoUpdate()
        {
            // Returns true only when the updater exists, the remote update.config downloads, and
            // the comparison reports at least one changed file; any exception gives false.
            try
            {
                // If einput.exe is absent there would be nothing to launch, so the check stops
                // before any download.
                if (!System.IO.File.Exists(Application.StartupPath + @"\einput.exe")) { return false; }
                string xmlPath = Application.StartupPath + @"\update.config";

                UpdateFile.XmlFiles x = new UpdateFile.XmlFiles(xmlPath);   //载入本地文件
                string updateUrl = x.GetNodeValue("aupdaterUrl");//远程文件地址
                string updatepath = Application.StartupPath + @"\update\";
                UpdateFile.AppUpdater appUp = new UpdateFile.AppUpdater();
                // The remote address comes from the local update.config; the remote file of the
                // same name is downloaded into the update folder beside it.
                appUp.UpdaterUrl = updateUrl + "update.config";
                // If the download fails, no comparison is attempted.
                if (!appUp.DownAutoUpdateFile(updatepath)) { return false; }//下载远程更新文件

                System.Collections.Hashtable htUpdateFile = new System.Collections.Hashtable();//存储需要更新的文件列表
                string tempupdateXmlPath = updatepath + "update.config";//远程更新文件下载到本地存储路径
                if (System.IO.File.Exists(tempupdateXmlPath))
                {
                    // The downloaded file is compared with the local update.config; a count above
                    // zero means an update is due.
                    if (appUp.CheckForUpdate(tempupdateXmlPath, xmlPath, out htUpdateFile) > 0)//比较本地文件与远程文件是否一致
                    {
                        return true;
                    }
                }
            }
            catch { 
                // Errors from reading the configuration or from the network are swallowed, so a
                // failed check behaves like "no update".
                return false;
            }
            return false;
        }

        //自动更新
        public void DoUpdate()
        {
            try
            {
                // Skipped whenever ShopState.IsEnabled is true. On an update, the tray icon is
                // disposed first so it does not linger, then the updater is started and the
                // process ends at once without running FormClosed.
                if (!ShopState.IsEnabled && CheckAutoUpdate())
                {
                    SoHoo_Pub_notifyIcon.Dispose();
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\einput.exe");
                    Environment.Exit(0);
                }
            }
            catch { }
        }

        public void CheckUpdate()
        {
            // Runs on a background thread so the download never delays the form's load.
            Thread UpdateTd = new Thread(new ThreadStart(DoUpdate));
            UpdateTd.IsBackground = true;
            UpdateTd.Start();
        }

        // 创建搜狐号发布器
        public void CreateShh()
        {
            // Must run before StartSendThread, which reads ShhSite.SendTd. The three delegates are
            // how the sending thread writes logs, flips the buttons and asks for the next product.
            ShhSite = new PostPublisher();
            ShhSite.OutLog = new InvokDelegate.OutLogHandler(OutLog);
            ShhSite.SendSwitch = new InvokDelegate.SwitchHandler(SendSwitch);
            ShhSite.GetChanPin = new InvokDelegate.GetChanPinHandler(GetNoSendChanPin);

        }

        // 重启
        public void ReLoad()
        {
            // Old logs are deleted before the log list is rebuilt, so the list starts with today's
            // entries only.
            DelYestodayLogs();
            ReLoadChanPin();
            ReLoadLog();
        }
        #endregion

        #region 事件处理函数

        // 页面装载事件
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Started first, and it runs alongside the rest of the load; if it finds an update,
            // the process exits whatever point loading has reached.
            CheckUpdate();

            string k = Application.StartupPath + @"\keys.txt";
            // Without keys.txt the window closes before the login dialog is shown.
            if (!System.IO.File.Exists(k))
            {
                MessageBoxHelper.ShowInfo("请放下载KEY放入程序目录!");
                Close();
                return;
            }

            // 检查输入的KEY

            string k1 = System.IO.File.ReadAllText(k, Encoding.Default);
            // The key file is read with the system default encoding and decrypted into
            // ShopState.Caption.
            ShopState.Caption = TextHelper.Decrypt(k1);

            FormLogin fl = new FormLogin();  
            // Anything other than OK from the login dialog closes the main window.
            if (fl.ShowDialog() != DialogResult.OK) { Close(); return; }

            // 检查是否已启动
            bool instance;
            // The mutex name ends with ShopState.SiteName as it stands after login, so one process
            // per site may run. When instance is false, another process already owns the name, and
            // this one closes.
            run = new System.Threading.Mutex(true, "心滴落穿石-" + ShopState.SiteName, out instance);
            if (!instance) { MessageBoxHelper.ShowInfo("请关闭静夜工具，请联系客户QQ：12345678" ); Close(); return; }

            // 装载数据
            ReLoad();
            // Configuration is read after ReLoad, so ShopState.DailyLimit and TodayCount change
            // only after the first status text has been built.
            LoadConfig();

            // 装载网页
            CreateShh();

            // 激活定时器
            timer1.Enabled = true;
            // From here on timer2 runs the account check, which sets ShopState.IsLoaded; until its
            // first response, IsLoaded keeps whatever value it had.
            timer2.Enabled = true;

            // 初始化消息队列
            InitNotify();
            // 初始化cef
            CefSettings settings = new CefSettings();
            // Chinese locale for the embedded browser; CEF has to be initialized once per process
            // before any browser is created.
            settings.Locale = "zh-CN";
            Cef.Initialize(settings);
        }

        // 删除昨天的日志
        public void DelYestodayLogs()
        {
            DataAccess da = new DataAccess();
            // Example: on any day, the string compares LogDate with that day's date in yyyy-MM-dd
            // form, so everything before midnight today is removed.
            da.RunSql("delete from log where LogDate<'" + DateTime.Today.ToString("yyyy-MM-dd") + "'");
        }

        // 初始化消息队列
        public void InitNotify()
        {
            TaskMsg = new TaskbarNotifier();
            // Both bitmaps are embedded resources found relative to this type; pure magenta is
            // treated as transparent, and the close button sits at x 240.
            TaskMsg.SetBackgroundBitmap(new System.Drawing.Bitmap(this.GetType(), "skin.bmp"), Color.FromArgb(255, 0, 255));
            TaskMsg.SetCloseBitmap(new System.Drawing.Bitmap(this.GetType(), "close.bmp"), Color.FromArgb(255, 0, 255), new Point(240, 0));
            // Title and content are drawn inside these fixed rectangles of the background bitmap.
            TaskMsg.TitleRectangle = new Rectangle(25, 5, 110, 20);
            TaskMsg.ContentRectangle = new Rectangle(15, 35, 250, 100);
            TaskMsg.CloseClickable = true;
            TaskMsg.TitleClickable = false;
            TaskMsg.ContentClickable = false;
            TaskMsg.EnableSelectionRectangle = false;
            TaskMsg.KeepVisibleOnMousOver = true;
            TaskMsg.ReShowOnMouseOver = false;
            TaskMsg.NormalTitleFont = new System.Drawing.Font("微软雅黑", 9, System.Drawing.FontStyle.Bold);
            TaskMsg.NormalTitleColor = Color.White;
            TaskMsg.NormalContentFont = new System.Drawing.Font("微软雅黑", 9, System.Drawing.FontStyle.Regular);
        }

        // 获取配置参数
        private void LoadConfig()
        {
            DataAccess da = new DataAccess();

            // Only the row with Id 1 is read; if it is missing, the field access below throws.
            DataRow dr = da.GetRow("SELECT * FROM sys_config WHERE Id=1");
            // The column names differ from the ShopState fields they fill (BiaotiLen to
            // DailyLimit, NeiRongLen to IntervalFrom, ImgMax to IntervalTo, CycType to PauseUntil,
            // ExitWithTime to TimedPause), so a schema change must keep this mapping.
            ShopState.DailyLimit = Convert.ToInt32(dr["BiaotiLen"]);
            ShopState.IntervalFrom = Convert.ToInt32(dr["NeiRongLen"]);
            ShopState.IntervalTo = Convert.ToInt32(dr["ImgMax"]);
            ShopState.GroupId = dr["GroupId"].ToString();
            ShopState.ShowNotifyNum = Convert.ToInt32(dr["ShowNotifyNum"]);
            DateTime date = Convert.ToDateTime(dr["DateTime"]);
            ShopState.TodayCount = Convert.ToInt32(dr["TodayCount"]);
            ShopState.CycleCount = Convert.ToInt32(dr["CycNum"]);
            ShopState.ShowNotify = Convert.ToBoolean(dr["ShowNotify"]);
            ShopState.PauseUntil = dr["CycType"].ToString();
            ShopState.TimedPause = Convert.ToBoolean(dr["ExitWithTime"]);

            // The stored counter is kept only if its date is today; a row last written on an
            // earlier day starts the count at 0.
            if (date.Date != DateTime.Today) { ShopState.TodayCount = 0; }
        }

        // 得到产品类
        public ChanPin GetChanPinFromItem(int idx)
        {
            // idx is a position in the list view, not in ChanPinList, so order follows the view.
            OLVListItem lvi = (OLVListItem)olvChanPin.Items[idx];
            return (ChanPin)lvi.RowObject;
        }

        // 设置发送状态
        public void SetChanPinState(ChanPin chanpin, SendState state)
        {
            // The object is updated first, and the database only when Id parses as a long; then
            // the row is redrawn.
            chanpin.State = state;

            DataAccess da = new DataAccess();
            long id;
            if (long.TryParse(chanpin.Id, out id))
            {
                da.RunSql(string.Format("UPDATE ChanPin SET State={0} WHERE Id={1}", (int)state, id));
            }

            chanpin.FreshListItem();
        }

        // 获取可发送的商品
        public ChanPin GetNoSendChanPin()
        {
            // Round-robin over the view. A product already marked Sending is returned as is.
            // Otherwise the one after the last IsSend product becomes Sending, wrapping to the
            // first. Example with 3 rows: IsSend at 1 gives 2, IsSend at 2 gives 0, and none gives
            // 0.
            lock (ChanPinLock)
            {
                try
                {
                    int Sendedidx = -1;
                    int Sendidx = -1;

                    int Count = olvChanPin.Items.Count;
                    for (int i = 0; i < Count; i++)
                    {
                        ChanPin chp = GetChanPinFromItem(i);
                        // The row is attached to its product so that SetChanPinState can redraw it
                        // through FreshListItem.
                        chp.ListItem = (OLVListItem)olvChanPin.Items[i];
                        // An unfinished product stays current until its state changes elsewhere.
                        if (chp.State == SendState.Sending) { return chp; }
                        // Every IsSend product is reset to NoSend; Sendedidx ends at the last one
                        // found.
                        if (chp.State == SendState.IsSend) { Sendedidx = i; SetChanPinState(chp, SendState.NoSend); }
                    }

                    // 如果没已发送，那就是刚启动
                    if (Sendedidx == -1)
                    {
                        Sendidx = 0;
                    }
                    else if (Sendedidx < Count - 1)
                    {
                        // Moves on to the next row after clearing the one that was just sent.
                        ChanPin chptmp = GetChanPinFromItem(Sendedidx);
                        SetChanPinState(chptmp, SendState.NoSend);
                        Sendidx = Sendedidx + 1;
                    }
                    else
                    {
                        // The last row was the one sent, so the turn wraps back to the first row.
                        ChanPin chptmp = GetChanPinFromItem(Count - 1);
                        SetChanPinState(chptmp, SendState.NoSend);
                        Sendidx = 0;
                    }

                    ChanPin chpres = GetChanPinFromItem(Sendidx);
                    SetChanPinState(chpres, SendState.Sending);
                    return chpres;
                }
                catch
                {
                    // With an empty list, reading row 0 throws, so the caller receives null; every
                    // other failure gives null too.
                    return null;
                }
            }
        }

        // 添加日志
        public void AddLog(Log log)
        {
            // The values are set on da.dr between Builder and BuilderClose; the log's Id is not
            // written here.
            DataAccess da = new DataAccess();
            da.Builder("Log");
            da.dr["BiaoTiName"] = log.BiaoTiName;
            da.dr["LogContent"] = log.LogContent;
            da.dr["LogDate"] = log.LogDate;
            da.dr["NeiRongId"] = log.NeiRongId;
            da.BuilderClose();
        }

        // 输出日志
        public void OutLog(Log log)
        {
            // The log is stored before the UI is touched, and BeginInvoke does not wait, so the
            // sending thread is not held up by drawing.
            AddLog(log);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new InvokDelegate.OutLogHandler(OutLogMethod), new object[] { log });
            }
            else
            {
                OutLogMethod(log);
            }
        }
        
        public void OutLogMethod(Log log)
        {
            // The popup shows only when notifications are on, and never for a status log.
            // It fades in over 600 ms, stays 5 s, and fades out over 600 ms.
            if (ShopState.ShowNotify && log.Id != Properties_Resources.StatusLogId)
            {
                // The popup text is the site name followed by the log content.
                TaskMsg.Show("SoHo搜狐浩", ShopState.SiteName + " -> " + log.LogContent, 600, 5000, 600);
            }

            // Appends a single row instead of reloading the whole table.
            olvLog.AddObject(log);

            // Each log line also re-runs both count queries for the status bar.
            ReFreshState();
        }

        // 搜狐登录
        private void btnSoHuLogin_Click(object sender, EventArgs e)
        {
            // The login dialog is disposed when it closes.
            using (FormSoHuLogin frm = new FormSoHuLogin())
            {
                frm.ShowDialog();
            }
        }

        // 定时器(更新状态条上的使用时间)
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is paused while the label is written and then restarted.
            timer1.Enabled = false;

            TimeSpan ts = DateTime.Now - ShopState.StartTime;
            // Example: 1 day, 2 hours and 5 minutes since StartTime shows "使用：1天2小时5分"; seconds
            // are not shown.
            lblUseTime.Text = "使用：" + ts.Days.ToString() + "天" + ts.Hours.ToString() + "小时" + ts.Minutes.ToString() + "分";

            timer1.Enabled = true;
        }

        // 窗口大小变化事件
        public void ResizeFolvBiaoTi()
        {
        }


        // 窗口大小改变事件
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window and its taskbar button; the tray menu or a double click
            // on the tray icon brings it back.
            if (WindowState == FormWindowState.Minimized) { ShowInTaskbar=false;this.Visible = false; }
        }

        // 窗口关闭事件
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The tray icon is disposed so it does not stay in the notification area after exit.
            SoHoo_Pub_notifyIcon.Dispose();
            Dispose();
        }

        // 随机句子
        private void btnRndJuZi_Click(object sender, EventArgs e)
        {
            FormRndJuZi frm = new FormRndJuZi();
            frm.ShowDialog();
        }

        // 关闭发送
        private void showNotifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to the stop button; it only sets ShopState.IsStopped and the buttons, and the
            // sending thread itself is not interrupted here.
            SendSwitch(false);
        }

        // 文字替换
        private void btnWenZiTiHuan_Click(object sender, EventArgs e)
        {
            FormWenZiTiHuan frm = new FormWenZiTiHuan();
            frm.ShowDialog();
        }

        // 开始发送
        private void button1_Click(object sender, EventArgs e)
        {
            // Three checks run in this order: the account check has passed, sys_info has a row,
            // and at least one product exists.
            if (!ShopState.IsLoaded)
            {
                MessageBoxHelper.ShowInfo("账号【" + ShopState.SiteName + "】验证未通过，无法发送！");
                return;
            }

            DataAccess da = new DataAccess();
            if (da.GetRsCount("SELECT * FROM sys_info") == 0)
            {
                MessageBoxHelper.ShowInfo("请先登录!");
                return;
            }
            if (da.GetRsCount("SELECT Id FROM ChanPin") == 0)
            {
                MessageBoxHelper.ShowInfo("请先添加产品!");
                return;
            }

            // The flag is cleared before the thread starts, so the new thread sees IsStopped as
            // false.
            SendSwitch(true);
            StartSendThread();
        }


        // 发送切换
        public void SendSwitch(bool flag)
        {
            // Invoke waits, so when a worker calls this, the flag is already set when the call
            // returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokDelegate.SwitchHandler(SendSwitchMethod), new object[] { flag });
            }
            else
            {
                SendSwitchMethod(flag);
            }
        }

        public void SendSwitchMethod(bool flag)
        {
            // The start and stop buttons are always in opposite enabled states; IsStopped is the
            // reverse of flag.
            btnStartSend.Enabled = !flag;
            btnStopSend.Enabled = flag;
            ShopState.IsStopped = !flag;
        }

        // 复制日志信息
        private void copyLogMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first selected row is copied.
            if (olvLog.SelectedIndices.Count == 0)
                MessageBoxHelper.ShowInfo("请先选择要复制的日志。");
            else
            {
                int index = olvLog.SelectedIndices[0];
                OLVListItem lvi = (OLVListItem)olvLog.Items[index];
                Log log = (Log)lvi.RowObject;
                StringBuilder clparam = new StringBuilder();
                clparam.AppendLine("时间：" + log.LogDate.ToString());
                clparam.AppendLine("产品：" + log.BiaoTiName.ToString());
                clparam.AppendLine("商品ID：" + log.NeiRongId);
                clparam.AppendLine("描述：" + log.LogContent);
                Clipboard.SetText(clparam.ToString());
                MessageBoxHelper.ShowInfo("复制成功");
            }
        }

        // 显示主窗体(消息托盘揪出)
        private void showSoHoo_Pub_Toolstrip_Click(object sender, EventArgs e)
        {
            // Undoes what FormMain_Resize does on minimize, then brings the window to the front.
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
            this.Visible = true;
            Activate();
        }
        // 清除日志
        private void clearLogMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBoxHelper.ConfirmYesNo("请确认要清空日志吗？") == DialogResult.Yes)
            {
                // Only the database delete is inside the lock; the list is then rebuilt from the
                // now empty table.
                lock (ListLock)
                {
                    DataAccess da = new DataAccess();
                    da.RunSql("DELETE FROM Log");
                }
                ReLoadLog();
            }
        }

        // 退出
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which removes the tray icon.
            Close();
        }

        // 托盘图标双击
        private void SoHoo_Pub_notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            showSoHoo_Pub_Toolstrip_Click(null, null);
        }

        // 随机词语
        private void btnRndCiYu_Click(object sender, EventArgs e)
        {
            VocabularyForm frm = new VocabularyForm();
            frm.ShowDialog();
        }

        // 添加产品
        private void button3_Click(object sender, EventArgs e)
        {
            // A placeholder row is created before the dialog opens, so the dialog can store
            // titles, contents and images against its Id.
            DataAccess da = new DataAccess();
            if (da.GetRsCount("SELECT * FROM sys_info") == 0)
            {
                MessageBoxHelper.ShowInfo("请先登录!");
                return;
            }
            // Leftover products whose default attribute and column are both empty are removed
            // first.
            da.RunSql("DELETE FROM ChanPin WHERE defaultAttrIds='' and defaultUserColumnIds=''");
            // An empty INSERT takes every column's default; the new Id is then taken as the
            // highest Id in the table.
            da.RunSql("INSERT INTO ChanPin () VALUES ()");
            string chanPinId = da.GetRow("SELECT Id FROM ChanPin ORDER BY Id DESC LIMIT 1")["Id"].ToString();

            //登陆
            if (ShhSite.Cookie == null) { ShhSite.Login(); }

            // The dialog shares the publisher and its cookie, so Login runs beforehand when no
            // cookie exists.
            FormChanPin frm = new FormChanPin();
            frm.Cookie = ShhSite.Cookie;
            frm.ShhSite = ShhSite;
            frm.ChanPinId = chanPinId;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                // On cancel, the placeholder row and any child rows written for it are deleted.
                DelChanPin(chanPinId);
            }
            else
            {
                // The dialog's controls are read after it closes but before frm.Dispose below; the
                // new product starts as NoSend.
                ChanPin chp = new ChanPin(chanPinId, frm.tbChanPin.Text.Trim(), ((ComboItems.ComboItem)frm.cbAttr.SelectedItem).Value, ((ComboItems.ComboItem)frm.cbUserColumn.SelectedItem).Value, SendState.NoSend);
                chp.TongJi();
                olvChanPin.AddObject(chp);
                ReFreshState();
            }
            frm.Dispose();
        }

        // 修改产品
        private void button6_Click(object sender, EventArgs e)
        {
            DataAccess da = new DataAccess();
            if (da.GetRsCount("SELECT * FROM sys_info") == 0)
            {
                MessageBoxHelper.ShowInfo("请先登录!");
                return;
            }
            if (olvChanPin.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请先选择要修改的产品。");
                return;
            }

            // Editing applies only to the focused selected object, even when several rows are
            // selected.
            ChanPin pro = (ChanPin)olvChanPin.SelectedObject;

            //登陆
            if (ShhSite.Cookie == null) { ShhSite.Login(); }

            FormChanPin frm = new FormChanPin();
            frm.Cookie = ShhSite.Cookie;
            frm.ShhSite = ShhSite;
            frm.Text = "产品修改";
            frm.ChanPinId = pro.Id;
            frm.AttrIds = pro.AttrIds;
            frm.UserColumnId = pro.UserColumnId;
            // The counts are refreshed whether the dialog saved or was cancelled; a save also
            // takes the new name, attribute and column.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                pro.ChanPinName = frm.tbChanPin.Text.Trim();
                pro.AttrIds = ((ComboItems.ComboItem)frm.cbAttr.SelectedItem).Value;
                pro.UserColumnId = ((ComboItems.ComboItem)frm.cbUserColumn.SelectedItem).Value;
            }
            // The dialog is disposed only after its values have been copied.
            frm.Dispose();

            // 修改 刷新状态
            pro.TongJi();
            pro.FreshListItem();
            ReFreshState();
        }

        // 删除产品
        public void DelChanPin(string chanPinId)
        {
            // An Id that is not numeric deletes nothing.
            long id;
            if (!long.TryParse(chanPinId, out id)) { return; }

            DataAccess da = new DataAccess();
            // The product row and its title, content and image rows are removed by ChanPinId.
            da.RunSql("DELETE FROM ChanPin WHERE Id=" + id);
            da.RunSql("DELETE FROM ChanPin_BiaoTi WHERE ChanPinId=" + id);
            da.RunSql("DELETE FROM ChanPin_NeiRong WHERE ChanPinId=" + id);
            da.RunSql("DELETE FROM ChanPin_TuPian WHERE ChanPinId=" + id);
        }

        // 删除产品
        private void button5_Click(object sender, EventArgs e)
        {
            if (olvChanPin.SelectedIndices.Count == 0)
            {
                MessageBoxHelper.ShowInfo("请先选择要删除的产品。");
                return;
            }

            if (MessageBoxHelper.ConfirmYesNo("请确认要删除产品吗？") == DialogResult.Yes)
            {
                // Every 300 deletions the message loop is pumped, so a large delete keeps the
                // window repainting.
                int i = 0;
                foreach (ChanPin chp in olvChanPin.SelectedObjects)
                {
                    DelChanPin(chp.Id);
                    ChanPinList.Remove(chp);
                    i++;
                    if (i % 300 == 0) { Application.DoEvents(); }
                }
                // Rows leave the view only after the loop, using the same selection.
                olvChanPin.RemoveObjects(olvChanPin.SelectedObjects);
                ReFreshState();

            }
        }

        // 系统配置
        private void btnSys_Click(object sender, EventArgs e)
        {
            FormSys frm = new FormSys();
            frm.ShowDialog();
        }

        // 双击修改产品
        private void olvChanPin_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            button6_Click(null, null);
        }

        // 备份验证码
        private void btnBackupCode_Click(object sender, EventArgs e)
        {
            // The default name uses hh, which is the 12-hour clock, so 15:07 and 03:07 both end in
            // 0307.
            saveFileDialog2.FileName = System.DateTime.Now.ToString("yyyyMMddhhmm");
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The copy does not overwrite: an existing target throws, and the message
                    // shows the error.
                    System.IO.File.Copy(Application.StartupPath + "\\mtpic\\code.bmp", saveFileDialog2.FileName);
                    MessageBoxHelper.ShowInfo("验证码备份完成");
                }
                catch (Exception er)
                {
                    MessageBoxHelper.ShowInfo("备份验证码异常：" + er.Message);
                }

            }
        }

        // 读取验证码
        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                if (MessageBoxHelper.ConfirmYesNo("请确认要导入验证码和默认账号密码吗？") == DialogResult.Yes)
                {
                    try
                    {
                        // The import overwrites code.bmp and then reloads products and logs.
                        System.IO.File.Copy(openFileDialog2.FileName, Application.StartupPath + "\\mtpic\\code.bmp", true);
                        MessageBoxHelper.ShowInfo("验证码读取完成");
                        ReLoad();
                    }
                    catch (Exception er)
                    {
                        MessageBoxHelper.ShowInfo("读取验证码异常：" + er.Message);
                    }
                }
            }
        }

        // 定时验证账号
        private void timer2_Tick(object sender, EventArgs e)
        {
            // The timer is paused for the tick. The ten-minute interval set here applies from the
            // second tick on, and the tick is re-enabled at the end except on the early return
            // below.
            timer2.Enabled = false;
            timer2.Interval = 600000;
            try
            {
                WebHelper.HttpRequester server = new WebHelper.HttpRequester();
                string data = "";
                // Retries every 3 seconds until the server answers with non-empty text, with
                // IsLoaded false in the meantime; the tick runs on the UI thread, so the window
                // does not respond while it waits.
                do
                {
                    User sendUser = new User()
                    {
                        UserName = ShopState.SiteName,
                        Site = "shs",
                        Token = ShopState.Tag,
                        TimeNum = TextHelper.GetTimeNumStr()
                    };

                    // The user record is serialized to JSON, encrypted and posted as the form
                    // field s.
                    string sendJson = JsonConvert.SerializeObject(sendUser);

                    data = server.PostData("jygj_json", "s=" + TextHelper.Encrypt(sendJson), ShopState.DefaultLabel + "ajaxRequestBack/json2.aspx", "", new System.Net.CookieContainer());
                    if (data == "")
                    {
                        ShopState.IsLoaded = false;
                        System.Threading.Thread.Sleep(3000);
                    }
                } while (data == "");
                string tmpres = TextHelper.Decrypt(data);

                // The decrypted reply is split on '|'. Fields 0, 1, 2, 4 and 5 are read; a reply
                // with fewer than six fields throws and ends in the catch below.
                string[] m = tmpres.Split('|');
                // 返回JSON m[0]成功或失败   成功才判断m[1] 是否过期
                string m0 = m[0];
                string m1 = m[1];
                ShopState.Description = m[2];
                // Field 4 is taken as a tick count for the expiry date.
                ShopState.ExpiryDate = new DateTime(Convert.ToInt64(m[4]));
                ShopState.IsDirty = Convert.ToBoolean(m[5]);
                toolStripStatusLabel3.Text = ShopState.SiteName + "【" + ShopState.Description + "】";

                // The label colour follows IsLoaded as it stood before this reply's fields 0 and 1
                // are checked.
                if (ShopState.IsLoaded)
                {
                    toolStripStatusLabel3.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    toolStripStatusLabel3.ForeColor = System.Drawing.Color.Red;
                }
                // A first field of "no" marks the account as failed and returns, which skips the
                // re-enable at the end, so no further checks run.
                if (m0 == "no")
                {
                    ShopState.IsLoaded = false;
                    MessageBoxHelper.ShowInfo("验证失败，账号【" + ShopState.SiteName + "】" + ShopState.Description + "！！");
                    return;
                }
                else
                {
                    ShopState.IsLoaded = true;
                    // Valid but with a second field of "no": the timer is stopped and the window
                    // closes.
                    if (m1 == "no")
                    {
                        ShopState.IsLoaded = false;
                        timer2.Enabled = false;
                        MessageBoxHelper.ShowInfo("静夜工具 账号【" + ShopState.SiteName + "】已过期请续费 ！！");
                        Close();
                    }
                }
            }
            catch
            {
                // Any error while parsing or converting the reply counts as a failed check.
                ShopState.IsLoaded = false;
                MessageBoxHelper.ShowInfo("验证失败。");
            }
            timer2.Enabled = true;
        }

        // QQ客服
        private void btnKeFu_Click(object sender, EventArgs e)
        {
            FormKeFu frm = new FormKeFu();
            frm.ShowDialog();
        }

        // 充值管理
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // After a successful payment, the account check is run at once instead of waiting for
            // the timer.
            FormOrder Orser = new FormOrder();
            if (Orser.ShowDialog() == DialogResult.OK)
            {
                timer2_Tick(null, null);
            }
        }

        // 访问官网
        private void sohuHaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the site address with the system's default handler.
            System.Diagnostics.Process.Start("http://portal.example");
        }
        #endregion

        #region 界面初始化

        /// <summary>
        /// Releases the components container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires the events: toolbar buttons to their Click handlers,
        /// Load, Resize and FormClosed to the form handlers, and the tray icon's double click to
        /// the restore handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.olvChanPin = new BrightIdeasSoftware.FastObjectListView();
            this.olvColName = new BrightIdeasSoftware.OLVColumn();
            this.olvColBiaoti = new BrightIdeasSoftware.OLVColumn();
            this.olvColSend = new BrightIdeasSoftware.OLVColumn();
            this.olvColNoSend = new BrightIdeasSoftware.OLVColumn();
            this.olvColTuPian = new BrightIdeasSoftware.OLVColumn();
            this.olvColNeiRong = new BrightIdeasSoftware.OLVColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.olvLog = new BrightIdeasSoftware.FastObjectListView();
            this.olvColLogDate = new BrightIdeasSoftware.OLVColumn();
            this.olvColLogTitle = new BrightIdeasSoftware.OLVColumn();
            this.olvColLogContent = new BrightIdeasSoftware.OLVColumn();
            this.olvColLogContentId = new BrightIdeasSoftware.OLVColumn();
            this.logMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSoHuLogin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddChanPin = new System.Windows.Forms.ToolStripButton();
            this.btnEditChanPin = new System.Windows.Forms.ToolStripButton();
            this.btnDelChanPin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRndJuZi = new System.Windows.Forms.ToolStripButton();
            this.btnRndCiYu = new System.Windows.Forms.ToolStripButton();
            this.btnWenZiTiHuan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnStartSend = new System.Windows.Forms.ToolStripButton();
            this.btnStopSend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSys = new System.Windows.Forms.ToolStripButton();
            this.btnBackupCode = new System.Windows.Forms.ToolStripButton();
            this.btnLoadCode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOrder = new System.Windows.Forms.ToolStripButton();
            this.btnVisitSite = new System.Windows.Forms.ToolStripButton();
            this.btnKeFu = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblUseTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SoHoo_Pub_notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvChanPin)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvLog)).BeginInit();
            this.logMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1057, 541);
            this.panel1.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.olvChanPin);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer1.Size = new System.Drawing.Size(1057, 541);
            this.splitContainer1.SplitterDistance = 383;
            this.splitContainer1.TabIndex = 1;
            // 
            // olvChanPin
            // 
            this.olvChanPin.AllColumns.Add(this.olvColName);
            this.olvChanPin.AllColumns.Add(this.olvColBiaoti);
            this.olvChanPin.AllColumns.Add(this.olvColSend);
            this.olvChanPin.AllColumns.Add(this.olvColNoSend);
            this.olvChanPin.AllColumns.Add(this.olvColTuPian);
            this.olvChanPin.AllColumns.Add(this.olvColNeiRong);
            this.olvChanPin.AllColumns.Add(this.olvColName);
            this.olvChanPin.AllColumns.Add(this.olvColBiaoti);
            this.olvChanPin.AllColumns.Add(this.olvColSend);
            this.olvChanPin.AllColumns.Add(this.olvColNoSend);
            this.olvChanPin.AllColumns.Add(this.olvColTuPian);
            this.olvChanPin.AllColumns.Add(this.olvColNeiRong);
            this.olvChanPin.AlternateRowBackColor = System.Drawing.Color.Empty;
            this.olvChanPin.AlwaysGroupByColumn = null;
            this.olvChanPin.AlwaysGroupBySortOrder = System.Windows.Forms.SortOrder.None;
            this.olvChanPin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColBiaoti,
            this.olvColSend,
            this.olvColNoSend,
            this.olvColTuPian,
            this.olvColNeiRong});
            this.olvChanPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvChanPin.FullRowSelect = true;
            this.olvChanPin.GridLines = true;
            this.olvChanPin.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvChanPin.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvChanPin.LargeImageList = this.imageList1;
            this.olvChanPin.LastSortColumn = null;
            this.olvChanPin.LastSortOrder = System.Windows.Forms.SortOrder.None;
            this.olvChanPin.Location = new System.Drawing.Point(0, 0);
            this.olvChanPin.Name = "olvChanPin";
            this.olvChanPin.OwnerDraw = true;
            this.olvChanPin.ShowGroups = false;
            this.olvChanPin.ShowImagesOnSubItems = true;
            this.olvChanPin.Size = new System.Drawing.Size(1057, 383);
            this.olvChanPin.SmallImageList = this.imageList1;
            this.olvChanPin.TabIndex = 0;
            this.olvChanPin.UseCompatibleStateImageBehavior = false;
            this.olvChanPin.View = System.Windows.Forms.View.Details;
            this.olvChanPin.VirtualMode = true;
            this.olvChanPin.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.olvChanPin_MouseDoubleClick);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = null;
            this.olvColName.Text = "产品名称";
            this.olvColName.Width = 430;
            // 
            // olvColBiaoti
            // 
            this.olvColBiaoti.AspectName = null;
            this.olvColBiaoti.Text = "标题数";
            this.olvColBiaoti.Width = 120;
            // 
            // olvColSend
            // 
            this.olvColSend.AspectName = null;
            this.olvColSend.Text = "已发送";
            this.olvColSend.Width = 120;
            // 
            // olvColNoSend
            // 
            this.olvColNoSend.AspectName = null;
            this.olvColNoSend.Text = "未发送";
            this.olvColNoSend.Width = 120;
            // 
            // olvColTuPian
            // 
            this.olvColTuPian.AspectName = null;
            this.olvColTuPian.Text = "图片数";
            this.olvColTuPian.Width = 120;
            // 
            // olvColNeiRong
            // 
            this.olvColNeiRong.AspectName = null;
            this.olvColNeiRong.Text = "内容数";
            this.olvColNeiRong.Width = 120;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "img0.png");
            this.imageList1.Images.SetKeyName(1, "img1.png");
            this.imageList1.Images.SetKeyName(2, "img2.png");
            this.imageList1.Images.SetKeyName(3, "img3.png");
            this.imageList1.Images.SetKeyName(4, "img4.png");
            this.imageList1.Images.SetKeyName(5, "img5.png");
            this.imageList1.Images.SetKeyName(6, "img6.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.olvLog);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1051, 148);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "日志";
            // 
            // olvLog
            // 
            this.olvLog.AllColumns.Add(this.olvColLogDate);
            this.olvLog.AllColumns.Add(this.olvColLogTitle);
            this.olvLog.AllColumns.Add(this.olvColLogContent);
            this.olvLog.AllColumns.Add(this.olvColLogContentId);
            this.olvLog.AllColumns.Add(this.olvColLogDate);
            this.olvLog.AllColumns.Add(this.olvColLogTitle);
            this.olvLog.AllColumns.Add(this.olvColLogContent);
            this.olvLog.AllColumns.Add(this.olvColLogContentId);
            this.olvLog.AlternateRowBackColor = System.Drawing.Color.Empty;
            this.olvLog.AlwaysGroupByColumn = null;
            this.olvLog.AlwaysGroupBySortOrder = System.Windows.Forms.SortOrder.None;
            this.olvLog.BackColor = System.Drawing.SystemColors.Window;
            this.olvLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColLogDate,
            this.olvColLogTitle,
            this.olvColLogContent,
            this.olvColLogContentId});
            this.olvLog.ContextMenuStrip = this.logMenu;
            this.olvLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvLog.FullRowSelect = true;
            this.olvLog.GridLines = true;
            this.olvLog.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvLog.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvLog.LastSortColumn = null;
            this.olvLog.LastSortOrder = System.Windows.Forms.SortOrder.None;
            this.olvLog.Location = new System.Drawing.Point(3, 17);
            this.olvLog.Name = "olvLog";
            this.olvLog.ShowGroups = false;
            this.olvLog.ShowItemToolTips = true;
            this.olvLog.Size = new System.Drawing.Size(1045, 128);
            this.olvLog.SmallImageList = this.imageList1;
            this.olvLog.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.olvLog.TabIndex = 2;
            this.olvLog.UseCompatibleStateImageBehavior = false;
            this.olvLog.View = System.Windows.Forms.View.Details;
            this.olvLog.VirtualMode = true;
            // 
            // olvColLogDate
            // 
            this.olvColLogDate.AspectName = null;
            this.olvColLogDate.Text = "时间";
            this.olvColLogDate.Width = 130;
            // 
            // olvColLogTitle
            // 
            this.olvColLogTitle.AspectName = null;
            this.olvColLogTitle.Text = "产品";
            this.olvColLogTitle.Width = 300;
            // 
            // olvColLogContent
            // 
            this.olvColLogContent.AspectName = null;
            this.olvColLogContent.Text = "描述";
            this.olvColLogContent.Width = 488;
            // 
            // olvColLogContentId
            // 
            this.olvColLogContentId.AspectName = null;
            this.olvColLogContentId.Text = "商品ID";
            this.olvColLogContentId.Width = 90;
            // 
            // logMenu
            // 
            this.logMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyLogMenuItem,
            this.logMenuSeparator1,
            this.clearLogMenuItem,
            this.logMenuSeparator2});
            this.logMenu.Name = "logMenu";
            this.logMenu.Size = new System.Drawing.Size(143, 60);
            // 
            // copyLogMenuItem
            // 
            this.copyLogMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyLogMenuItem.Image")));
            this.copyLogMenuItem.Name = "copyLogMenuItem";
            this.copyLogMenuItem.Size = new System.Drawing.Size(142, 22);
            this.copyLogMenuItem.Text = "复制日志";
            this.copyLogMenuItem.Click += new System.EventHandler(this.copyLogMenuItem_Click);
            // 
            // logMenuSeparator1
            // 
            this.logMenuSeparator1.Name = "logMenuSeparator1";
            this.logMenuSeparator1.Size = new System.Drawing.Size(139, 6);
            // 
            // clearLogMenuItem
            // 
            this.clearLogMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearLogMenuItem.Image")));
            this.clearLogMenuItem.Name = "clearLogMenuItem";
            this.clearLogMenuItem.Size = new System.Drawing.Size(142, 22);
            this.clearLogMenuItem.Text = "清空日志";
            this.clearLogMenuItem.Click += new System.EventHandler(this.clearLogMenuItem_Click);
            // 
            // logMenuSeparator2
            // 
            this.logMenuSeparator2.Name = "logMenuSeparator2";
            this.logMenuSeparator2.Size = new System.Drawing.Size(139, 6);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSoHuLogin,
            this.toolStripSeparator1,
            this.btnAddChanPin,
            this.btnEditChanPin,
            this.btnDelChanPin,
            this.toolStripSeparator2,
            this.btnRndJuZi,
            this.btnRndCiYu,
            this.btnWenZiTiHuan,
            this.toolStripSeparator3,
            this.btnStartSend,
            this.btnStopSend,
            this.toolStripSeparator4,
            this.btnSys,
            this.btnBackupCode,
            this.btnLoadCode,
            this.toolStripSeparator5,
            this.btnOrder,
            this.btnVisitSite,
            this.btnKeFu});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(1057, 51);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSoHuLogin
            // 
            this.btnSoHuLogin.Image = ((System.Drawing.Image)(resources.GetObject("btnSoHuLogin.Image")));
            this.btnSoHuLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSoHuLogin.Name = "btnSoHuLogin";
            this.btnSoHuLogin.Size = new System.Drawing.Size(57, 48);
            this.btnSoHuLogin.Text = "搜狐登录";
            this.btnSoHuLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSoHuLogin.Click += new System.EventHandler(this.btnSoHuLogin_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 51);
            // 
            // btnAddChanPin
            // 
            this.btnAddChanPin.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChanPin.Image")));
            this.btnAddChanPin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddChanPin.Name = "btnAddChanPin";
            this.btnAddChanPin.Size = new System.Drawing.Size(57, 48);
            this.btnAddChanPin.Text = "添加产品";
            this.btnAddChanPin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAddChanPin.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnEditChanPin
            // 
            this.btnEditChanPin.Image = ((System.Drawing.Image)(resources.GetObject("btnEditChanPin.Image")));
            this.btnEditChanPin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditChanPin.Name = "btnEditChanPin";
            this.btnEditChanPin.Size = new System.Drawing.Size(57, 48);
            this.btnEditChanPin.Text = "产品修改";
            this.btnEditChanPin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditChanPin.Click += new System.EventHandler(this.button6_Click);
            // 
            // btnDelChanPin
            // 
            this.btnDelChanPin.Image = ((System.Drawing.Image)(resources.GetObject("btnDelChanPin.Image")));
            this.btnDelChanPin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelChanPin.Name = "btnDelChanPin";
            this.btnDelChanPin.Size = new System.Drawing.Size(57, 48);
            this.btnDelChanPin.Text = "删除产品";
            this.btnDelChanPin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDelChanPin.Click += new System.EventHandler(this.button5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 51);
            // 
            // btnRndJuZi
            // 
            this.btnRndJuZi.Image = ((System.Drawing.Image)(resources.GetObject("btnRndJuZi.Image")));
            this.btnRndJuZi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRndJuZi.Name = "btnRndJuZi";
            this.btnRndJuZi.Size = new System.Drawing.Size(57, 48);
            this.btnRndJuZi.Text = "随机句子";
            this.btnRndJuZi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRndJuZi.Click += new System.EventHandler(this.btnRndJuZi_Click);
            // 
            // btnRndCiYu
            // 
            this.btnRndCiYu.Image = ((System.Drawing.Image)(resources.GetObject("btnRndCiYu.Image")));
            this.btnRndCiYu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRndCiYu.Name = "btnRndCiYu";
            this.btnRndCiYu.Size = new System.Drawing.Size(57, 48);
            this.btnRndCiYu.Text = "随机词语";
            this.btnRndCiYu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRndCiYu.Click += new System.EventHandler(this.btnRndCiYu_Click);
            // 
            // btnWenZiTiHuan
            // 
            this.btnWenZiTiHuan.Image = ((System.Drawing.Image)(resources.GetObject("btnWenZiTiHuan.Image")));
            this.btnWenZiTiHuan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWenZiTiHuan.Name = "btnWenZiTiHuan";
            this.btnWenZiTiHuan.Size = new System.Drawing.Size(57, 48);
            this.btnWenZiTiHuan.Text = "文字替换";
            this.btnWenZiTiHuan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnWenZiTiHuan.Click += new System.EventHandler(this.btnWenZiTiHuan_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 51);
            // 
            // btnStartSend
            // 
            this.btnStartSend.Image = ((System.Drawing.Image)(resources.GetObject("btnStartSend.Image")));
            this.btnStartSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStartSend.Name = "btnStartSend";
            this.btnStartSend.Size = new System.Drawing.Size(57, 48);
            this.btnStartSend.Text = "开始发送";
            this.btnStartSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStartSend.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnStopSend
            // 
            this.btnStopSend.Enabled = false;
            this.btnStopSend.Image = ((System.Drawing.Image)(resources.GetObject("btnStopSend.Image")));
            this.btnStopSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStopSend.Name = "btnStopSend";
            this.btnStopSend.Size = new System.Drawing.Size(57, 48);
            this.btnStopSend.Text = "停止发送";
            this.btnStopSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStopSend.Click += new System.EventHandler(this.showNotifyToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 51);
            // 
            // btnSys
            // 
            this.btnSys.Image = ((System.Drawing.Image)(resources.GetObject("btnSys.Image")));
            this.btnSys.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSys.Name = "btnSys";
            this.btnSys.Size = new System.Drawing.Size(57, 48);
            this.btnSys.Text = "系统配置";
            this.btnSys.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSys.Click += new System.EventHandler(this.btnSys_Click);
            // 
            // btnBackupCode
            // 
            this.btnBackupCode.Image = ((System.Drawing.Image)(resources.GetObject("btnBackupCode.Image")));
            this.btnBackupCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBackupCode.Name = "btnBackupCode";
            this.btnBackupCode.Size = new System.Drawing.Size(57, 48);
            this.btnBackupCode.Text = "备份配置";
            this.btnBackupCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBackupCode.Click += new System.EventHandler(this.btnBackupCode_Click);
            // 
            // btnLoadCode
            // 
            this.btnLoadCode.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadCode.Image")));
            this.btnLoadCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLoadCode.Name = "btnLoadCode";
            this.btnLoadCode.Size = new System.Drawing.Size(57, 48);
            this.btnLoadCode.Text = "读取配置";
            this.btnLoadCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLoadCode.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 51);
            // 
            // btnOrder
            // 
            this.btnOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder.Image")));
            this.btnOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(57, 48);
            this.btnOrder.Text = "充值";
            this.btnOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnVisitSite
            // 
            this.btnVisitSite.Image = ((System.Drawing.Image)(resources.GetObject("btnVisitSite.Image")));
            this.btnVisitSite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnVisitSite.Name = "btnVisitSite";
            this.btnVisitSite.Size = new System.Drawing.Size(57, 48);
            this.btnVisitSite.Text = "访问官网";
            this.btnVisitSite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnVisitSite.Click += new System.EventHandler(this.sohuHaoToolStripMenuItem_Click);
            // 
            // btnKeFu
            // 
            this.btnKeFu.Image = ((System.Drawing.Image)(resources.GetObject("btnKeFu.Image")));
            this.btnKeFu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnKeFu.Name = "btnKeFu";
            this.btnKeFu.Size = new System.Drawing.Size(57, 48);
            this.btnKeFu.Text = "QQ客服";
            this.btnKeFu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnKeFu.Click += new System.EventHandler(this.btnKeFu_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblState,
            this.toolStripStatusLabel3,
            this.lblUseTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 592);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1057, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblState
            // 
            this.lblState.Image = ((System.Drawing.Image)(resources.GetObject("lblState.Image")));
            this.lblState.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(1010, 17);
            this.lblState.Spring = true;
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel3.Image")));
            this.toolStripStatusLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(16, 17);
            // 
            // lblUseTime
            // 
            this.lblUseTime.Image = ((System.Drawing.Image)(resources.GetObject("lblUseTime.Image")));
            this.lblUseTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUseTime.Name = "lblUseTime";
            this.lblUseTime.Size = new System.Drawing.Size(16, 17);
            this.lblUseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SoHoo_Pub_notifyIcon
            // 
            this.SoHoo_Pub_notifyIcon.ContextMenuStrip = this.trayMenu;
            this.SoHoo_Pub_notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("SoHoo_Pub_notifyIcon.Icon")));
            this.SoHoo_Pub_notifyIcon.Text = "SoHo搜狐浩-静夜炒";
            this.SoHoo_Pub_notifyIcon.Visible = true;
            this.SoHoo_Pub_notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SoHoo_Pub_notifyIcon_MouseDoubleClick);
            // 
            // trayMenu
            // 
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMainMenuItem,
            this.trayMenuSeparator1,
            this.exitMenuItem,
            this.trayMenuSeparator2});
            this.trayMenu.Name = "trayMenu";
            this.trayMenu.Size = new System.Drawing.Size(116, 60);
            // 
            // showMainMenuItem
            // 
            this.showMainMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showMainMenuItem.Image")));
            this.showMainMenuItem.Name = "showMainMenuItem";
            this.showMainMenuItem.Size = new System.Drawing.Size(115, 22);
            this.showMainMenuItem.Text = "显示主界面";
            this.showMainMenuItem.Click += new System.EventHandler(this.showSoHoo_Pub_Toolstrip_Click);
            // 
            // trayMenuSeparator1
            // 
            this.trayMenuSeparator1.Name = "trayMenuSeparator1";
            this.trayMenuSeparator1.Size = new System.Drawing.Size(112, 6);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitMenuItem.Image")));
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(115, 22);
            this.exitMenuItem.Text = "退出";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // trayMenuSeparator2
            // 
            this.trayMenuSeparator2.Name = "trayMenuSeparator2";
            this.trayMenuSeparator2.Size = new System.Drawing.Size(112, 6);
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "bmp";
            this.saveFileDialog2.Filter = "位图文件|*.bmp";
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.DefaultExt = "bmp";
            this.openFileDialog2.Filter = "位图文件|*.bmp";
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1057, 614);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SoHo搜狐浩-静夜炒";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvChanPin)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvLog)).EndInit();
            this.logMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
