/*
 * Converts a Common_PrnInfo.dat under root\print and a per-page XML file under root\Style into the
 * style. The .dat is read with the same layout as SFConvertFile_ERP_IU and becomes the style's
 * common approval settings. The XML's print items are tagged with the page code and adjusted from
 * the .dat data. They get printer names from the installed printers, because GetPrinterInfo checks
 * for this exact type. The .dat file is renamed through Rename. The XML is not renamed: its
 * SFPrintItem nodes are removed and the file is rewritten in place.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    internal class SFConvertFile_I_CUBE : SFConvertFileBase
    {
        public SFConvertFile_I_CUBE(string rootPath, string pageCode) : base(rootPath, pageCode)
        {
            this._OldDatFileName = "Common_PrnInfo.dat";
            // The XML name comes from the page code, so each page has its own file.
            this._OldXmlFileName = pageCode + ".xml";
        }

        protected override void ConvertFileDAT()
        {
            try
            {
                // The .dat is looked up in the print subfolder rather than the root itself.
                string path = Path.Combine(this._RootPath, "print");
                this._OldDatFileName = Path.Combine(path, this._OldDatFileName);
                if (File.Exists(this._OldDatFileName))
                {
                    using (FileStream stream = File.OpenRead(this._OldDatFileName))
                    {
                        BinaryReader reader = new BinaryReader(stream);
                        // Assigned before reading, so a read that fails part-way leaves partly
                        // filled values that ConvertFileXML still uses.
                        this.datInfo = new DatFileInfo();
                        for (int j = 0; j < 2; j++)
                        {
                            this.datInfo.nSpace[j] = reader.ReadInt32();
                            Trace.WriteLine("Left,Top Space " + this.datInfo.nSpace[j].ToString());
                        }
                        this.datInfo.nPrintTail = reader.ReadInt32();
                        Trace.WriteLine("날짜 인쇄 " + this.datInfo.nPrintTail.ToString());
                        this.datInfo.bApproval = reader.ReadInt32() == 1;
                        Trace.WriteLine("결재란 인쇄 " + this.datInfo.bApproval.ToString());
                        this.datInfo.nApprovalSize = reader.ReadUInt16();
                        Trace.WriteLine("결재란 수 " + this.datInfo.nApprovalSize.ToString());
                        // Approval strings are 32-byte records of which the first 16 bytes, eight
                        // UTF-16 characters, are decoded and cut at the first NUL.
                        for (int k = 0; k < 9; k++)
                        {
                            byte[] bytes = reader.ReadBytes(0x20);
                            string str = Encoding.Unicode.GetString(bytes, 0, 0x10);
                            int length = str.IndexOf('\0');
                            if (length != -1)
                            {
                                str = str.Remove(length);
                            }
                            this.datInfo.szApproval[k] = str;
                            Trace.WriteLine(k.ToString() + "결재 스트링 " + str + " length : " + str.Length.ToString());
                        }
                        // At byte 306, after the 18-byte header and nine 32-byte records; nExtra
                        // follows at 308.
                        this.datInfo.nApprovalPos = reader.ReadUInt16();
                        for (int m = 0; m < 10; m++)
                        {
                            this.datInfo.nExtra[m] = reader.ReadInt32();
                            Trace.WriteLine("폰트 " + this.datInfo.nExtra[m].ToString());
                        }
                        this.datInfo.bPrevApp = reader.ReadInt32() == 1;
                        Trace.WriteLine("전결 " + this.datInfo.bPrevApp.ToString());
                        this.datInfo.bLastAppSize = reader.ReadInt32() == 1;
                        Trace.WriteLine("마지막 대표자 " + this.datInfo.bLastAppSize.ToString());
                        // Both range entries are always read, and each stores the first
                        // character's code without range limiting; the digit '5' is stored as 53.
                        for (int n = 0; n < 2; n++)
                        {
                            char[] chArray = new char[2];
                            // ReadChars uses the reader's default UTF-8 decoding, so each call
                            // consumes at least two bytes.
                            chArray = reader.ReadChars(2);
                            this.datInfo.nPrevAppRange[n] = Convert.ToInt32(chArray[0]);
                            Trace.WriteLine(this.datInfo.nPrevAppRange[n]);
                        }
                        Trace.WriteLine("남은 byte length : " + (reader.BaseStream.Length - reader.BaseStream.Position).ToString());
                        SFPrintCommonItem item = new SFPrintCommonItem();
                        item.nPrevAppRange = this.datInfo.nPrevAppRange;
                        item.bPrevApp = this.datInfo.bPrevApp;
                        item.nDecisionSize = this.datInfo.nApprovalSize;
                        item.nPrintTailDateNo = this.datInfo.nPrintTail;
                        // nExtra[0] becomes the font format; nExtra[2] and nExtra[3] are applied
                        // per item later.
                        item.nFontFormat = this.datInfo.nExtra[0];
                        item.szDecisionString.Clear();
                        for (int i = 0; i < 9; i++)
                        {
                            item.szDecisionString.Add(this.datInfo.szApproval[i]);
                        }
                        item.bLastDecisionRect = this.datInfo.bLastAppSize;
                        base._SFStyle.SFPrint.CommonItem = item;
                    }
                    // The using block has closed the stream, so the file can be moved.
                    this.Rename(this._OldDatFileName);
                    this.bSaveDocument = true;
                }
            }
            catch (Exception exception)
            {
                // Only the exception's Data is traced, and the XML step still runs.
                Trace.WriteLine(exception.Data);
            }
        }

        protected override void ConvertFileXML()
        {
            // Runs first so datInfo is ready for the item adjustments.
            this.ConvertFileDAT();
            try
            {
                string path = Path.Combine(this._RootPath, "Style");
                this._OldXmlFileName = Path.Combine(path, this._OldXmlFileName);
                if (File.Exists(this._OldXmlFileName))
                {
                    base._XmlDocument = new XmlDocument();
                    // With no resolver, DTDs and external entities named in the file are not
                    // fetched.
                    base._XmlDocument.XmlResolver = null;
                    base._XmlDocument.Load(this._OldXmlFileName);
                    // Items are gathered into a temporary style and appended to _SFStyle only
                    // after adjustment.
                    SFStyle style = new SFStyle();
                    for (int i = 0; i < base._XmlDocument.ChildNodes.Count; i++)
                    {
                        XmlNode node = base._XmlDocument.ChildNodes[i];
                        if (node.NodeType == XmlNodeType.Element)
                        {
                            base.GeneratorNode(ref style, node);
                        }
                    }
                    for (int j = 0; j < style.SFPrint.List.Count; j++)
                    {
                        // The list is untyped, so each entry is cast; an entry of another type
                        // throws and is caught below.
                        SFPrintItem item = (SFPrintItem) style.SFPrint.List[j];
                        if (item != null)
                        {
                            // Every item is tagged with this converter's page code, whatever the
                            // file held.
                            item.szMenuID = base._PageCode;
                            if (this.datInfo != null)
                            {
                                item.nDecisionPostion = this.datInfo.nApprovalPos;
                                item.bUseAutoFontWidth = this.datInfo.nExtra[2] == 1;
                                item.bUseApplyImage = this.datInfo.nExtra[3] == 1;
                            }
                            // For this type GetPrinterInfo takes the GetAlwaysPrinterInfo path, so
                            // any IniReader virtual printer list is ignored.
                            base.GetPrinterInfo(ref item.PrinterName, ref item.nPaperRawKind);
                        }
                    }
                    base._SFStyle.SFPrint.List.AddRange(style.SFPrint.List);
                    // With no items found, the XML is left untouched and this step does not set
                    // bSaveDocument.
                    if (style.SFPrint.List.Count > 0)
                    {
                        for (int k = 0; k < base._XmlDocument.ChildNodes.Count; k++)
                        {
                            XmlNode parentNode = base._XmlDocument.ChildNodes[k];
                            if (parentNode.NodeType == XmlNodeType.Element)
                            {
                                for (int m = 0; m < parentNode.ChildNodes.Count; m++)
                                {
                                    XmlNode oldChild = parentNode.ChildNodes[m];
                                    // Only SFPrintItem nodes are removed; PrintItem nodes, which
                                    // GeneratorNode also converts, remain in the rewritten file.
                                    if (oldChild.Name == "SFPrintItem")
                                    {
                                        parentNode.RemoveChild(oldChild);
                                        // ChildNodes is live, so a removal shifts the next node
                                        // into index m; stepping back keeps it from being skipped.
                                        m--;
                                    }
                                }
                            }
                        }
                        // Overwrites the original XML with the trimmed document; no .bak copy is
                        // kept.
                        base._XmlDocument.Save(this._OldXmlFileName);
                        this.bSaveDocument = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // Traced and swallowed, so ConvertFile still saves the style if either step set
                // bSaveDocument.
                Trace.WriteLine("Exception Messege : " + exception.Message);
                Trace.WriteLine("Exception Data : " + exception.Data);
                Trace.WriteLine("Exception StackTrace : " + exception.StackTrace);
            }
        }
    }
}
