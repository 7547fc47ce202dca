using SoHuHao;
using Xunit;

namespace Tests
{
    // TextHelper's HTML and text tools.
    public class TextHelperTests
    {
        // Tags are taken out as patterns, not as literal text; comments and script blocks go whole.
        [Fact]
        public void TagFilters()
        {
            Assert.Equal("a b", TextHelper.FilterText("a<br>b"));
            Assert.Equal("x <y", TextHelper.FormatStr("<b>x</b> &lt;y"));
            Assert.Equal("ab", TextHelper.ReplaceTrim("a<p\n>b"));
            Assert.Equal("xy", TextHelper.Html2Ubb("x<!-- a > b --><p\t>y", "0|0|0|0|1|0|0|0|0|0|0"));
            Assert.Equal("ab", TextHelper.CheckMatch("a<script>var x;</script><b>b</b>", "<script", "</script>"));
        }

        // What lies between a start and an end marker, apostrophes among them.
        [Fact]
        public void CutBetweenMarkers()
        {
            Assert.Equal("123456", TextHelper.CutFirstFixed("head123456tongze", "head", "tongze"));
            Assert.Equal("2", TextHelper.CutFixed("<i>1</i><i>2</i>", "<i>", "</i>"));
            Assert.Equal(new[] { "11111", "1111", "111", "11" }, TextHelper.FindMatch("<ul> <li>11111</li><li>1111</li><li>111</li><li>11</li></ul>", "<li>", "</li>"));
            Assert.Equal("hi", TextHelper.CutFirstFixed("say 'hi' now", "'", "'"));
        }

        // A relative address with parent folders, and a tail after a symbol that is not there.
        [Fact]
        public void UrlsAndTails()
        {
            string page = "http://www.example.com/2010-05/23/content_175.htm";
            Assert.Equal("http://www.example.com/2010-05/15.htm", TextHelper.FormatRemoteUrl(page, "../15.htm"));
            Assert.Equal("http://www.example.com/15.htm", TextHelper.FormatRemoteUrl(page, "../../15.htm"));
            Assert.Equal("a/b", new TextHelper().GetLastStr("a/b", "::"));
        }
    }
}
