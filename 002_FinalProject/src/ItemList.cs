/*
 * A serializable list of items that adds removal by name.
 */
using System;
using System.Collections.Generic;

namespace FinalProject
{
    [Serializable]
    public class ItemList : List<Item>
    {
        public ItemList()
        {
        }

        public void addItem(Item item)
        {
            this.Add(item);
        }

        /// <summary>
        /// Searches from the end, so with duplicate names the most recently appended match is
        /// removed; returns null and leaves the list unchanged when nothing matches.
        /// </summary>
        public Item removeItem(string name)
        {
            Item item = null;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                Item obj = this[i];
                if (obj.getName() == name)
                {
                    item = obj;
                    this.RemoveAt(i);
                    break;
                }
            }
            return item;
        }
    }
}
