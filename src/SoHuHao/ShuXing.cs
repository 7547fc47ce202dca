/*
 * Holds one attribute record for a product and category as eleven string fields, with no logic and
 * no constructor besides the default. Every field therefore starts null and is filled property by
 * property.
 */
using System;

namespace SoHuHao
{
    public class ShuXing
    {
        private string shuXingId;
        public string ShuXingId
        {
            get { return this.shuXingId; }
            set { this.shuXingId = value; }
        }

        /// <summary>
        /// Isneeded and Isspecattr are strings rather than bools, so whatever flag values they
        /// carry are kept as text and must be compared as text by callers.
        /// </summary>
        private string isneeded;
        public string Isneeded
        {
            get { return this.isneeded; }
            set { this.isneeded = value; }
        }

        private string attrName;
        public string AttrName
        {
            get { return this.attrName; }
            set { this.attrName = value; }
        }

        private string isspecattr;
        public string Isspecattr
        {
            get { return this.isspecattr; }
            set { this.isspecattr = value; }
        }


        /// <summary>
        /// DisplayOrder is a string, so ordering on it directly compares text: under ordinal
        /// comparison "10" sorts before "9".
        /// </summary>
        private string displayOrder;
        public string DisplayOrder
        {
            get { return this.displayOrder; }
            set { this.displayOrder = value; }
        }

        private string attrType;
        public string AttrType
        {
            get { return this.attrType; }
            set { this.attrType = value; }
        }

        private string inputtype;
        public string Inputtype
        {
            get { return this.inputtype; }
            set { this.inputtype = value; }
        }

        private string shuXingValue;
        public string ShuXingValue
        {
            get { return this.shuXingValue; }
            set { this.shuXingValue = value; }
        }

        private string chanPinId;
        public string ChanPinId
        {
            get { return this.chanPinId; }
            set { this.chanPinId = value; }
        }

        private string categoryId;
        public string CategoryId
        {
            get { return this.categoryId; }
            set { this.categoryId = value; }
        }

        /// <summary>
        /// Index is likewise text and has to be parsed before it can serve as a numeric position.
        /// </summary>
        private string index;
        public string Index
        {
            get { return this.index; }
            set { this.index = value; }
        }
    }
}
