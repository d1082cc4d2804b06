/*
 * Wraps an ItemList as a serializable inventory, exposed to XML as the array ItemList. It offers
 * bounds-checked access, lookup by exact runtime type, and removal by name or by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace FinalProject
{
    [Serializable]
    public class Inventory
    {
        private ItemList mItems = new ItemList();

        public Inventory() { }

        [XmlArray("ItemList")]
        public ItemList ItemListXML { get { return mItems; } set { mItems = value; } }

        public int getItemCount()
        {
            return (mItems.Count);
        }

        public Item getItem(int index)
        {
            // Out-of-range indexes, negatives included, return null instead of throwing.
            if (index < 0 || index >= mItems.Count)
            {
                return (null);
            }
            return (mItems[index]);
        }

        public Item getItemOfSameType(object obj)
        {
            Item itemFound = null;

            if(obj != null && mItems != null && mItems.Count > 0)
            {
                Type objectType = obj.GetType();
                for(int i = 0; i < mItems.Count; i++)
                {
                    // Exact type equality, so a subclass of obj's type does not match; the first
                    // match wins, and a null obj or an empty list yields null.
                    if(mItems[i].GetType() == objectType)
                    {
                        itemFound = mItems[i];
                        break;
                    }
                }
            }

            return (itemFound);
        }

        public void addItem(Item item)
        {
            mItems.addItem(item);
        }

        public Item removeItem(string name)
        {
            return (mItems.removeItem(name));
        }

        public bool removeItem(Item item)
        {
            return mItems.Remove(item);
        }
    }
}
