/*
 * Holds the SQL texts, column names, log captions and tag strings the publisher builds its
 * queries, messages and posts from. Values are filled in two ways. TuPianSql, NeiRongSql and
 * FenLeiSql carry {0} placeholders for string.Format-style filling. NextBiaoTiSql, CategoryByIdSql
 * and ShuXingByIdSql stop just before the value, so an id and a closing piece are appended to
 * them. Log texts likewise come in halves that frame a name, a time or a count.
 */
namespace SoHuHao
{
    /// <summary>
    /// The publisher's strings: its SQL over db/schema.sql, its log texts and the tags that
    /// TiHuan replaces (the ones the editors insert).
    /// </summary>
    internal static class Properties_Resources
    {
        // 产品的图片
        internal const string TuPianSql = "select * from tupian where chanPinId={0}";
        internal const string ImgUrlColumn = "imgUrl";
        // 随机句子, 正文在 <body> 与 </body> 之间时只取正文
        internal const string RndJuZiSql = "select * from tbl_RndJuZi";
        internal const string QuestionCColumn = "QuestionC";
        internal const string BodyStartTag = "<body>";
        internal const string BodyEndTag = "</body>";
        // 随机词语
        internal const string RndCiYuSql = "select CiYuName as Content from RndCiYu";
        // 产品的内容
        internal const string NeiRongSql = "select * from neirong where chanPinId={0}";
        // 文字替换
        internal const string WenZiTiHuanSql = "select * from WenZiTiHuan";
        internal const string SuccessLogId = "成功";
        // 产品的下一个未发送标题
        internal const string NextBiaoTiSql = "select * from 通栏产品链接表 where 通栏产品ID=";
        /// <summary>
        /// Starts with a space so it can follow NextBiaoTiSql and an id: 7 gives "... where
        /// 通栏产品ID=7 and 状态&lt;&gt;2 order by 通栏产品链接ID limit 1", which is the row with the lowest
        /// link id whose 状态 is not 2.
        /// </summary>
        internal const string NextBiaoTiSqlOrder = " and 状态<>2 order by 通栏产品链接ID limit 1";
        internal const string IdColumn = "Id";
        internal const string TitleColumn = "标题";
        internal const string ChanPinIdColumn = "通栏产品ID";
        internal const string AuthorColumn = "作者";
        internal const string ArticleUrlColumn = "文章链接";
        internal const string ArticleSiteColumn = "文章网站";
        internal const string StateColumn = "状态";
        // 分类与属性 (GetCStr, GetAStr)
        internal const string PathSeparator = "\\";
        internal const string MdbExtension = ".mdb";
        internal const string CategoryByIdSql = "select * from Category where Id='";
        /// <summary>
        /// Closes the quote that CategoryByIdSql and ShuXingByIdSql leave open: id 12 gives "select
        /// * from Category where Id='12'".
        /// </summary>
        internal const string SqlQuote = "'";
        internal const string NameColumn = "Name";
        internal const string ShuXingByIdSql = "select * from ShuXing where Id='";
        // 未发送的标题
        internal const string NotSentSql = "select * from 通栏产品链接表 where 状态<>2";
        // 日志
        internal const string PauseLog = "暂停";
        internal const string PauseUntilText = "暂停到 ";
        /// <summary>
        /// Together with PauseUntilText it frames a time, as "暂停到 " + time + " 后继续发送".
        /// </summary>
        internal const string PauseResumeText = " 后继续发送";
        internal const string LoginLog = "登录";
        internal const string LoginFailedText = "登录失败，停止发送";
        internal const string DoneLog = "完成";
        internal const string NoBiaoTiLeftText = "没有待发送的标题，停止发送";
        internal const string FullLog = "已满";
        internal const string SentTodayText = "今日已发送 ";
        /// <summary>
        /// Begins with a space, so SentTodayText, a count and this read as "今日已发送 20 篇，已到每日上限，停止发送"
        /// for a count of 20.
        /// </summary>
        internal const string DailyLimitReachedText = " 篇，已到每日上限，停止发送";
        internal const string NoChanPinText = "没有可发送的产品，停止发送";
        /// <summary>
        /// ChanPinOpen, a product name and then NoBiaoTiClose or NoNeiRongClose form a message such
        /// as "产品【X】没有内容".
        /// </summary>
        internal const string ChanPinOpen = "产品【";
        internal const string NoBiaoTiClose = "】没有待发送的标题";
        internal const string NeiRongLog = "内容";
        internal const string NoNeiRongClose = "】没有内容";
        internal const string ShuXingSql = "select * from ShuXing";
        /// <summary>
        /// The {0} sits inside quotes, so the class name is compared as a string literal.
        /// </summary>
        internal const string FenLeiSql = "select * from FenLei where ClassName='{0}'";
        internal const string Gb2312 = "gb2312";
        // 标签
        internal const string RndJuZiTag = "[随机句子]";
        internal const string RndCiYuTag = "[随机词语]";
        internal const string RndLetterTag = "[随机字母]";
        internal const string RndNumberTag = "[随机数字]";
        internal const string SpecialCharTag = "[特殊字符]";
        internal const string ImageTag = "[图片]";
        /// <summary>
        /// Together with ImgTagEnd it wraps a picture address as &lt;img src="address" /&gt;, the
        /// same form HtmlEditor inserts.
        /// </summary>
        internal const string ImgTagStart = "<img src=\"";
        internal const string ImgTagEnd = "\" />";
        internal const string TitleTag = "[标题]";
        internal const string Keyword1Tag = "[关键词1]";
        internal const string Keyword2Tag = "[关键词2]";
        internal const string Keyword3Tag = "[关键词3]";
        internal const string SubjectTag = "[主题]";
        // 登录时网站要求稍后再试
        internal const string TryLaterText = "请稍后再试";
        // 纯文本内容的清理
        internal const string NbspEntity = "&nbsp;";
        internal const string Space = " ";
        internal const string CarriageReturn = "\r";
        internal const string LineFeed = "\n";
        internal const string Tab = "\t";
        internal const string Empty = "";
        // 状态日志, 不弹出提示
        internal const string StatusLogId = "3";
        internal const string ParamNotFind = "0";
        internal const string ServerMustDown = "ServerMustDown";
    }
}
