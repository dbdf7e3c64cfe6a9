/*
 * Saves and reloads per-user print settings as an XML file named UsingPrintDlgInfo.xml. SFStyle
 * owns the XmlDocument and an SFPrint container. On load it rebuilds the container and hands each
 * CommonPrintItem element to SetCommonNode and each SFPrintItem element to SetXmlNode. On save it
 * builds a new document through CreateNode. Approval (decision) data is kept apart in
 * decision/<styleID>.xml. Load applies that file after the main XML, because it attaches each
 * entry to an SFPrintItem that must already exist, looked up by menu ID, content ID and group ID.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Diagnostics;

using Melralia.Windows.Print;
using IPrintModule = Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
	#region SFPrint class
	/// <summary>
	/// Holds one SFPrintCommonItem shared by every content, plus an untyped list of per-content
	/// SFPrintItem objects, and converts both to and from XML elements.
	/// </summary>
	public class SFPrint : SFBaseItem
	{
		/// <summary>
		/// Untyped list whose entries are cast to SFPrintItem everywhere they are read, so it must
		/// hold only SFPrintItem instances.
		/// </summary>
		private System.Collections.ArrayList _List;
		private SFPrintCommonItem _CommonItem;

		public SFPrint()
			: base()
		{
			_CommonItem = new SFPrintCommonItem();
			_List = new System.Collections.ArrayList();
		}

		#region Public property definitions
		/// <summary>
		/// SFPrintItem을 담고있는 리턴.
		/// </summary>
		public System.Collections.ArrayList List
		{
			get { return _List; }
		}
		public SFPrintCommonItem CommonItem
		{
			get { return _CommonItem; }
			set { _CommonItem = value; }
		}

		#endregion

		/// <summary>
		/// Copies each known child element of a CommonPrintItem node into _CommonItem and ignores
		/// unknown names. A value that int.Parse or bool.Parse rejects throws out of this method,
		/// and SFStyle.Load catches it.
		/// </summary>
		internal void SetCommonNode(System.Xml.XmlNode node)
		{
			if (node.ChildNodes.Count == 0)
				return;

			foreach (XmlNode tmpNode in node.ChildNodes)
			{
				string tmpString = string.Empty;
				string[] split = null;

				switch (tmpNode.Name)
				{
					case "DecisionString":
						tmpString = GetValue(tmpNode);
						// An empty value leaves the defaults untouched. This matters because
						// CreateCommonNode writes an empty element when the joined string is
						// empty.
						if (string.IsNullOrEmpty(tmpString))
							continue;

						// Parts are written by index into the existing list, so the string may
						// have at most as many parts as szDecisionString holds (nine from the
						// constructor). For example, "A;B" fills entries 0 and 1 and leaves 2
						// through 8 as they were.
						split = tmpString.Split(';');
						for (int i = 0; i < split.Length; i++)
						{
							_CommonItem.szDecisionString[i] = split[i];
						}
						break;
					case "NPrintTailDateNo":
						_CommonItem.nPrintTailDateNo = int.Parse(GetValue(tmpNode));
						break;
					case "NDecisionSize":
						_CommonItem.nDecisionSize = int.Parse(GetValue(tmpNode));
						break;
					case "BLastDecisionRect":
						_CommonItem.bLastDecisionRect = bool.Parse(GetValue(tmpNode));
						break;
					case "BPrevApp":
						_CommonItem.bPrevApp = bool.Parse(GetValue(tmpNode));
						break;
					case "NPrevAppRange":
						tmpString = GetValue(tmpNode);
						// Written by index into the two-element array, so the value must have
						// exactly one or two integer parts, such as "3;5". Unlike DecisionString,
						// an empty value is not skipped and reaches int.Parse.
						split = tmpString.Split(';');
						for (int i = 0; i < split.Length; i++)
						{
							_CommonItem.nPrevAppRange[i] = int.Parse(split[i]);
						}
						break;
					case "NFontFormat":
						_CommonItem.nFontFormat = int.Parse(GetValue(tmpNode));
						break;
					case "NFontContent":
						_CommonItem.nFontContent = int.Parse(GetValue(tmpNode));
						break;
					case "BConvertMargin":
						_CommonItem.bConvertMargin = bool.Parse(GetValue(tmpNode));
						break;
				}
			}
		}

		/// <summary>
		/// Builds one SFPrintItem from an SFPrintItem element and appends it to _List. An element
		/// with no children is skipped, even if it has attributes.
		/// </summary>
		internal void SetXmlNode(System.Xml.XmlNode node)
		{
			if (node.ChildNodes.Count == 0)
				return;

			SFPrintItem item = new SFPrintItem();
			// The item is added before any field is parsed, so a parse failure later in this
			// method still leaves a partly filled item in the list.
			_List.Add(item);

			foreach (XmlAttribute tmpAttr in node.Attributes)
			{
				switch (tmpAttr.Name)
				{
					case "NContentID":
						item.nContentID = int.Parse(tmpAttr.Value);
						break;

					case "MenuID":
						item.szMenuID = tmpAttr.Value;
						break;
				}
			}

			foreach (XmlNode tmpNode in node.ChildNodes)
			{
				switch (tmpNode.Name)
				{
					// Older and newer element names both map to the same fields (NOrient and
					// BLandscape, PrinterNo and PrinterName, and so on). When both appear, the one
					// later in the document wins. Only an NOrient value of exactly 2 gives
					// landscape.
					case "NOrient":
						item.bLandscape = (int.Parse(GetValue(tmpNode)) == 2) ? true : false;
						break;
					case "NSelectContent":
						item.nSelectContentID = int.Parse(GetValue(tmpNode));
						break;
					case "Approval":
						// Only an Approval value of exactly 1 makes the decision block visible;
						// any other integer clears it.
						item.bDecisionVisible = (int.Parse(GetValue(tmpNode)) == 1) ? true : false;
						break;
					case "PrinterNo":
						item.PrinterName = GetValue(tmpNode);
						break;
					case "PaperNo":
						item.nPaperRawKind = int.Parse(GetValue(tmpNode));
						break;

					case "NContentsGroupID":
						item.nContentsGroupID = int.Parse(GetValue(tmpNode));
						break;
					case "NLeftSpace":
						item.nLeftSpace = int.Parse(GetValue(tmpNode));
						break;
					case "NTopSpace":
						item.nTopSpace = int.Parse(GetValue(tmpNode));
						break;
					case "BLandscape":
						item.bLandscape = bool.Parse(GetValue(tmpNode));
						break;
					case "PrinterName":
						item.PrinterName = GetValue(tmpNode);
						break;
					case "PaperRawKind":
						item.nPaperRawKind = int.Parse(GetValue(tmpNode));
						break;
					case "BApproval":
						item.bDecisionVisible = bool.Parse(GetValue(tmpNode));
						break;
					case "NApprovalPos":
						item.nDecisionPostion = int.Parse(GetValue(tmpNode));
						break;
					case "BAutoFontWidth":
						item.bUseAutoFontWidth = bool.Parse(GetValue(tmpNode));
						break;
					case "BApplyImage":
						item.bUseApplyImage = bool.Parse(GetValue(tmpNode));
						break;
					case "NRatio":
						item.nRatio = int.Parse(GetValue(tmpNode));
						break;
					case "NFont":
						item.nFont = int.Parse(GetValue(tmpNode));
						break;

					case "NFont2":
						item.nFont2 = int.Parse(GetValue(tmpNode));
						break;

					case "BFontItalic":
						item.bFontItalic = bool.Parse(GetValue(tmpNode));
						break;

					case "BUseFontStyle":
						item.bUseFontStyle = bool.Parse(GetValue(tmpNode));
						break;
					case "NSelectContentID":
						item.nSelectContentID = int.Parse(GetValue(tmpNode));
						break;
					case "BLeadText":
						item.bLeadText = bool.Parse(GetValue(tmpNode));
						break;
					case "NLeadText":
						item.nLeadPosition = int.Parse(GetValue(tmpNode));
						break;
					case "LeadText":
						item.szLeadText = GetValue(tmpNode);
						break;
					case "BTailText":
						item.bTailText = bool.Parse(GetValue(tmpNode));
						break;
					case "NTailText":
						item.nTailPosition = int.Parse(GetValue(tmpNode));
						break;
					case "TailText":
						item.szTailText = GetValue(tmpNode);
						break;
					case "NDecisionPrintPage":
						item.nDecisionPrintPage = int.Parse(GetValue(tmpNode));
						break;

					case "BShadowPrinting":
						item.bShadowPrinting = bool.Parse(GetValue(tmpNode));
						break;

					case "BSealPrinting":
						item.bSealPrinting = bool.Parse(GetValue(tmpNode));
						break;

					// 연말정산일 경우에만 추가로 인감인쇄 항목 체크, 버튼 이벤트에서 처리 중
					case "Tax_SealPrint":
						item.인감인쇄 = bool.Parse(GetValue(tmpNode));
						break;

					case "Tax_PrintingClassification":
						item.인쇄구분 = bool.Parse(GetValue(tmpNode));
						break;
					case "Tax_PrintPerPage":
						item.페이지당 = bool.Parse(GetValue(tmpNode));
						break;
					case "Tax_PrintInCharge":
						item.담당자인쇄 = bool.Parse(GetValue(tmpNode));
						break;
					case "Tax_ResidentNumberSecurity":
						item.주민번호보안 = bool.Parse(GetValue(tmpNode));
						break;
					case "DownloadPreview":
						item.다운로드미리보기 = bool.Parse(GetValue(tmpNode));
						break;
				}
			}

		}

		/// <summary>
		/// Writes the common settings as a CommonPrintItem element directly under parent, using
		/// only the current element names that SetCommonNode reads back.
		/// </summary>
		internal void CreateCommonNode(System.Xml.XmlDocument doc, System.Xml.XmlElement parent)
		{
			XmlElement element = doc.CreateElement("CommonPrintItem");
			parent.AppendChild(element);

			string tmpString = string.Empty;
			XmlElement child = doc.CreateElement("DecisionString");
			// Joins the entries with ';' and keeps empty entries. Nine entries ["A","B","",...]
			// give "A;B;;;;;;;", which splits back into nine parts on load.
			for (int i = 0; i < _CommonItem.szDecisionString.Count; i++)
			{
				tmpString += _CommonItem.szDecisionString[i];
				if (i != (_CommonItem.szDecisionString.Count - 1))
					tmpString += ";";
			}

			if (!string.IsNullOrEmpty(tmpString))
				child.InnerText = tmpString;

			element.AppendChild(child);

			child = doc.CreateElement("NPrintTailDateNo");
			child.InnerText = _CommonItem.nPrintTailDateNo.ToString();
			element.AppendChild(child);

			child = doc.CreateElement("NDecisionSize");
			child.InnerText = _CommonItem.nDecisionSize.ToString();
			element.AppendChild(child);

			child = doc.CreateElement("BLastDecisionRect");
			child.InnerText = _CommonItem.bLastDecisionRect.ToString();
			element.AppendChild(child);

			child = doc.CreateElement("BPrevApp");
			child.InnerText = _CommonItem.bPrevApp.ToString();
			element.AppendChild(child);

			child = doc.CreateElement("NPrevAppRange");
			// Always writes exactly two parts, so nPrevAppRange must have at least two elements.
			child.InnerText = _CommonItem.nPrevAppRange[0].ToString() + ";" + _CommonItem.nPrevAppRange[1].ToString();
			element.AppendChild(child);

			child = doc.CreateElement("NFontFormat");
			child.InnerText = _CommonItem.nFontFormat.ToString();
			element.AppendChild(child);

			child = doc.CreateElement("NFontContent");
			child.InnerText = _CommonItem.nFontContent.ToString();
			element.AppendChild(child);

			child = doc.CreateElement("BConvertMargin");
			child.InnerText = _CommonItem.bConvertMargin.ToString();
			element.AppendChild(child);
		}

		/// <summary>
		/// Writes the common element first, then one SFPrintItem element per list entry, all as
		/// siblings under parent and in list order. Load reads them back in that order.
		/// </summary>
		internal void CreateNode(XmlDocument doc, XmlElement parent)
		{
			CreateCommonNode(doc, parent);

			for (int i = 0; i < _List.Count; i++)
			{
				SFPrintItem item = (SFPrintItem)_List[i];
				XmlElement node = doc.CreateElement("SFPrintItem");
				parent.AppendChild(node);

				// MenuID and NContentID are attributes rather than child elements, which matches
				// how SetXmlNode reads them.
				XmlAttribute attr = doc.CreateAttribute("MenuID");
				attr.Value = item.szMenuID;
				node.SetAttributeNode(attr);

				attr = doc.CreateAttribute("NContentID");
				attr.Value = item.nContentID.ToString();
				node.SetAttributeNode(attr);

				XmlElement child = doc.CreateElement("NContentsGroupID");
				child.InnerText = item.nContentsGroupID.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NLeftSpace");
				child.InnerText = item.nLeftSpace.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NTopSpace");
				child.InnerText = item.nTopSpace.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BLandscape");
				child.InnerText = item.bLandscape.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("PrinterName");
				// ToString is called on PrinterName, szLeadText and szTailText, so each must be
				// non-null when saving. The SFPrintItem constructor sets the two text fields to
				// empty, but it gives PrinterName no value.
				child.InnerText = item.PrinterName.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("PaperRawKind");
				child.InnerText = item.nPaperRawKind.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BApproval");
				child.InnerText = item.bDecisionVisible.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NApprovalPos");
				child.InnerText = item.nDecisionPostion.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BAutoFontWidth");
				child.InnerText = item.bUseAutoFontWidth.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BApplyImage");
				child.InnerText = item.bUseApplyImage.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NRatio");
				child.InnerText = item.nRatio.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NFont");
				child.InnerText = item.nFont.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NFont2");
				child.InnerText = item.nFont2.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BFontItalic");
				child.InnerText = item.bFontItalic.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BUseFontStyle");
				child.InnerText = item.bUseFontStyle.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NSelectContentID");
				child.InnerText = item.nSelectContentID.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BLeadText");
				child.InnerText = item.bLeadText.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NLeadText");
				child.InnerText = item.nLeadPosition.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("LeadText");
				child.InnerText = item.szLeadText.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BTailText");
				child.InnerText = item.bTailText.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NTailText");
				child.InnerText = item.nTailPosition.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("TailText");
				child.InnerText = item.szTailText.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("NDecisionPrintPage");
				child.InnerText = item.nDecisionPrintPage.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BShadowPrinting");
				child.InnerText = item.bShadowPrinting.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("BSealPrinting");
				child.InnerText = item.bSealPrinting.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("Tax_SealPrint");
				child.InnerText = item.인감인쇄.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("Tax_PrintingClassification");
				child.InnerText = item.인쇄구분.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("Tax_PrintPerPage");
				child.InnerText = item.페이지당.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("Tax_PrintInCharge");
				child.InnerText = item.담당자인쇄.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("Tax_ResidentNumberSecurity");
				child.InnerText = item.주민번호보안.ToString();
				node.AppendChild(child);

				child = doc.CreateElement("DownloadPreview");
				child.InnerText = item.다운로드미리보기.ToString();
				node.AppendChild(child);
			}

		}

		#region public method...
		/// <summary>
		/// nContentID에 해당하는 SFPrintItem을 리턴.
		/// </summary>
		public SFPrintItem this[int contentID]
		{
			// Linear search that returns the first item in list order whose nContentID matches, or
			// null. With duplicate IDs, later items cannot be reached through this indexer.
			get
			{
				SFPrintItem tmpItem = null;
				for (int i = 0; i < _List.Count; i++)
				{
					tmpItem = (SFPrintItem)_List[i];
					if (tmpItem.nContentID == contentID)
					{
						return tmpItem;
					}
				}

				return null;
			}

		}

		/// <summary>
		/// nContent, nContentsGroupID에 해당하는 SFPrintItem을 리턴.
		/// </summary>
		public SFPrintItem this[int contentID, int groupID]
		{
			// Returns the first item that matches both content ID and group ID, or null. The same
			// content ID can therefore occur once per group.
			get
			{
				SFPrintItem tmpItem = null;
				for (int i = 0; i < _List.Count; i++)
				{
					tmpItem = (SFPrintItem)_List[i];
					if (tmpItem.nContentID == contentID && tmpItem.nContentsGroupID == groupID)
					{
						return tmpItem;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// szMenuID, nContentID, nContentsGroupID에 해당하는 SFPrintItem을 리턴.
		/// </summary>
		public SFPrintItem this[string menuID, int contentID, int groupID]
		{
			// Three-key lookup used by SFStyle.DeserializeDecision to attach decision info. Menu
			// IDs are compared with ==, so the match is ordinal and case-sensitive.
			get
			{
				SFPrintItem tmpItem = null;
				for (int i = 0; i < _List.Count; i++)
				{
					tmpItem = (SFPrintItem)_List[i];
					if (tmpItem.szMenuID == menuID && tmpItem.nContentID == contentID && tmpItem.nContentsGroupID == groupID)
					{
						return tmpItem;
					}
				}

				return null;
			}

		}
		/// <summary>
		/// SFPrintItem을 배열에 추가.
		/// </summary>
		/// <param name="item"></param>
		public void AddSFPrintItem(SFPrintItem item)
		{
			// Appends without checking for duplicates. A second item with the same keys is
			// shadowed by the first in every indexer.
			_List.Add(item);
		} 
		#endregion
	}
	#endregion

	#region SFPrintCommonItem class
	/// <summary>
	/// SFPrint 인쇄 적용 옵션 List를 가지고 있는 클래스.
	/// 공통적으로 가지고 있다.
	/// </summary>
	public class SFPrintCommonItem
	{
		/// <summary>
		/// 결재값 string[] 최대 길이
		/// </summary>
		const int MAX_APPROVAL = 9;

		/// <summary>
		/// 인쇄여부확인 결재값.
		/// </summary>
		public List<string> szDecisionString;

		/// <summary>
		/// 결재칸수 변수.
		/// </summary>
		public int nDecisionSize;
		/// <summary>
		/// Defaults to true in the constructor, unlike the other flags.
		/// </summary>
		public bool bLastDecisionRect;

		/// <summary>
		/// 최종결재일을 인쇄할 칸수
		/// </summary>
		public int nPrintTailDateNo;

		/// <summary>
		/// 이전 결재자를 인쇄 할지 여부.
		/// </summary>
		public bool bPrevApp;

		/// <summary>
		/// 이전 결재자를 인쇄 옵션.
		/// </summary>
		public int[] nPrevAppRange;

		/// <summary>
		/// 2004에 폰트 옵션이 추가되었다.
		/// 0:Normal 1:Italic 2:Bold
		/// </summary>
		public int nFontFormat;

		/// <summary>
		/// 2004에 폰트 옵션이 추가되었다.
		/// 0:Normal 1:Italic 2:Bold
		/// </summary>
		public int nFontContent;

		/// <summary>
		/// DEXFLASH에 없는 인쇄여백 변환 옵션.
		/// DEXGRID만 변환처리 하면 되기 때문에 _Print.List위에 옵션 하나만 for 돈다.
		/// </summary>
		public bool bConvertMargin;

		/// <summary>
		/// 프린터 설정값을 읽을 때 기본값인 DM_DUPLEX만 읽어오도록 변경해줌.
		/// </summary>
		public IPrintModule.ConfigGetPrinterFlags ConfigGetPrinterFlag = IPrintModule.ConfigGetPrinterFlags.DM_DUPLEX;

		/// <summary>
		/// The constructor pre-fills szDecisionString with MAX_APPROVAL empty strings.
		/// SetCommonNode depends on this, because it assigns decision strings by index and never
		/// adds them.
		/// </summary>
		public SFPrintCommonItem()
		{
			nDecisionSize = 0;
			nPrintTailDateNo = 0;
			nFontFormat = 2;
			nFontContent = 1;
			bConvertMargin = false;
			bLastDecisionRect = true;

			nPrevAppRange = new int[2];
			szDecisionString = new List<string>();

			for (int i = 0; i < MAX_APPROVAL; i++)
			{
				szDecisionString.Add(string.Empty);
			}
		}
	}

	#endregion

	#region SFPrintItem class

	/// <summary>
	/// data&style에서 관리되는 인쇄 정보 관리 클래스객체.
	/// </summary>
	public class SFPrintItem
	{
		public string szMenuID;
		public int nContentID;
		public int nSelectContentID;
		public int nContentsGroupID;

		public int nLeftSpace;
		public int nTopSpace;

		public bool bLandscape;
		public string PrinterName;
		public int nPaperRawKind;


		public bool bDecisionVisible;
		public int nDecisionPostion;       // popup4-3에서 설정한 결재 위치, 0:상단, 1: 하단
		public int nDecisionPrintPage;

		/// <summary>
        /// 0: Iansnet, 1: FlashFont, 2: 눈송이MP? 3:TT공병우세벌식, 4:한컴바탕, 5:굴림, 6:SpeedLee 문자폰트 선택
		/// </summary>
		public int nFont;	

		/// <summary>
		/// Format을 구분하는 폰트
		/// </summary>
		public int nFont2;

		public bool bFontItalic;

		public bool bUseFontStyle;

		public int nRatio;
		public bool bUseAutoFontWidth;
		public bool bUseApplyImage;

		// 주석문구
		public bool bLeadText;
		public bool bTailText;

		public int nLeadPosition;
		public int nTailPosition;

		public string szLeadText;
		public string szTailText;

		public SFDecisionInfo decisionInfo;

		public bool bSealPrinting;
		public bool bShadowPrinting;

		// 연말정산일 경우 추가 인쇄 옵션
		public bool 인감인쇄;
		public bool 인쇄구분;
		public bool 페이지당;
		public bool 담당자인쇄;
		public bool 주민번호보안;
		public bool 다운로드미리보기;

		/// <summary>
		/// Sets defaults before any XML value is applied, so an element missing from the file keeps
		/// these values. Examples are a ratio of 100, font 2, font2 1, and lead and tail positions
		/// of 1.
		/// </summary>
		public SFPrintItem()
		{
			// printDlg.exe에서는 문제 없으나 ItsNet3.DataSet.dll이 사용될 때 엑셀저장 설정정보를
			// 불러오지 못 하는 문제를 해결하기 위해 nContentID를 초기화하지 않음.

			this.nSelectContentID = -1;

			this.nRatio = 100;

			this.nFont = 2;
			this.nFont2 = 1;
			this.bFontItalic = false;

			this.bLeadText = false;
			this.bTailText = false;

			this.nLeadPosition = 1;
			this.nTailPosition = 1;

			this.szLeadText = string.Empty;
			this.szTailText = string.Empty;

			this.bUseFontStyle = true;

			this.bShadowPrinting = false;

			this.nDecisionPrintPage = 1;

			// Each item gets its own SFDecisionInfo, which DeserializeDecision may later replace
			// with the instance read from the decision file.
			this.decisionInfo = new SFDecisionInfo();

			this.bSealPrinting = false;
		}

		/// <summary>
		/// Chains to the parameterless constructor for the defaults and then sets only the content
		/// ID.
		/// </summary>
		public SFPrintItem(int contentID)
			: this()
		{
			this.nContentID = contentID;
		}
	}

	#endregion

	#region SFStyle class

	/// <summary>
	/// 인쇄 정보를 xml 파일로 저장하고 불러오는 클래스.
	/// </summary>
	public class SFStyle
	{
		private XmlDocument _XmlDocument;
		private SFPrint _Print;
		/// <summary>
		/// Becomes true only after a successful load or a save, so callers can tell whether
		/// settings were found on disk.
		/// </summary>
		private bool _Exist;
		private string _StyleID;
		private readonly string _printSaveInfo = "UsingPrintDlgInfo.xml";
		/// <summary>
		/// Per-instance lock. It serializes file access only between calls on the same SFStyle
		/// object, not across instances that share a directory.
		/// </summary>
		private readonly object lockObject = new object();
		private IPrintModule.PlatformType _platformType = IPrintModule.PlatformType.Default;

		public SFStyle()
		{
			_XmlDocument = new XmlDocument();
			InitializeObject();
		}

		private void InitializeObject()
		{
			_Print = new SFPrint();
		}

		#region Public property definitions
		public SFPrint SFPrint
		{
			get { return _Print; }
		}

		public bool Exist
		{
			get { return _Exist; }
		}

		public string StyleID
		{
			get { return _StyleID; }
		}

		public IPrintModule.PlatformType PlatformType
		{
			set { _platformType = value; }
		}
		#endregion

		/// <summary>
		/// Factory that always returns an instance, even when loading failed or no file exists.
		/// Check Exist to tell these cases apart.
		/// </summary>
		public static SFStyle GetSFStyle(string styleID, string path)
		{
			SFStyle style = new SFStyle();
			style.Load(styleID, path);
			return style;
		}

		/// <summary>
		/// Records styleID before looking for the file, so a later Save(path) works even when
		/// nothing was loaded. A missing file leaves _Print and _Exist as they were.
		/// </summary>
		public void Load(string styleID, string path)
		{
			_StyleID = styleID;
			string fileName = Path.Combine(path, _printSaveInfo);

			try
			{
				// Every exception in this block is caught and only its Data collection is traced.
				// A malformed file therefore leaves _Exist unchanged and _Print possibly
				// half-filled.
				if (File.Exists(fileName))
				{
					lock (lockObject)
					{
						// Clearing the resolver stops the document from fetching external entities
						// or DTDs while loading.
						_XmlDocument.XmlResolver = null;
						_XmlDocument.Load(fileName);
					}

					// Replaces the container only after the XML has loaded, so items from an
					// earlier Load are dropped instead of being duplicated.
					InitializeObject();

					for (int i = 0; i < _XmlDocument.ChildNodes.Count; i++)
					{
						XmlNode tmpNode = _XmlDocument.ChildNodes[i];
						if (tmpNode.NodeType == XmlNodeType.Element)
							GeneratorNode(tmpNode);
					}

					// Must run after GeneratorNode, because decision entries are matched against
					// SFPrintItem objects that now exist in _Print.
					DeserializeDecision(styleID, path);
					_Exist = true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Data);
			}
		}

		/// <summary>
		/// Looks only one level below the given element. Children other than CommonPrintItem and
		/// SFPrintItem are ignored.
		/// </summary>
		private void GeneratorNode(XmlNode node)
		{
			for (int i = 0; i < node.ChildNodes.Count; i++)
			{
				XmlNode tmpNode = node.ChildNodes[i];
				switch (tmpNode.Name)
				{
					case "CommonPrintItem":
						_Print.SetCommonNode(tmpNode);
						break;
					case "SFPrintItem":
						_Print.SetXmlNode(tmpNode);
						break;
				}
			}
		}

		/// <summary>
		/// Does nothing until a style ID has been set by Load or GetSFStyle.
		/// </summary>
		public void Save(string path)
		{
			if (_StyleID != null)
				Save(_StyleID, path);
		}

		/// <summary>
		/// Creates the directory if needed and builds a fresh XmlDocument each time, so the file on
		/// disk reflects only the current _Print contents.
		/// </summary>
		public void Save(string styleID, string dir)
		{
			if (!Directory.Exists(dir))
				Directory.CreateDirectory(dir);

			string fileName = Path.Combine(dir, _printSaveInfo);

			_XmlDocument = new XmlDocument();
			XmlDeclaration declaration = _XmlDocument.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
			_XmlDocument.AppendChild(declaration);

			XmlElement root = _XmlDocument.CreateElement("SFStyle");
			_XmlDocument.AppendChild(root);

			_Print.CreateNode(_XmlDocument, root);

			// The decision file and the main XML are written under one lock, so two saves through
			// the same instance cannot interleave them.
			lock (lockObject)
			{
				SerializeDecision(styleID, dir);
				_XmlDocument.Save(fileName);
			}

			_Exist = true;
		}

		/// <summary>
		/// Writes decision/&lt;styleID&gt;.xml in dir. It contains the decision info of every item
		/// whose menu ID equals styleID.
		/// </summary>
		public void SerializeDecision(string styleID, string dir)
		{
			string decisionDir = Path.Combine(dir, "decision");
			Directory.CreateDirectory(decisionDir);

			if (!Directory.Exists(decisionDir))
			{
				string targetDir = "";
				if (_platformType == IPrintModule.PlatformType.Isolation)
				{
					string userName = Environment.UserName.ToString();
					string isolationRoot = decisionDir.Substring(0, 3) + "isolation\\" + userName + "\\";
					string subPath = decisionDir.Replace(":", "");
					targetDir = isolationRoot + subPath;

					if (!Directory.Exists(targetDir))
						Directory.CreateDirectory(targetDir);
				}
				else
				{
					targetDir = decisionDir;
				}

				Directory.CreateDirectory(targetDir);
			}

			// The file is written to decisionDir regardless of targetDir.
			string fileName = Path.Combine(decisionDir, string.Format("{0}.xml", styleID));

			if (_Print != null)
			{
				List<SFDecisionInfo> decisionList = new List<SFDecisionInfo>();
				foreach (SFPrintItem item in _Print.List)
				{
					// Only items whose menu ID equals the style ID are serialized. Items for other
					// menus have their decision info left out of this file.
					if (item.szMenuID == styleID)
						decisionList.Add(item.decisionInfo);
				}

				XmlSerializer serializer = new XmlSerializer(typeof(List<SFDecisionInfo>));
				// The append argument is false, so an existing file is overwritten with UTF-8
				// content.
				using (TextWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
				{
					serializer.Serialize(writer, decisionList);
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Reads decision/&lt;styleID&gt;.xml if present and replaces the decision info of matching
		/// items. An exception here propagates to Load's catch, which then leaves _Exist false.
		/// </summary>
		public void DeserializeDecision(string styleID, string dir)
		{
			string fileName = Path.Combine(dir, "decision");
			fileName = Path.Combine(fileName, string.Format("{0}.xml", styleID));

			if (File.Exists(fileName))
			{
				List<SFDecisionInfo> decisionList = null;
				using (FileStream stream = new FileStream(fileName, FileMode.Open))
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					// DTDs are ignored and no resolver is set, so deserialization does not load
					// external content.
					settings.DtdProcessing = DtdProcessing.Ignore;
					settings.XmlResolver = null;

					using (XmlReader reader = XmlReader.Create(stream, settings))
					{
						XmlSerializer serializer = new XmlSerializer(typeof(List<SFDecisionInfo>));
						decisionList = (List<SFDecisionInfo>)serializer.Deserialize(reader);
					}
				}

				if (decisionList != null)
				{
					foreach (SFDecisionInfo info in decisionList)
					{
						// Entries are matched by menu ID, content index and group index. Entries
						// with no matching item are silently discarded.
						SFPrintItem item = _Print[styleID, info.nContentIndex, info.nGroupIndex];
						if (item != null)
							item.decisionInfo = info;
					}
				}
			}
		}
	}

	#endregion
}
