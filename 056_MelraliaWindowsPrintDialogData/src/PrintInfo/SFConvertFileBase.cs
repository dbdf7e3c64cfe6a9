/*
 * Drives the conversion of old print settings files into the current SFStyle. ConvertFile runs the
 * subclass's ConvertFileXML under a lock, then saves the style if a conversion step set
 * bSaveDocument. The style is loaded lazily for the page code from the Print folder under the root
 * path. Subclasses add to it through _SFStyle, and Save writes it back to that folder.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public abstract class SFConvertFileBase : PrinterBase
    {
        /// <summary>
        /// Filled by a subclass's ConvertFileDAT; stays null when no .dat file was read.
        /// </summary>
        protected DatFileInfo datInfo;
        protected XmlDocument _XmlDocument;
        private SFStyle baseSFStyle;
        protected bool bSaveDocument;
        protected string _OldDatFileName = string.Empty;
        protected string _OldXmlFileName = string.Empty;
        protected string _PageCode = string.Empty;
        protected string _RootPath = string.Empty;
        /// <summary>
        /// Private per-instance lock, so only calls on the same converter object are serialized.
        /// </summary>
        private object obj = new object();

        public SFConvertFileBase(string rootPath, string pageCode)
        {
            this._RootPath = rootPath;
            this._PageCode = pageCode;
        }

        public void ConvertFile()
        {
            lock (this.obj)
            {
                this.ConvertFileXML();
                if (this.bSaveDocument)
                {
                    this.Save();
                }
            }
        }

        protected abstract void ConvertFileDAT();
        protected abstract void ConvertFileXML();
        /// <summary>
        /// Only direct children named SFPrintItem or PrintItem reach SetXmlNode; deeper nodes and
        /// other names are skipped.
        /// </summary>
        protected void GeneratorNode(ref SFStyle style, XmlNode node)
        {
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlNode childNode = node.ChildNodes[i];
                string name = childNode.Name;
                if ((name == "SFPrintItem") || (name == "PrintItem"))
                {
                    style.SFPrint.SetXmlNode(childNode);
                }
            }
        }

        protected void Rename(string _PathAndName)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(_PathAndName);
                if (fileInfo != null)
                {
                    string str = _PathAndName + ".bak";
                    // The file is moved to name.bak only when no .bak exists; otherwise the old
                    // .bak is deleted and the file keeps its name for this call.
                    if (!File.Exists(str))
                    {
                        fileInfo.MoveTo(str);
                    }
                    else
                    {
                        new FileInfo(str).Delete();
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors appear in a message box instead of propagating to ConvertFile.
                MessageBox.Show(exception.Message + exception.StackTrace);
            }
        }

        protected void Save()
        {
            if (this._SFStyle != null)
            {
                this._SFStyle.Save(Path.Combine(this._RootPath, "Print"));
            }
        }

        protected SFStyle _SFStyle
        {
            get
            {
                // Loaded on first use and cached, so every step works on the same style object.
                if (this.baseSFStyle == null)
                {
                    this.baseSFStyle = SFStyle.GetSFStyle(this._PageCode, Path.Combine(this._RootPath, "Print"));
                }
                return this.baseSFStyle;
            }
        }
    }
}
