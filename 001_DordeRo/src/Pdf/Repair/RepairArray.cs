/*
 * A mutable list of repair objects that serialises itself as a bracketed array. Every IList and
 * ICollection member forwards to a private List, and the explicit interface implementations repeat
 * the public ones. GetDereferencedMember reads an element through RepairReference.GetDereferenced.
 * Write emits the brackets and passes the lastWasDelimiter flag through each element's own Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace DordeRo.Pdf.Repair
{
    class RepairArray : RepairObject, IList<RepairObject>
    {
        private List<RepairObject> list;

        public RepairArray()
        {
            this.list = new List<RepairObject>();
        }

        /// <summary>
        /// The public GetEnumerator is the non-generic one, so foreach over a RepairArray-typed
        /// variable sees object items; the generic enumerator is reached only through
        /// IEnumerable&lt;RepairObject&gt;.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ((System.Collections.IEnumerable)this.list).GetEnumerator();
        }

        public int IndexOf(RepairObject item)
        {
            return this.list.IndexOf(item);
        }

        public void Insert(int index, RepairObject item)
        {
            this.list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this.list.RemoveAt(index);
        }

        public RepairObject this[int index]
        {
            get
            {
                return this.list[index];
            }
            set
            {
                this.list[index] = value;
            }
        }

        public void Add(RepairObject item)
        {
            this.list.Add(item);
        }

        public void Clear()
        {
            this.list.Clear();
        }

        public bool Contains(RepairObject item)
        {
            return this.list.Contains(item);
        }

        public void CopyTo(RepairObject[] array, int arrayIndex)
        {
            this.list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.list.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(RepairObject item)
        {
            return this.list.Remove(item);
        }

        IEnumerator<RepairObject> IEnumerable<RepairObject>.GetEnumerator()
        {
            return (IEnumerator<RepairObject>)this.list.GetEnumerator();
        }
        void ICollection<RepairObject>.Add(RepairObject item)
        {
            this.list.Add(item);
        }
        void ICollection<RepairObject>.Clear()
        {
            this.list.Clear();
        }
        bool ICollection<RepairObject>.Contains(RepairObject item)
        {
            return this.list.Contains(item);
        }
        void ICollection<RepairObject>.CopyTo(RepairObject[] array, int arrayIndex)
        {
            this.list.CopyTo(array, arrayIndex);
        }
        int ICollection<RepairObject>.Count
        {
            get { return this.list.Count; }
        }
        bool ICollection<RepairObject>.IsReadOnly
        {
            get { return false; }
        }
        bool ICollection<RepairObject>.Remove(RepairObject item)
        {
            return this.list.Remove(item);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (System.Collections.IEnumerator)this.list.GetEnumerator();
        }

        /// <summary>
        /// An index at or past Count gives null instead of throwing; a negative index still reaches
        /// the list indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public RepairObject GetDereferencedMember(int index)
        {
            return index < Count ? RepairReference.GetDereferenced(this[index]) : null;
        }

        #region Overrides
        /// <summary>
        /// Joins the element strings with single spaces inside brackets: elements printing as 1 and
        /// 2 give "[1 2]", and an empty array gives "[]". A null element throws when its ToString
        /// is called.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("[");
            for (int i = 0; i < Count; i++)
            {
                if (i != 0)
                {
                    builder.Append(" ");
                }
                builder.Append(this[i].ToString());
            }
            builder.Append("]");
            return builder.ToString();
        }

        #region Write Implementation

        public override void Write(BinaryWriter writer, ref bool lastWasDelimiter)
        {
     
            writer.Write(RepairXRef.ToBytes("["));
            // Set right after "[" so the first element is not preceded by a separating space.
            lastWasDelimiter = true;
            foreach (RepairObject item in list)
            {
                // Each element updates lastWasDelimiter itself, so a space is written only between
                // two tokens that are not delimiters.
                item.Write(writer, ref lastWasDelimiter);
            }
            writer.Write(RepairXRef.ToBytes("]"));
            // Marking the closing bracket as a delimiter lets whatever follows the array begin
            // without a space.
            lastWasDelimiter = true;
        }
        #endregion

        #endregion
    }
}
