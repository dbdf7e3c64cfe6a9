/*
 * Holds the designer's process-wide state and helpers in one static class: editor settings such as
 * grid snapping, measure unit and active layer, the shared report control, and the file routines
 * for the report container formats. Loading goes through Load, which asks FileControl for a map of
 * entry names to streams. Each Load* method then deserializes the entries whose names end with an
 * expected suffix, closes every stream, and calls SetParent to rebuild parent links. Saving runs
 * the other way: each object is XML-serialized into a rewound MemoryStream, keyed by entry name
 * and handed to FileControl.SaveFile. The static constructor registers draw types, the format
 * table and the private font file before any member is used. MyDocumentsPath keeps its H:\ default
 * until SetVirtualization runs.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Tools;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Commands;
using Melralia.ReportDesigner.FileManager;
using System.Drawing.Text;
using Melralia.ReportDesigner.Components.Interface;
using System.Drawing;
using System.ComponentModel;
using Melralia.BravoVex.AppVirtualzation;

namespace Melralia.ReportDesigner.Components
{
	namespace Environment
	{
        /// <summary>
        /// 공용 기능 역활 클래스
        /// Description : << .Net 버전 충돌 방지를 위해 민감한 작업은 상단에 리플렉션 사용 설명을 꼭 기술 할것!!!! >>
        /// </summary>
        public static class Common
        {
            #region 가상화 관련 처리
            //가상화 관련 처리
            private const string _iSolation = "isolation";
            #endregion
            /// <summary>
            /// Extension without a leading dot. ShowSaveDialog builds both its filter and its
            /// default extension from it, and VirtualExecute passes it on.
            /// </summary>
            public const string _fileExtension = "DRF";
			public const string _dataExtension = "DRI";

			/// <summary>
			/// Start and end markers of an inline parameter such as "#DZParam.Name#".
			/// ReplaceParameter and GetSearchParams look for the end marker from one past the start
			/// position, so the "#" that opens the start marker is never taken as the end.
			/// </summary>
			public const string _ParamStartText = "#DZParam.";
			public const string _ParamEndText = "#";

			/// <summary>
			/// Buffer capacity in characters for both native string calls below; longer INI values
			/// and short paths are cut to fit.
			/// </summary>
			private const int MAX_PATH = 255;


			#region DLL 읽기
			/// <summary>
			/// Win32 INI reader: copies the value for section/key into the buffer, or copies the
			/// default when the key is missing.
			/// </summary>
			[DllImport("kernel32.dll")]
			private static extern int GetPrivateProfileString(
				string section, string key, string def, 
				StringBuilder retVal, int size, string filePath);

			[DllImport("kernel32.dll")]
			private static extern long WritePrivateProfileString(
				string section, string key, string val, string filePath);

            /// <summary>
            /// Win32 call that turns a long path into its 8.3 short form; CharSet.Auto picks the
            /// Unicode entry point on current Windows.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            public static extern int GetShortPathName(
        [MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);

			/// <summary>
			/// ini 파일에 있는 값을 읽는다.
			/// </summary>
			/// <param name="Section">섹션명</param>
			/// <param name="Key">키값</param>
			/// <param name="strFileName">ini 파일이 존재하는 곳</param>
			/// <returns>string type의 키에 들어 있는 값</returns>
			public static string ReadIniValue(string Section, string Key, string strFileName)
			{
				// A missing key yields the empty default, so callers get an empty string rather
				// than null. Values longer than 254 characters come back truncated, and any
				// exception from the native call is swallowed, leaving whatever the buffer holds.
				int size = MAX_PATH;
				StringBuilder temp = new StringBuilder(size);
				try
				{
					GetPrivateProfileString(Section, Key, "", temp, size, strFileName);
					temp.ToString();
				}
				catch (Exception)
				{

				}
				return temp.ToString();
			}
            
            /// <summary>
            /// Converts a path to its short form before it is checked and registered as a font file
            /// by the static constructor; the text left in the buffer is returned as it stands.
            /// </summary>
            private static string GetShortPath(string path)
            {
                StringBuilder s = new StringBuilder(MAX_PATH);
                try
                {
                    GetShortPathName(path, s, MAX_PATH);
                }
                catch (EntryPointNotFoundException)
                {
                    // No short names where kernel32 is not there: the long path is used as it is.
                    return path;
                }
                return s.ToString();
            }

			#endregion
            /// <summary>
            /// Holds the report font registered by the static constructor; it stays empty when no
            /// font file is found.
            /// </summary>
            public static System.Drawing.Text.PrivateFontCollection _privateFontCollection = new PrivateFontCollection();

            public static Dictionary<char, int> _pdfAddedImage = new Dictionary<char, int>();
            /// <summary>
            /// Raised by AddScript, with the script text passed as the sender.
            /// </summary>
            public static event EventHandler OnAddScript;
            public static Tool[] _tools = new Tool[] { new ToolPointer(), new ToolComponent() };
			/// <summary>
			/// Maps component types to a draw category: typeof(int), which is also the initial
			/// ActiveType, maps to 0, and every band and control type registered in the static
			/// constructor maps to 1.
			/// </summary>
			public static Dictionary<Type, int> DrawType = new Dictionary<Type, int>();
			public static float _BasicInnerMargin = 2.0f;
			public static MesureUnit MesureUnit;
			/// <summary>
			/// Grid cell size used by the getGridSnap methods; with 16, sizes round to the nearest
			/// multiple of 16.
			/// </summary>
			public static DzSize GridGap = new DzSize(16, 16);
			public static bool DrawGrid = false;
			/// <summary>
			/// While true, the single-argument getGridSnap methods round to the grid; the
			/// two-argument forms can still bypass it.
			/// </summary>
			public static bool SnapToGrid = true;
			public static DataTypes _datatype;
			public static uxReport _uxreport;
			public static CommandFactory _commandFactory = new CommandFactory();
			public static bool _isReDrawTreeNode = true;
			public static bool _isSaveTable = false;
			public static int _changeEventCount = 1;
			public static int ReportTemplateCount = 1;
            private static int _activeLayerIndex = 1;
            /// <summary>
            /// Starts as typeof(int), the one key that DrawType maps to 0.
            /// </summary>
            private static Type _activeType = typeof(int);
            /// <summary>
            /// Default font. FontString is computed from it once during type initialization, so a
            /// later assignment to Font leaves FontString unchanged.
            /// </summary>
            public static Font Font = new Font("굴림", 10f);
            public static string FontString = Controls.FontXmlConverter.ConvertToString(Font);
            /// <summary>
            /// Documents root read by ISRedirection; it stays at the H:\ default until
            /// SetVirtualization may switch it to the user's Personal folder.
            /// </summary>
            private static string _MyDocumentsPath = @"H:\";
            //가상화 처리시 사용하는 사용자별 격리 경로
            private static string _strIsolationPath =  System.IO.Path.Combine(@"c:\isolation" , System.Environment.UserName.ToString()) ;
            /// <summary>
            /// When false, SaveUser under virtualization writes into the per-user isolation tree
            /// (c:\isolation\&lt;user name&gt;) instead of the given path.
            /// </summary>
            public static bool _isSaveViewer = true;

            public static CloneType SourceObjectCloneType = CloneType.CreateObject;
			public static OutSideDataType _fontStyle = new OutSideDataType();
			public static OutSideDataType _emptyReport = new OutSideDataType();
			public static OutSideDataType _autoFont = new OutSideDataType();
			private static EdrawType _drawingType = EdrawType.Label;

			/// <summary>
			/// Holds one empty string per EformatType member, filled by InitFormatDic during the
			/// static constructor.
			/// </summary>
			public static Dictionary<EformatType, string> _formatDic1 = new Dictionary<EformatType, string>();
			public static Dictionary<EformatType, LBFormatType> _formatDic = null;

            /// <summary>
            /// Numeral tables. The digit arrays have an empty entry at index 0, so zero adds no
            /// character. The level arrays hold place characters for ones to thousands. The decimal
            /// arrays hold group characters for successive four-digit groups, in Korean and in
            /// Chinese script.
            /// </summary>
            public static readonly string[] _NumberCharKOR = { "", "일", "이", "삼", "사", "오", "육", "칠", "팔", "구" };
            public static readonly string[] _LevelCharKOR = { "일", "십", "백", "천" };
            public static readonly string[] _DecimalCharKOR = { "", "만", "억", "조", "경", "해", "자", "양", "구", "간", "정", "재", "극" };

            public static readonly string[] _NumberCharCHN = { "", "壹", "貳", "參", "肆", "伍", "陸", "柒", "捌", "玖" };
            public static readonly string[] _LevelCharCHN = { "", "拾", "百", "仟" };
			public static readonly string[] _DecimalCharCHN = { "", "萬", "億", "兆", "京", "垓", "枾", "穰", "溝", "澗", "正", "載", "極" };

			public static Dictionary<string, Font> FontPool = new Dictionary<string, Font>();

			/// <summary>
			/// 출력 설정 >
			/// 해상도(dpi) ∝ 크기
			/// ex) 72 dpi일 때 기본 너비는 595이다. ( * 기본너비는 문서설정에 따라 다르다)
			/// 300 dpi일 때 기본 너비는 4961이다. ( 595 * ( 300/72 ) ) 300 dpi는 600 dpi보다 낮으나 600 dpi에서의 걸리는 속도는 3배 정도이다.   
			/// </summary>
			private static float _dPItoPrintingValue = 0.5f;

			/// <summary>
			/// Runs once before the first use of Common. It registers the draw categories, fills
			/// the format table, and then loads the report font from the first place the file
			/// exists: the startup folder, its "drdesigner" subfolder, or a recursive search below
			/// the startup folder. A duplicate DrawType key would throw here and make the whole
			/// class unusable for the rest of the process.
			/// </summary>
			static Common()
			{
				DrawType.Add(typeof(int), 0);
				DrawType.Add(typeof(BandData), 1);
				DrawType.Add(typeof(BandTitle), 1);
				DrawType.Add(typeof(BandDummy), 1);
				DrawType.Add(typeof(BandPageFooter), 1);
				DrawType.Add(typeof(BandPageHeader), 1);
				DrawType.Add(typeof(BandSubReport), 1);
				DrawType.Add(typeof(BandSummary), 1);
				DrawType.Add(typeof(BandTail), 1);
				DrawType.Add(typeof(ControlCrossTabTable), 1);
				DrawType.Add(typeof(ControlFixedTable), 1);
				DrawType.Add(typeof(ControlDynamicTable), 1);
				DrawType.Add(typeof(ControlImage), 1);
				DrawType.Add(typeof(ControlLabel), 1);
				DrawType.Add(typeof(ControlRectangle), 1);
				DrawType.Add(typeof(ControlCircle), 1);
				DrawType.Add(typeof(ControlArrow), 1);
				DrawType.Add(typeof(ControlLine), 1);
				DrawType.Add(typeof(ControlChart), 1);
				DrawType.Add(typeof(ControlRegion), 1);
				DrawType.Add(typeof(ControlApprovalBox), 1);
				DrawType.Add(typeof(ControlRadioButton), 1);
				DrawType.Add(typeof(ControlCheckBoxButton), 1);
				InitFormatDic();

				//리포트 전용 글꼴 파일 등록
				string fontFileName = "Melralia.Report.Font.dll";
				string subFolderName = "drdesigner";
				string subFolderPath = Path.Combine(System.Windows.Forms.Application.StartupPath, subFolderName);
				string startupFontPath = Path.Combine(System.Windows.Forms.Application.StartupPath, fontFileName);
				// Both candidate paths are shortened before the existence check, so AddFontFile
				// receives the same string that was tested.
				startupFontPath = GetShortPath(startupFontPath);
				string subFolderFontPath = Path.Combine(subFolderPath, fontFileName);
				subFolderFontPath = GetShortPath(subFolderFontPath);
				if (File.Exists(startupFontPath))
				{
					_privateFontCollection.AddFontFile(startupFontPath);
					// Each hit returns at once, so later locations are not searched.
					return;
				}
				if (File.Exists(subFolderFontPath))
				{
					_privateFontCollection.AddFontFile(subFolderFontPath);
					return;
				}
				try
				{
					// Searches every subfolder of the startup folder. An access or I/O error
					// anywhere in the walk lands in the catch and shows the message, while finding
					// no file at all shows nothing.
					string[] foundFiles = Directory.GetFiles(System.Windows.Forms.Application.StartupPath, fontFileName, SearchOption.AllDirectories);
					if (foundFiles.Length > 0)
					{
						foundFiles[0] = GetShortPath(foundFiles[0]);
						if (File.Exists(foundFiles[0]))
						{
							// Only the first match of the recursive search is registered.
							_privateFontCollection.AddFontFile(foundFiles[0]);
						}
					}
				}
				catch (Exception)
				{
					string message = "Melralia.Report.Font.dll 파일을 찾지 못했거나\n파일을 찾는 중 오류가 발생하였습니다.\n특정 서식에서 글꼴이 정상적으로 출력이 되지 않을 수 있습니다.";
					MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}

			/// <summary>
			/// Adds one empty format string per enum name. Enum.Parse maps each name back to its
			/// value, so two names sharing one value would make Add throw on a duplicate key.
			/// </summary>
			private static void InitFormatDic()
			{
				foreach (string name in Enum.GetNames(typeof(EformatType)))
				{
					_formatDic1.Add((EformatType)Enum.Parse(typeof(EformatType), name), "");
				}
			}

			/// <summary>
			/// Raises OnAddScript with the script text passed as the sender, so handlers read it by
			/// casting sender to string. With no subscriber nothing happens.
			/// </summary>
			public static void AddScript(string str)
			{
				if (OnAddScript != null)
				{
					OnAddScript(str, EventArgs.Empty);
				}
			}

			public static float DPItoPrintingValue
			{
				get { return _dPItoPrintingValue; }
				set { _dPItoPrintingValue = value; }
			}

			public static int ActiveLayerIndex
			{
				get { return _activeLayerIndex; }
				set { _activeLayerIndex = value; }
			}

			public static EdrawType DrawingType
			{
				get { return _drawingType; }
				set { _drawingType = value; }
			}

			public static bool IsReDrawTreeNode
			{
				get { return _isReDrawTreeNode; }
				set { _isReDrawTreeNode = value; }
			}

            /// <summary>
            /// 마지막으로 선택된 개체를 얻는다.
            /// </summary>
            public static ComponentsObject LastSelectedObejct
            {
                // Returns the most recently appended entry of the selection list, and only when
                // more than one object is selected. A single selection, an empty selection or no
                // UxReport gives null.
                get
                {
                    if (UxReport != null)
                    {
                        if (UxReport.ReportTemplate.SelectedObjectList.Count > 1)
                        {
                            return UxReport.ReportTemplate.SelectedObjectList[UxReport.ReportTemplate.SelectedObjectList.Count - 1];
                        }
                    }
                    return null;
                }
            }

			public static DataTypes DataType
			{
				get { return _datatype; }
				set { _datatype = value; }
			}

			public static Type ActiveType
			{
				get { return _activeType; }
				set { _activeType = value; }
			}

			/// <summary>
			/// Gives pixels per unit at 96 dpi for the current MesureUnit. An inch is 96; a
			/// centimetre is 96 / 2.54 ≈ 37.8, rounded to 38; a millimetre is 3.8; a point is 96 /
			/// 72 ≈ 1.333; a pixel is 1. So 2 cm gives 76. A unit not listed leaves 0.
			/// </summary>
			public static float ConversionValue
			{
				get
				{
					double returnValue = 0;
					switch (MesureUnit)
					{
                        case Melralia.ReportDesigner.Components.Environment.MesureUnit.cm:
							returnValue = 38;
							break;
                        case Melralia.ReportDesigner.Components.Environment.MesureUnit.mm:
							// 3.8f is widened to double and so carries float rounding (about
							// 3.7999999523) until the final cast back to float restores 3.8f.
							returnValue = (double)3.8f;
							break;
                        case Melralia.ReportDesigner.Components.Environment.MesureUnit.pixel:
							returnValue = 1;
							break;
                        case Melralia.ReportDesigner.Components.Environment.MesureUnit.inch:
							returnValue = 96;
							break;
                        case Melralia.ReportDesigner.Components.Environment.MesureUnit.point:
							returnValue = 96.0 / 72.0;
							break;
					}
					return (float)returnValue;
				}
			}



			public static uxReport UxReport
			{
				get { return _uxreport; }
				set { _uxreport = value; }
			}

            /// <summary>
            /// 가상화인지 확인 하여 IsVirtualization에 설정
            /// </summary>
            public static void SetVirtualization()
            {
                // Virtualization is detected only by the presence of this hook DLL at a fixed
                // path.
                string fileFullPath = @"C:\AstationServer\Shell\TKHook.dll";
                IsVirtualization = File.Exists(fileFullPath);

                //가상화
                string strFilePath = @"C:\RemoteAppServer\RdpGateWay.ini";
                // Documents move to the user's Personal folder only when this INI exists and its
                // RDPGateway/Server value equals the fixed name exactly, case included. Every
                // other outcome ends at H:\, including a missing key, which reads as empty.
                if (File.Exists(strFilePath) == true)
                {
                    string value = ReadIniValue("RDPGateway", "Server", strFilePath);
                    if (value.Equals("QUAMEVEL"))
                    {
                        MyDocumentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        return;
                    }
                }
                MyDocumentsPath = @"H:\";
            }
            /// <summary>
            /// 가상화인 경우 문서 경로는 내문서 경로로 셋팅
            /// 가상화가 아닌경우 H: 경로로 셋팅
            /// </summary>
            public static string MyDocumentsPath
            {
                get
                {
                    return Common._MyDocumentsPath;
                }
                set
                {
                    Common._MyDocumentsPath = value;
                }
            }
            /// <summary>
            /// 가상화사용
            /// true 경우 로컬에 가상화 적용한 프린터가 설치되어 있지 않은 상황이다.
            /// false 이면 가상화가 적용되어 로컬에 프린터가 설치되어 있는 경우이다.
            /// </summary>
            public static bool ISRedirection
            {
                // Recomputed on each read: true when windows\PrinterInfo.ini is missing under
                // MyDocumentsPath, so the answer follows whatever root SetVirtualization chose.
                get
                {
                    string filePath = System.IO.Path.Combine(MyDocumentsPath, "windows\\PrinterInfo.ini");
                    return !File.Exists(filePath);
                }
            }

            /// <summary>
            /// 가상화사용 유무
            /// </summary>
            public static bool IsVirtualization { get; set; }


			/// <summary>
			/// Collects the names of all descendants (recursive flag true) whose name contains
			/// componentType as a case-sensitive substring. With "Label" it keeps "Label1",
			/// "Label12" and "MyLabel". Unnamed components are skipped and duplicate names are
			/// kept.
			/// </summary>
			public static List<string> GetSimilarNameList(ComponentsObject report, string componentType)
			{
				List<string> nameList = new List<string>();
				List<ComponentsObject> componentList = new List<ComponentsObject>(report.GetChildComponent<ComponentsObject>(true));
				foreach (ComponentsObject item in componentList)
				{
					if (!string.IsNullOrEmpty(item.Name) && item.Name.Contains(componentType))
						nameList.Add(item.Name);
				}
				return nameList;
			}

			#region GetGridSnapWidth
			/// <summary>
			/// Rounds a width to the nearest grid multiple, with halves rounding up. With a gap of
			/// 16, 23 → floor(31 / 16) = 1 → 16, and 24 → floor(32 / 16) = 2 → 32. With SnapToGrid
			/// off the width passes through.
			/// </summary>
			public static float getGridSnapWidth(float width)
			{
				if (SnapToGrid)
				{
					return (float)Math.Floor((width + GridGap.Width / 2) / GridGap.Width) * GridGap.Width;
				}
				else
				{
					return width;
				}
			}

			/// <summary>
			/// Uses the same rounding, but isIgnoreSnap returns the width untouched whatever
			/// SnapToGrid says.
			/// </summary>
			public static float getGridSnapWidth(float width, bool isIgnoreSnap)
			{
				if (isIgnoreSnap)
				{
					return width;
				}
				else
				{
					if (SnapToGrid)
					{
						return (float)Math.Floor((width + GridGap.Width / 2) / GridGap.Width) * GridGap.Width;
					}
					else
					{
						return width;
					}
				}

			}
			#endregion
			#region GetGridSnapHeight
			/// <summary>
			/// Height counterpart of getGridSnapWidth, using GridGap.Height; with a gap of 16, 40 →
			/// floor(48 / 16) = 3 → 48.
			/// </summary>
			public static float getGridSnapHeight(float height)
			{
				if (SnapToGrid)
				{
					return (float)Math.Floor((height + GridGap.Height / 2) / GridGap.Height) * GridGap.Height;
				}
				else
				{
					return height;
				}
			}
			/// <summary>
			/// isIgnoreSanp bypasses snapping regardless of SnapToGrid.
			/// </summary>
			public static float getGridSnapHeight(float height, bool isIgnoreSanp)
			{
				if (isIgnoreSanp)
				{
					return height;
				}
				else
				{
					if (SnapToGrid)
					{
						return (float)Math.Floor((height + GridGap.Height / 2) / GridGap.Height) * GridGap.Height;
					}
					else
					{
						return height;
					}
				}
			}
			#endregion

            /// <summary>
            /// 인자 값으로 온 Report객체의 DRC경로를 구한다.
            /// </summary>
            /// <param name="reportTemplate"></param>
            /// <returns></returns>
            public static string GetDRCFilePath(ReportTemplate reportTemplate)
            {
                // Places a .DRC file beside the saved report with the same base name:
                // "D:\Rep\a.DRF" → "D:\Rep\a.DRC". A null template gives an empty string. Save and
                // SaveUser write connection data to this path, not to the alias path.
                string fileName = "";
                string filePath = "";
                string fileFullPath = "";
                if (reportTemplate != null)
                {
                    filePath = System.IO.Path.GetDirectoryName(reportTemplate.SavedLocation);
                    fileName = System.IO.Path.GetFileNameWithoutExtension(reportTemplate.SavedLocation);
                    fileFullPath = System.IO.Path.Combine(filePath, fileName + ".DRC");

                }
                return fileFullPath;
            }

			#region ReplaceParameter
			/// <summary>
			/// Upper-cases the whole text, then walks each "#DZPARAM.name#" occurrence. The
			/// dictionary lookup uses the upper-cased name, so keys must be upper case unless the
			/// dictionary has a case-insensitive comparer. Example: "a #DZParam.id# b" with {"ID":
			/// 7} becomes "A 7 B". Markers whose name is not a key stay in the text, upper-cased.
			/// </summary>
			public static string ReplaceParameter(string strText, Dictionary<string, object> dicParams)
			{
				string strParam = "";
				string strOldParam = "";
				string strNewParam = "";

				string temp = "";

				int searchStartPotion = 0;
				int searchEndPotion = 0;

				// From here on the text is upper case, so the returned string is upper case
				// everywhere except inside inserted values, which keep their own case.
				strText = strText.ToUpper();
				searchStartPotion = GetIndexOf(strText, Common._ParamStartText, searchStartPotion);
				while (searchStartPotion >= 0)
				{
					// The end search starts one past the marker's own "#", so it finds the closing
					// "#". When none follows, the occurrence is skipped.
					searchEndPotion = GetIndexOf(strText, Common._ParamEndText, searchStartPotion + 1);
					if (searchEndPotion > 0)
					{
						temp = strText.Substring(searchStartPotion, searchEndPotion - searchStartPotion + 1).ToUpper();
						// The name is the text between the markers, e.g. "#DZPARAM.ID#" → "ID";
						// plain Replace matches here because the text is already upper case.
						strParam = temp.Replace(Common._ParamStartText.ToUpper(), "").Replace(Common._ParamEndText.ToUpper(), "").ToUpper();

						if (dicParams.ContainsKey(strParam))
						{
							strOldParam = temp;
							strNewParam = dicParams[strParam].ToString();
							// Replace swaps every identical occurrence at once, so later copies of
							// the same marker are already gone when the search goes on.
							strText = strText.Replace(strOldParam, strNewParam);
						}
					}
					// The search resumes one character after the current start, in the updated
					// text, because the replacement may have changed its length.
					searchStartPotion = GetIndexOf(strText, Common._ParamStartText, searchStartPotion + 1);
				}
				return strText;
			}
			#endregion
			#region GetIndexOf
			/// <summary>
			/// Searches case-insensitively under the current culture, which is why mixed-case
			/// markers such as "#dzparam." are still found.
			/// </summary>
			public static int GetIndexOf(string strText, string strSearchText, int startPotion)
			{
				return strText.IndexOf(strSearchText, startPotion, StringComparison.CurrentCultureIgnoreCase);
			}
			#endregion
			#region GetSearchParams
			/// <summary>
			/// Lists distinct parameter names in order of first appearance, without changing case:
			/// "#DZParam.Id# and #DZParam.Name#" gives ["Id", "Name"]. The duplicate check is
			/// case-sensitive, so "Id" and "ID" both appear.
			/// </summary>
			public static List<string> GetSearchParams(string strText)
			{
				string strParam = "";

				int searchStartPotion = 0;
				int searchEndPotion = 0;

				List<string> ParamList = new List<string>();

				searchStartPotion = GetIndexOf(strText, Common._ParamStartText, searchStartPotion);
				while (searchStartPotion >= 0)
				{
					searchEndPotion = GetIndexOf(strText, Common._ParamEndText, searchStartPotion + 1);
					if (searchEndPotion > 0)
					{
						// Takes the marker up to but not including the closing "#", then keeps
						// everything after its first dot: "#DZParam.Id" → "Id".
						strParam = strText.Substring(searchStartPotion, (searchEndPotion - searchStartPotion));
						strParam = strParam.Substring(GetIndexOf(strParam, ".", 0) + 1);

						if (!ParamList.Contains(strParam))
						{
							ParamList.Add(strParam);
						}
					}

					searchStartPotion = GetIndexOf(strText, Common._ParamStartText, searchStartPotion + 1);
				}

				return ParamList;
			}
			#endregion

			#region LoadFile
			/// <summary>
			/// dri, drc, drv(drp) 호출 메서드로 dri dri dri ... drc로 한가지 형식만 호출가능하다.
			/// </summary>
			/// <param name="fileFullPath"></param>
			/// <returns></returns>
			private static Dictionary<string, MemoryStream> Load(string fileFullPath)
			{
				return Load(fileFullPath, true);
			}

			/// <summary>
			/// dri, drc, drv(drp) 호출 메서드로 dri dri dri ... drc로 한가지 형식만 호출가능하다.
			/// </summary>
			/// <param name="fileFullPath"></param>
			/// <param name="isLoadConfig">DRV 파일 정보 사용시 false로 설정해야하는 옵션 있음</param>
			/// <returns></returns>
			private static Dictionary<string, MemoryStream> Load(string fileFullPath, bool isLoadConfig)
			{
				// Returns the container's entries as a name → stream map filled by FileControl,
				// through LoadFile with configuration or LoadDrfOnly without it. The caller owns
				// the streams and closes each one after reading.
				Dictionary<string, MemoryStream> entryDictionary = new Dictionary<string, MemoryStream>();
				FileControl fileControl = new FileControl();
				string fileName = Path.GetFileName(fileFullPath);
				if (isLoadConfig == true)
				{
					fileControl.LoadFile(fileFullPath, ref entryDictionary);
				}
				else
				{
					fileControl.LoadDrfOnly(fileFullPath, ref entryDictionary);
				}
				return entryDictionary;
			}
			#endregion

			#region LoadDra 가상출력 정보 나열 목록
			public static List<VirturePrintItems> LoadDra(string fileFullPath)
			{
				// Deserializes every entry ending in .drv (case-insensitive) into a
				// VirturePrintItems, rebuilds the parent links of its template, and collects the
				// results in entry order. Other entries are only closed. An empty container gives
				// an empty list.
				Dictionary<string, MemoryStream> entryDictionary = Load(fileFullPath);
				List<VirturePrintItems> virturePrintItemsList = new List<VirturePrintItems>();
				VirturePrintItems virturePrintItems = null;
				if (entryDictionary != null && entryDictionary.Count > 0)
				{
					foreach (KeyValuePair<string, MemoryStream> kvp in entryDictionary)
					{
						if (kvp.Key.EndsWith(".drv", StringComparison.CurrentCultureIgnoreCase))
						{
							XmlSerializer serializer = new XmlSerializer(typeof(VirturePrintItems));
							virturePrintItems = serializer.Deserialize(kvp.Value) as VirturePrintItems;
							SetParent(virturePrintItems.ReportTemplate);
							virturePrintItemsList.Add(virturePrintItems);
						}
						// Each stream is closed after its turn, matched or not, so the
						// dictionary's streams are spent when the loop ends.
						kvp.Value.Close();
						kvp.Value.Dispose();
					}
				}
				return virturePrintItemsList;
			}
			#endregion
	       #region LoadDraFile


	        /// <summary>
	        /// Keeps the last list returned by LoadDraFile for other callers.
	        /// </summary>
	        public static List<string> _entries = null;
            public static List<string> LoadDraFile(string fileFullPath)
	        {
	            _entries = LoadFile(fileFullPath);
                return _entries;
	        }
             
            private static List<string> LoadFile(string fileFullPath)
            {
                List<string> entryList;
                FileControl fileControl = new FileControl();
                string fileName = Path.GetFileName(fileFullPath);
                 // Entry names come straight from FileControl.LoadRealFile; no stream is opened
                 // here.
                 entryList = fileControl.LoadRealFile(fileFullPath);
                return entryList;
            }
	         #endregion


			#region LoadDrv 가상출력 개별 정보 접근
			/// <summary>
			/// Reads a bare .drv XML file from disk, not a container entry; a missing file gives
			/// null. Unlike LoadDrv, it leaves the template's parent links unset.
			/// </summary>
			public static VirturePrintItems LoadDrvFile(string fileFullPath)
			{
				// 여러개의 문서를 한번에 출력시 LoadDrp(...).ReportTemplate에서 출력하고자 하는 리포트를 Load하지 않아도된다.
				// 프로젝트 파일(drp)에서 리포트 Template(drt)만 Load한후 AddVirturePrint의 인자로 사용 해야 문서에서 수정한 스크립트 값이 유지되어 출력된다.

				VirturePrintItems virturePrintItems;
				if (File.Exists(fileFullPath))
				{
					// The using block closes the file even when deserialization throws.
					using (FileStream fileStream = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read))
					{
						XmlSerializer serializer = new XmlSerializer(typeof(VirturePrintItems));
						virturePrintItems = serializer.Deserialize(fileStream) as VirturePrintItems;
					}
				}
				else
				{
					return null;
				}

				return virturePrintItems;
			}
			#endregion

            #region  RPT 파일 작업

            /// <summary>
            /// RPT 파일 Save
            /// </summary>
            /// <param name="fileName"></param>
            /// <param name="rpt"></param>
            public static void SaveRPTFile(string fileName, ReportTemplate rpt)
            {
                string tmpPath = Path.Combine( System.Windows.Forms.Application.StartupPath , "tmpConfig");
                fileName = fileName.Replace("/", "_");
                string file = Path.GetFileNameWithoutExtension(fileName)+ ".OrignRPT";
                string fileFullPath =  Path.Combine(tmpPath,file);
                using (FileStream fs = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ReportTemplate));
                    serializer.Serialize(fs, rpt);
                }
            }

            /// <summary>
            /// RPT 파일 Load
            /// </summary>
            /// <param name="fileName"></param>
            public static ReportTemplate LoadRPTFile(string fileName)
            {
                string tmpPath = Path.Combine(System.Windows.Forms.Application.StartupPath , "tmpConfig");
                fileName = fileName.Replace("/", "_");

                string file = Path.GetFileNameWithoutExtension(fileName) + ".OrignRPT";
                string fileFullPath = Path.Combine(tmpPath, file); 

                using (FileStream fs = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ReportTemplate));
                    return serializer.Deserialize(fs) as ReportTemplate;
                }
            }
            #endregion
			#region LoadDrv 가상출력 개별 정보 접근
			/// <summary>
			/// Reads a container and deserializes its .drv entry; when several exist, the last one
			/// enumerated wins. Null comes back when there is none.
			/// </summary>
			public static VirturePrintItems LoadDrv(string fileFullPath)
			{
				// 여러개의 문서를 한번에 출력시 LoadDrp(...).ReportTemplate에서 출력하고자 하는 리포트를 Load하지 않아도된다.
				// 프로젝트 파일(drp)에서 리포트 Template(drt)만 Load한후 AddVirturePrint의 인자로 사용 해야 문서에서 수정한 스크립트 값이 유지되어 출력된다.

                Dictionary<string, MemoryStream> entryDictionary = Load(fileFullPath);
                VirturePrintItems virturePrintItems = null;
                if (entryDictionary != null && entryDictionary.Count > 0)
                {
                    foreach (KeyValuePair<string, MemoryStream> kvp in entryDictionary)
                    {
                        if (kvp.Key.EndsWith(".drv", StringComparison.CurrentCultureIgnoreCase))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(VirturePrintItems));
                            virturePrintItems = serializer.Deserialize(kvp.Value) as VirturePrintItems;
                        }
                        kvp.Value.Close();
                        kvp.Value.Dispose();
                    }
                }
                // SetParent runs after the loop only when a .drv entry was found.
                if (virturePrintItems != null)
                {
                    SetParent(virturePrintItems.ReportTemplate);
                }
				return virturePrintItems;
			}
			#endregion
			#region LoadDri
			/// <summary>
			/// Returns the DataTree from the entry whose name ends in "DataTree"
			/// (case-insensitive), the last one if several match, or null.
			/// </summary>
			public static DataTree LoadDri(string fileFullPath)
			{
				Dictionary<string, MemoryStream> entryDictionary = Load(fileFullPath);
				DataTree datatree = null;
				if (entryDictionary != null && entryDictionary.Count > 0)
				{
					foreach (KeyValuePair<string, MemoryStream> kvp in entryDictionary)
					{
						if (kvp.Key.EndsWith("DataTree", StringComparison.CurrentCultureIgnoreCase))
						{
							XmlSerializer serializer = new XmlSerializer(typeof(DataTree));
							datatree = serializer.Deserialize(kvp.Value) as DataTree;
						}
						kvp.Value.Close();
						kvp.Value.Dispose();
					}
				}
				return datatree;
			}
			#endregion
	        #region LoadDrc
	        /// <param name="fileFullPath"></param>
	        /// <returns></returns>
	        public static DZIDbConn LoadDrc(string fileFullPath)
	        {
	            // Picks the entry ending in "drc", which matches the "DRC" entry name written by
	            // Save(DZIDbConn). Null comes back when no such entry exists.
	            Dictionary<string, MemoryStream> entryDictionary = Load(fileFullPath);
	            DZIDbConn datatree = null;
	            if (entryDictionary != null && entryDictionary.Count > 0)
	            {
	                foreach (KeyValuePair<string, MemoryStream> kvp in entryDictionary)
	                {
	                    if (kvp.Key.EndsWith("drc", StringComparison.CurrentCultureIgnoreCase))
	                    {
	                        XmlSerializer serializer = new XmlSerializer(typeof (DZIDbConn));
	                        datatree = serializer.Deserialize(kvp.Value) as DZIDbConn;
	                    }
	                    kvp.Value.Close();
	                    kvp.Value.Dispose();
	                }
	            }
	            return datatree;
	        }
	        #endregion

			#region LoadDrf
			/// <param name="fileFullPath"></param>
			/// <returns></returns>
			public static ReportTemplate LoadDrf(string fileFullPath)
			{
				// Delegates with configuration loading switched on.
				return LoadDrf(fileFullPath, true);
			}

			/// <param name="fileFullPath"></param>
			/// <returns></returns>
			public static ReportTemplate LoadDrf(string fileFullPath, bool isLoadConfig)
			{
				return LoadDrf(fileFullPath, true, true);
			}

			/// <param name="fileFullPath"></param>
            /// <param name="bManyLanguage">다국어 로드</param>
			/// <returns></returns>
			public static ReportTemplate LoadDrf(string fileFullPath, bool isLoadConfig, bool bManyLanguage)
			{
				Dictionary<string, MemoryStream> entryDictionary = null;
				// With bManyLanguage set, configuration entries are always loaded so the language
				// entry is present; otherwise isLoadConfig decides.
				if (bManyLanguage == true)
				{
					entryDictionary = Load(fileFullPath, true);
				}
				else
				{
					entryDictionary = Load(fileFullPath, isLoadConfig);
				}
				ReportTemplate reportTemplate = null;
				DataTree dataTree = null;
				FileInformation fileInformation = null;
				ManyLanguages manyLanguages = null;
				if (entryDictionary != null && entryDictionary.Count > 0)
				{
					// Matches each entry by suffix. The .drf entry holds the template, and the
					// DataTree and FileInformation entries are read only with isLoadConfig.
					// Results are attached after the loop, so the entry order inside the container
					// does not matter.
					foreach (KeyValuePair<string, MemoryStream> kvp in entryDictionary)
					{
						if (kvp.Key.EndsWith(".drf", StringComparison.CurrentCultureIgnoreCase))
						{
							XmlSerializer serializer = new XmlSerializer(typeof(ReportTemplate));
							reportTemplate = serializer.Deserialize(kvp.Value) as ReportTemplate;
						}
						else if (isLoadConfig == true && kvp.Key.EndsWith(ZipEntries.DataTree.ToString(), StringComparison.CurrentCultureIgnoreCase))
						{
							XmlSerializer serializer = new XmlSerializer(typeof(DataTree));
							dataTree = serializer.Deserialize(kvp.Value) as DataTree;
							// A null DataTree is replaced with an empty one, so the template
							// always gets a tree object when the entry exists.
							if (dataTree == null)
							{
								dataTree = new DataTree();
							}
							else
							{
								foreach (DZI item in dataTree.DZIList)
								{
									foreach (DZITable dzitable in item.DZITableList)
									{
										if (!string.IsNullOrEmpty(dzitable.Query))
										{
											// Bare line feeds in stored queries become CR LF, e.g.
											// "SELECT *\nFROM T" → "SELECT *\r\nFROM T", the line
											// break form a Windows Forms TextBox shows as a new
											// line.
											dzitable.Query = dzitable.Query.Replace("\n", "\r\n");
										}
									}
								}

							}
						}
						else if (isLoadConfig == true && kvp.Key.EndsWith(ZipEntries.FileInformation.ToString(), StringComparison.CurrentCultureIgnoreCase))
						{
							XmlSerializer serializer = new XmlSerializer(typeof(FileInformation));
							fileInformation = serializer.Deserialize(kvp.Value) as FileInformation;
							if (fileInformation == null)
							{
								fileInformation = new FileInformation();
							}
						}
						else if (isLoadConfig == true || bManyLanguage == true)
						{
							if (kvp.Key.EndsWith(ZipEntries.ManyLanguages.ToString(), StringComparison.CurrentCultureIgnoreCase))
							{
                                // A language entry that fails to deserialize is replaced by an
                                // empty ManyLanguages instead of aborting the load.
                                try
                                {
                                    XmlSerializer serializer = new XmlSerializer(typeof(ManyLanguages));
                                    manyLanguages = serializer.Deserialize(kvp.Value) as ManyLanguages;
                                }
                                catch (Exception)
                                {
                                    manyLanguages = null;
                                }
								if (manyLanguages == null)
								{
									manyLanguages = new ManyLanguages();
								}
							}
						}

						kvp.Value.Close();
						kvp.Value.Dispose();
					}
					// Only non-null parts overwrite the template's values, so when the container
					// lacks an entry the template keeps what its own XML carried.
					if(reportTemplate != null)
					{
						if (fileInformation != null)
						{
							reportTemplate.FileInformation = fileInformation;
						}
						if (manyLanguages != null)
						{
							reportTemplate.ManyLanguages = manyLanguages;
						}
						if(dataTree != null)
						{
							reportTemplate.DataTree = dataTree;
						}
						
					}
				}
				
				//Drf파일을 불러오면서 예전버전 호환처리
				SupportBeforeVersion(reportTemplate);
				
				// Rebuilds Parent and ParentID down the whole tree once the template and its
				// compatibility changes are in place.
				SetParent(reportTemplate);
				
				return reportTemplate;
			}
			#endregion

			#region FileSaveLoadApi
			#region Save
			// entries에서 DataSchemaBase(개체명.idt) 이름으로 사용하는 입력은 한가지 개체에 대한 이름만 넘겨 주어야 한다. 
			// "XXX1.idt", "XXX2.idt"처럼 복수의 개체에 대한 개체명을 모두 넘겨받으면 Exception이 발생한다.

			/// <summary>
            /// DBConnector 만 따로 저장
            /// </summary>
            /// <param name="items"></param>
            /// <returns></returns>
            public static string Save(DZIDbConn items)
	        {
	            // Writes a single entry named "DRC", holding the XML connection list, to
	            // items.FilePath, replacing any existing file, and returns what
	            // FileControl.SaveFile returns.
	            string fileName = "";



	            MemoryStream stream = new MemoryStream();
                var entries = new Dictionary<string, MemoryStream>();
	                XmlSerializer serializer = new XmlSerializer(typeof (DZIDbConn));
	                serializer.Serialize(stream, items);
					// Serialization leaves the position at the end, so the stream is rewound for
					// whoever reads it next to start at the first byte.
					stream.Seek(0, SeekOrigin.Begin);
					entries.Add("DRC", stream);
	                FileControl fileControl = new FileControl();
                    fileName = fileControl.SaveFile(items.FilePath, entries, FileMode.Create);
	         
                return fileName;
	        }

			/// <param name="strFileFullPath"></param>
			/// <param name="items"></param>
			public static string Save(string strFileFullPath, VirturePrintItems[] items)
			{
				// Packs one .drv entry per item, keyed by item.FileName, into a new container. Two
				// items with the same FileName make Dictionary.Add throw before anything is
				// written. Returns the container's base name, e.g. "D:\Out\batch.DRA" → "batch".
				var entries = new Dictionary<string, MemoryStream>();
				FileControl fileControl = new FileControl();
				foreach (VirturePrintItems item in items)
				{
					MemoryStream drv = new MemoryStream();

					XmlSerializer serializer = new XmlSerializer(typeof(VirturePrintItems));
					serializer.Serialize(drv, item);
					drv.Seek(0, SeekOrigin.Begin);

					entries.Add(item.FileName, drv);
				}
				fileControl.SaveFile(strFileFullPath, entries, FileMode.Create);

				return Path.GetFileNameWithoutExtension(strFileFullPath);
			}
	        /// <summary>
	        /// drv 가 추가 될 때 마다 DRA 파일을 생성하여 다시 인증서를 생성 해 주어야 한다.
	        /// </summary>
	        /// <param name="strFullPath"></param>
	        /// <param name="items"></param>
	        /// <param name="isAddFile"></param>
	        public static string MakeDRAFile(string strFullPath, VirturePrintItems items,bool isAddFile)
			{
                // Adds one serialized item to the container, appending when isAddFile is true and
                // recreating the file otherwise, and returns FileControl's result.
                string entryName = "";
				MemoryStream stream = new MemoryStream();
				FileControl fileControl = new FileControl();
				var entries = new Dictionary<string, MemoryStream>();
					XmlSerializer serializer = new XmlSerializer(typeof (VirturePrintItems));
					serializer.Serialize(stream, items);
					stream.Seek(0, SeekOrigin.Begin);
					entries.Add(items.FileName, stream);
			    if(isAddFile == true)
			    {
			        entryName = fileControl.SaveFile(strFullPath, entries, FileMode.Append);
			    }
			    else
			    {
                    entryName = fileControl.SaveFile(strFullPath, entries, FileMode.Create);
			    }

                return entryName;
			}
	        /// <summary>
	        /// 기존 Drp 파일에 DRV추가 함수 
	        /// </summary>
	        /// <param name="items"></param>
	        /// <returns></returns>
	        public static string Save(VirturePrintItems items)
	        {
	            // Writes one item as an entry named by its FileName into items.FilePath, creating
	            // the file anew.
	            string fileName = "";



	            MemoryStream stream = new MemoryStream();
                var entries = new Dictionary<string, MemoryStream>();
	                XmlSerializer serializer = new XmlSerializer(typeof (VirturePrintItems));
	                serializer.Serialize(stream, items);
					stream.Seek(0, SeekOrigin.Begin);
					entries.Add(items.FileName, stream);
	                FileControl fileControl = new FileControl();
                    fileName = fileControl.SaveFile(items.FilePath, entries, FileMode.Create);
	         
                return fileName;
	        }

			public static string Save(ReportTemplate reportTemplate)
			{
				// The shorter overloads fill in both file kinds, FileMode.Create, no alias and
				// freePass false.
				return Save(reportTemplate, SaveFileType.Both, FileMode.Create);
			}

			public static string Save(ReportTemplate reportTemplate, SaveFileType saveFileType)
			{
				return Save(reportTemplate, saveFileType, FileMode.Create);
			}

			public static string Save(ReportTemplate reportTemplate, SaveFileType saveFileType, FileMode fileMode)
			{
				return Save(reportTemplate, saveFileType, fileMode, string.Empty);
			}

			public static string Save(ReportTemplate reportTemplate, SaveFileType saveFileType, FileMode fileMode, string fileAlias)
			{
				return Save(reportTemplate, saveFileType, fileMode, fileAlias, false);
			}

			/// <param name="reportTemplate"></param>
			/// <param name="saveFileType"></param>
			/// <param name="fileMode"></param>
			/// <param name="fileAlias"></param>
			/// <param name="freePass">사용자가 강제로 확장자명을 붙이는 것 방지</param>
			/// <returns></returns>
			public static string Save(ReportTemplate reportTemplate, SaveFileType saveFileType, FileMode fileMode, string fileAlias, bool freePass)
			{
				// Saves the report container and, depending on saveFileType, its connection file.
				// With no SavedLocation a save dialog asks for one, and a cancel returns an empty
				// string. An alias saves beside the original under "<base>_<alias><ext>", e.g.
				// "D:\Rep\a.DRF" with alias "v2" → "D:\Rep\a_v2.DRF", while Name and Title stay
				// "a.DRF".
				MemoryStream stream = null;
				XmlWriter writer = null;

				string fileFullPath = "";
				string fileName = "";
				string drcFileFullPath = "";
				// Configuration entries go under the "User/" folder in the container, while the
				// template entry sits at the root under the file name.
				string folderName = ZipFolder.User.ToString() + "/";

				Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
				Dictionary<string, MemoryStream> entries = new Dictionary<string, MemoryStream>();
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.NewLineHandling = NewLineHandling.None;

				if (string.IsNullOrEmpty(reportTemplate.SavedLocation) == true)
				{
					if (ShowSaveDialog(reportTemplate.Name, ref fileFullPath) == true)
					{
						reportTemplate.SavedLocation = fileFullPath;
					}
					else
					{
						// 저장 취소
						return string.Empty;
					}
				}
				FileControl fileControl = new FileControl();
				string dir = string.Empty;
				string ext = string.Empty;
				string baseName = string.Empty;
				string alias = string.Empty;
				if (string.IsNullOrEmpty(fileAlias) == true)
				{
					fileFullPath = reportTemplate.SavedLocation;
				}
				else
				{
					dir = Path.GetDirectoryName(reportTemplate.SavedLocation);
					ext = Path.GetExtension(reportTemplate.SavedLocation);
					baseName = Path.GetFileNameWithoutExtension(reportTemplate.SavedLocation);
					alias = string.Format("{0}_{1}{2}", baseName, fileAlias, ext);
					fileFullPath = Path.Combine(dir, alias);
				}
				fileName = Path.GetFileName(fileFullPath);
				drcFileFullPath = GetDRCFilePath(reportTemplate);
				string drcName = Path.GetFileName(drcFileFullPath);

				if (saveFileType == SaveFileType.Both || saveFileType == SaveFileType.DRF)
				{
					if(string.IsNullOrEmpty(fileAlias) == true)
					{
						reportTemplate.Name = fileName;
						reportTemplate.FileInformation.Title = fileName;
					}
					else
					{
						reportTemplate.Name = string.Format("{0}{1}", baseName, ext);
						reportTemplate.FileInformation.Title = string.Format("{0}{1}", baseName, ext);
					}

					XmlWriterSettings configSettings = new XmlWriterSettings();
					// Entitize writes line breaks as character references, so multi-line text in
					// the template and in the language table survives the XML round trip
					// unchanged.
					configSettings.NewLineHandling = NewLineHandling.Entitize;

					stream = new MemoryStream();
					writer = XmlWriter.Create(stream, configSettings);
					new XmlSerializer(typeof(ReportTemplate)).Serialize(writer, reportTemplate);

					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(fileName, stream);

					stream = new MemoryStream();
					new XmlSerializer(typeof(DataTree)).Serialize(stream, reportTemplate.DataTree);
					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(folderName + ZipEntries.DataTree.ToString(), stream);

					stream = new MemoryStream();
					new XmlSerializer(typeof(FileInformation)).Serialize(stream, reportTemplate.FileInformation);
					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(folderName + ZipEntries.FileInformation.ToString(), stream);

					stream = new MemoryStream();
					writer = XmlWriter.Create(stream, configSettings);

                    new XmlSerializer(typeof(ManyLanguages)).Serialize(writer, reportTemplate.ManyLanguages);
	                

					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(folderName + ZipEntries.ManyLanguages.ToString(), stream);

					// freePass selects the FileControl overload that takes the extra true flag.
					if (freePass == true)
					{
						fileName = fileControl.SaveFile(fileFullPath, entries, fileMode, fileAlias, true);
					}
					else
					{
						fileName = fileControl.SaveFile(fileFullPath, entries, fileMode, fileAlias);
					}

				    // All four streams are closed once the container is written, whatever
				    // FileControl did with them.
				    foreach (KeyValuePair<string, MemoryStream> kvp in entries)
				    {
				        if (kvp.Value != null)
				        {
				            kvp.Value.Close();
				            kvp.Value.Dispose();
				        }
				    }
				    entries.Clear();
				}

				if (saveFileType == SaveFileType.Both || saveFileType == SaveFileType.DRC)
				{
					// Each DZI that has an adapter contributes it to the connection list. The list
					// is saved beside the original SavedLocation even when an alias was used.
					DataTree dataTree = reportTemplate.DataTree;
					DZIDbConn dziConn = new DZIDbConn();
					dziConn.FilePath = drcFileFullPath;
					foreach (DZI item in dataTree.DZIList)
					{
						if (item.dBAdapter != null)
						{	dziConn.DZIDbList.Add(item.dBAdapter); }
					}
					Save(dziConn);
				}
				// Returns the name FileControl reported for the container, or the bare file name
				// when only the DRC part was saved.
				return fileName;
			}

			public static string SaveUser(ReportTemplate reportTemplate,
										  FileMode fileMode)
			{
				return SaveUser(reportTemplate, fileMode, string.Empty);
			}

			public static string SaveUser(ReportTemplate reportTemplate,
										  FileMode fileMode, string fileAlias)
			{
				// Saves to the template's existing SavedLocation without a dialog and always
				// writes both the container and the connection file. It then copies the result up
				// one folder through CopyDRFFromUser.
				MemoryStream stream = null;
				XmlWriter writer = null;

				string fileFullPath = "";
				string fileName = "";
				string drcFileFullPath = "";
				string folderName = ZipFolder.User.ToString() + "/";

				Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();
				Dictionary<string, MemoryStream> entries = new Dictionary<string, MemoryStream>();
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.NewLineHandling = NewLineHandling.None;
				FileControl fileControl = new FileControl();
				fileFullPath = reportTemplate.SavedLocation;
				fileName = Path.GetFileName(fileFullPath);

				drcFileFullPath = GetDRCFilePath(reportTemplate);
				string drcName = Path.GetFileName(drcFileFullPath);
				{
					// Name and Title always take the plain file name here; the alias only reaches
					// FileControl.
					reportTemplate.Name = fileName;
					reportTemplate.FileInformation.Title = fileName;

					XmlWriterSettings configSettings = new XmlWriterSettings();
					configSettings.NewLineHandling = NewLineHandling.Entitize;

					stream = new MemoryStream();
					writer = XmlWriter.Create(stream, configSettings);
					new XmlSerializer(typeof(ReportTemplate)).Serialize(writer, reportTemplate);

					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(fileName, stream);

					stream = new MemoryStream();
					new XmlSerializer(typeof(DataTree)).Serialize(stream, reportTemplate.DataTree);
					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(folderName + ZipEntries.DataTree.ToString(), stream);

					stream = new MemoryStream();
					new XmlSerializer(typeof(FileInformation)).Serialize(stream, reportTemplate.FileInformation);
					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(folderName + ZipEntries.FileInformation.ToString(), stream);

					stream = new MemoryStream();
					writer = XmlWriter.Create(stream, configSettings);
                    new XmlSerializer(typeof(ManyLanguages)).Serialize(writer, reportTemplate.ManyLanguages);
                    
					stream.Seek(0, SeekOrigin.Begin); //반드시 필요함
					entries.Add(folderName + ZipEntries.ManyLanguages.ToString(), stream);

					// Without virtualization, or with _isSaveViewer true, the file goes to
					// SavedLocation itself.
					if (IsVirtualization == true)
					{
                        if(_isSaveViewer == true)
                        {
                            fileName = fileControl.SaveFile(fileFullPath, entries, fileMode, fileAlias);
                        }
                        else
                        {
                            string newPath = Path.Combine(_strIsolationPath, fileFullPath.Replace(":", ""));
                            fileName = fileControl.SaveFile(newPath, entries, fileMode, fileAlias);
                        }
					}
					else
					{
						fileName = fileControl.SaveFile(fileFullPath, entries, fileMode, fileAlias);
					}
                    foreach (KeyValuePair<string, MemoryStream> kvp in entries)
                    {
                        if (kvp.Value != null)
                        {
                            kvp.Value.Close();
                            kvp.Value.Dispose();
                        }
                    }
                    entries.Clear();
				}
				{
					DataTree dataTree = reportTemplate.DataTree;
					DZIDbConn dziConn = new DZIDbConn();
					dziConn.FilePath = drcFileFullPath;
					foreach (DZI item in dataTree.DZIList)
					{
						if (item.dBAdapter != null)
						{
							dziConn.DZIDbList.Add(item.dBAdapter);
						}
					}
					// The connection file is written to the real path even under virtualization.
					Save(dziConn);
				}
				//[Virtualzation 사용자, C드라이브에 저장한 것을 사용자 Documents 폴더로 복사]
				CopyDRFFromUser(fileFullPath, fileName);
				return fileName;
			}

			#region Drf파일
			public static void CopyDRFFromUser(string fileFullPath, string fileName)
			{
				string srcFileName = Path.GetFileName(fileFullPath);
				string destFileName = fileName;

				string fileParentPath = Path.GetDirectoryName(fileFullPath).Replace(@"\user", "");
				string fileFullPathSub = Path.GetDirectoryName(fileFullPath);

				string destPath = Path.Combine(fileParentPath, srcFileName);
				string srcPath = Path.Combine(fileFullPathSub, destFileName);


				if (string.IsNullOrEmpty(destPath) == true || string.IsNullOrEmpty(srcPath) == true)
				{
                MessageBox.Show("파일을 복사 할 수 없습니다.\n복사할 대상이나 원본파일이 없습니다.");
					return;
				}

				FileInfo destInfo = new FileInfo(destPath);
				DateTime destLastTime = new DateTime();
				// The old timestamp is captured before the copy and written back afterwards, so
				// the copy does not look newer than the file it replaces.
				destLastTime = destInfo.LastWriteTime;

				if (File.Exists(destPath) == true)
				{
					// File.Copy with overwrite fails on a read-only target, so the flag is cleared
					// first.
					if (destInfo.IsReadOnly == true)
					{
						destInfo.IsReadOnly = false;
					}
				}
				if (IsVirtualization == true)
				{
					string destFullPath = string.Empty;
					if (destPath.IndexOf(Common._iSolation, StringComparison.OrdinalIgnoreCase) == -1)
					{
					    string tmpPath = Path.GetDirectoryName(destPath);
					    string fileName1 = Path.GetFileName(destPath);
					    string tmpPath2 = Path.Combine(tmpPath, Common._iSolation);
                        string langCode = Path.Combine(_strIsolationPath, tmpPath2.Replace(":", ""));
					    destFullPath = Path.Combine(langCode, fileName1);
					}
					else
					{
					    string tmpPath = Path.GetDirectoryName(destPath);
					    string fileName1 = Path.GetFileName(destPath);
                        // This branch builds the folder from the destination directory, with the
                        // drive colon removed.
                        string langCode = Path.Combine(_strIsolationPath, tmpPath.Replace(":", ""));
					    destFullPath = Path.Combine(langCode, fileName1);
					}
                    // The source is read from the isolation tree under the same colon-less mapping
                    // that SaveUser used.
                    string strFilePath = Path.Combine(_strIsolationPath, srcPath.Replace(":", ""));

                    File.Copy(strFilePath, destFullPath, true);


					FileInfo fileInfo = new FileInfo(destFullPath);
					fileInfo.LastWriteTime = destLastTime;
				}
				else
				{
					// Without virtualization, the saved file is copied directly from its own
					// folder to the parent folder.
					File.Copy(srcPath, destPath, true);
					FileInfo fileInfo = new FileInfo(destPath);
					fileInfo.LastWriteTime = destLastTime;
				}
			}
			#endregion

			public static string SaveAs(ReportTemplate reportTemplate)
			{
				return SaveAs(reportTemplate, SaveFileType.Both);
			}

			public static string SaveAs(ReportTemplate reportTemplate, SaveFileType saveFileType)
			{
				// Always asks for a path and stores it as SavedLocation before saving, so Save
				// does not prompt again. Returns an empty string on cancel.
				string result = "";

				string fileFullPath = "";
				if (ShowSaveDialog(reportTemplate.Name, ref fileFullPath) == true)
				{
					reportTemplate.SavedLocation = fileFullPath;
					result = Save(reportTemplate, saveFileType, FileMode.Create);
				}
				return result;
			}
			#endregion
			#endregion

			#region FileUpdater


			/// <summary>
			/// 호출된 파일에 다시 수정된 파일을 덮어씁니다..
			/// </summary>
			/// <param name="fileFullPath">파일Defail 명으로 파일을 불러옵니다</param>
			/// <param name="updateObj">파라를 0일 수 있음으로 0이아닐시 파라 사용한다.</param>
			public static void FileUpdate(string fileFullPath, object updateObj)
			{
				// Passes the path and the object unchanged to FileControl.FileUpdate.
				FileControl fileControl = new FileControl();
			    fileControl.FileUpdate(fileFullPath, updateObj);
			}

		
			#endregion


			#region ShowSaveDialog
			private static bool ShowSaveDialog(string defaultFileName, ref string returnFileFullpath)
			{
				// Offers only the DRF extension and suggests defaultFileName. On OK, the chosen
				// path goes to the ref argument and true is returned; on cancel, the ref gets null
				// and false is returned.
				bool returnValue = false;
				string resultFileFullPath = null;
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.FileName = defaultFileName;
				saveFileDialog.Filter = string.Format("DRDesigner (.{0})|*.{0}", _fileExtension);
				saveFileDialog.DefaultExt = string.Format(".{0}", _fileExtension);
				// RestoreDirectory puts the process's current directory back after the dialog, so
				// relative paths used elsewhere are not shifted.
				saveFileDialog.RestoreDirectory = true;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					resultFileFullPath = saveFileDialog.FileName;
					returnValue = true;
				}
				returnFileFullpath = resultFileFullPath;
				return returnValue;
			}
			#endregion
			#region SupportBeforeVersion
			/// <summary>
			/// 현재버전이출시되기이전에개발중이던버전에파일을사용하여업무를진행중이던고객지원을위한메서드
			/// 버전이도중에변경될때마다개발자는버전을확인하여하위버전의Drf파일이존재하는지확인하여하위버전에Drf파일을호환하도록메서드를작성한다.
			/// </summary>
			/// <param name="reportTemplate"></param>
			private static void SupportBeforeVersion(ReportTemplate reportTemplate)
			{		
				// Upgrades a freshly loaded template in place. It removes approval bands from the
				// header and footer lists of approval components, splits legacy ChildBands into
				// header and footer lists, and copies flat connection fields into ConnectionInfo.
				// It also adjusts old underline spacing, drops relations to missing tables and
				// expands the remaining ones transitively. LoadDrf runs it once, before SetParent.
				List<BandObject> footerBands = new List<BandObject>();
				// Matches are gathered in a list first and removed afterwards, since removing from
				// a standard collection while enumerating it with foreach throws.
				foreach (IApprovalBase approvalBase in reportTemplate.GetChildComponent<IApprovalBase>(true))
				{
					foreach (BandObject item in (approvalBase as BandObject).ChildFooterBands)
					{
						if (item is BandApproval)
						{
							footerBands.Add(item);
						}
					}
					foreach (BandObject item in footerBands)
					{
						(approvalBase as BandObject).ChildFooterBands.Remove(item);
					}
					footerBands.Clear();

					foreach (BandObject item in (approvalBase as BandObject).ChildHeaderBands)
					{
						if (item is BandApproval)
						{
							footerBands.Add(item);
						}
					}
					foreach (BandObject item in footerBands)
					{
						(approvalBase as BandObject).ChildHeaderBands.Remove(item);
					}
					footerBands.Clear();
				}

				List<BandObject> gBands = new List<BandObject>();
				// Only layer 1 of each report is scanned; GetChildBands adds the descendants, so
				// nested bands are processed too.
				foreach (Report item in reportTemplate.ReportList)
				{
					foreach (BandObject band in item.Layers[1].Bands)
					{
						gBands.Add(band);
						band.GetChildBands(gBands, true);
					}
                    item.Layers[1].Bands.InSequence();
				}

				// A band's legacy children are sorted by vertical order. With a parent at
				// BandYOrder 3, a child at 1 becomes a header band, and children at 3 or 5 become
				// footer bands. ChildBands is then emptied so the split cannot happen twice.
				foreach (BandObject band in gBands)
				{
					if (band.ChildBands.Count > 0)
					{
						foreach (BandObject item in band.ChildBands)
						{
							if (band.BandYOrder > item.BandYOrder)
							{
								band.ChildHeaderBands.Add(item);
							}
							else
							{
								band.ChildFooterBands.Add(item);
							}
						}
						band.ChildBands.Clear();
					}
				}

				//DZIT연결에 대한 개체만들기(Version 2.6.8.18)
				//옛날버전에서는 DRF에 drc connection정보를 포함했으나 현재는 DZI에 DZITable정보를 포함하고 있다.
				//DSN을 사용하는 UDF등록이 불가하여 하위호환을 잡아준다.
				foreach (DZI item in reportTemplate.DataTree.DZIList)
				{
					if (item.dBAdapter != null)
					{
						// Legacy adapters kept their connection fields at top level; a non-null
						// IPAddress marks that form, and the values are copied into
						// ConnectionInfo.
						if (item.dBAdapter.IPAddress != null)
						{
							item.dBAdapter.ConnectionInfo.ConnectionTitle = item.dBAdapter.ConnectionTitle;
							item.dBAdapter.ConnectionInfo.DBName = item.dBAdapter.DBName;
							item.dBAdapter.ConnectionInfo.Description = item.dBAdapter.Description;
							item.dBAdapter.ConnectionInfo.IPAddress = item.dBAdapter.IPAddress;
							item.dBAdapter.ConnectionInfo.Password = item.dBAdapter.Password;
							item.dBAdapter.ConnectionInfo.Port = item.dBAdapter.Port;
							item.dBAdapter.ConnectionInfo.UserID = item.dBAdapter.UserID;
							item.dBAdapter.ConnectionInfo.VenDorName = item.dBAdapter.VenDorName;
						}
					}
				}

                //Fixedtable relation 정보에 아이디가 존재하지 않는 에러가 날 대 존재하지 않는 id 에 해당하는 table 을 select 해서 삭제하도록 함
                List<ControlTable> tableList = new List<ControlTable>();
                // All tables are collected first, so relation ids can be checked against the full
                // set.
                foreach (ControlTable table in reportTemplate.GetChildComponent<ControlTable>(true))
                {
                    tableList.Add(table);
                }

                //기본 안쪽 여백을 사용하는 라벨의 예전 밑줄 간격 값을 보정
                foreach (ControlLabel label in reportTemplate.GetChildComponent<ControlLabel>(true))
                {
                    // Only labels on the basic inner margin whose underline values lie within 1 of
                    // 5 and 3 are changed. EdgeSpace 5.4 with SecondLineThickness 2.5 becomes 0
                    // and 6, while 7 with 3 is left alone.
                    if (label.IsUseBasicInnerMargin && Math.Abs(label.IndexUnderLine.EdgeSpace - 5f) < 1f && Math.Abs(label.IndexUnderLine.SecondLineThickness - 3f) < 1f)
                    {
                        label.IndexUnderLine.EdgeSpace = 0f;
                        label.IndexUnderLine.SecondLineThickness = 6f;
                    }
                }

                foreach (ControlTable table in tableList)
                {
                    ControlTable result;
                    // Ids with no matching table are removed. The index steps back after RemoveAt,
                    // so the element that slid into slot i is still checked.
                    for (int i = 0; i < table.RelateTableList.Count; i++)
                    {
                        result = tableList.Find(delegate(ControlTable table2) { return table2.Id == table.RelateTableList[i]; });
                        if (result == null)
                        {
                            table.RelateTableList.RemoveAt(i);
                            i--;
                        }
                    }
                    //drf 파일에 들어 있는 relation 정보에 의해서 table 의 table relation 을 만드는데, 의도하지 않은 loop relation 에 대해서는 drf 파일 load 에서 모두 처리 함
                    SetRelatedTable(tableList, new List<string>(), table, table);
                }
			}
			#endregion

			#region RelatedTable 존재하지 않는 table.id 에 대해 relationTable 이 있는자료를 삭제 하도록 처리
			/// <summary>
			/// Walks depth-first from child through relation ids and adds every reachable table id
			/// to table's own list once. stringList records visited ids, so cycles end. With A→B,
			/// B→C and C→A, starting at A leaves A with [B, C].
			/// </summary>
			private static void SetRelatedTable(List<ControlTable> tableList, List<string> stringList, ControlTable table, ControlTable child)
			{
				if (stringList.Contains(child.Id) || child == null) { return; }
				stringList.Add(child.Id);
				ControlTable result;
				// Count is re-read on each pass, so ids appended to the root's list while walking
				// from the root itself are visited too, and then skipped as already seen.
				for (int i = 0; i < child.RelateTableList.Count; i++)
				{
					result = tableList.Find(delegate(ControlTable table2) { return table2.Id == child.RelateTableList[i]; });
					if (result != null && stringList.Contains(result.Id) == false)
					{
						if (table.RelateTableList.Contains(child.RelateTableList[i]) == false)
						{ table.RelateTableList.Add(child.RelateTableList[i]); }
						SetRelatedTable(tableList, stringList, table, result);
					}
				}
			}
			#endregion 
            #region SetParent
            /// <summary>
            /// Sets Parent and ParentID on each direct child, then recurses, so the whole subtree
            /// is linked. The children are copied to a list first, so the set being walked is fixed
            /// before the recursion starts.
            /// </summary>
            public static void SetParent(ComponentsObject parent)
			{
				List<ComponentsObject> list = new List<ComponentsObject>(parent.GetChildComponent<ComponentsObject>(false));
				foreach (ComponentsObject item in list)
				{
					item.Parent = parent;
					item.ParentID = parent.Id;

					SetParent(item);
				}
			}

			#endregion

			#region	GetGlovalRectangleF
			//ReportPanel List UI를 설정하는 값이 원본 값의 97%의 비율로 변경되기 때문에 3%의 template Border가
			//화면상으로 출력 될 때 잘려 보임
			//그럼으로 Panel List UI에서 원본 값의 97%의 비율로 표시하지 않고 100%비율로 표시 후 Border 같은
			//Panel 값 들에 대해서만 간단하게 원본값 비율로 수정하여 그리도록 한다.
			public static RectangleF GetGlovalReverseRectangleF(RectangleF rectangleF)
			{
				// Maps a rectangle from screen coordinates back to report coordinates: it divides
				// position and size by the report scale, then adds the scroll offsets to the
				// position only. With scale 0.97 and no scrolling, (97, 194, 48.5, 97) → (100,
				// 200, 50, 100). Without UxReport the matrix stays identity and the rectangle
				// comes back unchanged.
				RectangleF rect = rectangleF;
				// The second point holds the size, so the inverse scale is applied to Width and
				// Height as well as to X and Y.
				PointF[] pointArray = new PointF[2] { new PointF(rect.X, rect.Y), new PointF(rect.Width, rect.Height) };
				using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
				{
					//scale을 0.97 원본 값만 적용
					if (Common.UxReport != null)
					{
						matrix.Scale(Common.UxReport.Report.Scale, Common.UxReport.Report.Scale);
					}

					//Matrix의 경우 scale을 적용하지 않고 바로 Invert로 사용 할 수 있으나 HighQualityBilinear의 경우는
					//Scall를 적용해야 그려진 개체를 역추적하므로 “UxReportInformation”에서 Scale 처리해줘야 한다.
					//하지만 HighQualityBilinear는 쓰지 않는 방향으로 결정 되었음으로 건너 뜀
					matrix.Invert();
					// After Invert the matrix holds the reciprocal scale, so TransformPoints
					// divides instead of multiplying.
					matrix.TransformPoints(pointArray);
				}

				//App에서 Scroll을 움직였을경우 Drag위치를 정확하게 찾지 못하는 Bug해결
				if (UxReport != null)
				{
					// Scroll offsets apply only to X and Y; the size is not shifted.
					pointArray[0].X += UxReport.hScrollBar1.Value;
					pointArray[0].Y += UxReport.vScrollBar1.Value;
				}
				return new RectangleF(pointArray[0].X, pointArray[0].Y, pointArray[1].X, pointArray[1].Y);
			}

			//ReportPanel UI에서 Control의 값을 100%scale에서 원본 값의 97%scale로 변경시키는 값
			public static RectangleF GetGlovalRectangleF(RectangleF rectangleF)
			{
				// Uses the current report scale, so UxReport must be set before calling.
				return GetGlovalRectangleF(rectangleF, Common.UxReport.Report.Scale);
			}

			//item.Bounds, item.Left, item.Top 등 각 종 폭,높이,위치를 설정할 때 Scale(0.97배)로 변화율을 적용시킨 값
			public static RectangleF GetGlovalRectangleF(RectangleF rectangleF, float scale)
			{
				// Multiplies position and size by scale: with 0.97, (100, 200, 50, 100) → (97,
				// 194, 48.5, 97). Apart from the scroll offsets, it is the inverse of
				// GetGlovalReverseRectangleF.
				RectangleF rect = rectangleF;
				PointF[] pointArray = new PointF[2] { new PointF(rect.X, rect.Y), new PointF(rect.Width, rect.Height) };
				using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
				{
					matrix.Scale(scale, scale);
					matrix.TransformPoints(pointArray);
				}

				return new RectangleF(pointArray[0].X, pointArray[0].Y, pointArray[1].X, pointArray[1].Y);
			}
			#endregion
			#region SetBandDataAutoDziName
			public static void SetBandDataAutoDziName()
			{
				// Gives every data band on layer 1 of each report, nested ones included, the first
				// DZI of the data tree and that DZI's first table when either name is empty. Both
				// names are overwritten then, even if one was already set. The first DZI must
				// exist, and a DZI without tables sets only DziName.
				if(Common.UxReport != null)
				{
					if (Common.UxReport.ReportTemplate.ReportList.Count > 0)
					{
						List<BandObject> bands = new List<BandObject>();
						foreach (Report item in Common.UxReport.ReportTemplate.ReportList)
						{
							foreach (BandObject band in item.Layers[1].Bands)
							{
								bands.Add(band);
								band.GetChildBands(bands, true);
							}
						}
						foreach (BandObject item in bands)
						{
							if (item is BandData)
							{
								if (string.IsNullOrEmpty((item as BandData).DziName) == true || string.IsNullOrEmpty((item as BandData).DataTableName) == true)
								{
									(item as BandData).DziName = Common.UxReport.ReportTemplate.DataTree.DZIList[0].Name;
                                    if (Common.UxReport.ReportTemplate.DataTree.DZIList[0].DZITableList.Count > 0)
                                    {
                                        (item as BandData).DataTableName = Common.UxReport.ReportTemplate.DataTree.DZIList[0].DZITableList[0].Name;
                                    }
								}
							}
						}
					}
				}
			}
			#endregion
			#region GetComponentFromId
			/// <summary>
			/// 인자로 넘어온 Id를 가지고 있는 컴포넌트 객체를 구한다.
			/// </summary>
			/// <param name="components"></param>
			/// <param name="id"></param>
			/// <returns></returns>
			public static ComponentsObject GetComponentFromId(ComponentsObject components, string id)
			{
				// Climbs Parent links to the owning ReportTemplate, then returns the first
				// descendant whose Id equals id (ordinal, case-sensitive), or null if none does.
				// The start object must sit under a ReportTemplate with its Parent chain set, as
				// SetParent does.
				ComponentsObject ownerParentObject = components;
				while ((ownerParentObject is ReportTemplate) == false)
				{
					ownerParentObject = ownerParentObject.Parent;
				}

				if (ownerParentObject is ReportTemplate)
				{
					foreach (ComponentsObject item in ownerParentObject.GetChildComponent<ComponentsObject>(true))
					{
						if (item.Id.Equals(id))
						{
							return item;
						}
					}
				}
				return null;
			}
			#endregion
			#region IsNumberOrAlphabet
			/// <summary>
			/// 숫자 및 알파벳중에서만 존재하는 문장인지 확인(body에는 $%.-/ 문장도 허용
			/// </summary>
			/// <param name="obj"></param>
			/// <returns></returns>
			public static bool IsNumberOrAlphabet(object obj)
			{
				// Returns true only when the text is non-empty and every character is an ASCII
				// digit or letter or one of * space - $ % . / +. The first other character ends
				// the loop with false. "12.5%" passes, "12,5" fails at the comma, and null or ""
				// gives false.
				bool rtn = false;
				string values = string.Format("{0}", obj);
				for (int i = 0; i < values.Length; i++)
				{
					if (('0' <= values[i] && values[i] <= '9') ||
						('a' <= values[i] && values[i] <= 'z') ||
						('A' <= values[i] && values[i] <= 'Z') ||
						values[i] == '*' ||
						values[i] == ' ' ||
						values[i] == '-' ||
						values[i] == '$' ||
						values[i] == '%' ||
						values[i] == '.' ||
						values[i] == '/' ||
						values[i]== '+')
					{
						rtn = true;
					}
					else
					{
						rtn = false;
						break;
					}
				}
				return rtn;
			}
			#endregion


			public static void VirtualExecute(string strFilePath)
			{
				// Hands the DRF extension and the file path to API2.ExecuteFile with an empty
				// third argument.
				API2 f = new API2();
                f.ExecuteFile(_fileExtension, strFilePath, "");
				f = null;
			}

            public static bool IsBlockTsClient
            {
                get 
                {
                    // Reads the current user's "tsclient" registry value and returns its negation:
                    // "False" → true, "True" → false. A missing key or value, or text that is not
                    // a boolean, gives false.
                    try
                    {
                        object tsclient = GetRegistryCurrentUserValue(@"Software\MELRALIA\dcloud", "tsclient");
                        if (tsclient != null)
                        {
                            return !bool.Parse(tsclient.ToString());
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            public static bool IsRunningViewerUpdate
            {
                get
                {
                    // Follows the same pattern with the "drUpdate" value: a stored false gives
                    // true, and anything unreadable gives false.
                    try
                    {
                        object tsclient = GetRegistryCurrentUserValue(@"Software\MELRALIA\dcloud", "drUpdate");
                        if (tsclient != null)
                        {
                            return !bool.Parse(tsclient.ToString());
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            
            public static object GetRegistryCurrentUserValue(string subKey, string keyValue)
            {
                // Returns null when the key is absent; RegistryKey.GetValue also returns null for
                // a missing value.
                Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey);
                if (k != null)
                {
                    return k.GetValue(keyValue);
                }
                return null;
            }

            public static object GetRegistryLocalMachineValue(string subKey, string keyValue)
            {
                Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subKey);
                if (k != null)
                {
                    return k.GetValue(keyValue);
                }
                return null;
            }

            public static Font GetChangeJpanessDrawingFont(String value, Font f)
            {
                // Loads the text into a hidden RichTextBox with font f and reads back the
                // selection font. The box may substitute fonts for characters f lacks, and
                // SelectionFont is null when the selection spans more than one font. The shared
                // box keeps the last text and font between calls.
                _changeJapanessFontTextBox.Font = f;
                _changeJapanessFontTextBox.Text = value;
                _changeJapanessFontTextBox.SelectAll();
                return _changeJapanessFontTextBox.SelectionFont;
            }

            /// <summary>
            /// A single instance for the process, created during type initialization; this class
            /// never places it on a form.
            /// </summary>
            private static RichTextBox _changeJapanessFontTextBox = new RichTextBox();
        }
	}
}
