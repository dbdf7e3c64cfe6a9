/*
 * Converts two files under root\print into the style. The first is Common_PrnInfo.dat, whose
 * values become the style's common approval settings. The second is printDialogSaveInfo.xml, whose
 * name does not depend on the page code. The .dat layout matches the other converters, except that
 * each approval string is a 16-byte record decoded with Encoding.Default. The XML's print items
 * get a rewritten menu ID prefix, the .dat approval position and flags, and printer names from the
 * cached printer table. Both files are renamed through Rename once converted.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    internal class SFConvertFile_I_PLUS : SFConvertFileBase
    {
        public SFConvertFile_I_PLUS(string rootPath, string pageCode) : base(rootPath, pageCode)
        {
            this._OldDatFileName = "Common_PrnInfo.dat";
            // Fixed name: every page code reads the same XML file.
            this._OldXmlFileName = "printDialogSaveInfo.xml";
        }

        private bool IsSFPrintItem()
        {
            return false;
        }

        protected override void ConvertFileDAT()
        {
            try
            {
                string path = Path.Combine(this._RootPath, "print");
                this._OldDatFileName = Path.Combine(path, this._OldDatFileName);
                if (File.Exists(this._OldDatFileName))
                {
                    using (FileStream stream = File.OpenRead(this._OldDatFileName))
                    {
                        // Offsets differ from the other readers: nApprovalPos sits at byte 162,
                        // nExtra at 164 and the range characters from byte 212.
                        BinaryReader reader = new BinaryReader(stream);
                        // Assigned before reading, so a read that fails part-way leaves partly
                        // filled values that ConvertFileXML still applies.
                        this.datInfo = new DatFileInfo();
                        for (int i = 0; i < 2; i++)
                        {
                            this.datInfo.nSpace[i] = reader.ReadInt32();
                            Trace.WriteLine("Left,Top Space " + this.datInfo.nSpace[i].ToString());
                        }
                        this.datInfo.nPrintTail = reader.ReadInt32();
                        Trace.WriteLine("날짜 인쇄 " + this.datInfo.nPrintTail.ToString());
                        this.datInfo.bApproval = reader.ReadInt32() == 1;
                        Trace.WriteLine("결재란 인쇄 " + this.datInfo.bApproval.ToString());
                        this.datInfo.nApprovalSize = reader.ReadUInt16();
                        Trace.WriteLine("결재란 수 " + this.datInfo.nApprovalSize.ToString());
                        for (int j = 0; j < 9; j++)
                        {
                            // Each record is 16 bytes and all of them are decoded, with
                            // Encoding.Default rather than UTF-16.
                            byte[] bytes = reader.ReadBytes(0x10);
                            string str = Encoding.Default.GetString(bytes, 0, 0x10);
                            // Text ends at the first NUL; a record without one keeps every decoded
                            // character.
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
                            // The reader's default UTF-8 decoding applies, and only the first
                            // character's code is kept.
                            chArray = reader.ReadChars(2);
                            this.datInfo.nPrevAppRange[m] = Convert.ToInt32(chArray[0]);
                            // Codes above 9 become 0, so the digit '3', code 51, is stored as 0.
                            if (this.datInfo.nPrevAppRange[m] > 9)
                            {
                                this.datInfo.nPrevAppRange[m] = 0;
                            }
                            Trace.WriteLine(this.datInfo.nPrevAppRange[m]);
                        }
                        Trace.WriteLine("남은 byte length : " + (reader.BaseStream.Length - reader.BaseStream.Position).ToString());
                        SFPrintCommonItem item = new SFPrintCommonItem();
                        item.nPrevAppRange = this.datInfo.nPrevAppRange;
                        item.bPrevApp = this.datInfo.bPrevApp;
                        item.nDecisionSize = this.datInfo.nApprovalSize;
                        item.nPrintTailDateNo = this.datInfo.nPrintTail;
                        // nExtra[0] becomes the font format; nExtra[2] and nExtra[3] are applied
                        // per item in ConvertFileXML.
                        item.nFontFormat = this.datInfo.nExtra[0];
                        item.szDecisionString.Clear();
                        for (int i = 0; i < 9; i++)
                        {
                            item.szDecisionString.Add(this.datInfo.szApproval[i]);
                        }
                        item.bLastDecisionRect = this.datInfo.bLastAppSize;
                        base._SFStyle.SFPrint.CommonItem = item;
                    }
                    // The stream is closed by now, so the file can be moved.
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
                string path = Path.Combine(this._RootPath, "print");
                this._OldXmlFileName = Path.Combine(path, this._OldXmlFileName);
                if (File.Exists(this._OldXmlFileName))
                {
                    base._XmlDocument = new XmlDocument();
                    // With no resolver, DTDs and external entities named in the file are not
                    // fetched.
                    base._XmlDocument.XmlResolver = null;
                    base._XmlDocument.Load(this._OldXmlFileName);
                    // Items go into a temporary style and are appended to _SFStyle only after
                    // adjustment.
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
                            if (!string.IsNullOrEmpty(item.szMenuID))
                            {
                                // Keeps everything after the first character and puts S in front:
                                // "A1234" becomes "S1234", and a one-character ID becomes just
                                // "S".
                                item.szMenuID = string.Format("S{0}", item.szMenuID.Substring(1));
                            }
                            if (this.datInfo != null)
                            {
                                item.nDecisionPostion = this.datInfo.nApprovalPos;
                                item.bUseAutoFontWidth = this.datInfo.nExtra[2] == 1;
                                item.bUseApplyImage = this.datInfo.nExtra[3] == 1;
                            }
                            // Takes the cached table path, so an IniReader with a loaded virtual
                            // list decides the printer names.
                            base.GetPrinterInfo(ref item.PrinterName, ref item.nPaperRawKind);
                        }
                    }
                    // Appended after any items the style already holds.
                    base._SFStyle.SFPrint.List.AddRange(style.SFPrint.List);
                    // The XML is renamed like the .dat, not rewritten in place.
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
