namespace SoHuHao
{
    // 文字替换: OldWenZi is replaced by NewWenZi in every post.
    public class TextReplacement
    {
        public string OldWenZi { get; set; }
        public string NewWenZi { get; set; }
        public string Status { get; set; }

        public TextReplacement(string oldWenZi, string newWenZi, string status)
        {
            OldWenZi = oldWenZi;
            NewWenZi = newWenZi;
            Status = status;
        }
    }
}
