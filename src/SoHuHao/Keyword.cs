/*
 * Pairs an id with a word's text; the constructor sets both, and the properties let either be
 * changed later without any checks.
 */
namespace SoHuHao
{
    public class Keyword
    {
        private string _id;
        private string _ciYuName;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string CiYuName
        {
            get { return _ciYuName; }
            set { _ciYuName = value; }
        }

        public Keyword(string id,string ciYuName)
        {
            _id = id;
            _ciYuName = ciYuName;
        }
    }
}
