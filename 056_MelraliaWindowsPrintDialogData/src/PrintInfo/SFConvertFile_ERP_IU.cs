/*
 * Converts two old files into the style. The binary Common_PrnInfo.dat in the root folder becomes
 * the style's common approval settings. The per-page .dzw XML under Serialize\Print becomes print
 * items appended to the style. ConvertFileXML runs ConvertFileDAT first, because each item takes
 * its approval position and two flags from the .dat data. Each converted file is renamed through
 * Rename and sets bSaveDocument so the base class saves the style; failures are only traced.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    internal class SFConvertFile_ERP_IU : SFConvertFileBase
    {
        /// <summary>
        /// Only file names are stored here; the folders are added when the files are converted.
        /// </summary>
        public SFConvertFile_ERP_IU(string rootPath, string pageCode) : base(rootPath, pageCode)
        {
            this._OldDatFileName = "Common_PrnInfo.dat";
            this._OldXmlFileName = pageCode + ".dzw";
        }

        private bool IsSFPrintItem()
        {
            return false;
        }

        protected override void ConvertFileDAT()
        {
            try
            {
                string path = this._RootPath;
                this._OldDatFileName = Path.Combine(path, this._OldDatFileName);
                if (File.Exists(this._OldDatFileName))
                {
                    using (FileStream stream = File.OpenRead(this._OldDatFileName))
                    {
                        // The layout is fixed, with no header or length check: nApprovalPos sits
                        // at byte 306, nExtra at 308 and the range characters from byte 356.
                        BinaryReader reader = new BinaryReader(stream);
                        // datInfo is assigned before reading, so a read that fails part-way leaves
                        // a partly filled object that ConvertFileXML still applies.
                        this.datInfo = new DatFileInfo();
                        for (int i = 0; i < 2; i++)
                        {
                            this.datInfo.nSpace[i] = reader.ReadInt32();
                            Trace.WriteLine("Left,Top Space " + this.datInfo.nSpace[i].ToString());
                        }
                        this.datInfo.nPrintTail = reader.ReadInt32();
                        Trace.WriteLine("날짜 인쇄 " + this.datInfo.nPrintTail.ToString());
                        // Only the value 1 counts as true.
                        this.datInfo.bApproval = reader.ReadInt32() == 1;
                        Trace.WriteLine("결재란 인쇄 " + this.datInfo.bApproval.ToString());
                        this.datInfo.nApprovalSize = reader.ReadUInt16();
                        Trace.WriteLine("결재란 수 " + this.datInfo.nApprovalSize.ToString());
                        for (int j = 0; j < 9; j++)
                        {
                            // Each approval string occupies a 32-byte record, but only its first
                            // 16 bytes, eight UTF-16 characters, are decoded.
                            byte[] bytes = reader.ReadBytes(0x20);
                            string str = Encoding.Unicode.GetString(bytes, 0, 0x10);
                            // Text ends at the first NUL; a record without one keeps all eight
                            // characters.
                            int length = str.IndexOf('\0');
                            if (length != -1)
                            {
                                str = str.Remove(length);
                            }
                            this.datInfo.szApproval[j] = str;
                            Trace.WriteLine(j.ToString() + "결재 스트링 " + str + " length : " + str.Length.ToString());
                        }
                        this.datInfo.nApprovalPos = reader.ReadUInt16();
                        for (int k = 0; k < 10; k++)
                        {
                            this.datInfo.nExtra[k] = reader.ReadInt32();
                            Trace.WriteLine("폰트 " + this.datInfo.nExtra[k].ToString());
                        }
                        this.datInfo.bPrevApp = reader.ReadInt32() == 1;
                        Trace.WriteLine("전결 " + this.datInfo.bPrevApp.ToString());
                        this.datInfo.bLastAppSize = reader.ReadInt32() == 1;
                        Trace.WriteLine("마지막 대표자 " + this.datInfo.bLastAppSize.ToString());
                        for (int m = 0; m < 2; m++)
                        {
                            // The range entries are optional: with one byte or less left the loop
                            // stops and the remaining entries stay 0.
                            if ((reader.BaseStream.Length - reader.BaseStream.Position) <= 1L)
                            {
                                break;
                            }
                            char[] chArray = new char[2];
                            // The reader was created without an encoding, so ReadChars decodes
                            // UTF-8 and the stored value is the first character's code: byte 0x03
                            // gives 3, the digit '3' gives 51.
                            chArray = reader.ReadChars(2);
                            this.datInfo.nPrevAppRange[m] = Convert.ToInt32(chArray[0]);
                            // Codes above 9 are reset to 0, so the 51 from a digit '3' becomes 0.
                            if (this.datInfo.nPrevAppRange[m] > 9)
                            {
                                this.datInfo.nPrevAppRange[m] = 0;
                            }
                            Trace.WriteLine(this.datInfo.nPrevAppRange[m]);
                        }
                        Trace.WriteLine("남은 byte length : " + (reader.BaseStream.Length - reader.BaseStream.Position).ToString());
                        // nExtra[0] supplies the font format here, while nExtra[2] and nExtra[3]
                        // are applied per item in ConvertFileXML.
                        SFPrintCommonItem item = new SFPrintCommonItem();
                        item.nPrevAppRange = this.datInfo.nPrevAppRange;
                        item.bPrevApp = this.datInfo.bPrevApp;
                        item.nDecisionSize = this.datInfo.nApprovalSize;
                        item.nPrintTailDateNo = this.datInfo.nPrintTail;
                        item.nFontFormat = this.datInfo.nExtra[0];
                        item.szDecisionString.Clear();
                        for (int i = 0; i < 9; i++)
                        {
                            item.szDecisionString.Add(this.datInfo.szApproval[i]);
                        }
                        item.bLastDecisionRect = this.datInfo.bLastAppSize;
                        // Replaces any common item the style already had.
                        base._SFStyle.SFPrint.CommonItem = item;
                    }
                    // Called after the using block has closed the stream, since the move needs the
                    // file free.
                    this.Rename(this._OldDatFileName);
                    this.bSaveDocument = true;
                }
            }
            catch (Exception exception)
            {
                // Only the exception's Data is traced, and ConvertFileXML carries on with the XML
                // file.
                Trace.WriteLine(exception.Data);
            }
        }

        protected override void ConvertFileXML()
        {
            // Runs first so datInfo is ready before the items are adjusted.
            this.ConvertFileDAT();
            try
            {
                string path = Path.Combine(this._RootPath, @"Serialize\Print");
                this._OldXmlFileName = Path.Combine(path, this._OldXmlFileName);
                if (File.Exists(this._OldXmlFileName))
                {
                    base._XmlDocument = new XmlDocument();
                    // With no resolver, DTDs and external entities named in the file are not
                    // fetched.
                    base._XmlDocument.XmlResolver = null;
                    base._XmlDocument.Load(this._OldXmlFileName);
                    // Items go into a temporary style first and are appended to _SFStyle only
                    // after each is adjusted.
                    SFStyle style = new SFStyle();
                    // The document's children can include the declaration and comments, so only
                    // element nodes, normally the root, are scanned.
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
                            if (this.datInfo != null)
                            {
                                // The same .dat values are applied to every item.
                                item.nDecisionPostion = this.datInfo.nApprovalPos;
                                item.bUseAutoFontWidth = this.datInfo.nExtra[2] == 1;
                                item.bUseApplyImage = this.datInfo.nExtra[3] == 1;
                            }
                            // PrinterName and nPaperRawKind go by ref and come back rewritten from
                            // stored indexes to a printer name and RawKind, using the cached
                            // printer table.
                            base.GetPrinterInfo(ref item.PrinterName, ref item.nPaperRawKind);
                        }
                    }
                    // Appended after any items the style already holds.
                    base._SFStyle.SFPrint.List.AddRange(style.SFPrint.List);
                    this.Rename(this._OldXmlFileName);
                    this.bSaveDocument = true;
                }
            }
            catch (Exception exception)
            {
                // Traced and swallowed, so ConvertFile still saves the style if the .dat step set
                // bSaveDocument.
                Trace.WriteLine("Exception Messege : " + exception.Message);
                Trace.WriteLine("Exception Data : " + exception.Data);
                Trace.WriteLine("Exception StackTrace : " + exception.StackTrace);
            }
        }
    }
}
