/*
 * Holds a list of modules read from an XML file and finds modules by name, ignoring case. Read
 * makes an empty instance and sets its file name. It then passes the instance by reference to the
 * base class read, using the euc-kr encoding, and casts the result back. Write hands the current
 * instance to the base write. The Module property creates its list on first use, but
 * ContainsModule and the indexer read the backing field directly.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Xml.Serialization;

namespace Melralia.Fuzzy.Windows.UI.Configure
{
    [XmlRoot("DzEAFExceptionConfiguration")]
    public class SydaZaEAFExceptionConfiguration : SpConfigurationBase
    {
        /// <summary>
        /// Stays null until the Module getter runs or the setter assigns it. Both lookups treat
        /// null as holding no modules.
        /// </summary>
        private Collection<SpModule> _modules = null;

        [XmlElement(ElementName = "Module")]
        public Collection<SpModule> Module
        {
            get
            {
                if (this._modules == null)
                {
                    this._modules = new Collection<SpModule>();
                }
                return this._modules;
            }
            set { this._modules = value; }
        }

        public SpModule this[string key]
        {
            get
            {
                // When the backing field is null, ContainsModule returns false and the indexer
                // returns null without looping. Names are compared upper-cased, so the key "core"
                // finds a module named "CORE". The first match in list order wins.
                if (this.ContainsModule(key) == false)
                {
                    return null;
                }
                else
                {
                    foreach (SpModule module in this._modules)
                    {
                        if (key.ToUpper() == module.Name.ToUpper())
                        {
                            return module;
                        }
                    }
                    return null;
                }
            }
        }

        public bool ContainsModule(string key)
        {
            if (_modules == null)
            {
                return false;
            }
            else
            {
                foreach (SpModule module in this._modules)
                {
                    if (key.ToUpper() == module.Name.ToUpper())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public static SydaZaEAFExceptionConfiguration Read(string strFileName)
        {
            SpConfigurationBase temp = new SydaZaEAFExceptionConfiguration();
            temp.FileName = strFileName;
            // Because the variable is passed by ref, BaseRead can replace the instance. That is
            // why the result is cast back from the variable.
            SpConfigurationBase.BaseRead(ref temp, Encoding.GetEncoding("euc-kr"));
            return (SydaZaEAFExceptionConfiguration)temp;
        }

        public void Write()
        {
            BaseWrite(this);
        }
    }
}
