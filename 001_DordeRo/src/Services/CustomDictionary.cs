/*
 * Caps a dictionary at MaxItemsToHold entries. An OrderedDictionary records each insertion in
 * order, mapping the value to its key, and the oldest entry is evicted once the cap is exceeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace DordeRo.Services
{
    internal class CustomDictionary<TKey,TValue> : Dictionary<TKey,TValue>
    {
        public int MaxItemsToHold { get; set; }
        public new void Add(TKey key, TValue value)
        {
            // With MaxItemsToHold at 0, Add stores nothing at all.
            if (MaxItemsToHold != 0)
            {
                orderedIds.Add(value, key);
                if (orderedIds.Count > MaxItemsToHold)
                {
                    // The first ordered entry is the oldest insertion, and its Key is the stored
                    // value cast to int. With a cap of 2, adding a third item evicts the first.
                    int JobIdToRemove = (int)orderedIds.Cast<DictionaryEntry>().ElementAt(0).Key;
                    Remove(JobIdToRemove);
                }
                base.Add(key, value);
            }
        }
        
        public void Remove(int JobId)
        {
            // JobId is matched against the stored values, and the key they map to removes the base
            // entry.
            if (orderedIds.Contains(JobId))
            {
                base.Remove((TKey)orderedIds[(object)JobId]);
                orderedIds.Remove(JobId);
            }
        }
        
        public new void Clear()
        {
            orderedIds.Clear();
            base.Clear();
        }
        OrderedDictionary orderedIds = new OrderedDictionary();

        
    }
}
