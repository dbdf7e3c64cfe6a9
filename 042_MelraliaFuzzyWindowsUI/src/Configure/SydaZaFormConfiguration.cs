/*
 * Holds a form's saved layout as four named collections of grid, container, tab and form items.
 * The XML serializer writes them under a FormConfiguration root, with one GridItem, ContainerItem,
 * TabItem or FormItem element per entry. Each item kind has the same three methods: a contains
 * test, a get that creates and appends a missing entry, and a set that replaces an entry by name.
 * Read and ReadCustom build and fill instances through the base class's BaseRead, and Write and
 * WriteCustom store them back. After Dispose the collections are null and no other member can be
 * used.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

using Melralia.Fuzzy.Windows.Interface;
using System.Collections.ObjectModel;
using Melralia.Digital.SystemRepository;


namespace Melralia.Fuzzy.Windows.UI.Configure
{
    [Serializable]
    [XmlRoot("FormConfiguration")]
    public sealed class SydaZaFormConfiguration : SpConfigurationBase
    {
        /// <summary>
        /// These are public fields rather than properties, and XmlSerializer writes public fields;
        /// XmlArrayItem names each entry's element inside the array element.
        /// </summary>
        [XmlArrayItem("GridItem")]
        public Collection<DzGridConfigurationItem> GridItems = new Collection<DzGridConfigurationItem>();
        [XmlArrayItem("ContainerItem")]
        public Collection<DzContainerConfigurationItem> ContainerItems = new Collection<DzContainerConfigurationItem>();
        [XmlArrayItem("TabItem")]
        public Collection<DzTabConfigurationItem> TabItems = new Collection<DzTabConfigurationItem>();
        [XmlArrayItem("FormItem")]
        public Collection<DzFormItem> FormItems = new Collection<DzFormItem>();
        
        /// <summary>
        /// Only code in this assembly can construct an instance directly; other callers obtain one
        /// from Read or ReadCustom.
        /// </summary>
        internal SydaZaFormConfiguration() { }

        #region FormItem

        /// <summary>
        /// Names are compared with string ==, an ordinal, case-sensitive match, so "Grid1" and
        /// "grid1" are different entries, and a null name matches an item whose Name is null.
        /// </summary>
        public bool IsContainFormItem(string strName)
        {
            foreach (DzFormItem item in FormItems)
                if (item.Name == strName)
                    return true;
            return false;
        }

        /// <summary>
        /// Never returns null: on a miss, a fresh item named strName is appended and returned.
        /// Calling it just to read a setting therefore still grows the collection. With duplicate
        /// names the first match wins.
        /// </summary>
        public DzFormItem GetFormItem(string strName)
        {
            foreach (DzFormItem item in FormItems)
                if (item.Name == strName)
                    return item;
            DzFormItem newItem = new DzFormItem();
            newItem.Name = strName;
            FormItems.Add(newItem);
            return newItem;
        }

        /// <summary>
        /// Only the first entry with the same name is replaced, by removing it and appending the
        /// new one, so the item moves to the end of the list. Returning right after the change
        /// keeps the foreach from advancing over a modified collection, which would throw
        /// InvalidOperationException.
        /// </summary>
        public void SetFormItem(DzFormItem item)
        {
            foreach (DzFormItem itm in FormItems)
            {
                if (itm.Name == item.Name)
                {
                    FormItems.Remove(itm);
                    FormItems.Add(item);
                    return;
                }
            }
            FormItems.Add(item);
        }
        #endregion

        #region GridItem
        public bool IsContainGridItem(string strName)
        {
            foreach (DzConfigurationItem item in GridItems)
                if(item.Name == strName)
                    return true;
            
            return false;
        }//end bool IsContainGridItem(strName)

		public DzGridConfigurationItem GetGirdItem(string strName)
		{
			foreach(DzGridConfigurationItem item in GridItems)
				if(item.Name == strName)
					return item;

			DzGridConfigurationItem newItem = new DzGridConfigurationItem();
			newItem.Name = strName;
			GridItems.Add(newItem);
			return newItem;
		}

        public void SetGridItem(DzGridConfigurationItem item)
        {
            foreach (DzGridConfigurationItem itm in GridItems)
            {
                if (itm.Name == item.Name)
                {
                    GridItems.Remove(itm);
                    GridItems.Add(item);
                    return;
                }
            }
            GridItems.Add(item);
        }
        #endregion

        #region ContainerItem
        public bool IsContainContainerItem(string strName)
        {
            foreach (DzConfigurationItem item in ContainerItems)
                if (item.Name == strName)
                    return true;

            return false;
        }

        public DzContainerConfigurationItem GetContainerItem(string strName)               
        {
            foreach (DzContainerConfigurationItem item in ContainerItems)
                if (item.Name == strName)
                    return item;

            DzContainerConfigurationItem newItem = new DzContainerConfigurationItem();
            newItem.Name = strName;
            ContainerItems.Add(newItem);
            return newItem;
        }

        public void SetContainerItem(DzContainerConfigurationItem item)
        {
            foreach (DzContainerConfigurationItem itm in ContainerItems)
            {
                if (itm.Name == item.Name)
                {
                    ContainerItems.Remove(itm);
                    ContainerItems.Add(item);
                    return;
                }
            }
            ContainerItems.Add(item);
        }
        #endregion

        #region TabItem
        public bool IsContainTabItem(string strName)
        {
            foreach (DzConfigurationItem item in TabItems)
                if (item.Name == strName)
                    return true;
            
            return false;
        }

        public DzTabConfigurationItem GetTabItem(string strName)                   
        {
            foreach (DzTabConfigurationItem item in TabItems)
                if (item.Name == strName)
                    return item;
            
            DzTabConfigurationItem newItem = new DzTabConfigurationItem();
            newItem.Name = strName;
            TabItems.Add(newItem);
            return newItem;
        }

        public void SetTabItem(DzTabConfigurationItem item)
        {
            foreach (DzTabConfigurationItem itm in TabItems)
            {
                if (itm.Name == item.Name)
                {
                    TabItems.Remove(itm);
                    TabItems.Add(item);
                    return;
                }
            }
            TabItems.Add(item);
        }
        #endregion

        /// <summary>
        /// Uses strFileName exactly as given. BaseRead receives the instance by ref, so the result
        /// is whatever b holds afterwards. If the first read throws, the file is deleted and read
        /// once more; an exception from that second attempt propagates.
        /// </summary>
        public static SydaZaFormConfiguration Read(string strFileName)
        {
            SpConfigurationBase b = (SpConfigurationBase)new SydaZaFormConfiguration();
            b.FileName = strFileName;
            try
            {
                SydaZaFormConfiguration.BaseRead(ref b);
            }
            catch(Exception ex)
            {
                File.Delete(strFileName);

                SydaZaFormConfiguration.BaseRead(ref b);
                return (SydaZaFormConfiguration)b;
            }
            return (SydaZaFormConfiguration)b;
        }

        public void Write()
        {
            BaseWrite(this);
        }

        /// <summary>
        /// Reads Platform from the repository, opened read-only with the key below and closed by
        /// the using block. Only the exact string "2" selects the Isolation subfolder. Example:
        /// "Main" gives BaseDirectory + "\Config\Main.config", or "\Config\Isolation\Main.config"
        /// when Platform is "2".
        /// </summary>
        private static string ConfigPath(string FileName)
        {
            bool bIsolation = false;
            using (Repository rep = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.Read))
            {
                if (rep.Exists("Melralia/Digital/Install/iPlus", "Platform"))
                {
                    string strTemp = rep.Get("Melralia/Digital/Install/iPlus", "Platform");

                    if (strTemp == "2")
                        bIsolation = true;
                }
            }

            string strFilePath = string.Empty;
            if (bIsolation)
            {
                strFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Config\\Isolation\\" + FileName + ".config";
            }
            else
            {
                strFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\Config\\" + FileName + ".config";
            }
            return strFilePath;
        }

        /// <summary>
        /// Same flow as Read, except that strFileName is a bare name resolved by ConfigPath, and
        /// FileName holds the resolved path.
        /// </summary>
        public static SydaZaFormConfiguration ReadCustom(string strFileName)
        {
            strFileName = ConfigPath(strFileName);

            SpConfigurationBase b = (SpConfigurationBase)new SydaZaFormConfiguration();
            b.FileName = strFileName;

            try
            {
                SydaZaFormConfiguration.BaseRead(ref b);
            }
            catch (Exception ex)
            {
                File.Delete(strFileName);

                SydaZaFormConfiguration.BaseRead(ref b);
                return (SydaZaFormConfiguration)b;
            }

            return (SydaZaFormConfiguration)b;
        }

        /// <summary>
        /// Serializes straight to the resolved path, bypassing BaseWrite and leaving FileName
        /// unchanged. The StreamWriter overwrites an existing file and throws if the target folder
        /// does not exist.
        /// </summary>
        public void WriteCustom(string strFileName)
        {
            strFileName = ConfigPath(strFileName);

            TextWriter writer = new StreamWriter(strFileName);
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            writer.Close();
        }

        /// <summary>
        /// Clears and nulls every collection. After this, each Is, Get and Set method throws
        /// NullReferenceException, because foreach over null fails.
        /// </summary>
        public void Dispose()
        {
            if (GridItems != null) { GridItems.Clear(); GridItems = null; }
            if (ContainerItems != null) { ContainerItems.Clear(); ContainerItems = null; }
            if (TabItems != null) { TabItems.Clear(); TabItems = null; }
            if (FormItems != null) { FormItems.Clear(); FormItems = null; }
        }
    } // end SydaZaFormConfiguration
} //end namespace Melralia.Fuzzy.Windows.UI.Configure
