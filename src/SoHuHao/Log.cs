/*
 * Holds one log entry with plain properties and no logic: a user and site name, a title, a content
 * id, a date, the log text and a slot for a DataRow.
 */
using System;
using System.Data;

namespace SoHuHao
{
    public class Log
    {
        private string id;
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string userName;
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        private string websiteName;
        public string WebsiteName
        {
            get { return this.websiteName; }
            set { this.websiteName = value; }
        }

        private string biaoTiName;
        public string BiaoTiName
        {
            get { return this.biaoTiName; }
            set { this.biaoTiName = value; }
        }

        private string neiRongId;
        public string NeiRongId
        {
            get { return this.neiRongId; }
            set { this.neiRongId = value; }
        }
                
        private DateTime logDate;
        public DateTime LogDate
        {
            get { return this.logDate; }
            set { this.logDate = value; }
        }

        private string logContent;
        public string LogContent
        {
            get { return this.logContent; }
            set { this.logContent = value; }
        }

        /// <summary>
        /// Row is never filled by the constructor; it stays null until a caller assigns it.
        /// </summary>
        private DataRow row;
        public DataRow Row
        {
            get { return this.row; }
            set { this.row = value; }
        }

        /// <summary>
        /// Sets the id, title, content id, date and text, and leaves UserName, WebsiteName and Row
        /// null. The argument order differs from the field order: logContent comes before neiRongId
        /// and logDate, so swapping the two middle strings compiles but stores them in the wrong
        /// fields.
        /// </summary>
        public Log(string id, string biaoTiName, string logContent, string neiRongId, DateTime logDate)
        {
            this.id = id;
            this.logContent = logContent;
            this.biaoTiName = biaoTiName;
            this.neiRongId = neiRongId;
            this.logDate = logDate;
            
        }
    }
}
