using System;
using System.Configuration;
using SoHuHao;

namespace Client.ProductPicker
{
    /// <summary>
    /// The program's settings and state. The settings (sys_config row 1) are read by
    /// FormMain.LoadConfig and written back by SaveSettings.
    /// </summary>
    public static class ShopState
    {
        // 账号、密码、令牌
        public static string SiteName = "";
        public static string Password = "";
        public static string Tag = "";
        public static string Caption = "";
        // 账号验证的结果
        public static bool IsLoaded;
        public static string Description = "";
        public static DateTime ExpiryDate;
        public static bool IsDirty;
        public static bool IsEnabled;
        // 停止发送时为 true
        public static bool IsStopped = true;
        public static DateTime StartTime = DateTime.Now;
        // 授权服务器地址
        public static string DefaultLabel = ConfigurationManager.AppSettings["LicenceServer"];

        // sys_config: BiaotiLen 每日上限, NeiRongLen/ImgMax 发送间隔, GroupId, ShowNotifyNum,
        // TodayCount 当日已发送, CycNum, ShowNotify 弹出提示, CycType 暂停到, ExitWithTime 定时暂停
        public static int DailyLimit;
        public static int IntervalFrom;
        public static int IntervalTo;
        public static string GroupId = "";
        public static int ShowNotifyNum;
        public static int TodayCount;
        public static int CycleCount;
        public static bool ShowNotify;
        public static string PauseUntil = "";
        public static bool TimedPause;

        public static void SaveSettings()
        {
            DataAccess da = new DataAccess();
            da.BuilderEdit("SELECT * FROM sys_config WHERE Id=1");
            da.dr["BiaotiLen"] = DailyLimit;
            da.dr["NeiRongLen"] = IntervalFrom;
            da.dr["ImgMax"] = IntervalTo;
            da.dr["GroupId"] = GroupId;
            da.dr["ShowNotifyNum"] = ShowNotifyNum;
            da.dr["DateTime"] = DateTime.Today;
            da.dr["TodayCount"] = TodayCount;
            da.dr["CycNum"] = CycleCount;
            da.dr["ShowNotify"] = ShowNotify;
            da.dr["CycType"] = PauseUntil;
            da.dr["ExitWithTime"] = TimedPause;
            da.BuilderEditClose();
        }
    }
}
