/*
 * Holds a whole report design: a ReportList of Report pages plus grid, print, paste and language
 * settings, serialized to XML with data sets, data tree, file information and the language table
 * left out. The language methods walk every plain label and QR barcode label under the reports.
 * They either rewrite label text from ManyLanguages.ContentData or rebuild that table from the
 * texts found. Clone shares the data set, data tree, language table and file information by
 * reference and flags both templates, so Dispose on either one does not clear the shared data set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.DataSchema;
using System.Windows.Forms;

using Localization;

using Melralia.ReportDesigner.FileManager;
using System.Data;
using DevExpress.XtraPrinting;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
    /// <summary>
    /// The root element is named ReportTemplate. Members marked XmlIgnore are not written, so a
    /// loaded template starts with the DzDataSet, DataTree, FileInformation and ManyLanguages that
    /// the field initializers and constructor create.
    /// </summary>
    [XmlRoot("ReportTemplate")]
	public class ReportTemplate : ComponentsObject
	{
        /// <summary>
        /// Auto is 0, so it is the value of the backing field until PasteMode is set.
        /// </summary>
        public enum PasteModes
        {
            [Description("자동")]
            Auto = 0,
            [Description("이어 붙이기")]
            Paste,
            [Description("페이지 분리")]
            Cut
        }

        #region Variable ...

        /// <summary>
        /// Makes the cleanup in Dispose run only on the first call. base.Dispose still runs on
        /// every call.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Clone sets this on both the source and the clone. It stops Dispose from clearing a
        /// DzDataSet that another template still uses.
        /// </summary>
        private bool _sharesDataSet = false;
        private bool _isVirtureToLocalPrint = false;

        private List<ImageVirtual> _imageListVirtual = new List<ImageVirtual>();
        /// <summary>
        /// Public field left out of XML. Dispose disposes each object in it, so anything still
        /// listed here is disposed along with the template.
        /// </summary>
        [XmlIgnore]
        public List<ComponentsObject> SelectedObjectList = new List<ComponentsObject>();

        private ReportList _reportList;
        private DataTree _dataTree;

        private bool _isUsePrinterHardMargin = true;
        /// <summary>
        /// The default grid spacing. Clone passes the same instance to the copy, and Dispose sets
        /// the field to null.
        /// </summary>
        private DzSize _gridGap = new DzSize((float)7.6, (float)7.6);
        private MesureUnit _mesureUnit;
        private bool _printOder = true;
        private bool _drawGrid = true;
        private bool _snapToGrid;
        private DzDataSet _dataSetList = new DzDataSet();
        private string _savedLocation;
        private FileInformation _fileInformation = new FileInformation();
        private ManyLanguages _manyLanguages = new ManyLanguages();
        private PasteModes _pasteMode = PasteModes.Auto;
        private bool _isLinkedReport;
        private bool _isUseExportPerGroup;

        #endregion

        #region Default Constructor...
        /// <summary>
        /// Every new instance, including each one made by Clone, gets a fresh GUID string as its
        /// Id, an empty ReportList and an empty DataTree.
        /// </summary>
        public ReportTemplate()
        {
            this.imageKey = "015.png";
            this.Type = LocalizationResource.REPORTEMPLATE_TYPE;
            this.Id = Guid.NewGuid().ToString();
            _reportList = new ReportList();
            _dataTree = new DataTree();
        }
        #endregion

        #region Properites...
        /// <summary>
        /// Left out of XML and hidden from the property grid. Clone hands this same object to the
        /// copy.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public DzDataSet DataSetList
        {
            get { return _dataSetList; }
            set { _dataSetList = value; }
        }

        [LocalizationCategory("CATEGORY_DESIGN")]
        [LocalizationDisplayName("DISPLAYNAME_PRINTODER")]
        [LocalizationDescription("DESCRIPTION_PRINTODER")]
        [TypeConverter(typeof(PrintOrderConverter))]
        public bool PrintOder
        {
            get { return _printOder; }
            set { _printOder = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_SAVEDLOCATION")]
        [ReadOnly(true)]
        [LocalizationCategory("CATEGORY_DESIGN")]
        public string SavedLocation
        {
            get { return _savedLocation; }
            set { _savedLocation = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_MESUREUNIT")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public MesureUnit MesureUnit
        {
            get { return _mesureUnit; }
            set { _mesureUnit = value; }
        }

        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [DisplayName("프린터 기본여백 사용")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool IsUsePrinterHardMargin
        {
            get { return _isUsePrinterHardMargin; }
            set { _isUsePrinterHardMargin = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_GRIDGAP")]
        [LocalizationCategory("CATEGORY_DESIGN")]
        public DzSize GridGap
        {
            get { return _gridGap; }
            set { _gridGap = value; }
        }

        [LocalizationCategory("CATEGORY_DESIGN")]
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationDisplayName("DISPLAYNAME_DRAWGRID")]
        public bool DrawGrid
        {
            get { return _drawGrid; }
            set { _drawGrid = value; }
        }

        [LocalizationCategory("CATEGORY_DESIGN")]
        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationDisplayName("DISPLAYNAME_SNAPTOGRID")]
        public bool SnapToGrid    
        {
            get { return _snapToGrid; }
            set { _snapToGrid = value; }
        }

        [Browsable(false)]
        public bool IsVirtureToLocalPrint
        {
            get { return _isVirtureToLocalPrint; }
            set { _isVirtureToLocalPrint = value; }
        }

        /// <summary>
        /// Serialized with the template. Clone does not copy it, so a clone starts with an empty
        /// list.
        /// </summary>
        [Browsable(false)]
        public List<ImageVirtual> ImageListVirtual
        {
            get { return _imageListVirtual; }
            set { _imageListVirtual = value; }
        }

        /// <summary>
        /// Left out of XML. Clone passes the same instance to the copy.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public DataTree DataTree
        {
            get { return _dataTree; }
            set { _dataTree = value; }
        }

        /// <summary>
        /// The pages of the template. It is serialized. GetChildComponent, SetTreeNode and the
        /// language methods all walk it in list order.
        /// </summary>
        [Browsable(false)]
        public ReportList ReportList
        {
            get { return _reportList; }
            set { _reportList = value; }
        }
        
        /// <summary>
        /// Left out of XML. Clone shares this same object with the copy.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public FileInformation FileInformation {
            get { return _fileInformation; }
            set { _fileInformation = value; }
        }

        /// <summary>
        /// Holds ContentData, the table the language methods read and edit. Clone shares the same
        /// instance, so a change made through one template is seen by the other.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public ManyLanguages ManyLanguages
        {
            get { return _manyLanguages; }
            set { _manyLanguages = value; }
        }

        [TypeConverter(typeof(YesNoConverter))]
        [LocalizationDescription("DESCRIPTION_ISLINKEDREPORT")]
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [LocalizationDisplayName("DISPLAYNAME_ISLINKEDREPORT")]
        public bool IsLinkedReport {
            get { return _isLinkedReport; }
            set { _isLinkedReport = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_PASTEMODE")]
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [Description("인쇄배율(내용 확대 축소)에 이어붙이기 모드")]
        public PasteModes PasteMode
        {
            get { return _pasteMode; }
            set { _pasteMode = value; }
        }
        [Description("인쇄배율(내용 확대 축소)에 이어붙이기 모드")]
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [DisplayName(" 그룹별 엑셀 내보내기 사용")]
        public bool IsUseExportPerGroup
        {
            get { return _isUseExportPerGroup; }
            set { _isUseExportPerGroup = value; }
        }
        #endregion

        #region Methods ...
        
        /// <summary>
        /// Clears Selected only on the Report objects themselves. Components inside the reports are
        /// not changed.
        /// </summary>
        public void UnSelectAll()
        {
            foreach (Report r in ReportList)
            {
                r.Selected = false;
            }
        }

        /// <summary>
        /// A label changes only if its text is found. It takes the target language column of its
        /// row, or the KOR column when that cell is blank. Any exception, such as a missing column
        /// or a table without a primary key, ends the walk without notice, and labels already
        /// changed keep their new text. Example: a row with KOR "A", ENG "B" and an empty JPN cell.
        /// A label reading "B" switched to JPN misses the first lookup. If FindDefaultText then
        /// returns "A" and Rows.Find("A") returns that row, the label becomes "A".
        /// </summary>
        public void ChangeLanguage(Languages language) 
        {
            // Holds the row found for the current label, whether by its own text or by the text
            // FindDefaultText returns. It is reused across labels.
            DataRow _dataRow = null;
            try
            {
                foreach (Report _report in ReportList)
                {
                    // The true argument searches deep, so labels nested at any depth under each
                    // report are visited.
                    foreach (ControlLabel _control in _report.GetChildComponent<ControlLabel>(true))
                    {
                        if (_control.DataType == DataTypes.NomalLabel)
                        {
                            // Only plain labels and QR barcodes are translated. Other NomalLabel
                            // drawing types keep their text.
                            if (_control.DrawingType != EdrawType.Label && _control.DrawingType != EdrawType.QrBarcode) continue;
                            
                            if (!String.IsNullOrEmpty(_control.Text)) 
                            {
                                _dataRow = ManyLanguages.ContentData.Rows.Find(_control.Text);
                                if (_dataRow != null) 
                                {
                                    // A DBNull cell turns into an empty string through ToString,
                                    // so missing translations also fall back to the KOR text.
                                    if (String.IsNullOrEmpty(_dataRow[language.ToString()].ToString())) 
                                    {
                                        _control.Text = _dataRow[Languages.KOR.ToString()].ToString();
                                    }
                                    else {
                                        _control.Text = _dataRow[language.ToString()].ToString();
                                    }
                                }
                                else // 디자인 시에 입력된 문장이 테이블에 미등록된 상황일 때 ( 기본언어한글 문장 미등록 상황일때
                                {
                                    string text = String.Empty;
                                    text = FindDefaultText(_control.Text, ManyLanguages.ContentData);
                                    // An empty result means no non-KOR cell matched, or the
                                    // matched row's KOR cell is empty. In both cases the label is
                                    // left as it is.
                                    if (!String.IsNullOrEmpty(text))
                                    {
                                        _dataRow = ManyLanguages.ContentData.Rows.Find(text);
                                        if (_dataRow != null)
                                        {
                                            if (String.IsNullOrEmpty(_dataRow[language.ToString()].ToString()))
                                            {
                                                _control.Text = _dataRow[Languages.KOR.ToString()].ToString();
                                            }
                                            else {
                                                _control.Text = _dataRow[language.ToString()].ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 타 언어 문장으로 한글 문장을 찾는다.
        /// </summary>
        /// <param name="text">찾을 문장</param>
        /// <param name="dt">검색할 테이블</param>
        /// <returns>찾은 한글 문장</returns>
        private string FindDefaultText(string text, DataTable dt) 
        {
            // Returned unchanged when no cell matches.
            string koreanText = String.Empty;

            bool isFinded = false;
            // Columns are scanned in table order and rows in row order, skipping the KOR column.
            // The first exact, case-sensitive match wins. For example, if "B" sits in both the ENG
            // and JPN columns, the row found under the column that comes first gives the result.
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName != Languages.KOR.ToString())
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        string t = row[dc].ToString();
                        if (text == t)
                        {
                            koreanText = row[Languages.KOR.ToString()].ToString();
                            isFinded = true;
                            break;
                        }
                    }
                    // Leaves the column loop once the inner loop has found a match.
                    if (isFinded) {
                        break;
                    } 
                }
            }

            return koreanText;
        }

        /// <summary>
        /// Runs in two passes. The first collects the text of every qualifying label and adds a row
        /// with only KOR set for each text that is neither found by Rows.Find nor present in the
        /// SelectedLanguage column. The second deletes rows whose KOR text no label uses, but only
        /// when the row holds at most one non-empty cell. Rows with any translation filled in are
        /// kept. Exceptions are swallowed, leaving whatever rows were already added or removed.
        /// </summary>
        public void MakeLanguageTable()
        {
            DataRow _drNew = null;
            List<String> list = new List<string>();
            try
            {
                foreach (Report _report in ReportList)
                {
                    foreach (ControlLabel label in _report.GetChildComponent<ControlLabel>(true))
                    {
                        if (label.DataType == DataTypes.NomalLabel)
                        {
                            if (label.DrawingType != EdrawType.Label && label.DrawingType != EdrawType.QrBarcode) continue;
                            if (String.IsNullOrEmpty(label.Text)) continue;

                            string _temp = string.Empty;

                            // The raw label text goes into the list even when it is a translation,
                            // so the second pass compares KOR cells against the texts as they are
                            // shown.
                            list.Add(label.Text);

                            _drNew = ManyLanguages.ContentData.Rows.Find(label.Text);

                            if (_drNew == null)
                            {
                                // The text is matched against the currently selected language
                                // column. A hit means the label is an existing translation, so no
                                // new row is added.
                                foreach (DataRow dr in ManyLanguages.ContentData.Rows)
                                {
                                    if (dr[ManyLanguages.SelectedLanguage.ToString()].ToString() == label.Text)
                                    {
                                        _temp = dr[Languages.KOR.ToString()].ToString();
                                        break;
                                    }
                                }
                                // No new row is added when a matching translated cell has a
                                // non-empty KOR cell.
                                if (string.IsNullOrEmpty(_temp))
                                {
                                    _drNew = ManyLanguages.ContentData.NewRow();
                                    _drNew[Languages.KOR.ToString()] = label.Text;
                                    ManyLanguages.ContentData.Rows.Add(_drNew);
                                }
                            }
                        }
                    }
                }

                // 제거할 인덱스
                List<DataRow> removeIndex = new List<DataRow>();

                // 본문에서 가져온게 다 입력되어지면 테이블에서 본문에 없는 데이터만 제거.
                string strTemp = null;
                // Counts the non-empty cells of each candidate row. It is reset for every row.
                int nNullCount = 0;
                // Rows are only collected here and removed in a second loop, because removing rows
                // from a DataRowCollection while iterating over it throws
                // InvalidOperationException.
                foreach (DataRow dr in ManyLanguages.ContentData.Rows)
                {

                    // The comparison ignores case under the invariant culture. A row whose KOR
                    // text is "abc" is kept for a label "ABC". List.Find returns null when nothing
                    // matches.
                    strTemp = list.Find(value => value.Equals(dr[Languages.KOR.ToString()].ToString(), StringComparison.InvariantCultureIgnoreCase));
                    if (String.IsNullOrEmpty(strTemp))
                    {
                        removeIndex.Add(dr);
                    }
                }

                foreach (DataRow dr in removeIndex)
                {
                    nNullCount = 0;

                    // DBNull cells give an empty string and are not counted.
                    foreach (object i in dr.ItemArray)
                    {
                        if (i != null && !string.IsNullOrEmpty(i.ToString()))
                        {
                            nNullCount++;
                        }
                    }

                    // Example: a row with only KOR "A" counts 1 and is removed. A row with KOR "A"
                    // and ENG "B" counts 2 and stays.
                    if (nNullCount <= 1)
                    {
                        ManyLanguages.ContentData.Rows.Remove(dr);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the second pass of MakeLanguageTable. The list here is never filled, so list.Find
        /// returns null for every row and every row becomes a candidate. The method therefore
        /// deletes each row with at most one non-empty cell and swallows any exception.
        /// </summary>
        public void MakeDRI()
        {
            List<String> list = new List<string>();

            try
            {
                // 제거할 인덱스
                List<DataRow> removeIndex = new List<DataRow>();

                string strTemp = null;
                int nNullCount = 0;
                foreach (DataRow dr in ManyLanguages.ContentData.Rows)
                {
                    strTemp = list.Find(value => value.Equals(dr[Languages.KOR.ToString()].ToString(), StringComparison.InvariantCultureIgnoreCase));
                    if (String.IsNullOrEmpty(strTemp))
                    {
                        removeIndex.Add(dr);
                    }
                }

                // Removal happens after the scan loop, so the collection is not changed while it
                // is being enumerated.
                foreach (DataRow dr in removeIndex) {
                    nNullCount = 0;

                    foreach (object i in dr.ItemArray)
                    {
                        if (i != null && !string.IsNullOrEmpty(i.ToString()))
                        {
                            nNullCount++;
                        }
                    }

                    if (nNullCount <= 1) 
                    {
                        ManyLanguages.ContentData.Rows.Remove(dr);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Settings are copied by value, and the pages come from ReportList.Clone. DataSetList,
        /// DataTree, ManyLanguages, FileInformation and GridGap are passed to the copy by
        /// reference. ImageListVirtual and SelectedObjectList are not copied, so the clone's lists
        /// start empty. _initialing is raised on this source instance during the copy and lowered
        /// just before returning.
        /// </summary>
        public override ComponentsObject Clone()
        {
            ReportTemplate template = new ReportTemplate();
            _initialing = true;
            template.DataSetList = DataSetList;
            // Both instances are marked as sharing, so neither Dispose call clears the common
            // DzDataSet.
            template._sharesDataSet = true;
            _sharesDataSet = true;
            template.DataTree = DataTree;
            template.DrawGrid = DrawGrid;
            template.GridGap = GridGap;
            template.Location = Location;
            template.MesureUnit = MesureUnit;
            template.ReportList = (this.ReportList.Clone() as ReportList);
            template.SavedLocation = SavedLocation;
            template.Size = Size;
            template.SnapToGrid = SnapToGrid;
            template.PrintOder = PrintOder;

            template.ManyLanguages = ManyLanguages;
            template.FileInformation = FileInformation;

            template.IsLinkedReport = IsLinkedReport;
            template.PasteMode = this.PasteMode;
            template.IsUsePrinterHardMargin = IsUsePrinterHardMargin;

            template._isUseExportPerGroup = this._isUseExportPerGroup;

            // Runs after the template-specific settings are assigned and before the reports are
            // reparented.
            FillComponentObjectFields(template);

            // Points each cloned Report at the new template, so walks up from the copy's pages
            // reach the copy and not the source.
            foreach (Report item in template.ReportList)
            {
                item.Parent = template;
            }
            _initialing = false;
            return template;
        }

        /// <summary>
        /// Tags the given node with this template and adds one child per report, keyed by the
        /// report's Id and labeled with its Name, with image index 0. Each report then fills its
        /// own subtree. The node passed in is returned, not a new one.
        /// </summary>
        public override TreeNode SetTreeNode(TreeNode node)
        {
            TreeNode _node = new TreeNode();
            node.Tag = this;

            foreach (Report _report in ReportList)
            {
                _node = node.Nodes.Add(_report.Id, _report.Name);
                _node.Tag = _report;
                _node.ImageIndex = 0;
                _node.SelectedImageIndex = 0;
                _report.SetTreeNode(_node);
            }

            return node;
        }

        /// <summary>
        /// Lazy iterator: nothing runs until it is enumerated. Reports come in list order, each one
        /// yielded if it is a T and, when deepSearch is true, followed by its own matching
        /// descendants. With deepSearch false, only the reports are checked.
        /// </summary>
        public override IEnumerable<ComponentsObject> GetChildComponent<T>(bool deepSearch)
        {
            foreach (Report report in ReportList)
            {
                if (report is T) 
                {
                    yield return report;
                }

                if (deepSearch) {
                    foreach (ComponentsObject _componentObject in report.GetChildComponent<T>(deepSearch))
                    {
                        yield return _componentObject;
                    }
                }
            }
        }

        /// <summary>
        /// Releases what the template holds: it clears the image list, disposes each selected
        /// object, disposes the ReportList, and sets the remaining references to null. The
        /// DzDataSet is cleared only when it was not shared through Clone. A second call skips all
        /// of this.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (_imageListVirtual != null)
                {
                    _imageListVirtual.Clear();
                    _imageListVirtual = null;
                }

                if (SelectedObjectList != null)
                {
                    foreach (ComponentsObject c in SelectedObjectList)
                    {
                        if (c != null)
                        {
                            c.Dispose();
                        }
                    }
                    SelectedObjectList.Clear();
                    SelectedObjectList = null;
                }

                if (_reportList != null)
                {
                    _reportList.Dispose();
                    _reportList = null;
                }

                _dataTree = null;

                if (_gridGap != null)
                {
                    _gridGap = null;
                }

                // A shared data set is only dropped from this instance. The other template keeps
                // it intact.
                if (_dataSetList != null)
                {
                    if (!_sharesDataSet)
                    {
                        _dataSetList.Clear();
                    }
                    _dataSetList = null;
                }

                _fileInformation = null;
                _manyLanguages = null;
                
                _disposed = true;
            }
            base.Dispose(disposing);
        }
        #endregion
    }

    /// <summary>
    /// A string key and value pair kept in ReportTemplate.ImageListVirtual. Both strings default to
    /// empty, and Clone builds a new pair holding the same two strings.
    /// </summary>
    public class ImageVirtual : ICloneable
    {
        private string _key = string.Empty;
        private string _value = string.Empty;
        public ImageVirtual() { }
        public ImageVirtual(string key, string value)
        {
            this._key = key;
            this._value = value;
        }

        public string KEY
        {
            get { return _key; }
            set { _key = value; }
        }
        public string VALUE
        {
            get { return _value; }
            set { _value = value; }
        }

        public object Clone()
        {
            return new ImageVirtual(_key, _value);
        }
    }
}
