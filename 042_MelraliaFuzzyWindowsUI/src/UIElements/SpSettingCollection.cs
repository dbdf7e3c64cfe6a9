/*
 * Settings made of an integer key and a text value, a typed collection of them, and a designer
 * collection editor that numbers new items. Before opening the editor, EditValue sets a counter to
 * the highest key already present. Each new SpSetting then gets the next key and a value that
 * starts with that number and a period. With keys 2 and 5 present, the next item gets 6 and "6. ".
 * The collection can look items up by position, by key or by value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    internal class ItemCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// The highest key handed out so far in the current edit. EditValue resets it before each
        /// edit.
        /// </summary>
        private int indexCnt = 0;
        public ItemCollectionEditor(Type type)
            : base(type)
        {

        }

        protected override object CreateInstance(Type itemType)
        {
            if (itemType == typeof(SpSetting))
            {
                SpSetting item = (SpSetting)base.CreateInstance(itemType);
                // EditValue starts the counter at the highest key already in the collection.
                item.ItemKey = indexCnt = indexCnt + 1;
                item.ItemValue = indexCnt.ToString() + ". ";
                return item;
            }
            else
                return base.CreateInstance(itemType);
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            SpSettingCollection items = value as SpSettingCollection;
            indexCnt = 0;
            // value must be a SpSettingCollection, because the loop enumerates the result of the
            // as cast.
            foreach (SpSetting item in items)
                indexCnt = Math.Max(indexCnt, item.ItemKey);
            object result = base.EditValue(context, provider, value);
            Dictionary<int, string> values = new Dictionary<int, string>();
            foreach (SpSetting item in items)
            {
                values.Add(item.ItemKey, item.ItemValue);
            }

            return result;
        }
    }

    

    public class SpSetting
    {
        private int itemKey;
        private string itemValue = null;

        public SpSetting()
        {
        }

        public SpSetting(int nKey, string strValue)
        {
            this.itemKey = nKey;
            this.itemValue = strValue;
        }

        [Category("Items")]
        public int ItemKey
        {
            get
            {
                return itemKey;
            }
            set
            {
                // A negative value is ignored and the previous key is kept. A setting made with
                // the parameterless constructor starts at key 0.
                if (value < 0) return;
                this.itemKey = value;
            }
        }

        [Category("Items")]
        public string ItemValue
        {
            get
            {
                return itemValue;
            }
            set
            {
                itemValue = value;
            }
        }
        public override string ToString()
        {
            // Every setting returns the same fixed text wherever ToString is used for display.
            return "ListBoxItem";
        }
    }

    public class SpSettingCollection : CollectionBase
    {
        #region Constructors

        public SpSettingCollection()
        { }

        #endregion

        #region Indexers

        public SpSetting this[int index]
        {
            get { return (this.List[index] as SpSetting); }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Gives the position of an item, or -1 when the list does not contain it.
        /// </summary>
        public int this[SpSetting item]
        {
            get { return (this.List.IndexOf(item)); }
        }

        #endregion

        #region Methods/Functions

        public int Add(SpSetting item)
        {
            return (this.List.Add(item));
        }
        public void AddRange(SpSetting[] items)
        {
            // Holds the list's SyncRoot lock for the whole batch, as FindValue and FindItem do for
            // their scans. Items are added in array order.
            lock (List.SyncRoot)
            {
                for (int i = 0; i < items.Length; i++)
                    this.List.Add(items[i]);
            }
        }

        public void Remove(SpSetting item)
        {
            this.List.Remove(item);
        }

        public void Clear()
        {
            this.List.Clear();
        }
        public int IndexOf(SpSetting item)
        {
            return this.List.IndexOf(item);
        }
        public string ItemValue(int index)
        {
            return ((SpSetting)this.List[index]).ItemValue;
        }
        public int ItemKey(int index)
        {
            return ((SpSetting)this.List[index]).ItemKey;
        }
        public int FirstValueKey()
        {
            // Returns -1 for an empty collection; otherwise returns the key of the item at
            // position 0.
            if (this.Count > 0)
                return ((SpSetting)this.List[0]).ItemKey;
            else
                return -1;
        }
        public SpSetting FindValue(string value)
        {
            lock (List.SyncRoot)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    // Compares with string ==, so the match is exact and case-sensitive. The first
                    // match wins.
                    if (((SpSetting)this.List[i]).ItemValue == value)
                        return (SpSetting)this.List[i];
                }
                return null;
            }
        }
        public SpSetting FindItem(int ItemKey)
        {
            lock (List.SyncRoot)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    // Keys are not required to be unique, so the first item in list order with the
                    // key is returned.
                    if (((SpSetting)this.List[i]).ItemKey == ItemKey)
                        return (SpSetting)this.List[i];
                }
                return null;
            }
        }
        #endregion
    }
}
