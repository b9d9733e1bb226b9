/*
 * Holds one page of items together with a total record count.
 */
using System.Collections.Generic;

namespace BelnoRio.Collections
{
    public class PagedList<T>
    {
        public PagedList() { }

        public List<T> Items
        {
            get 
            {
                // A null list yields a new empty list on each read, and it isn't stored, so items
                // added to it are lost.
                return items ?? new List<T>(0);
            }
            set { items = value; }
        }
        public int RecordCount
        {
            get
            {
                return recordCount;
            }
            set
            {
                if (value < 0) throw new System.ArgumentOutOfRangeException();
                recordCount = value;
            }
        }

        List<T> items;
        /// <summary>
        /// -1 marks a count never set; the setter itself refuses negatives.
        /// </summary>
        int recordCount = -1;
    }
}
