/*
 * Collects static text helpers for scraping and cleaning HTML, reading and resolving URLs, making
 * random values, converting between full-width and half-width characters, and hex-encoded MD5 and
 * DES output, plus a wininet cookie import. Most scraping helpers turn caller-supplied marker text
 * into regex literals through CorrectPattern, and several first run the text through ReplaceTrim
 * to drop tags that end in a control character. Every random helper builds a new Random seeded by
 * GetRandomSeed, so calls share no generator state. The only shared field is the public, mutable
 * TeShuStr. Decrypt expects the uppercase hex produced by Encrypt under the same 8-character key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using System.Runtime.InteropServices; 
using System.Windows.Forms; 
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.IO;
using System.Web;


namespace SoHuHao
{
    /// <summary>
    /// Holds no instance state. CutStr, GetFirstStr and GetLastStr are instance methods, so calling
    /// them needs a TextHelper object, while everything else is static.
    /// </summary>
    public class TextHelper
    {
        //---------------------------设置IE Cookie----------------------------------- 
        //【名　称】InternetSetCookie
        //【功　能】调用wininet写入Cookie
        //【接　口】lpszUrlName		-Url
        //【　　】lbszCookieName	-Cookie名
        //【　　】lpszCookieData	-Cookie值
        //【返回值】是否成功
        [DllImport("wininet.dll", EntryPoint = "InternetSetCookie", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);

        //---------------------------过滤文本----------------------------------- 
        //【名　称】FilterText
        //【功　能】过滤文本
        //【接　口】str		-原文本
        //【返回值】过滤后的文本
        public static string FilterText(string str)
        {
            // Each tag becomes a single space rather than being deleted, so words on either side
            // of a tag stay apart: "a<br>b" gives "a b". Compare ClearHTML, which deletes tags
            // outright.
            return Regex.Replace(str, @"<[^>]+>", " ");
        }

        //---------------------------MD5加密----------------------------------- 
        //【名　称】Md5
        //【功　能】MD5加密
        //【接　口】str		-要加密的文本
        //【返回值】加密后的文本
        //【调用示例】
        public static string Md5(string str)
        {
            // Hashes the UTF-8 bytes of the input, so any non-ASCII text gives a different digest
            // than it would under another encoding. The 16-byte MD5 digest always comes back as 32
            // uppercase hex characters.
            string cl = str;
            string pwd = "";
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();//实例化一个md5对像
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(cl));
            // The "X2" format pads each byte to two digits (byte 10 becomes "0A"), which keeps the
            // output length fixed at 32.
            for (int i = 0; i < s.Length; i++)
            {
                // 将得到的字节使用十六进制大写格式输出。
                pwd = pwd + s[i].ToString("X2");
            }
            return pwd.ToString();
        }

        //---------------------------从Url中截取数据----------------------------------- 
        //【名　称】GetValuesInData
        //【功　能】从Url中截取数据
        //【接　口】postData	-Url
        //【　　】keyName	-参数名
        //【返回值】命中结果组合List
        //【调用示例】
        public static List<string> GetValuesInData(string postData, string keyName)
        {
            List<string> strlist = new List<string>();
            // The key must follow the start of the text, '&' or '?', so "xa=1&a=2" searched for
            // "a" yields only "2". keyName is placed into the pattern without escaping, so any
            // regex metacharacters in it act as regex syntax. The value runs up to the next '&' or
            // the end of the text.
            string sbind = @"(?:^|&|\?)" + keyName + "=([^&]*)(&|$)"; 
            // Matches do not overlap, and the trailing (&|$) group consumes the '&' after each
            // value. A key that directly follows a match of the same key therefore has no
            // separator left to anchor on.
            foreach (Match m in Regex.Matches(postData, sbind))
            {
                // Each raw value is URL-decoded as UTF-8 before it is stored, so "%E4%B8%AD" or
                // "+" come back decoded.
                strlist.Add(DeUtf8(m.Groups[1].Value));
            }
            return strlist;
        }

        //---------------------------从Url中截取数据----------------------------------- 
        //【名　称】GetValueInData
        //【功　能】从Url中截取数据
        //【接　口】postData	-Url
        //【　　】keyName	-参数名
        //【返回值】Url中对应参数值
        //【调用示例】
        public static string GetValueInData(string postData, string keyName)
        {
            // Same pattern as GetValuesInData, but only the first occurrence of the key is used.
            string sbind = @"(?:^|&|\?)" + keyName + "=([^&]*)(&|$)";
            Match m = Regex.Match(postData, sbind);
            // With no match, the failed Match still exists and its group value is empty, so the
            // caller gets an empty string back.
            if (m != null)
                return DeUtf8(m.Groups[1].Value);
            else
                return "";
        }

        //---------------------------按关键字替换Url中的值----------------------------------- 
        //【名　称】ReplaceValue
        //【功　能】按关键字替换Url中的值
        //【接　口】postData	-Url
        //【　　】keyName	-参数名
        //【　　】value	-要替换的值
        //【　　】ContainerKey	-搜索是不是要包含keyName本身
        //【返回值】替换后的Url
        //【调用示例】
        public static string ReplaceValue(string postData, string keyName, string value,bool containerKey)
        {
            // Despite the URL wording above, this matches a literal "<keyName>" tag plus every
            // following character up to the next '<'. keyName is not regex-escaped, and '$'
            // sequences in value act as substitution tokens.
            string sbind = @"<"+ keyName + @">[^<]*";
            if (containerKey)
            {
                // The tag itself is replaced too: for "<id>5</id>", key "id" and value "9", the
                // result is "9</id>".
                postData=Regex.Replace(postData, sbind, value);
            }
            else{
                // The tag is kept and only its text changes: the same input gives "<id>9</id>".
                postData = Regex.Replace(postData, sbind, "<" + keyName + ">" + value);
            }
            return postData;
        }

        //---------------------------UTF8解码----------------------------------- 
        //【名　称】DeUTF8
        //【功　能】UTF8解码
        //【接　口】str	-要解码的字符串
        //【返回值】解码后的文本
        //【调用示例】
        public static string DeUtf8(string str)
        {
            // HttpUtility.UrlDecode turns '+' into a space and reads %XX escapes as UTF-8 bytes.
            return HttpUtility.UrlDecode(str, Encoding.UTF8);
        }

        //---------------------------UTF8编码----------------------------------- 
        //【名　称】EnUTF8
        //【功　能】UTF8编码
        //【接　口】str	-要编码的字符串
        //【返回值】编码后的文本
        //【调用示例】
        public static string EnUtf8(string str)
        {
            // HttpUtility.UrlEncode writes spaces as '+' and non-ASCII characters as UTF-8 %XX
            // escapes.
            return HttpUtility.UrlEncode(str, Encoding.UTF8);
        }

        //---------------------------取一个范围值内的随机数----------------------------------- 
        //【名　称】GetRandStr
        //【功　能】取一个范围值内的随机数
        //【接　口】len	-文本的长度
        //【返回值】对应长度的随机数
        //【调用示例】
        public static string GetRandStr(int len)
        {
            string Str = "0123456789";
            string UnnumStr = "";
            // Builds the result one digit at a time. len 4 gives something like "0371"; the string
            // form keeps leading zeros, and len of zero or less gives an empty string.
            for (int i = 0; i < len; i++)
            {
                // Str.Length is 10, so each call picks an index 0–9, and that index is appended as
                // the digit itself.
                UnnumStr = UnnumStr + GetARandNum(Str.Length);
            }
            return UnnumStr;
        }

        //---------------------------返回一位随机数字----------------------------------- 
        //【名　称】GetARandNum
        //【功　能】返回一位随机数字
        //【接　口】
        //【返回值】0-9之间的随机数
        //【调用示例】
        public static string GetARandNum()
        {
            // A new Random is made on each call, seeded from the cryptographic generator. Calls in
            // quick succession therefore do not get the same seed.
            Random R = new Random(GetRandomSeed());
            return R.Next(10).ToString();
        }

        //---------------------------返回范围内的随机数----------------------------------- 
        //【名　称】GetARandNum
        //【功　能】返回范围内的随机数
        //【接　口】n	-上限（不含）
        //【返回值】0到n-1之间的随机数
        //【调用示例】
        public static int GetARandNum(int n)
        {
            // n must not be negative, or Random.Next throws. n of 0 returns 0.
            Random R = new Random(GetRandomSeed());
            return R.Next(n);
        }

        //---------------------------返回a~z随机字符----------------------------------- 
        //【名　称】GetARandWord
        //【功　能】返回a~z随机字符
        //【接　口】
        //【返回值】a~z之间的随机字符
        //【调用示例】
        public static string GetARandWord()
        {
            Random R = new Random(GetRandomSeed());
            // The upper bound of Next is exclusive, so codes 97 through 122 are possible, which
            // covers 'a' to 'z'.
            int c = R.Next(97, 123);
            return (char)c + "";
        }



        //---------------------------返回TeShuStr中随机一个字符----------------------------------- 
        //【名　称】GetATeShuWord
        //【功　能】返回TeShuStr中随机一个字符
        //【接　口】
        //【返回值】随机一个字符串
        //【调用示例】
        public static String TeShuStr = "0123456789";
        /// <summary>
        /// Picks one character of the public field TeShuStr, which any caller can reassign. If
        /// TeShuStr is empty, Next(0, 0) returns 0 and the indexing throws.
        /// </summary>
        public static string GetATeShuWord()
        { 
            Random R = new Random(GetRandomSeed());
            int c = R.Next(0, TeShuStr.Length);
            return TeShuStr[c] + "";
        }

        //---------------------------取无重复值的随机种子---------------------------------
        //【名　称】GetRandomSeed
        //【功　能】取无重复值的随机种子
        //【接　口】无
        //【返回值】随机种子值
        //【调用示例】
        public static int GetRandomSeed()
        {
            byte[] bytes = new byte[4];
            // Four bytes from the cryptographic generator are read as one Int32, so the seed can
            // be any int value, negative ones included.
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            rng.GetBytes(bytes);
            return BitConverter.ToInt32(bytes, 0);
        }


        //---------------------------数组打乱---------------------------------
        //【名　称】DaLuan
        //【功　能】数组打乱
        //【接　口】list	-要打乱的数组
        //【返回值】无
        //【调用示例】
        public static void DaLuan<T>(List<T> list)
        {
            // A null list is ignored rather than throwing. An empty list or a one-item list passes
            // through the loop unchanged.
            if (list == null)
                return;

            int cnt = list.Count;

            // Each position i is swapped with a position j drawn from the whole list, not only
            // from i onward. Every element may therefore move more than once.
            for (int i = 0; i < cnt; i++)
            {
                int j = GetARandNum(cnt);
                // When j equals i, Exch leaves the list as it is.
                Exch<T>(list, i, j);
            }
        }

        //---------------------------交换数组中的两个值---------------------------------
        //【名　称】Exch
        //【功　能】交换数组中的两个值
        //【接　口】list	-要打乱的数组
        //【      】i      -要交换的数组位置
        //【      】j      -要交换的数组位置
        //【返回值】无
        //【调用示例】
        public static void Exch<T>(List<T> list, int i, int j)
        {
            // Swaps in place through a temporary. Indexes outside the list make List<T> throw
            // ArgumentOutOfRangeException.
            T temp = list[i];
            list[i] = list[j];
            list[j] = temp;
        }

        //---------------------------直接使用毫秒数当时间的随机数----------------------------------- 
        //【名　称】GetTimeNumStr
        //【功　能】返回可能存在小概率重复的时间数字
        //【接　口】
        //【返回值】返回13位毫秒数的时间
        //【调用示例】
        public static string GetTimeNumStr()
        {
            DateTime dt = new DateTime(1970, 1, 1);
            // Counts milliseconds from the Unix epoch to local DateTime.Now, not UTC. The "0"
            // format rounds to a whole number with no separators.
            String partaa = (DateTime.Now - dt).TotalMilliseconds.ToString("0");
            return partaa;
        }

        //---------------------------替换文本----------------------------------- 
        //【名　称】Replace
        //【功　能】替换文本
        //【接　口】str		-原文本
        //【　　】substr	-被替换文本
        //【　　】repstr	-替换文本
        //【　　】count		-替换次数
        //【返回值】替换后的文本
        //【调用示例】
        public static string Replace(string str, string substr, string repstr, int count)
        {
            // If substr never occurs, the text is returned at once. This also means count only
            // matters when there is at least one hit.
            int i = str.IndexOf(substr);
            if (i == -1)
                return str;

            // A count of zero or less replaces nothing.
            for (int j = 0; j < count; j++)
            {
                // Each pass searches again from the start of the already-changed text.
                // Replace("a-b-c", "-", "+", 1) gives "a+b-c", but if repstr itself contains
                // substr, a later pass can hit the inserted text.
                i = str.IndexOf(substr);
                if (i == -1)
                    return str;

                // Rebuilds the string as the part before the hit, the replacement, and the part
                // after the hit.
                String str1 = str.Substring(0, i);
                String str2 = str.Substring(i + substr.Length);
                str = str1 + repstr + str2;
            }
            return str;
        }

        //---------------------------隔开文本----------------------------------- 
        //【名　称】Split
        //【功　能】隔开文本
        //【接　口】str		-原文本
        //【　　】substr	-要隔开的标志
        //【返回值】原文本数组
        //【调用示例】
        public static string[] Split(string str,string substr)
        {
            // Escapes the separator first, so it splits on literal text: Split("a||b", "||") gives
            // {"a", "b"} rather than treating "|" as alternation.
            return Regex.Split(str, CorrectPattern(substr));
        }

        //---------------------------ASP的Chr方法一样----------------------------------- 
        //【名　称】Chr
        //【功　能】ASP的Chr方法一样
        //【接　口】n		-原文本
        //【返回值】新文本
        //【调用示例】
        public static string Chr(int n)
        {
            // Convert.ToChar accepts 0 through 65535 only; any other value throws
            // OverflowException.
            return Convert.ToChar(n).ToString();
        }

        //---------------------------清除html中的标签----------------------------------- 
        //【名　称】ClearHTML
        //【功　能】清除html中的标签
        //【接　口】strContent		-原文本
        //【返回值】新文本
        //【调用示例】
        public static string ClearHTML(string strContent)
        {
            // An empty input returns an empty string; a null input throws before this check can
            // run.
            if (strContent.Length > 0)
            {
                string strReplace = @"<[^>]+>";
                Regex r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                // Tags are deleted with no space left behind, so "a<br>b" becomes "ab".
                strContent = r.Replace(strContent, "");
                return strContent;
            }
            return "";
        }

        //---------------------------检查HTML文本----------------------------------- 
        //【名　称】CheckHTML
        //【功　能】清除标签并转换特殊字符
        //【接　口】str		-原文本
        //【返回值】新文本
        public static string CheckHTML(string str)
        {
            try
            {
                Regex r = new Regex(@"<[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                str = r.Replace(str, "");
                r = null;
                // Tags are removed before escaping, so only stray quotes and angle brackets left
                // over get turned into &quot;, &lt; and &gt;. Non-breaking-space entities are
                // dropped rather than turned into spaces.
                str = str.Replace("&nbsp;", "").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
                return str;
            }
            catch
            {
                // Any failure, such as a null input, yields an empty string instead of an
                // exception.
                return "";
            }
        }

        //---------------------------截取文本的长度----------------------------------- 
        //【名　称】CutLen
        //【功　能】截取文本的长度
        //【接　口】strContent	-原文本
        //【　　】len		-截取的长度
        //【返回值】新文本
        //【调用示例】
        public static string CutLen(string strContent, int len)
        {
            // Tags are stripped first, so their markup never counts toward the length limit.
            strContent = ClearHTML(strContent);
            // Entities are decoded before measuring, so "&amp;" counts as one character. Only
            // paired CRLF sequences are removed; a lone LF stays.
            strContent = HttpUtility.HtmlDecode(strContent).Trim().Replace("\r\n", "").Replace("\"", "");
            // "<b>abcdef</b>" with len 3 gives "abc……", while text no longer than len comes back
            // unchanged. A negative len makes Substring throw.
            return strContent.Length > len ? strContent.Substring(0, len) + "……" : strContent;
        }

        //==========================格式化HTML函数================================
        //名  称：ReplaceTrim
        //功  能：格式化html函数
        //参  数：str       格式化的原文
        //返回值：格式化后的文章
        //调用实例：
        public static string ReplaceTrim(string strContent)
        {
            try
            {
                // The pattern matches a tag whose last character before '>' is a backspace, tab,
                // LF or CR, such as "<br\n>". Such tags are removed whole, and all other tags are
                // left alone.
                string strReplace = @"<[^>]+" + Convert.ToChar(8) + @">";
                strReplace += @"|<[^>]+" + Convert.ToChar(9) + @">";
                strReplace += @"|<[^>]+" + Convert.ToChar(10) + @">";
                strReplace += @"|<[^>]+" + Convert.ToChar(13) + @">";
                Regex r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = r.Replace(strContent, "");
                r = null;
                return strContent;
            }
            catch
            {
                // Any failure, such as a null input, returns an empty string.
                return "";
            }
        }
        //---------------------------格式化HTML中的时间----------------------------------- 
        //【名　称】Formatime
        //【功　能】格式化HTML中的时间
        //【接　口】datime		-时间文本
        //【返回值】yyyy-MM-dd HH:mm:ss格式的时间文本
        //【调用示例】
        public static string Formatime(string datime)
        {
            try
            {
                // Strips tags plus the characters with codes 255 and 127 before parsing.
                datime = Regex.Replace(datime, "<[^>]+>", "").Replace(Convert.ToChar(255).ToString(), "").Replace(Convert.ToChar(127).ToString(), "");
                // Also drops tabs, single quotes and double quotes, so a value such as
                // "'2020-01-02'" can still be read.
                datime = Regex.Replace(datime, "<[^>]+>", "").Replace(Convert.ToChar(9).ToString(), "").Replace(Convert.ToChar(39).ToString(), "").Replace(Convert.ToChar(34).ToString(), "");
                // Convert.ToDateTime parses with the current culture, so the accepted date orders
                // depend on machine settings.
                DateTime date = Convert.ToDateTime(datime);
                return date.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
                // Any text that cannot be parsed silently becomes the current local time instead
                // of an error.
                DateTime date = DateTime.Now;
                return date.ToString("yyyy-MM-dd HH:mm:ss");
            }

        }

        //---------------------------格式化文本----------------------------------- 
        //【名　称】FormatStr
        //【功　能】格式化文本
        //【接　口】str		-原文本
        //【返回值】格式化后的文本
        //【调用示例】
        public static string FormatStr(string str)
        {
            string strReplace = str;
            // An empty input returns an empty string; a null input throws on the Length check.
            if (str.Length == 0)
                return "";

            strReplace = Regex.Replace(strReplace, @"<[^>]+>", "");
            // Double quotes become the ︺ mark rather than being removed. CheckNostr later turns
            // that mark into a single quote.
            strReplace = strReplace.Replace(Convert.ToChar(34).ToString(), @"︺");
            strReplace = strReplace.Replace(Convert.ToChar(13).ToString(), "");
            strReplace = strReplace.Replace(Convert.ToChar(10).ToString(), "");
            strReplace = strReplace.Replace(Convert.ToChar(9).ToString(), "");
            // Entities are decoded after tag stripping, so decoded "&lt;b&gt;" survives as literal
            // "<b>" text.
            strReplace = strReplace.Replace(@"&nbsp;", " ");
            strReplace = strReplace.Replace(@"&gt;", ">");
            strReplace = strReplace.Replace(@"&lt;", "<");
            return strReplace.Trim();
        }

        //---------------------------返回文本组成的数组----------------------------------- 
        //【名　称】FindMatch
        //【功　能】返回文本组成的数组
        //【接　口】strHTML	-原文本
        //【　　】start		-开始标志
        //【　　】last		-结束标志
        //【返回值】结果数组
        //【示列】
        //str='<ul> <li>11111</li><li>1111</li><li>111</li><li>11</li></ul>'
        //s = com.cutfirstfixed(str, "<li>", "</li>");
        //renew = s.split("</li>")
        //返回 结果 
        //array("11111","1111","111","11");
        public static string[] FindMatch(string str, string start, string last)
        {
            // Tags ending in a control character are dropped first, so they cannot split or hide a
            // marker.
            str = ReplaceTrim(str);
            string strReplace;
            string res = "";
            ArrayList arrMatch = new ArrayList();
            // Empty markers would match everywhere, so they give an empty array instead.
            if (start.Length == 0 || last.Length == 0)
                return new string[] { };

            try
            {

                // A lazy match between the escaped markers takes the shortest span each time.
                // "<li>1</li><li>2</li>" yields two matches rather than one spanning both.
                strReplace = CorrectPattern(start) + @"([\s\S]*?)" + CorrectPattern(last);

                Regex r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                // Matching ignores case, so "<LI>" also matches the marker "<li>".
                foreach (Match mchar in r.Matches(str))
                {
                    arrMatch.Add(mchar.Value);
                }
                // Joins all matches with "~" so that one Split call at the end can produce the
                // array. Any "~" inside the captured content therefore becomes an extra element.
                for (int i = 0; i < arrMatch.Count; i++)
                {
                    if (i == 0)
                    {
                        res = res + arrMatch[i].ToString();
                    }
                    else
                    {
                        res = res + "~" + arrMatch[i].ToString();
                    }
                }
                // Marker text is removed by a case-sensitive Replace, so a marker matched in a
                // different case stays in the result. Marker text inside the content is removed as
                // well.
                res = res.Replace(start, "");
                res = res.Replace(last, "");
                // With no matches, res is empty and the split yields a one-element array holding
                // an empty string, not an empty array.
                return Split(res, "~");
            }
            catch
            {
                // A regex or other failure gives an empty array.
                return new string[] { };
            }
        }

        //---------------------------格式化远程URL----------------------------------- 
        //【名　称】FormatRemoteUrl
        //【功　能】格式化远程URL
        //【接　口】CurrentUrl	-原本的url
        //【　　】URL		-要格式化的远程URL
        //【返回值】格式化后的URL
        //【示例】
        //com.FormatRemoteUrl("http://www.example.com/2010-05/23/content_175.htm", "15.htm");
        //返回 http://www.example.com/15.htm
        //com.FormatRemoteUrl("http://www.example.com/2010-05/23/content_175.htm", "http://www.example.com/15.htm");
        //返回 http://www.example.com/15.htm
        //com.FormatRemoteUrl("http://www.example.com/2010-05/23/content_175.htm", "/news/");
        //返回 http://www.example.com/news/

        public static string FormatRemoteUrl(string CurrentUrl, string URL)
        {
            string homeUrl = "";
            string replacepath = "";
            // Very short or overly long input returns an empty string before any parsing.
            if (URL.Length < 2 || URL.Length > 255 || CurrentUrl.Length < 2)
                return "";

            // Both URLs lose CR, LF and double quotes, and single quotes become ︺. Tags are
            // stripped afterward.
            CurrentUrl = Regex.Replace(CurrentUrl.Replace(Convert.ToChar(10).ToString(), "").Replace(Convert.ToChar(13).ToString(), "").Replace(Convert.ToChar(34).ToString(), "").Replace(Convert.ToChar(39).ToString(), @"︺"), @"<[^>]+>", "");
            URL = Regex.Replace(URL.Replace(Convert.ToChar(10).ToString(), "").Replace(Convert.ToChar(13).ToString(), "").Replace(Convert.ToChar(34).ToString(), "").Replace(Convert.ToChar(39).ToString(), @"︺"), @"<[^>]+>", "");
            if (CurrentUrl.IndexOf("/", 7) == -1)
            {
                homeUrl = CurrentUrl;
            }
            else
            {
                // homeUrl keeps the scheme and host without a trailing slash. A leading "/" in URL
                // can then be appended directly.
                homeUrl = CurrentUrl.Substring(0, CurrentUrl.IndexOf("/", 7));
            }
            if (homeUrl == "")
                homeUrl = CurrentUrl;

            // Only the first six characters are compared, case-sensitively. Absolute http, https,
            // rtsp and mms addresses and javascript links pass through untouched.
            switch (URL.Length >= 6 ? URL.Substring(0, 6) : URL)
            {
                case "http:/":
                case "https:":
                case "javasc":
                case "rtsp:/":
                case "mms://":
                    return URL;
            }
            // A root-relative path is joined onto the scheme and host.
            if (URL.Substring(0, 1) == "/")
            {
                return homeUrl + URL;
            }
            else if (URL.Length >= 3 && URL.Substring(0, 3) == "../")
            {
                string[] strCurrReplace;
                string[] strURLReplace;
                // Trace: a current URL made of scheme, host, two folders and a file splits on '/'
                // into 6 pieces (scheme, an empty piece, host, folder, folder, file), so i is 5.
                // For "../x.htm", splitting on "../" gives 2 pieces, so ii is 1.
                strCurrReplace = CurrentUrl.Split(new char[] { '/' });
                strURLReplace = URL.Split(new string[] { "../" }, StringSplitOptions.None);
                int i = strCurrReplace.Length - 1;
                int ii = strURLReplace.Length - 1;
                // With i 5 and ii 1, 5 > 3 holds, so the first i − ii = 4 pieces are rejoined.
                // That is the scheme, host and first folder, so the result is that folder plus
                // "/x.htm".
                if (i > (ii + 2))
                {
                    for (int k = 0; k < (i - ii); k++)
                    {
                        if (k == 0)
                        {
                            replacepath = replacepath + strCurrReplace[k];
                        }
                        else
                        {
                            replacepath = replacepath + "/" + strCurrReplace[k];
                        }
                    }
                }
                else
                {
                    // When there are more "../" steps than folders to climb, the path falls back
                    // to the bare scheme and host.
                    replacepath = homeUrl;
                }
                // Every "../" is removed, including any that are not at the start of URL.
                URL = URL.Replace("../", "");
                return replacepath + "/" + URL;

            }
            else
            {
                // Any other relative path is placed after the current page's folder, keeping the
                // trailing slash. Every "./" is removed from it first.
                homeUrl = CurrentUrl.Substring(0, CurrentUrl.LastIndexOf("/") + 1);

                return homeUrl + URL.Replace("./", "");

            }
        }

        //---------------------------格式化文本中的远程URL----------------------------------- 
        //【名　称】FormatContentUrl
        //【功　能】格式化文本中的远程URL
        //【接　口】str			-文本
        //【　　】url			-
        //【返回值】格式化后的文本
        public static string FormatContentUrl(string str, string URL)
        {
            string NewContent = "";
            string SomeOne = "";
            string SameSome = "";
            string Getsome = "";
            string strlj = "";
            Regex r = null;
            int i = 0;
            ArrayList arrM = new ArrayList();

            NewContent = str;
            try
            {
                // Captures href= or src= values that contain one of the listed file extensions,
                // plus any trailing non-space, non-'>' characters. A value such as a query string
                // after ".htm" is kept.
                r = new Regex(@"(href|src)=(([^""]+)(\.(gif|jpg|png|bmp|rar|zip|ppt|mp3|mpg|mpg|doc|xsl|xls|htm|html|jpeg|rmvb|pdf))(([^\s>]+)?))", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                foreach (Match mchar in r.Matches(str))
                {
                    // Strips the attribute name and double quotes, leaving only the raw address.
                    strlj = mchar.Value.Replace(@"src=", "").Replace(@"href=", "").Replace(Chr(34), "");
                    bool issame = false;
                    // Case-insensitive duplicates are skipped, so each address is rewritten only
                    // once.
                    for (i = 0; i < arrM.Count; i++)
                    {
                        if (arrM[i].ToString().ToUpper() == strlj.ToUpper())
                        {
                            issame = true;
                        }
                    }
                    if (!issame)
                        arrM.Add(strlj);

                }
                // With no matching links, the text comes back unchanged.
                if (arrM.Count == 0)
                {
                    return NewContent;
                }
                else
                {
                    for (i = 0; i < arrM.Count; i++)
                    {
                        Getsome = arrM[i].ToString();
                        // Values not starting with "http" are made absolute against URL as the
                        // current page. A value shorter than 4 characters makes Substring throw,
                        // which lands in the catch.
                        if (Getsome.Substring(0, 4).ToLower() != "http")
                        {
                            // String.Replace rewrites every occurrence of the address in the text,
                            // including occurrences inside longer strings.
                            NewContent = NewContent.Replace(Getsome, FormatRemoteUrl(URL, Getsome));
                        }
                    }
                    r = null;
                    return NewContent;
                }
            }
            catch
            {
                // Any failure discards the whole text and returns an empty string.
                return "";
            }
        }
        //---------------------------修改数据中的TAG名称----------------------------------- 
        //【名　称】ReplaceClass
        //【功　能】修改数据中的TAG名称
        //【接　口】ClassName	-原本的文本
        //【　　】ClassList	-要修改的替换词
        //【返回值】格式化后的
        //【示例】
        //com.ReplaceClass("aaa","aaa->bbb");
        //返回 bbb
        //com.ReplaceClass("aaa","aaa->bbb||aa->a");
        //返回 bbb
        //com.ReplaceClass("aaa","ccc->bbb||aa->a");
        //返回 aaa
        public static string ReplaceClass(string ClassName, string ClassList)
        {
            // A rule list too short to hold even "a->b" leaves the name trimmed but otherwise
            // unchanged.
            if (ClassList.Length < 3)
                return ClassName.Trim();
            ClassName = ClassName.Trim();
            if (ClassName.Length == 0)
                return "";

            try
            {
                // Rules are separated by "||" and applied in order, so each rule sees the output
                // of the one before it.
                string[] tmpArray = Split(ClassList, "||");
                for (int i = 0; i < tmpArray.Length; i++)
                {
                    // Each rule splits into an old part and a new part around "->".
                    string[] tmpArray2 = Split(tmpArray[i], "->");
                    // The replacement is a plain substring Replace. With "aaa" and
                    // "aaa->bbb||aa->a", the first rule gives "bbb" and the second then finds no
                    // "aa".
                    ClassName = ClassName.Replace(tmpArray2[0], tmpArray2[1]);
                }
                return ClassName;
            }
            catch
            {
                // A rule without "->" (index 1 missing) or with an empty old part throws, and the
                // result becomes an empty string.
                return "";
            }
        }

        //---------------------------整理文本的特殊字符----------------------------------- 
        //【名　称】CheckNoStr
        //【功　能】清除AccessSQL中的 引 号
        //【接　口】str  要清的字符串
        //【返回值】替换后的字符串
        //【调用示例】str= CheckNoStr(str);
        public static string CheckNostr(string str)
        {
            // Whitespace-only input returns an empty string.
            str = str.Trim();
            if (str.Length == 0)
                return "";

            // Removes NUL, tab, LF, CR, both quote characters and the character with code 255.
            str = str.Replace(Convert.ToChar(0).ToString(), "");
            str = str.Replace(Convert.ToChar(9).ToString(), "");
            str = str.Replace(Convert.ToChar(10).ToString(), "");
            str = str.Replace(Convert.ToChar(13).ToString(), "");
            str = str.Replace(Convert.ToChar(34).ToString(), "");
            str = str.Replace(Convert.ToChar(39).ToString(), "");
            str = str.Replace(Convert.ToChar(255).ToString(), "");
            // Runs after quote removal so that ︺ marks made by FormatStr or FormatRemoteUrl come
            // back as single quotes instead of being stripped.
            str = str.Replace(@"︺", "'");

            return str.Trim();
        }

        //---------------------------过滤文本中的选值----------------------------------- 
        //【名　称】CheckMatch
        //【功　能】过滤文本中的选值
        //【接　口】strContent	-原文
        //【　　】start		-开始标志
        //【　　】last		-结束标志
        //【返回值】过滤后的文本
        //【调用实例】
        //bodyhtml=com.CheckMatch(bodyhtml,"<scri"+"pt","</scrip"+"t>")
        public static string CheckMatch(string strContent, string start, string last)
        {
            // Empty content gives an empty string; an empty marker leaves the content untouched.
            if (strContent.Length == 0)
                return "";
            if (start.Length == 0)
                return strContent;
            if (last.Length == 0)
                return strContent;
            string strReplace = @"<[^>]+>";
            Regex rr = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            // Lazy, case-insensitive match from start marker to end marker. With "<script" and
            // "</script>", every script block is removed along with its contents.
            strReplace = CorrectPattern(start) + @"([\s\S]*?)" + CorrectPattern(last);
            Regex r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // Blocks go first, while their markers are still intact.
            strContent = r.Replace(strContent, "");
            // Then every remaining tag is stripped, so the result is plain text.
            strContent = rr.Replace(strContent, "");

            return strContent;

        }


        //---------------------------对字符正则的特殊字符进行加\处理----------------------------------- 
        //【名　称】CorrectPattern
        //【功　能】对字符正则的特殊字符进行加\处理
        //【接　口】str	-原文
        //【返回值】替换后的值
        //【调用示例】
        public static string CorrectPattern(string str)
        {
            str = str.Replace("\"", "\"");
            str = str.Replace("'", "\'");
            str = str.Replace("'<'", "'<'");
            str = str.Replace("'>'", "'>'");
            str = str.Replace("'{'", "\\{");
            str = str.Replace("'}'", "\\}");
            str = str.Replace("'|'", "\\|");

            // Entity forms of '<' and '>' are turned into real characters before escaping, so
            // markers may be given either way.
            str = str.Replace("&lt;", "<");
            str = str.Replace("&gt;", ">");

            // Backslashes are doubled before any others are escaped, so the backslashes added for
            // the characters below are not doubled again.
            str = str.Replace("\\", "\\\\");
            str = str.Replace("(", "\\(");
            str = str.Replace(")", "\\)");
            str = str.Replace("^", "\\^");
            str = str.Replace("[", "\\[");
            str = str.Replace("]", "\\]");
            str = str.Replace("+", "\\+");
            str = str.Replace("?", "\\?");
            str = str.Replace(".", "\\.");
            str = str.Replace("$", "\\$");
            str = str.Replace("*", "\\*");
            str = str.Replace("/", "\\/");
            str = str.Replace("|", "\\|");
            str = str.Replace("{", "\\{");
            return str;

        }

        //---------------------------转换成全角-------------------------------------
        //【名　称】ToQuanJiao
        //【功　能】转换成全角
        //【接　口】input	-原文
        //【返回值】转换成全角后的文本
        //【调用示例】
        public static string ToQuanJiao(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // A normal space (32) becomes the ideographic space (12288).
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                // Printable ASCII 33–126 shifts by 65248 into the full-width block 65281–65374:
                // '!' (33) becomes 65281. All other characters stay as they are.
                if (c[i] > 32 && c[i] < 127)
                    c[i] = (char)(c[i] + 65248);
            }
            return new string(c);
        }
        //---------------------------转换成半角-------------------------------------
        //【名　称】ToHalfWidth
        //【功　能】转换成半角
        //【接　口】input	-原文
        //【返回值】转换成半角后的文本
        //【调用示例】
        public static string ToHalfWidth(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Reverse of ToQuanJiao: the ideographic space becomes a normal space.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                // Full-width 65281–65374 shifts back down by 65248, so 65281 becomes '!'.
                // Characters outside that range are kept.
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        //---------------------------替换连续的字符-------------------------------------
        //【名　称】ReplaceSpace
        //【功　能】把连续出现的字符替换为新文本
        //【接　口】str		-原文
        //【　　】minSpace	-最少连续个数
        //【　　】maxSpace	-最多连续个数
        //【　　】OldChar	-要替换的字符
        //【　　】NewChar	-替换后的文本
        //【返回值】替换后的文本
        public static string ReplaceSpace(string str, int minSpace, int maxSpace, char OldChar, string NewChar)
        {
            // Null or empty input is returned as it is.
            if (string.IsNullOrEmpty(str))
                return str;
            // Works from the longest run down to the shortest, so a long run is not first broken
            // into shorter pieces. Five spaces with min 2, max 3 and "_" become "_" plus two
            // spaces after the 3-run pass, then "__" after the 2-run pass.
            for (int i = maxSpace; i >= minSpace; i--)
            {
                string s = OldChar.ToString();
                // Builds a run of exactly i copies; an i of 0 or 1 both leave a single character.
                for (int j = 1; j < i; j++)
                {
                    s += OldChar.ToString();
                }
                // If NewChar contains OldChar, later passes with shorter runs can act on the
                // inserted text.
                str = str.Replace(s, NewChar);
            }
            return str;
        }

        //---------------------------Html转Ubb代码-------------------------------------
        //【名　称】Html2Ubb
        //【功　能】Html转Ubb代码
        //【接　口】strContent		-原文
        //【　　】sRemvoeCode		-要过滤的指令
        //【返回值】替换后的文本
        //【调用示例】
        public static string Html2Ubb(string strContent, string sRemvoeCode)
        {
            if (strContent.Length > 0)
            {
                // A flag string shorter than 21 characters is replaced by the default, which is
                // eleven 0/1 flags separated by '|'. A longer string that splits into fewer than
                // 11 pieces makes the indexing below throw.
                if (sRemvoeCode.Length < 21)
                {
                    sRemvoeCode = "0|1|1|1|1|1|1|1|0|0|1";
                }
                // Flag positions 0 and 2–10 each turn on one removal step; position 1 is never
                // read.
                string[] sTemp = Split(sRemvoeCode, "|");

                string strReplace = null;
                Regex r = null;
                // Flag 0 removes whole anchor elements, link text included, as long as the text is
                // 1000 characters or fewer.
                if (sTemp[0] == "1")
                {
                    strReplace = @"<a(.[^>]*)>([\s\S]{1,1000}?)<\/a(.[^>]*)>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");
                }

                // Flags 2 and 3 drop script blocks and html blocks along with everything between
                // their tags.
                if (sTemp[2] == "1")
                {
                    strReplace = @"<script[^>]*[\s\S]*?</script>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");
                }
                if (sTemp[3] == "1")
                {
                    strReplace = @"<html[^>]*[\s\S]*?</html>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");
                }

                if (sTemp[4] == "1")
                {
                    // Flag 4 drops the head block, then HTML comments.
                    strReplace = @"<head[^>]*[\s\S]*?</head>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                    strReplace = @"<!--[\s\S]*?-->";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                }
                if (sTemp[5] == "1")
                {

                    // Flag 5 removes only the tags of form controls, embeds, images, frames and
                    // divs; the text between them stays.
                    strReplace = @"<\/?(marquee|object|form|textarea|button|inpu)[^>]*>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                    strReplace = @"<\/?(img|frame|div)[^>]*>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                }
                if (sTemp[6] == "1")
                {

                    // Flag 6 drops font-size and font-family declarations up to the next ';'.
                    strReplace = @"font-size.[^;]{0,50};";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                    strReplace = @"font-family.[^;]{0,50};";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");


                }
                if (sTemp[7] == "1")
                {

                    // Flag 7 does the same, but the value may run past ';' and stops only at a '>'
                    // or after 50 characters.
                    strReplace = @"font-size..[^>]{0,50};";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                    strReplace = @"font-family..[^>]{0,50};";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                }
                if (sTemp[8] == "1")
                {
                    // Flags 8 and 9 remove opening div tags, then closing divs and every span tag.
                    strReplace = @"<div((.[^<]*)|)>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");
                }
                if (sTemp[9] == "1")
                {

                    strReplace = @"</div>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");

                    strReplace = @"<\/?span[^>]*>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");
                }
                if (sTemp[10] == "1")
                {

                    // Flag 10 strips every remaining tag.
                    strReplace = @"<[^>]+>";
                    r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    strContent = r.Replace(strContent, "");
                }

                // Always runs: tags ending in a backspace, tab, LF or CR are removed, as
                // ReplaceTrim does.
                strReplace = @"<[^>]+" + Chr(8) + @">";
                strReplace += @"|<[^>]+" + Chr(9) + @">";
                strReplace += @"|<[^>]+" + Chr(10) + @">";
                strReplace += @"|<[^>]+" + Chr(13) + @">";


                r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = r.Replace(strContent, "");

                //替换掉类
                strReplace = @"<\?xml(.[^>]*)>";
                // Always runs: XML declarations and o:p tags are removed.
                r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = r.Replace(strContent, "");

                strReplace = @"<\/?o:p>";
                r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = r.Replace(strContent, "");

                // Removes everything from "class=" up to the end of the tag, leaving the tag's
                // closing '>' in place.
                strReplace = @"class=([^>]+)";//MsoNormal
                r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = r.Replace(strContent, "");

                // Tags that open with "<%" are replaced by two single quotes rather than deleted.
                strReplace = @"<" + Chr(37) + @"[^>]+>";
                r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = r.Replace(strContent, "''");

                strReplace = @"<" + Chr(37) + @"=([^>]+)>";
                r = new Regex(strReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                strContent = r.Replace(strContent, "''");
                r = null;
                return strContent;
            }
            return "";
        }

        //---------------------------文本过滤反斜线-------------------------------------
        //【名　称】HtmlFormat
        //【功　能】文本过滤反斜线
        //【接　口】strContent		-原文
        //【返回值】替换后的文本
        //【调用示例】
        public static string HtmlFormat(string strContent)
        {
            string reStr = strContent;
            try
            {
                // Finds tags in the original text and rewrites each one in reStr. Only tags ending
                // in a control character change, since ReplaceTrim removes those and leaves all
                // others as they are.
                foreach (Match mchar in Regex.Matches(strContent, @"<[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                {
                    reStr = reStr.Replace(mchar.Value, ReplaceTrim(mchar.Value));
                }
            }
            catch
            {
                // On any failure, the input is returned unchanged.
                return strContent;
            }
            return reStr;

        }

        //---------------------------根据起始和终止文字截取文本----------------------------------- 
        //【名　称】CutFirstFixed
        //【功　能】根据起始和终止文字截取文本
        //【接　口】strHTML		文本
        //【　　】start		-开始标志
        //【　　】last		-结束标志
        //【返回值】替换后的文本
        //【调用实例】
        //str="head123456tongze";
        //s = com.cutfirstfixed(str,"head","tongze");
        //返回 "123456"
        public static string CutFirstFixed(string strHTML, string start, string last)
        {
            try
            {
                string strReplace;
                string res = "";
                int slen = start.Length;
                int llen = last.Length;

                // Builds a lazy, case-insensitive pattern between the escaped markers; only the
                // first match is used.
                strReplace = CorrectPattern(start) + @"([\s\S]*?)" + CorrectPattern(last);
                Regex r = new Regex(strReplace, RegexOptions.IgnoreCase);

                foreach (Match mchar in r.Matches(strHTML))
                {
                    res = mchar.Value;
                    break;
                }
                r = null;
                // The markers are cut off by their raw lengths. For "head123456tongze" the match
                // is 16 characters long, 16 − 6 − 4 = 6, so "123456" is returned.
                if (res.Length - llen - slen > 0)
                {
                    // An empty span between the markers, or no match at all, gives an empty
                    // string.
                    return res.Substring(slen, res.Length - llen - slen);
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }

        }

        //---------------------------根据起始和终止文字截取文本----------------------------------- 
        //【名　称】CutFixed
        //【功　能】根据起始和终止文字截取文本
        //【接　口】strHTML	-原文
        //【　　】start		-开始标志
        //【　　】last		-结束标志
        //【返回值】替换后的文本
        //【调用实例】
        //str="head123456tongze";
        //s = com.cutfirstfixed(str,"head","tongze");
        //返回 "123456"
        public static string CutFixed(string strHTML, string start, string last)
        {
            try
            {
                // Unlike CutFirstFixed, tags ending in a control character are removed first.
                strHTML = ReplaceTrim(strHTML);
                string strReplace;
                string res = "";
                int slen = start.Length;
                int llen = last.Length;

                strReplace = CorrectPattern(start) + @"([\s\S]*?)" + CorrectPattern(last);
                Regex r = new Regex(strReplace, RegexOptions.IgnoreCase);

                // The loop runs to the end, so the last non-overlapping match wins, not the first.
                foreach (Match mchar in r.Matches(strHTML))
                {
                    res = mchar.Value;
                }
                r = null;
                // Trims the marker lengths off the match, as CutFirstFixed does.
                if (res.Length - llen - slen > 0)
                {
                    return res.Substring(slen, res.Length - llen - slen);
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }			
        }

        //---------------------------ADO截取字符串中汉字为两个字符----------------------------------- 
        //【名　称】CutStr
        //【功　能】ADO截取字符串中汉字为两个字符
        //【接　口】Str	-原始字符串
        //【　　】StrLen		-截取长度
        //【返回值】替换后的文本
        //【调用实例】
        //str=com.cutstr("heuimnd543f",6);
        //返回 "heuimn"
        //str=com.cutstr("5g5g赋梵蒂芬",6);
        //返回 "5g5g赋"
        public string CutStr(string Str, int StrLen)
        {
            // A null string returns null.
            if (Str != null && !Convert.IsDBNull(StrLen))
            {
                int l = 0;
                // Counts width so that characters above code 255 take 2 units and all others take
                // 1.
                for (int i = 0; i <= StrLen; i++)
                {

                    // Width is checked before the end of the string. "5g5g赋梵蒂芬" with 6 reaches
                    // width 6 after "5g5g赋" and returns "5g5g赋...". A string that exactly fills
                    // the width also gets "...".
                    if (l >= StrLen)
                    {
                        Str = Str.Substring(0, i) + "...";
                        break;
                    }
                    else if (i >= Str.Length)
                    {
                        // A string narrower than the limit is returned whole, with no suffix.
                        Str = Str.Substring(0, i);
                        break;
                    }
                    int n = Math.Abs((int)Str[i]);
                    if (n > 255)
                    {
                        l += 2;
                    }
                    else
                    {
                        l += 1;
                    }
                }
            }
            else
            {
                Str = null;
            }
            return Str;
        }

        //---------------------------截取字符串指定子串左段----------------------------------- 
        //【名　称】GetFirstStr
        //【功　能】截取字符串指定子串左段
        //【接　口】strOriginal		-原始字符串
        //【　　】strSymbol		-子串
        //【返回值】替换后的文本
        public string GetFirstStr(string strOriginal, string strSymbol)
        {
            // get first str
            int len = strOriginal.IndexOf(strSymbol);
            // Keeps the text before the first occurrence of the symbol. Without a match, the
            // original text is returned.
            if (len != -1) strOriginal = strOriginal.Substring(0, len);
            return strOriginal;
        }

        //---------------------------截取字符串指定子串右段----------------------------------- 
        //【名　称】GetLastStr
        //【功　能】截取字符串指定子串右段
        //【接　口】strOriginal		-原始字符串
        //【　　】strSymbol		-子串
        //【返回值】替换后的文本
        public string GetLastStr(string strOriginal, string strSymbol)
        {

            int len = strOriginal.LastIndexOf(strSymbol);
            // Keeps the text after the last occurrence of the symbol. Without a match, the
            // original text is returned.
            if (len != -1) strOriginal = strOriginal.Substring(len + strSymbol.Length);
            return strOriginal;

        }





        //---------------------------返回加密过的文本----------------------------------- 
        //【名　称】Encrypt
        //【功　能】返回加密过的文本
        //【接　口】sKey			-加密KEY，未指定时使用默认KEY
        //【　　】pToEncrypt		-所写信息
        //【返回值】替换后的文本
        public static string Encrypt(string pToEncrypt)
        {
            // Builds the default key one character at a time from a fixed table of eight character
            // codes, then delegates to the keyed overload.
            string mykey = "";
            int[] mykeyint = { 80, 76, 65, 67, 69, 72, 76, 68 };
            foreach (var iii in mykeyint)
                mykey = mykey + ((char)(iii)).ToString();
            return Encrypt(pToEncrypt, mykey);
        }

        /// <summary>
        /// DES needs an 8-byte key, and the same bytes are used as the IV. A key whose ASCII form
        /// is not 8 bytes makes the Key assignment throw.
        /// </summary>
        public static string Encrypt(string pToEncrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            // The plaintext is encoded with Encoding.Default, the system's ANSI code page.
            byte[] inputByteArray = Encoding.Default.GetBytes(pToEncrypt);
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block, so the output is a whole number of
            // 8-byte blocks: 5 input bytes give 8 output bytes, or 16 hex characters.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            // Each ciphertext byte becomes two uppercase hex digits, the format Decrypt reads
            // back.
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }
        #region 解密
        //---------------------------解密函数----------------------------------- 
        //【名　称】Decrypt
        //【功　能】解密函数
        //【接　口】sKey			-加密KEY，未指定时使用默认KEY
        //【　　】pToDecrypt		-所加密信息
        //【返回值】替换后的文本
        public static string Decrypt(string pToDecrypt)
        {
            // Uses the same fixed eight-code key table as Encrypt, so text from the default
            // Encrypt decrypts here.
            string mykey = "";
            int[] mykeyint = { 80, 76, 65, 67, 69, 72, 76, 68 };
            foreach (var iii in mykeyint)
                mykey = mykey + ((char)(iii)).ToString();
            return Decrypt(pToDecrypt, mykey);
        }

        /// <summary>
        /// Expects the uppercase or lowercase hex written by Encrypt, under the same 8-character
        /// key.
        /// </summary>
        public static string Decrypt(string pToDecrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            // Reads two hex digits per byte; an odd final character is ignored, and a non-hex pair
            // throws FormatException.
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            // The key and IV must match those used by Encrypt. A wrong key usually fails at
            // FlushFinalBlock with a padding error.
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            // The decrypted bytes are decoded as UTF-8.
            return System.Text.Encoding.GetEncoding("utf-8").GetString(ms.ToArray());
        }

        #endregion
    }
}
