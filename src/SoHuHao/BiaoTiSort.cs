/*
 * Wraps a list of BiaoTi records so that groups can be ordered by size.
 */
using System;
using System.Collections.Generic;

namespace SoHuHao
{
    public class BiaoTiSort:IComparable<BiaoTiSort>
    {
        private List<BiaoTi> m_btList;
        public List<BiaoTi> BtList
        {
            get
            {
                return m_btList;
            }
            set
            {
                m_btList = value;
            }
        }
        public BiaoTiSort(List<BiaoTi> btList)
        {
            m_btList = btList;
        }
        /// <summary>
        /// Sorts larger lists first: groups of 3 and 5 items put the 5-item group first. A null
        /// other or a null list throws.
        /// </summary>
        public int CompareTo(BiaoTiSort other)
        {
            if (this.m_btList.Count > other.BtList.Count)
            {
                return -1;
            }
            else if (this.m_btList.Count < other.BtList.Count)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
