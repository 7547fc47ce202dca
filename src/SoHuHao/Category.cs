/*
 * Holds one category record (a name, the site it belongs to, its parent category and an optional
 * message type) with plain get/set properties and no other logic.
 */
namespace SoHuHao
{
    public class Category
    {        
        private string id;
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private string siteId;
        public string SiteId
        {
            get { return this.siteId; }
            set { this.siteId = value; }
        }

        private string parentId;
        public string ParentId
        {
            get { return this.parentId; }
            set { this.parentId = value; }
        }

        private string msgType;
        public string MsgType
        {
            get { return msgType; }
            set { this.msgType = value; }
        }

        /// <summary>
        /// Id and MsgType stay null here, and neither constructor takes an Id, so Id has to be
        /// assigned separately.
        /// </summary>
        public Category(string name, string siteId, string parentId)
        {
            this.name = name;
            this.siteId = siteId;
            this.parentId = parentId;
        }

        public Category(string name, string siteId, string parentId, string msgType)
        {
            this.name = name;
            this.siteId = siteId;
            this.parentId = parentId;
            this.msgType = msgType;
        }

        /// <summary>
        /// Returns only the name, so any code that turns a Category into text shows the name alone,
        /// not its ids.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
