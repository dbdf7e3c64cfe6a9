/*
 * Holds a named list of key/value Add entries serialized as XML, and matches keys
 * case-insensitively by comparing their upper-cased text. Read builds an instance, sets its file
 * name and passes it to BaseRead, which loads it as UTF-8. The indexer setter and Add write
 * changes straight back to that file through Save, so a file name must be set before editing.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Melralia.BravoVex.SuperBook.Configuration
{
    public class BusinessSetting : XmlSerializeBase 
    {
        [XmlAttribute]
        public string Name = string.Empty;

        [XmlElement(ElementName="Add")]
        public Collection<Add> Adds = new Collection<Add>();

        public bool ContainsKey(string key)
        {
            // A null list counts as holding no keys.
            if (Adds == null) return false;

            foreach (Add a in Adds)
            {
                if (key.ToUpper() == a.Key.ToUpper())
                {
                    return true;
                }
            }

            return false;
        }

        public string this[string key]
        {
            get
            {
                // A missing key gives null rather than throwing.
                if (!ContainsKey(key)) return null;

                foreach (Add a in Adds)
                {
                    if (key.ToUpper() == a.Key.ToUpper())
                    {
                        return a.Value;
                    }
                }

                return null;
            }
            set
            {
                // Setting a key that is absent adds nothing and skips the save; Add is what
                // creates entries.
                if (ContainsKey(key))
                {
                    foreach (Add a in Adds)
                    {
                        // Every entry whose key matches is updated, not only the first one.
                        if (key.ToUpper() == a.Key.ToUpper())
                        {
                            a.Value = value;
                        }
                    }

                    this.Save();
                }
            }
        }

        public void Add(string key, string value)
        {
            if (!ContainsKey(key))
            {
                Adds.Add(new Add(key, value));
            }
            else
            {
                this[key] = value;
            }

            this.Save();
        }

        public static BusinessSetting Read(string strFileName)
        {
            XmlSerializeBase stg = new BusinessSetting();

            stg.FileName = strFileName;
            BaseRead(ref stg, Encoding.GetEncoding("utf-8"));

            return (BusinessSetting)stg;
        }

        public void Save()
        {
            this.BaseWrite(this);
        }
    }
}
