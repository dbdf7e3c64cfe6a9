/*
 * Loads an XML settings file, read as euc-kr text, into a list of named modules and lets callers
 * look a module up by name, ignoring case. Read creates an instance, sets its file name and passes
 * it to the base reader. Write hands the same object back to the base writer.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Xml.Serialization;
using Melralia.Fuzzy.Windows.UI.Configure.EAF.Link;

namespace Melralia.Fuzzy.Windows.UI.Configure
{
    /// <summary>
    /// EAF Link 연결 정보 파일을 읽어서 가지고 있는 클래스 입니다.
    /// EAF Link 연결 체계가 변경될 경우 업데이트 되어야 합니다.
    /// </summary>
    [XmlRoot("DzEAFLinkConfiguration")]
    public class SydaZaEAFLinkConfiguration : SpConfigurationBase
    {
        /// <summary>
        /// Stays null until the property getter or setter runs, so ContainsModule answers false for
        /// a freshly built object.
        /// </summary>
        private Collection<SpModule> _modules = null;

        [XmlElement(ElementName = "Module")]
        public Collection<SpModule> Module
        {
            get
            {
                if (this._modules == null)
                    this._modules = new Collection<SpModule>();
                return this._modules;
            }
            set
            {
                this._modules = value;
            }
        }


        /// <summary>
        /// ContainsModule runs first, so this returns null when there is no list; a second loop
        /// then returns the first name match, so duplicate names resolve to the earliest module.
        /// </summary>
        public SpModule this[string key]
        {
            get
            {
                if (!this.ContainsModule(key))
                    return null;

                foreach (SpModule module in this._modules)
                {
                    if (key.ToUpper() == module.Name.ToUpper())
                        return module;
                }

                return null;
            }

        }



        public bool ContainsModule(string key)
        {
            if (this._modules == null)
                return false;

            foreach (SpModule module in this._modules)
            {
                // Upper-casing both sides makes "Link" and "LINK" match; a null key throws here
                // once the list exists.
                if (key.ToUpper() == module.Name.ToUpper())
                    return true;
            }
            return false;
        }

  
        public static SydaZaEAFLinkConfiguration Read(string strFileName)
        {
            SpConfigurationBase obj = new SydaZaEAFLinkConfiguration();
            obj.FileName = strFileName;
            // The object goes by ref, so the base reader may replace it; the cast below relies on
            // it still being this type.
            BaseRead(ref obj, Encoding.GetEncoding("euc-kr"));

            return (SydaZaEAFLinkConfiguration)obj;
        }

        public void Write()
        {
            this.BaseWrite(this);
        }

    }
}
