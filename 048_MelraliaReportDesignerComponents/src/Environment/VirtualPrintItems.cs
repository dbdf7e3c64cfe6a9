using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportDesigner.Components.Environment
{
	/// <summary>
	/// 인덱스 생성 class
	/// </summary>
	public class PageIndex
	{
		/// <summary>
		/// 페이지 인덱스 생성 옵션
		/// </summary>
		public bool isUse { set; get; }
		/// <summary>
		/// 인덱스를 출력한 페이지의 번호
		/// </summary>
		public List<string> stringList { set; get; }

		public string name { set; get; }

		/// <summary>
		/// All reference members of this class start null, and nothing here creates them.
		/// </summary>
		public DataTable dt { get; set; }

		public string[] groupArray { get; set; }
		public string[] dynamicColumnArray { get; set; }
		public string[] fixedColumnArray { get; set; }
		public string[] dynamicValueArray { get; set; }

		public int startColumnIndex { get; set; }
		public int endColumnIndex { get; set; }
	}

	/// <summary>
	/// 프린터 인쇄 정보 class
	/// </summary>
	public class PrintInformaton
	{
		/// <summary>
		/// 인쇄 프린터 이름
		/// </summary>
		public string PrinterName { set; get; }

		/// <summary>
		/// 인쇄 페이지 범위
		/// </summary>
		public System.Drawing.Printing.PrintRange PrintRange { set; get; }

		/// <summary>
		/// 출력 부수
		/// </summary>
		public short Copies { set; get; }

		/// <summary>
		/// 시작 페이지
		/// </summary>
		public int FromPage { set; get; }

		/// <summary>
		/// 마지막 페이지
		/// </summary>
		public int ToPage { set; get; }

		/// <summary>
		/// 최소 페이지 수 
		/// </summary>
		public int MinimumPage { set; get; }

		/// <summary>
		/// 최대 페이지 수
		/// </summary>
		public int MaximumPage { set; get; }

		/// <summary>
		/// 가로로
		/// </summary>
		public bool Landscape { set; get; }

		/// <summary>
		/// 색상 프린트 여부
		/// </summary>
		public bool Color { set; get; }

		/// <summary>
		/// 용지 크기
		/// </summary>
		public System.Drawing.Printing.PaperSize PaperSize { set; get; }

		/// <summary>
		/// 인쇄 일자 사용 여부
		/// </summary>
		public bool IsPrintDate { get; set; }

		/// <summary>
		/// 페이지 번호 출력 여부
		/// </summary>
		public bool IsPageNum { get; set; }

		/// <summary>
		/// 머릿말 출력 사용 여부
		/// </summary>
		public bool IsHeadText { get; set; }

		/// <summary>
		/// 머릿말 줄 맞춤
		/// </summary>
		public System.Windows.Forms.HorizontalAlignment HeadAlign { get; set; }

		/// <summary>
		/// 머릿말 텍스트
		/// </summary>
		public string HeadText { get; set; }

		/// <summary>
		/// 꼬릿말 출력 사용 여부
		/// </summary>
		public bool IsTailText { get; set; }

		/// <summary>
		/// 꼬릿말 줄 맞춤
		/// </summary>
		public System.Windows.Forms.HorizontalAlignment TailAlign { get; set; }

		/// <summary>
		/// 꼬릿말 텍스트
		/// </summary>
		public string TailText { get; set; }

		/// <summary>
		/// 선택된 페이지의 번호
		/// </summary>
		public List<int> SelectionPageNumbers { get; set; }

		/// <summary>
		/// PrinterSettings, PageSettings 로부터 객체를 초기화한다.
		/// </summary>
		/// <param name="printerSettings">PrinterSettings 개체</param>
		/// <param name="pageSettings">PageSettings 개체</param>
		public void SetPrintInfo(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings)
		{
			// Only printer and page fields are copied. Color, print date, page number, header,
			// footer and SelectionPageNumbers keep their current values.
			this.PrinterName = printerSettings.PrinterName;
			this.PrintRange = printerSettings.PrintRange;
			this.Copies = printerSettings.Copies;
			this.FromPage = printerSettings.FromPage;
			this.ToPage = printerSettings.ToPage;
			this.MinimumPage = printerSettings.MinimumPage;
			this.MaximumPage = printerSettings.MaximumPage;
			this.Landscape = pageSettings.Landscape;
			this.PaperSize = pageSettings.PaperSize;
		}

		/// <summary>
		/// PrinterSettings, PageSettings 에 객체의 값을 설정한다.
		/// </summary>
		/// <param name="printerSettings">PrinterSettings 개체</param>
		/// <param name="pageSettings">PageSettings 개체</param>
		public void GetPrintInfo(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings)
		{
			// This writes back the same subset that SetPrintInfo reads. PaperSize is a reference
			// type, so this object and pageSettings share one instance afterwards.
			// A file saved with no printer chosen prints on the default printer.
			if (!string.IsNullOrEmpty(this.PrinterName)) printerSettings.PrinterName = this.PrinterName;
			printerSettings.PrintRange = this.PrintRange;
			printerSettings.Copies = this.Copies;
			printerSettings.FromPage = this.FromPage;
			printerSettings.ToPage = this.ToPage;
			printerSettings.MinimumPage = this.MinimumPage;
			printerSettings.MaximumPage = this.MaximumPage;
			pageSettings.Landscape = this.Landscape;
			pageSettings.PaperSize = this.PaperSize;
		}
	}

	/// <summary>
	/// 프린터 인쇄 정보 Class
	/// </summary>
	[XmlRoot("VirturePrintItems")]
	public class VirturePrintItems
	{
		/// <summary>
		/// 사용 프린터
		/// </summary>
		public string VirtualPrintName { get; set; }

		/// <summary>
		/// 프린터 출력 사용 비율
		/// </summary>
		public float printScale { get; set; }

		/// <summary>
		/// These defaults keep PrintInfo, PageIndexInfo and ApprovalInfo non-null unless a caller
		/// assigns null.
		/// </summary>
		private ApprovalInfo _approvalInfo = new ApprovalInfo();
		private PrintInformaton _printInfo = new PrintInformaton();
		private PageIndex _pageIndexInfo = new PageIndex();

		//DataTable For vmFileAdditionList add parameter, format
		private DataTable _defaultTable = new DataTable();
		private DataTable _dataParam = new DataTable();
		private DataTable _dataformatDic = new DataTable();

		//** TIFF ** 여백 처리 (Open xml여백을 사용하지 않는다.) 
		private DzRectangle _margin = new DzRectangle();

		/// <summary>
		/// 기본 생성자
		/// </summary>
		public VirturePrintItems()
		{
		}

		/// <summary>
		/// 파일경로를 입력 받아 가상출력 개체를 초기화 함
		/// </summary>
		/// <param name="filePath"></param>
		public VirturePrintItems(string filePath)
		{
			FilePath = filePath;

			_defaultTable = new DataTable();
			_defaultTable.Columns.Add("key", typeof(string));
			_defaultTable.Columns.Add("value", typeof(string));

			// Clone copies the key/value schema but no rows, so each table starts empty and is
			// independent of _defaultTable.
			_dataParam = _defaultTable.Clone();
			// The table name is the enum member's name as text.
			_dataParam.TableName = VmFileAdditionList.parameter.ToString();

			_dataformatDic = _defaultTable.Clone();
			_dataformatDic.TableName = VmFileAdditionList.formatdic.ToString();
		}

		/// <summary>
		/// 비율적용없음
		/// </summary>
		public bool IsNotApplicable { set; get; }

		/// <summary>
		/// 양식없음
		/// </summary>
		public bool IsEmptyReport { set; get; }

		/// <summary>
		/// 전자양식
		/// </summary>
		public bool IsEletricReport { set; get; }

		/// <summary>
		/// 문서 속성 다중 문서 페이지 처리용
		/// </summary>
		public string BookMark { set; get; }

		/// <summary>
		/// 리포트 파일 경로
		/// </summary>
		public string FilePath { get; set; }

		/// <summary>
		/// 출력 위치 호출 여부
		/// </summary>
		public bool IsCallPrintDirection { set; get; }

		/// <summary>
		/// 프린터 인쇄 정보
		/// </summary>
		public PrintInformaton PrintInfo { get { return _printInfo;} set { _printInfo = value; } }
		/// <summary>
		/// 인덱스 설정 정보 
		/// </summary>
		public PageIndex PageIndexInfo { get { return _pageIndexInfo; } set { _pageIndexInfo = value; } }

		/// <summary>
		/// 결재선 정보
		/// </summary>
		public ApprovalInfo ApprovalInfo { get { return _approvalInfo; } set { _approvalInfo = value; } }

		//**TIFF ** TiffCreator Class에 추가 
		/// <summary>
		/// 여백 속성(Tiff전용)
		/// </summary>
		public DzRectangle Margin { get { return _margin; } set { _margin = value; } }

		public string FileName
		{
			get
			{
				string fileName = "";
				// This returns an empty string, never null, when FilePath is null or empty.
				if (FilePath != null && FilePath != string.Empty)
				{
					fileName = System.IO.Path.GetFileName(FilePath);
				}
				return fileName;
			}
		}
		/// <summary>
		/// 리포트 템플릿 개체
		/// </summary>
		public ReportTemplate ReportTemplate
		{
			set;
			get;
		}
		/// <summary>
		/// 리포트 템플릿 복사본(원본)
		/// </summary>
		public ReportTemplate ReportTemplateOrigin
		{
			set;
			get;
		}
		/// <summary>
		/// 리포트 템플릿에 바인딩한 DataSet
		/// </summary>
		public DataSet DataSet
		{
			set;
			get;
		}

		/// <summary>
		/// 파라메터 DataTable(mstParam)
		/// </summary>
		public DataTable DataParam
		{
			set
			{
				_dataParam = value;
			}
			get
			{
				return _dataParam;
			}
		}
		/// <summary>
		/// 양식참조목록 리스트
		/// </summary>
		public DataTable DataFormatDic
		{
			set
			{
				_dataformatDic = value;
			}
			get
			{
				return _dataformatDic;
			}
		}

		/// <summary>
		/// FontStyle
		/// </summary>
		public OutSideDataType FontStyle
		{
			set;
			get;
		}

		/// <summary>
		/// 양식 없음
		/// </summary>
		public OutSideDataType EmptyReport
		{
			set;
			get;
		}

		/// <summary>
		/// 글꼴 자동
		/// </summary>
		public OutSideDataType AutoFont
		{
			set;
			get;
		}

		/// <summary>
		/// The font names default to empty strings rather than null.
		/// </summary>
		private string _contentFont = string.Empty;

		/// <summary>
		/// 본문 글꼴 설정
		/// </summary>
		public string ContentFont
		{
			get { return _contentFont; }
			set { _contentFont = value; }
		}

		private string _titleFont = string.Empty;

		/// <summary>
		/// 제목 글꼴 설정
		/// </summary>
		public string TitleFont
		{
			get { return _titleFont; }
			set { _titleFont = value; }
		}

		private bool _isItalic;

		/// <summary>
		/// 기울임꼴 사용여부
		/// </summary>
		public bool IsItalic
		{
			get { return _isItalic; }
			set { _isItalic = value; }
		}

		private bool _isUseOutSideData;
        
        /// <summary>
        /// 가상출력 - 외부 데이터 사용 여부, 가상출력 외부 데이터가 있을 때는 값 참조를 하지 않는다.
        /// </summary>
		public bool IsUseOutSideData
		{
			get { return _isUseOutSideData; }
			set { _isUseOutSideData = value; }
		}
	}
}
