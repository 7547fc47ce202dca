/*
 * Holds a content text tied to a product id, and can insert such a pair into the NeiRong table
 * unless an identical row is already there.
 */
using System;
using System.Linq;

namespace SoHuHao
{
    public class NeiRong
    {
        private string id;
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        
        private string content;
        public string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        private string chanPinId;
        public string ChanPinId
        {
            get { return this.chanPinId; }
            set { this.chanPinId = value; }
        }


        public NeiRong(string id, string content, string chanPinId)
        {
            this.id = id;
            this.content = content;
            this.chanPinId = chanPinId;
        }

        public static void Add(string content, string chanPinId)
        {
            DataAccess dao = new DataAccess();

            // Counts rows that match both the content and the product id, and adds a row only when
            // the count is zero. Calling Add twice with the same pair therefore leaves a single
            // row.
            if (dao.GetRsCount("select * from NeiRong where content='" + EscapeSql(content) + "' and chanPinId=" + EscapeSql(chanPinId)) == 0)
            {
                dao.Builder("NeiRong");
                dao.dr["content"] = content; 
                dao.dr["chanPinId"] = chanPinId;
                dao.BuilderClose();
            }
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside the SQL literal: it's becomes it''s.
        /// A null value passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
