namespace SoHuHao
{
    /// <summary>
    /// The publisher's strings: its SQL over db/schema.sql, its log texts and the tags that
    /// TiHuan replaces (the ones the editors insert).
    /// </summary>
    internal static class Properties_Resources
    {
        // 产品的图片
        internal const string Website_TextContent00 = "select * from tupian where chanPinId={0}";
        internal const string Website_TextContent01 = "imgUrl";
        // 随机句子, 正文在 <body> 与 </body> 之间时只取正文
        internal const string Website_TextContent02 = "select * from tbl_RndJuZi";
        internal const string Website_TextContent03 = "QuestionC";
        internal const string Website_TextContent04 = "<body>";
        internal const string Website_TextContent05 = "</body>";
        // 随机词语
        internal const string Website_TextContent06 = "select CiYuName as Content from RndCiYu";
        // 产品的内容
        internal const string Website_TextContent07 = "select * from neirong where chanPinId={0}";
        internal const string Website_TextContent08 = "<body>";
        internal const string Website_TextContent09 = "</body>";
        // 文字替换
        internal const string Website_TextContent10 = "select * from WenZiTiHuan";
        internal const string Website_TextContent11 = "成功";
        // 产品的下一个未发送标题
        internal const string Website_TextContent12 = "select * from 通栏产品链接表 where 通栏产品ID=";
        internal const string Website_TextContent13 = " and 状态<>2 order by 通栏产品链接ID limit 1";
        internal const string Website_TextContent14 = "Id";
        internal const string Website_TextContent15 = "标题";
        internal const string Website_TextContent16 = "通栏产品ID";
        internal const string Website_TextContent17 = "作者";
        internal const string Website_TextContent18 = "文章链接";
        internal const string Website_TextContent19 = "文章网站";
        internal const string Website_TextContent20 = "状态";
        // 分类与属性 (GetCStr, GetAStr)
        internal const string Website_TextContent21 = "\\";
        internal const string Website_TextContent22 = ".mdb";
        internal const string Website_TextContent23 = "select * from Category where Id='";
        internal const string Website_TextContent24 = "'";
        internal const string Website_TextContent25 = "Name";
        internal const string Website_TextContent26 = Website_TextContent23;
        internal const string Website_TextContent27 = Website_TextContent24;
        internal const string Website_TextContent28 = Website_TextContent25;
        internal const string Website_TextContent29 = Website_TextContent23;
        internal const string Website_TextContent30 = Website_TextContent24;
        internal const string Website_TextContent31 = Website_TextContent25;
        internal const string Website_TextContent32 = Website_TextContent23;
        internal const string Website_TextContent33 = Website_TextContent24;
        internal const string Website_TextContent34 = Website_TextContent25;
        internal const string Website_TextContent35 = "select * from ShuXing where Id='";
        internal const string Website_TextContent36 = "'";
        internal const string Website_TextContent37 = "Name";
        internal const string Website_TextContent38 = Website_TextContent35;
        internal const string Website_TextContent39 = Website_TextContent36;
        internal const string Website_TextContent40 = Website_TextContent37;
        internal const string Website_TextContent41 = Website_TextContent35;
        internal const string Website_TextContent42 = Website_TextContent36;
        internal const string Website_TextContent43 = Website_TextContent37;
        // 未发送的标题
        internal const string Website_TextContent44 = "select * from 通栏产品链接表 where 状态<>2";
        // 日志
        internal const string Website_TextContent45 = "暂停";
        internal const string Website_TextContent46 = "暂停到 ";
        internal const string Website_TextContent47 = " 后继续发送";
        internal const string Website_TextContent48 = "登录";
        internal const string Website_TextContent49 = "登录失败，停止发送";
        internal const string Website_TextContent51 = "完成";
        internal const string Website_TextContent52 = "没有待发送的标题，停止发送";
        internal const string Website_TextContent53 = "已满";
        internal const string Website_TextContent54 = "今日已发送 ";
        internal const string Website_TextContent55 = " 篇，已到每日上限，停止发送";
        internal const string Website_TextContent57 = "没有可发送的产品，停止发送";
        internal const string Website_TextContent58 = "产品【";
        internal const string Website_TextContent59 = "】没有待发送的标题";
        internal const string Website_TextContent61 = "内容";
        internal const string Website_TextContent62 = "产品【";
        internal const string Website_TextContent63 = "】没有内容";
        internal const string Website_TextContent64 = "select * from ShuXing";
        internal const string Website_TextContent65 = "select * from FenLei where ClassName='{0}'";
        internal const string Website_TextContent66 = "gb2312";
        // 标签
        internal const string Website_TextContent67 = "[随机句子]";
        internal const string Website_TextContent71 = "[随机词语]";
        internal const string Website_TextContent75 = "[随机字母]";
        internal const string Website_TextContent77 = "[随机数字]";
        internal const string Website_TextContent79 = "[特殊字符]";
        internal const string Website_TextContent81 = "[图片]";
        internal const string Website_TextContent83 = "<img src=\"";
        internal const string Website_TextContent84 = "\" />";
        internal const string Website_TextContent86 = "[标题]";
        internal const string Website_TextContent87 = "[关键词1]";
        internal const string Website_TextContent88 = "[关键词2]";
        internal const string Website_TextContent89 = "[关键词3]";
        internal const string Website_TextContent90 = "[主题]";
        internal const string Website_TextContent91 = Website_TextContent67;
        internal const string Website_TextContent95 = Website_TextContent71;
        internal const string Website_TextContent99 = Website_TextContent75;
        internal const string Website_TextContent101 = Website_TextContent77;
        internal const string Website_TextContent103 = Website_TextContent79;
        internal const string Website_TextContent105 = Website_TextContent81;
        internal const string Website_TextContent107 = Website_TextContent83;
        internal const string Website_TextContent108 = Website_TextContent84;
        internal const string Website_TextContent110 = Website_TextContent86;
        internal const string Website_TextContent111 = Website_TextContent87;
        internal const string Website_TextContent112 = Website_TextContent88;
        internal const string Website_TextContent113 = Website_TextContent89;
        internal const string Website_TextContent114 = Website_TextContent90;
        // 登录时网站要求稍后再试
        internal const string Website_TextContent115 = "请稍后再试";
        // 纯文本内容的清理
        internal const string Website_TextContent116 = "&nbsp;";
        internal const string Website_TextContent117 = " ";
        internal const string Website_TextContent118 = "\r";
        internal const string Website_TextContent119 = "";
        internal const string Website_TextContent120 = "\n";
        internal const string Website_TextContent121 = "";
        internal const string Website_TextContent122 = "\t";
        internal const string Website_TextContent123 = "";
        // 状态日志, 不弹出提示
        internal const string Website_TextContent126 = "3";
        internal const string ParamNotFind = "0";
        internal const string ServerMustDown = "ServerMustDown";
    }
}
