/*
 * A string-keyed map of repair objects that serialises as a dictionary between "<<" and ">>".
 * Members forward to a private Dictionary. Every member that takes a key string, except
 * Remove(KeyValuePair), passes the key through RepairName.Validate first. GetMember and
 * GetDereferencedMember return null for a missing key, unlike the indexer getter, which throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DordeRo.Pdf.Repair;
using System.Linq;
namespace DordeRo.Pdf.Repair
{
    class RepairDictionary : RepairObject, IDictionary<string, RepairObject>
    {
        Dictionary<string, RepairObject> dictionary;

        public RepairDictionary()
        {
            this.dictionary = new Dictionary<string, RepairObject>();
        }

        /// <summary>
        /// Validates the key, checks ContainsKey and then reads through the indexer, so a present
        /// key is validated and looked up more than once.
        /// </summary>
        public RepairObject GetMember(string key)
        {
            RepairName.Validate(key);
            return (this.ContainsKey(key)) ? this[key] : null;
        }

        public RepairObject GetDereferencedMember(string key)
        {
            RepairName.Validate(key);
            // The stored value goes through RepairReference.GetDereferenced instead of being
            // returned as it is.
            return (this.ContainsKey(key)) ? RepairReference.GetDereferenced(this[key]) : null;
        }

        #region IDictionary<string, RepairObject> Members

        /// <summary>
        /// A key that is already present makes Dictionary.Add throw ArgumentException; the indexer
        /// setter is the way to replace an entry.
        /// </summary>
        public void Add(string key, RepairObject value)
        {
            RepairName.Validate(key);
            this.dictionary.Add(key, value);
        }

        public bool ContainsKey(string key)
        {
            RepairName.Validate(key);
            return this.dictionary.ContainsKey(key);
        }

        public ICollection<string> Keys
        {
            get { return this.dictionary.Keys; }
        }

        public bool Remove(string key)
        {
            RepairName.Validate(key);
            return this.dictionary.Remove(key);
        }

        public bool TryGetValue(string key, out RepairObject value)
        {
            RepairName.Validate(key);
            return this.dictionary.TryGetValue(key, out value);
        }

        public ICollection<RepairObject> Values
        {
            get { return this.dictionary.Values; }
        }

        public RepairObject this[string key]
        {
            get
            {
                RepairName.Validate(key);
                return this.dictionary[key];
            }
            // Adds a new entry or overwrites an existing one; it never throws on a duplicate key.
            set
            {
                RepairName.Validate(key);
                this.dictionary[key] = value;
            }
        }

        #endregion

        #region ICollection<KeyValuePair<string,RepairObject>> Members

        public void Add(KeyValuePair<string, RepairObject> item)
        {
            RepairName.Validate(item.Key);
            this.dictionary.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            this.dictionary.Clear();
        }

        /// <summary>
        /// Matches only when both the key and the value equal a stored pair.
        /// </summary>
        public bool Contains(KeyValuePair<string, RepairObject> item)
        {
            RepairName.Validate(item.Key);
            return this.dictionary.Contains(item);
        }

        public void CopyTo(KeyValuePair<string, RepairObject>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<string, RepairObject>>)this.dictionary).CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.dictionary.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes the entry only when its stored value also equals item.Value.
        /// </summary>
        public bool Remove(KeyValuePair<string, RepairObject> item)
        {
            return ((ICollection<KeyValuePair<string, RepairObject>>)this.dictionary).Remove(item);
        }

        #endregion

        #region IEnumerable<KeyValuePair<string,RepairObject>> Members

        public IEnumerator<KeyValuePair<string, RepairObject>> GetEnumerator()
        {
            return (IEnumerator<KeyValuePair<string, RepairObject>>)this.dictionary.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (System.Collections.IEnumerator)this.dictionary.GetEnumerator();
        }

        #endregion

        #region Write Implementation
        /// <summary>
        /// Writes each pair as a RepairName for the key followed by the value's own Write, in the
        /// Dictionary's enumeration order. lastWasDelimiter is set true after "&lt;&lt;" and after
        /// "&gt;&gt;" so that no space is needed beside them. A null value throws when its Write is
        /// called.
        /// </summary>
        public override void Write(BinaryWriter writer, ref bool lastWasDelimiter)
        {
             writer.Write(RepairXRef.ToBytes("<<"));
             lastWasDelimiter = true;
             foreach (KeyValuePair<string, RepairObject> pair in this)
             {
                 // The key is wrapped in a RepairName only for output; the stored keys stay plain
                 // strings.
                 RepairName key = new RepairName(pair.Key);
                 key.Write(writer, ref lastWasDelimiter);
                 pair.Value.Write(writer, ref lastWasDelimiter);
             }
             writer.Write(RepairXRef.ToBytes(">>"));
             lastWasDelimiter = true;
        }
        #endregion
    }
}
