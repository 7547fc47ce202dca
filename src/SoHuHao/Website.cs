using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;
using Microsoft.Win32;
using System.Windows.Forms;
using Client.ProductPicker;

namespace SoHuHao {
    // 发布网站的基类
    public abstract class Website {
        private System.Threading.Thread sendTd;        // 线程
        private System.Net.CookieContainer mCookie;    // 网站的Cookie
        private BiaoTi curBt;                          // 当前标题
        private ChanPin curCp;                         // 当前产品
        private string fujiaStr;                       // 附加字符串
        private int descriptionLength = 120;           // 默认描述的长度
        private NeiRong curNr;                         // 当前内容

        private string c1Str;
        private string c2Str;
        private string c3Str;
        private string c4Str;

        private string a1Str;
        private string a2Str;
        private string a3Str;

        private string className = "";                          // 名称
        private bool isRemove = false;                          // 是否删除
        private System.Windows.Forms.MethodInvoker addBiaoTiTssl = null;
        private SoHuHao.InvokDelegate.StringHandler outStr = null;                // 缓冲输出
        private SoHuHao.InvokDelegate.GetChanPinHandler getChanPin = null;        // 获取一个产品
        private SoHuHao.InvokDelegate.OutLogHandler outLog = null;                // 结果输出
        private SoHuHao.InvokDelegate.SwitchHandler sendSwitch = null;            // 开关

        // 图片列表
        private List<string> imgList;
        // 从数据库读取 img 填充到 imgList
        public void ReLoadImgs() {
            imgList = new List<string>();
            DataAccess da = new DataAccess();
            DataTable dt = da.GetTable(string.Format(Properties_Resources.TuPianSql, this.curCp.Id));
            foreach (DataRow row in dt.Rows) {
                string imgUrl = row[Properties_Resources.ImgUrlColumn].ToString().Trim();
                if (imgUrl != "") {
                    imgList.Add(imgUrl);
                }
            }
        }

        // 直接获取一组乱序图片
        public List<string> GetRndImgs() {
            TextHelper.DaLuan<string>(imgList);
            return imgList;
        }

        private string websiteName;   // 发布的网站名称
        // 上传图片
        public abstract string UpdateImg(string fileName, string chanPinName);
        public abstract string AddMsg(); // 主要运行代码
        public abstract System.Net.CookieContainer Login(string userName, string userPass, out string str);  // 登录代码

        // 图片下载后替换目录名称
        public virtual string GetFullImgUrl(string imgUrl) {
            return imgUrl;
        }

        // 乱序句子列表
        private List<string> rndJuZiList;

        private List<string> rndCiYuList;

        // 从数据库加载到 rndJuZiList
        public void ReLoadRndJuZi() {
            rndJuZiList = new List<string>();
            DataAccess da = new DataAccess();
            DataTable dt = da.GetTable(Properties_Resources.RndJuZiSql);
            foreach (DataRow row in dt.Rows) {
                string juzi = row[Properties_Resources.QuestionCColumn].ToString();
                int bl = juzi.IndexOf(Properties_Resources.BodyStartTag);
                int br = juzi.IndexOf(Properties_Resources.BodyEndTag);
                if (bl != -1 && br != -1) {
                    juzi = juzi.Substring(bl + 6, br - bl - 6);
                }
                rndJuZiList.Add(juzi);
            }
        }

        // 从数据库加载 RndCiYu
        public void ReLoadCiYu() {
            rndCiYuList = new List<string>();
            DataAccess da = new DataAccess();
            DataTable dt = da.GetTable(Properties_Resources.RndCiYuSql);
            foreach (DataRow row in dt.Rows) {
                string ciyu = row["Content"].ToString();
                rndCiYuList.Add(ciyu);
            }
        }

        // 乱序获取词语
        public List<string> GetRndCiYu() {
            TextHelper.DaLuan<string>(rndCiYuList);
            return rndCiYuList;
        }

        // 乱序获取句子
        public List<string> GetRndJuZi() {
            TextHelper.DaLuan<string>(rndJuZiList);
            return rndJuZiList;
        }

        // 内容列表
        private List<NeiRong> neiRongList;
        // 从数据库加载
        public void ReLoadNeiRong() {
            neiRongList = new List<NeiRong>();
            DataAccess da = new DataAccess();
            DataTable dt = da.GetTable(string.Format(Properties_Resources.NeiRongSql, this.curCp.Id));
            foreach (DataRow row in dt.Rows) {
                string content = row["Content"].ToString();
                int bl = content.IndexOf(Properties_Resources.BodyStartTag);
                int br = content.IndexOf(Properties_Resources.BodyEndTag);
                if (bl != -1 && br != -1) {
                    content = content.Substring(bl + 6, br - bl - 6);
                }
                neiRongList.Add(new NeiRong(row["Id"].ToString(), content, row["LastTime"].ToString()));
            }
        }
        // 随机获取描述内容
        public List<NeiRong> GetNeiRong() {
            TextHelper.DaLuan<NeiRong>(neiRongList);
            return neiRongList;
        }


        // 文字列表
        private List<TextReplacement> wenZiList;
        // 从数据库加载文字
        public void ReLoadWenZi() {
            DataAccess da = new DataAccess();
            DataTable dt = da.GetTable(Properties_Resources.WenZiTiHuanSql);
            wenZiList = new List<TextReplacement>();
            foreach (DataRow row in dt.Rows) {
                wenZiList.Add(new TextReplacement(row["OldWenZi"].ToString(), row["NewWenZi"].ToString(), row["Status"].ToString()));
            }
        }

        public void SendComplate() {
            if (this.curBt != null) {
                curBt.SendComplate();
            }

            if (this.curCp != null) {
                curCp.SendComplate();
            }
        }

        // 记录一个发布成功的文件
        public void SendOK(string str) {
            ShopState.TodayCount++;
            // 保存设置
            ShopState.SaveSettings();
            SendComplate();
            Log li = new Log(Properties_Resources.SuccessLogId, this.curBt.BiaoTiName, str, this.curNr.Id, System.DateTime.Now);
            this.OnLog(li);
        }

        public void SendErr(string errContent) {
            SendComplate();
            Log li = new Log("失败", this.curBt.BiaoTiName, errContent, this.curNr.Id, System.DateTime.Now);
            this.OnLog(li);
        }

        // 随机 Sleep 
        public void ThreadSleep() {
            System.Random ran = new System.Random(System.Environment.TickCount);

            int maxInd = System.Math.Max(ShopState.IntervalTo, ShopState.IntervalFrom);
            int minInd = System.Math.Min(ShopState.IntervalTo, ShopState.IntervalFrom);

            Thread.Sleep(ran.Next(minInd, maxInd) * 1000);
        }

        // 获取下一个标题 , 并设置为正在发送
        public BiaoTi GetBiaoTi() {
            DataAccess da = new DataAccess();
            System.Data.DataRow row = da.GetRow(Properties_Resources.NextBiaoTiSql + this.curCp.Id + Properties_Resources.NextBiaoTiSqlOrder);
            if (row != null) {
                return new BiaoTi(row[Properties_Resources.IdColumn].ToString(), row[Properties_Resources.TitleColumn].ToString(), row[Properties_Resources.ChanPinIdColumn].ToString(), row[Properties_Resources.AuthorColumn].ToString(), row[Properties_Resources.ArticleUrlColumn].ToString(), row[Properties_Resources.ArticleSiteColumn].ToString(), (SendState)row[Properties_Resources.StateColumn]);
            } else
                return null;
        }

        public virtual void GetPostUrl() { }
        // c1 c2 c3 c4 的指向提取
        public void GetCStr() {
            DataAccess da = new DataAccess(Application.StartupPath + Properties_Resources.PathSeparator + this.className + Properties_Resources.MdbExtension);
            System.Data.DataTable dt = da.GetTable(Properties_Resources.CategoryByIdSql + this.c1Id + Properties_Resources.SqlQuote);
            if (dt.Rows.Count > 0) {
                this.c1Str = dt.Rows[0][Properties_Resources.NameColumn].ToString();
            }

            if (c2Id != Properties_Resources.ParamNotFind) {
                System.Data.DataTable dt2 = da.GetTable(Properties_Resources.CategoryByIdSql + this.c2Id + Properties_Resources.SqlQuote);
                if (dt2.Rows.Count > 0) {
                    this.c2Str = dt2.Rows[0][Properties_Resources.NameColumn].ToString();
                }
            }

            if (c3Id != Properties_Resources.ParamNotFind) {
                System.Data.DataTable dt3 = da.GetTable(Properties_Resources.CategoryByIdSql + this.c3Id + Properties_Resources.SqlQuote);
                if (dt3.Rows.Count > 0) {
                    this.c3Str = dt3.Rows[0][Properties_Resources.NameColumn].ToString();
                }
            }

            if (c4Id != Properties_Resources.ParamNotFind) {
                System.Data.DataTable dt4 = da.GetTable(Properties_Resources.CategoryByIdSql + this.c4Id + Properties_Resources.SqlQuote);
                if (dt4.Rows.Count > 0) {
                    this.c4Str = dt4.Rows[0][Properties_Resources.NameColumn].ToString();
                }
            }

        }

        // A1 A2 A3 的指向提取
        public void GetAStr() {
            DataAccess da = new DataAccess();

            System.Data.DataTable dt = da.GetTable(Properties_Resources.ShuXingByIdSql + this.a1Id + Properties_Resources.SqlQuote);
            if (dt.Rows.Count > 0) {
                this.a1Str = dt.Rows[0][Properties_Resources.NameColumn].ToString();
            }

            if (a2Id != Properties_Resources.ParamNotFind) {
                System.Data.DataTable dt2 = da.GetTable(Properties_Resources.ShuXingByIdSql + this.a2Id + Properties_Resources.SqlQuote);
                if (dt2.Rows.Count > 0) {
                    this.a2Str = dt2.Rows[0][Properties_Resources.NameColumn].ToString();
                }
            }

            if (a3Id != Properties_Resources.ParamNotFind) {
                System.Data.DataTable dt3 = da.GetTable(Properties_Resources.ShuXingByIdSql + this.a3Id + Properties_Resources.SqlQuote);
                if (dt3.Rows.Count > 0) {
                    this.a3Str = dt3.Rows[0][Properties_Resources.NameColumn].ToString();
                }
            }
        }

        public int GetTotalNoSend() {
            DataAccess da = new DataAccess();

            return da.GetRsCount( Properties_Resources.NotSentSql );
        }

        // 启动
        public virtual void Run() {
            // 是否处于暂停时间
            if ((ShopState.TimedPause) && ( System.DateTime.Now <= System.Convert.ToDateTime(ShopState.PauseUntil))) {
                OutLogStr( Properties_Resources.PauseLog, Properties_Resources.PauseUntilText + ShopState.PauseUntil + Properties_Resources.PauseResumeText);
            }

            // 登录
            if (this.Login() == null) {
                OutLogStr(Properties_Resources.LoginLog, Properties_Resources.LoginFailedText);
                this.OnSendSwitch(false); // 线程结束
                return;
            }

            this.GetPostUrl();

            while (true) {
                // 当前是否在暂停
                while ((ShopState.TimedPause) && (System.DateTime.Now <= System.Convert.ToDateTime(ShopState.PauseUntil))) {
                    System.Threading.Thread.Sleep(1000);
                }

                // 检查是否要停止
                if (ShopState.IsLoaded == false || ShopState.IsStopped) {
                    return;
                }

                // 无数据
                if (this.GetTotalNoSend() == 0) {
                    OutLogStr(Properties_Resources.DoneLog, Properties_Resources.NoBiaoTiLeftText);
                    OnSendSwitch(false);
                    return;
                }

                // 检查是否已满
                if (ShopState.TodayCount >= ShopState.DailyLimit) {
                    OutLogStr(Properties_Resources.FullLog, Properties_Resources.SentTodayText + ShopState.TodayCount.ToString() + Properties_Resources.DailyLimitReachedText);
                    OnSendSwitch(false);
                    return;
                }

                // 获取产品
                this.curCp = GetChanPin();
                if (curCp == null) {
                    OutLogStr(GetType().Name, Properties_Resources.NoChanPinText);
                    OnSendSwitch(false);
                    return;
                }
                // 获取信息标题
                this.curBt = GetBiaoTi();
                // 如果信息标题为空
                if (curBt == null) {
                    this.curCp.SendComplate();
                    curCp.FreshListItem();
                    OutLogStr(curCp.ChanPinName, Properties_Resources.ChanPinOpen + curCp.ChanPinName + Properties_Resources.NoBiaoTiClose);
                    ThreadSleep();
                    continue;
                }

                // 获取一个描述
                ReLoadNeiRong();
                List<NeiRong> neiRongList = GetNeiRong();
                if (neiRongList.Count == 0) {
                    this.curCp.SendComplate();
                    this.OutLogStr(Properties_Resources.NeiRongLog, Properties_Resources.ChanPinOpen + curCp.ChanPinName + Properties_Resources.NoNeiRongClose);
                    ThreadSleep();
                    continue;
                }
                this.curNr = neiRongList[0];
                ReLoadImgs();
                ReLoadRndJuZi();
                ReLoadCiYu();
                ReLoadWenZi();// 加载文字

                // 发送一篇文章至当前站点的代码
                string str = AddMsg();

                // 如果返回 ServerMustDown
                if (str == Properties_Resources.ServerMustDown) {
                    if (((ShopState.ExpiryDate + (System.DateTime.Now - ShopState.StartTime)) - System.DateTime.Today).TotalHours > 1d) {
                        break;  // 超出时间线程结束
                    }
                }

                if (this.IsFirstSleep == false) {
                    ThreadSleep();
                }
                // 检查线程状态
                if (ShopState.IsStopped) {
                    break;
                }
            }
        }

        // 重新加载属性
        public void ReLoadShuXing() {
            DataAccess da = new DataAccess();
            System.Data.DataRow row = da.GetRow( Properties_Resources.ShuXingSql );
            this.bianHaoStr = row["BianHaoStr"].ToString();
            this.kw1Str = row["Kw1Str"].ToString();
            this.kw2Str = row["Kw2Str"].ToString();
            this.kw3Str = row["Kw3Str"].ToString();
            this.youXiaoQi = row["YouXiaoQi"].ToString();
            this.xingHao = row["XingHao"].ToString();
            this.pinPai = row["PinPai"].ToString();
            this.danJia = row["DanJia"].ToString();
            this.faHuo = row["FaHuo"].ToString();
            this.yunShu = row["YunShu"].ToString();
            this.chanDi = row["ChanDi"].ToString();
            this.leiBie = row["LeiBie"].ToString();
            this.guiGe = row["GuiGe"].ToString();
            this.danWei = row["DanWei"].ToString();
            this.jiaGe = row["JiaGe"].ToString();
            this.qiDingLiang = row["QiDingLiang"].ToString();
            this.zongLiang = row["ZongLiang"].ToString();
            this.tuiJian = row["TuiJian"].ToString();
            this.a1Id = row["A1Str"].ToString();
            this.a2Id = row["A2Str"].ToString();
            this.a3Id = row["A3Str"].ToString();
            this.youShi = row["YouShi"].ToString();
        }

        // 重新加载类型
        public void ReLoadFenLei() {
            DataAccess da = new DataAccess();
            System.Data.DataRow row = da.GetRow(string.Format(Properties_Resources.FenLeiSql, this.className));
            msgType = row["MsgType"].ToString();
            c1Id = row["C1Str"].ToString();
            c2Id = row["C2Str"].ToString();
            c3Id = row["C3Str"].ToString();
            c4Id = row["C4Str"].ToString();
            c5Id = row["C5Str"].ToString();
            this.fujiaStr = row["FujiaStr"].ToString();
        }

        //============================  url utf8,GB2312  ============================

        // utf8编码
        public string EncodeUtf8(string str) {
            return System.Web.HttpUtility.UrlEncode(str, System.Text.Encoding.UTF8);
        }

        // GB2312编码
        public string EncodeGb2312(string str) {
            return System.Web.HttpUtility.UrlEncode(str, System.Text.Encoding.GetEncoding( Properties_Resources.Gb2312 ));
        }

        // 要先获取句子
        public virtual string TiHuan(string str) {

            //替换随机句子
            List<string> juzi = GetRndJuZi();
            if (juzi.Count > 0) {
                int juziInd = 0;
                while (str.Contains(Properties_Resources.RndJuZiTag)) {
                    if (juziInd >= juzi.Count) {
                        juziInd = 0;
                    }
                    str = TextHelper.Replace(str, Properties_Resources.RndJuZiTag, juzi[juziInd], 1);
                    juziInd++;
                }
            } else {
                str = str.Replace(Properties_Resources.RndJuZiTag, "");
            }

            //替换随机词语
            List<string> ciyu = GetRndCiYu();
            if (ciyu.Count > 0) {
                int ciyuInd = 0;
                while (str.Contains(Properties_Resources.RndCiYuTag)) {
                    if (ciyuInd >= ciyu.Count) {
                        ciyuInd = 0;
                    }
                    str = TextHelper.Replace(str, Properties_Resources.RndCiYuTag, ciyu[ciyuInd], 1);
                    ciyuInd++;
                }
            } else {
                str = str.Replace(Properties_Resources.RndCiYuTag, "");
            }


            //乱字符[随机字母]
            while (str.Contains(Properties_Resources.RndLetterTag)) {
                str = TextHelper.Replace(str, Properties_Resources.RndLetterTag, TextHelper.GetARandWord(), 1);
            }

            //乱数字[随机数字]
            while (str.Contains(Properties_Resources.RndNumberTag)) {
                str = TextHelper.Replace(str, Properties_Resources.RndNumberTag, TextHelper.GetARandNum(), 1);
            }

            //乱标点字符[特殊字符]
            while (str.Contains(Properties_Resources.SpecialCharTag)) {
                str = TextHelper.Replace(str, Properties_Resources.SpecialCharTag, TextHelper.GetATeShuWord(), 1);
            }

            //替换图片
            List<string> imgs = GetRndImgs();
            if (imgs.Count > 0) {
                int imgInd = 0;
                while (str.Contains(Properties_Resources.ImageTag)) {
                    if (imgInd >= imgs.Count) {
                        imgInd = 0;
                    }

                    string imgUrl = GetFullImgUrl(imgs[imgInd]);

                    string imgRnd = Properties_Resources.ImgTagStart + imgUrl + Properties_Resources.ImgTagEnd;

                    str = TextHelper.Replace(str, Properties_Resources.ImageTag, imgRnd, 1);
                    imgInd++;
                }
            } else {
                str = str.Replace(Properties_Resources.ImageTag, "");
            }

            // 内容替换
            foreach (TextReplacement wenzi in this.wenZiList) {
                str = str.Replace(wenzi.OldWenZi, wenzi.NewWenZi);
            }

            str = str.Replace(Properties_Resources.TitleTag, this.curBt.BiaoTiName);
            str = str.Replace(Properties_Resources.Keyword1Tag, this.curBt.Param1);
            str = str.Replace(Properties_Resources.Keyword2Tag, this.curBt.Param2);
            str = str.Replace(Properties_Resources.Keyword3Tag, this.curBt.Param3);

            str = str.Replace(Properties_Resources.SubjectTag, this.curCp.ChanPinName);

            return str;
        }

        public virtual string Utf8TiHuan(string str) {


            //替换随机句子
            List<string> juzi = GetRndJuZi();
            if (juzi.Count > 0) {
                int juziInd = 0;
                while (str.Contains( EncodeUtf8( Properties_Resources.RndJuZiTag ) )) {
                    if (juziInd >= juzi.Count) {
                        juziInd = 0;
                    }
                    str = TextHelper.Replace(str, EncodeUtf8(Properties_Resources.RndJuZiTag), EncodeUtf8(juzi[juziInd]), 1);
                    juziInd++;
                }
            } else {
                str = str.Replace(EncodeUtf8(Properties_Resources.RndJuZiTag), "");
            }

            //替换随机词语
            List<string> ciyu = GetRndCiYu();
            if (ciyu.Count > 0) {
                int ciyuInd = 0;
                while (str.Contains(EncodeUtf8(Properties_Resources.RndCiYuTag))) {
                    if (ciyuInd >= ciyu.Count) {
                        ciyuInd = 0;
                    }
                    str = TextHelper.Replace(str, EncodeUtf8(Properties_Resources.RndCiYuTag), EncodeUtf8(ciyu[ciyuInd]), 1);
                    ciyuInd++;
                }
            } else {
                str = str.Replace(EncodeUtf8(Properties_Resources.RndCiYuTag), "");
            }

            //乱字符
            while (str.Contains(EncodeUtf8(Properties_Resources.RndLetterTag))) {
                str = TextHelper.Replace(str, EncodeUtf8(Properties_Resources.RndLetterTag), TextHelper.GetARandWord(), 1);
            }

            //乱数字
            while (str.Contains(EncodeUtf8(Properties_Resources.RndNumberTag))) {
                str = TextHelper.Replace(str, EncodeUtf8(Properties_Resources.RndNumberTag), TextHelper.GetARandNum(), 1);
            }

            //乱标点字符
            while (str.Contains(EncodeUtf8(Properties_Resources.SpecialCharTag))) {
                str = TextHelper.Replace(str, EncodeUtf8(Properties_Resources.SpecialCharTag), TextHelper.GetATeShuWord(), 1);
            }

            //替换图片
            List<string> imgs = GetRndImgs();
            if (imgs.Count > 0) {
                int imgInd = 0;
                while (str.Contains(EncodeUtf8(Properties_Resources.ImageTag))) {
                    if (imgInd >= imgs.Count) {
                        imgInd = 0;
                    }

                    string imgUrl = GetFullImgUrl(imgs[imgInd]);

                    string imgRnd = Properties_Resources.ImgTagStart + imgUrl + Properties_Resources.ImgTagEnd;

                    str = TextHelper.Replace(str, EncodeUtf8(Properties_Resources.ImageTag), EncodeUtf8(imgRnd), 1);
                    imgInd++;
                }
            } else {
                str = str.Replace(EncodeUtf8(Properties_Resources.ImageTag), "");
            }

            // 内容替换
            foreach (TextReplacement wenzi in this.wenZiList) {
                str = str.Replace(EncodeUtf8(wenzi.OldWenZi), EncodeUtf8(wenzi.NewWenZi));
            }

            str = str.Replace(EncodeUtf8(Properties_Resources.TitleTag), EncodeUtf8(this.curBt.BiaoTiName));
            str = str.Replace(EncodeUtf8(Properties_Resources.Keyword1Tag), EncodeUtf8(this.curBt.Param1));
            str = str.Replace(EncodeUtf8(Properties_Resources.Keyword2Tag), EncodeUtf8(this.curBt.Param2));
            str = str.Replace(EncodeUtf8(Properties_Resources.Keyword3Tag), EncodeUtf8(this.curBt.Param3));

            str = str.Replace(EncodeUtf8(Properties_Resources.SubjectTag), EncodeUtf8(this.curCp.ChanPinName));

            return str;
        }

        // 登录
        public virtual System.Net.CookieContainer Login() {
            string str;

            while (true) {
                this.mCookie = this.Login(ShopState.SiteName, ShopState.Password, out str);

                if (str == Properties_Resources.TryLaterText) {
                    System.Threading.Thread.Sleep(600000);
                    continue;
                } else {
                    break;
                }
            }

            if (mCookie != null) {
                return mCookie;
            }
            return null;
        }

        #region 属性
        public System.Threading.Thread SendTd {
            get { return this.sendTd; }
            set { this.sendTd = value; }
        }

        public System.Net.CookieContainer Cookie {
            get { return this.mCookie; }
            set { this.mCookie = value; }
        }

        // 附加字符串
        public string FujiaStr {
            get { return this.fujiaStr; }
            set { this.fujiaStr = value; }
        }

        public BiaoTi CurBt {
            get { return this.curBt; }
            set { this.curBt = value; }
        }

        public ChanPin CurCp {
            get { return this.curCp; }
            set { this.curCp = value; }
        }

        // 默认描述的长度
        public int DescriptionLength {
            get { return descriptionLength; }
            set { descriptionLength = value; }
        }

        // 描述
        public string Description {
            get {
                // ChContent expands the random tags anew on each read, so it is read once.
                string chContent = ChContent;
                if (chContent.Length >= DescriptionLength)
                    return chContent.Substring(0, DescriptionLength) + "...";
                else
                    return chContent + "...";
            }
        }

        public string UtfDescription {
            get { return EncodeUtf8(Description); }
        }

        public string GbDescription {
            get { return EncodeGb2312(Description); }
        }

        // 标题
        public string BiaoTiName {
            get { return this.curBt.BiaoTiName + FujiaStr; }
        }
        public string UtfBiaoTiName {
            get { return EncodeUtf8(TiHuan(this.curBt.BiaoTiName + FujiaStr)); }
        }
        public string GbBiaoTiName {
            get { return EncodeGb2312(TiHuan(this.curBt.BiaoTiName + FujiaStr)); }
        }
        public string ThBiaoTiName {
            get { return TiHuan(this.curBt.BiaoTiName + FujiaStr); }
        }


        // 当前内容
        public NeiRong CurNr {
            get { return this.curNr; }
            set { this.curNr = value; }
        }
        // utf-8内容
        public string UtfContent {
            get { return EncodeUtf8(TiHuan(this.curNr.Content)); }
        }
        public string GbContent {
            get { return EncodeGb2312(TiHuan(this.curNr.Content)); }
        }
        public string ThContent {
            get { return TiHuan(this.curNr.Content); }
        }
        public string ChContent {
            get {
                return TextHelper.ClearHTML(TiHuan(this.curNr.Content)).Replace( Properties_Resources.NbspEntity, Properties_Resources.Space ).Replace( Properties_Resources.CarriageReturn, Properties_Resources.Empty ).Replace( Properties_Resources.LineFeed, Properties_Resources.Empty ).Replace( Properties_Resources.Tab, Properties_Resources.Empty );
            }
        }
        public string UtfChContent {
            get { return EncodeUtf8(ChContent); }
        }
        public string GbChContent {
            get { return EncodeGb2312(ChContent); }
        }

        private string bianHaoStr;
        // 编号
        public string BianHao {
            get { return this.bianHaoStr; }
            set { this.bianHaoStr = value; }
        }
        // utf-8编码
        public string UtfBianHao {
            get { return EncodeUtf8(TiHuan(this.bianHaoStr)); }
        }
        public string GbBianHao {
            get { return EncodeGb2312(TiHuan(this.bianHaoStr)); }
        }
        public string ThBianHao {
            get { return TiHuan(this.bianHaoStr); }
        }

        private string kw1Str;
        // 关键词1
        public string Keyword1 {
            get { return this.kw1Str; }
            set { this.kw1Str = value; }
        }
        // utf-8编码
        public string UtfKeyword1 {
            get { return EncodeUtf8(TiHuan(this.kw1Str)); }
        }
        public string GbKeyword1 {
            get { return EncodeGb2312(TiHuan(this.kw1Str)); }
        }
        public string ThKeyword1 {
            get { return TiHuan(this.kw1Str); }
        }

        private string kw2Str;
        // 关键词2
        public string Keyword2 {
            get { return this.kw2Str; }
            set { this.kw2Str = value; }
        }
        // utf-8编码
        public string UtfKeyword2 {
            get { return EncodeUtf8(TiHuan(this.kw2Str)); }
        }
        public string GbKeyword2 {
            get { return EncodeGb2312(TiHuan(this.kw2Str)); }
        }
        public string ThKeyword2 {
            get { return TiHuan(this.kw2Str); }
        }

        private string kw3Str;
        // 关键词3
        public string Keyword3 {
            get { return this.kw3Str; }
            set { this.kw3Str = value; }
        }
        // utf-8编码
        public string UtfKeyword3 {
            get { return EncodeUtf8(TiHuan(this.kw3Str)); }
        }
        public string GbKeyword3 {
            get { return EncodeGb2312(TiHuan(this.kw3Str)); }
        }
        public string ThKeyword3 {
            get { return TiHuan(this.kw3Str); }
        }

        private string youXiaoQi;
        // 有效期
        public string YouXiaoQi {
            get { return this.youXiaoQi; }
            set { this.youXiaoQi = value; }
        }
        // utf-8编码
        public string UtfYouXiaoQi {
            get { return EncodeUtf8(TiHuan(this.youXiaoQi)); }
        }
        public string GbYouXiaoQi {
            get { return EncodeGb2312(TiHuan(this.youXiaoQi)); }
        }
        public string ThYouXiaoQi {
            get { return TiHuan(this.youXiaoQi); }
        }

        private string xingHao;
        // 型号
        public string XingHao {
            get { return this.xingHao; }
            set { this.xingHao = value; }
        }
        // utf-8编码
        public string UtfXingHao {
            get { return EncodeUtf8(TiHuan(this.xingHao)); }
        }
        public string GbXingHao {
            get { return EncodeGb2312(TiHuan(this.xingHao)); }
        }
        public string ThXingHao {
            get { return TiHuan(this.xingHao); }
        }

        private string pinPai;
        // 品牌
        public string PinPai {
            get { return this.pinPai; }
            set { this.pinPai = value; }
        }
        // utf-8编码
        public string UtfPinPai {
            get { return EncodeUtf8(TiHuan(this.pinPai)); }
        }
        public string GbPinPai {
            get { return EncodeGb2312(TiHuan(this.pinPai)); }
        }
        public string ThPinPai {
            get { return TiHuan(this.pinPai); }
        }

        private string danJia;
        // 单价
        public string DanJia {
            get { return this.danJia; }
            set { this.danJia = value; }
        }
        // utf-8编码
        public string UtfDanJia {
            get { return EncodeUtf8(TiHuan(this.danJia)); }
        }
        public string GbDanJia {
            get { return EncodeGb2312(TiHuan(this.danJia)); }
        }
        public string ThDanJia {
            get { return TiHuan(this.danJia); }
        }

        private string faHuo;
        // 发货
        public string FaHuo {
            get { return this.faHuo; }
            set { this.faHuo = value; }
        }
        // utf-8编码
        public string UtfFaHuo {
            get { return EncodeUtf8(TiHuan(this.faHuo)); }
        }
        public string GbFaHuo {
            get { return EncodeGb2312(TiHuan(this.faHuo)); }
        }
        public string ThFaHuo {
            get { return TiHuan(this.faHuo); }
        }

        private string yunShu;
        // 运输
        public string YunShu {
            get { return this.yunShu; }
            set { this.yunShu = value; }
        }
        // utf-8编码
        public string UtfYunShu {
            get { return EncodeUtf8(TiHuan(this.yunShu)); }
        }
        public string GbYunShu {
            get { return EncodeGb2312(TiHuan(this.yunShu)); }
        }
        public string ThYunShu {
            get { return TiHuan(this.yunShu); }
        }

        private string chanDi;
        // 产地
        public string ChanDi {
            get { return this.chanDi; }
            set { this.chanDi = value; }
        }
        // utf-8编码
        public string UtfChanDi {
            get { return EncodeUtf8(TiHuan(this.chanDi)); }
        }
        public string GbChanDi {
            get { return EncodeGb2312(TiHuan(this.chanDi)); }
        }
        public string ThChanDi {
            get { return TiHuan(this.chanDi); }
        }

        private string leiBie;
        // 类别
        public string LeiBie {
            get { return this.leiBie; }
            set { this.leiBie = value; }
        }
        // utf-8编码
        public string UtfLeiBie {
            get { return EncodeUtf8(TiHuan(this.leiBie)); }
        }
        public string GbLeiBie {
            get { return EncodeGb2312(TiHuan(this.leiBie)); }
        }
        public string ThLeiBie {
            get { return TiHuan(this.leiBie); }
        }

        private string guiGe;
        // 规格
        public string GuiGe {
            get { return this.guiGe; }
            set { this.guiGe = value; }
        }
        public string UtfGuiGe {
            get { return EncodeUtf8(TiHuan(this.guiGe)); }
        }
        public string GbGuiGe {
            get { return EncodeGb2312(TiHuan(this.guiGe)); }
        }
        public string ThGuiGe {
            get { return TiHuan(this.guiGe); }
        }

        private string danWei;
        // 单位
        public string DanWei {
            get { return this.danWei; }
            set { this.danWei = value; }
        }
        // utf-8编码
        public string UtfDanWei {
            get { return EncodeUtf8(TiHuan(this.danWei)); }
        }
        public string GbDanWei {
            get { return EncodeGb2312(TiHuan(this.danWei)); }
        }
        public string ThDanWei {
            get { return TiHuan(this.danWei); }
        }

        private string jiaGe;
        //价格
        public string JiaGe {
            get { return this.jiaGe; }
            set { this.jiaGe = value; }
        }
        // utf-8编码
        public string UtfJiaGe {
            get { return EncodeUtf8(TiHuan(this.jiaGe)); }
        }
        public string GbJiaGe {
            get { return EncodeGb2312(TiHuan(this.jiaGe)); }
        }
        public string ThJiaGe {
            get { return TiHuan(this.jiaGe); }
        }

        private string qiDingLiang;
        // 起订量
        public string QiDingLiang {
            get { return this.qiDingLiang; }
            set { this.qiDingLiang = value; }
        }
        // utf-8编码
        public string UtfQiDingLiang {
            get { return EncodeUtf8(TiHuan(this.qiDingLiang)); }
        }
        public string GbQiDingLiang {
            get { return EncodeGb2312(TiHuan(this.qiDingLiang)); }
        }
        public string ThQiDingLiang {
            get { return TiHuan(this.qiDingLiang); }
        }

        private string zongLiang;
        // 总量
        public string ZongLiang {
            get { return this.zongLiang; }
            set { this.zongLiang = value; }
        }
        // utf-8编码
        public string UtfZongLiang {
            get { return EncodeUtf8(TiHuan(this.zongLiang)); }
        }
        public string GbZongLiang {
            get { return EncodeGb2312(TiHuan(this.zongLiang)); }
        }
        public string ThZongLiang {
            get { return TiHuan(this.zongLiang); }
        }

        private string tuiJian;
        // 推荐
        public string TuiJian {
            get { return this.tuiJian; }
            set { this.tuiJian = value; }
        }
        // utf-8编码
        public string UtfTuiJian {
            get { return EncodeUtf8(TiHuan(this.tuiJian)); }
        }
        public string GbTuiJian {
            get { return EncodeGb2312(TiHuan(this.tuiJian)); }
        }
        public string ThTuiJian {
            get { return TiHuan(this.tuiJian); }
        }


        private string youShi;
        // 优势
        public string YouShi {
            get { return this.youShi; }
            set { this.youShi = value; }
        }
        // utf-8编码
        public string UtfYouShi {
            get { return EncodeUtf8(TiHuan(this.youShi)); }
        }
        public string GbYouShi {
            get { return EncodeGb2312(TiHuan(this.youShi)); }
        }
        public string ThYouShi {
            get { return TiHuan(this.youShi); }
        }



        private string a1Id;
        public string A1Id {
            get { return this.a1Id; }
            set { this.a1Id = value; }
        }

        public string UtfA1Id {
            get { return EncodeUtf8( TiHuan( this.a1Id ) ); }
        }
        public string GbA1Id {
            get { return EncodeGb2312( TiHuan( this.a1Id ) ); }
        }
        public string ThA1Id {
            get { return TiHuan( this.a1Id ); }
        }

        private string a2Id;
        public string A2Id {
            get { return this.a2Id; }
            set { this.a2Id = value; }
        }

        public string UtfA2Id {
            get { return EncodeUtf8( TiHuan( this.a2Id ) ); }
        }
        public string GbA2Id {
            get { return EncodeGb2312( TiHuan( this.a2Id ) ); }
        }
        public string ThA2Id {
            get { return TiHuan( this.a2Id ); }
        }

        private string a3Id;
        public string A3Id {
            get { return this.a3Id; }
            set { this.a3Id = value; }
        }

        public string UtfA3Id {
            get { return EncodeUtf8( TiHuan( this.a3Id ) ); }
        }
        public string GbA3Id {
            get { return EncodeGb2312( TiHuan( this.a3Id ) ); }
        }
        public string ThA3Id {
            get { return TiHuan( this.a3Id ); }
        }

        private string msgType;
        public string MsgType {
            get { return this.msgType; }
            set { this.msgType = value; }
        }

        private string c1Id;
        public string C1Id {
            get { return this.c1Id; }
            set { this.c1Id = value; }
        }

        private string c2Id;
        public string C2Id {
            get { return this.c2Id; }
            set { this.c2Id = value; }
        }

        private string c3Id;
        public string C3Id {
            get { return this.c3Id; }
            set { this.c3Id = value; }
        }

        private string c4Id;
        public string C4Id {
            get { return this.c4Id; }
            set { this.c4Id = value; }
        }

        private string c5Id;
        public string C5Id {
            get { return this.c5Id; }
            set { this.c5Id = value; }
        }



        public string A1Str {
            get { return this.a1Str; }
            set { this.a1Str = value; }
        }

        public string A2Str {
            get { return this.a2Str; }
            set { this.a2Str = value; }
        }

        public string A3Str {
            get { return this.a3Str; }
            set { this.a3Str = value; }
        }

        public string C1Str {
            get { return this.c1Str; }
            set { this.c1Str = value; }
        }

        public string C2Str {
            get { return this.c2Str; }
            set { this.c2Str = value; }
        }

        public string C3Str {
            get { return this.c3Str; }
            set { this.c3Str = value; }
        }

        public string C4Str {
            get { return this.c4Str; }
            set { this.c4Str = value; }
        }


        // 是否第一次休眠
        private bool isFirstSleep = false;
        public bool IsFirstSleep {
            get { return this.isFirstSleep; }
            set { this.isFirstSleep = value; }
        }

        // 是否不变
        private bool isLockC1Id = false;
        public bool IsLockC1Id {
            get { return this.isLockC1Id; }
            set { this.isLockC1Id = value; }
        }

        // 是否不变
        public virtual List<Category> GetLockC1s() {
            return new List<Category>();
        }

        public string ClassName {
            get { return this.className; }
            set { this.className = value; }
        }

        public bool IsRemove {
            get { return this.isRemove; }
            set { this.isRemove = value; }
        }

        public InvokDelegate.StringHandler OutStr {
            get { return this.outStr; }
            set { this.outStr = value; }
        }

        // 触发一个事件
        public void OnOutput(string str) {
            if (this.OutStr != null) {
                OutStr(str);
            }
        }

        public InvokDelegate.GetChanPinHandler GetChanPin {
            get { return this.getChanPin; }
            set { this.getChanPin = value; }
        }

        public ChanPin OnGetChanPin() {
            return this.GetChanPin();
        }

        public InvokDelegate.OutLogHandler OutLog {
            get { return this.outLog; }
            set { this.outLog = value; }
        }

        // 触发一个事件
        public void OnLog(Log log) {
            if (this.OutLog != null) {
                OutLog(log);
            }
        }

        // 触发一个事件
        public void OutLogStr(string logTitle, string logContent) {
            Log li = new Log(Properties_Resources.StatusLogId, logTitle, logContent, "", System.DateTime.Now );
            this.OnLog(li);
        }

        public MethodInvoker AddBiaoTiTssl {
            get { return this.addBiaoTiTssl; }
            set { this.addBiaoTiTssl = value; }
        }

        // 触发一个事件
        public void OnAddBiaoTiTssl() {
            if (this.AddBiaoTiTssl != null) {
                AddBiaoTiTssl();
            }
        }

        public InvokDelegate.SwitchHandler SendSwitch {
            get { return this.sendSwitch; }
            set { this.sendSwitch = value; }
        }

        // 触发一个事件
        public void OnSendSwitch(bool flag) {
            if (this.SendSwitch != null) {
                SendSwitch(flag);
            }
        }
        #endregion

        // 网站名称
        public string WebsiteName {
            get { return websiteName; }
            set { websiteName = value; }
        }

        // 乱序句子列表
        public List<string> RndJuZiList {
            get { return rndJuZiList; }
            set { rndJuZiList = value; }
        }

        public List<string> RndCiYuList {
            get { return rndCiYuList; }
            set { rndCiYuList = value; }
        }

        // 内容列表
        public List<NeiRong> NeiRongList {
            get { return neiRongList; }
            set { neiRongList = value; }
        }

        // 文字列表
        public List<TextReplacement> WenZiList {
            get { return wenZiList; }
            set { wenZiList = value; }
        }

        // 图片列表
        public List<string> ImgList {
            get { return imgList; }
            set { imgList = value; }
        }


        public Website() {
            this.DescriptionLength = 120; // 描述的默认长度
            this.className = this.GetType().Name;
        }

    }
}
