/*
 * Builds the schema that the report designer offers as data. DataTree keeps four lists: data
 * sources (DZI), built-in system-variable tables, parameter fields and user-parameter tables. Its
 * constructor fills the system and user-parameter lists, so every new instance starts with the
 * same content. DZI groups named DZITable objects and looks them up by name without regard to
 * case. DZIField carries a field's name, type, comment, data and sync flag. Only DZIList and
 * ParameterList are written by XmlSerializer; the two XmlIgnore lists are rebuilt whenever the
 * constructor runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Melralia.ReportDesigner.FileManager;
using System.Windows.Forms;
using Melralia.Data.Adapter;

namespace Melralia.ReportDesigner.Components.DataSchema
{
    public class DataTree
    {
        /// <summary>
        /// Data sources; the only table container exposed with both getter and setter for
        /// serialization.
        /// </summary>
        private List<DZI> _DZIList;
        /// <summary>
        /// Filled only by the constructor; there is no setter, so callers can change its contents
        /// but not replace the list.
        /// </summary>
        private List<DZITable> _systemList;
        private List<DZIField> _parameterList;
        private List<DZITable> _userParameterList;
       
        public DataTree()
        {
            // All four lists must exist before the Set methods below run, because those methods
            // add to _userParameterList.
            _DZIList = new List<DZI>();
            _systemList = new List<DZITable>();
            _parameterList = new List<DZIField>();
            _userParameterList = new List<DZITable>();

            DZIField field1 = new DZIField();
            DZIField field2 = new DZIField();
            DZIField field3 = new DZIField();
            DZIField field4 = new DZIField();
            DZIField field5 = new DZIField();
            DZIField field6 = new DZIField();

            field1.Name = "Time";
            // FieldSync defaults to true in DZIField, so each system variable clears it
            // explicitly.
            field1.FieldSync = false;
            field2.Name = "Date";
            field2.FieldSync = false;
            field3.Name = "Date/time";
            field3.FieldSync = false;

            field4.Name = "PageNumber";
            field4.FieldSync = false;

            field5.Name = "TotalPage";
            field5.FieldSync = false;

            field6.Name = "PageNumber / TotalPage";
            field6.FieldSync = false;

            DZITable table1 = new DZITable();
            // The table name is read from the localization resource once, at construction, so it
            // matches the culture active at that moment.
            table1.Name = Localization.LocalizationResource.DZITREE_SYSTEMVARIBLE;

            table1.DZIFieldList.Add(field1);
            table1.DZIFieldList.Add(field2);
            table1.DZIFieldList.Add(field3);

            table1.DZIFieldList.Add(field4);
            table1.DZIFieldList.Add(field5);
            table1.DZIFieldList.Add(field6);

            // Only one table is ever added here, so SystemList always holds a single entry.
            _systemList.Add(table1);

            // The call order fixes the order of tables in UserParameterList: IU first, then ICUBE,
            // then SmartA.
            SetERPIU();
            SetICUBE();
            SetSMARTA();
        }

        public List<DZI> DZIList
        {
            get { return _DZIList; }
            set { _DZIList = value; }
        }

        /// <summary>
        /// XmlSerializer skips this list; after deserialization it holds whatever the default
        /// constructor created.
        /// </summary>
        [XmlIgnore]
        public List<DZITable> SystemList
        {
            get
            { return _systemList; } 
        }

        public List<DZIField> ParameterList
        {
            get { return _parameterList; }
            set { _parameterList = value; }
        }

        /// <summary>
        /// Also skipped by XmlSerializer even though it has a setter.
        /// </summary>
        [XmlIgnore]
        public List<DZITable> UserParameterList
        {
            get { return _userParameterList; }
            set { _userParameterList = value; }
        }

        private void SetERPIU()
        {
            DZITable TableObject = new DZITable();
            TableObject.Name = "IU";

            // Each key becomes a field Name and each value its Comment; Dictionary.Add throws
            // ArgumentException on a duplicate key, so every key here must stay unique.
            Dictionary<string, string> dicField = new Dictionary<string, string>();
            dicField.Add("DU_BizAreaCode", "사업장코드");
            dicField.Add("DU_BizAreaName", "사업장명");
            dicField.Add("DU_CdBudget", "예산코드");
            dicField.Add("DU_NmBudget", "예산명");
            dicField.Add("DU_CdDutyRank", "직위코드");
            dicField.Add("DU_NmDutyRank", "직위명");
            dicField.Add("DU_CdPc", "회계단위코드");
            dicField.Add("DU_NmPc", "회계단위명");
            dicField.Add("DU_CompanyCode", "회사코드");
            dicField.Add("DU_CompanyName", "회사명");
            dicField.Add("DU_CostCenterCode", "코스트센타코드");
            dicField.Add("DU_CostCenterName", "코스트센타명");
            dicField.Add("DU_DeptCode", "부서코드");
            dicField.Add("DU_DeptName", "부서명");
            dicField.Add("DU_Email", "이메일");
            dicField.Add("DU_EmployeeName", "사원명");
            dicField.Add("DU_EmployeeNo", "사원번호");
            dicField.Add("DU_SalesGroupCode", "영업그룹코드");
            dicField.Add("DU_SalesGroupName", "영업그룹명");
			dicField.Add("DU_CdPlant","공장코드");
			dicField.Add("DU_NmPlant","공장명");

            // Each entry yields a new DZIField whose Type and Data stay null and whose FieldSync
            // keeps its default of true.
            foreach (var field in dicField)
            {
                DZIField tempField = new DZIField();
                tempField.Name = field.Key;
                tempField.Comment = field.Value;
                TableObject.DZIFieldList.Add(tempField);
            }
            _userParameterList.Add(TableObject);
        }

        private void SetSMARTA()
        {
            DZITable TableObject = new DZITable();
            TableObject.Name = "SmartA";

            Dictionary<string, string> dicField = new Dictionary<string, string>();

            foreach (var field in dicField)
            {
                DZIField tempField = new DZIField();
                tempField.Name = field.Key;
                tempField.Comment = field.Value;
                TableObject.DZIFieldList.Add(tempField);
            }
            _userParameterList.Add(TableObject);
        }

        private void SetIPLUS()
        {
            DZITable TableObject = new DZITable();
            TableObject.Name = "IPLUS";

            Dictionary<string, string> dicField = new Dictionary<string, string>();

            foreach (var field in dicField)
            {
                DZIField tempField = new DZIField();
                tempField.Name = field.Key;
                tempField.Comment = field.Value;
                TableObject.DZIFieldList.Add(tempField);
            }
            _userParameterList.Add(TableObject);
        }

        private void SetICUBE()
        {
            DZITable TableObject = new DZITable();
            TableObject.Name = "ICUBE";

            Dictionary<string, string> dicField = new Dictionary<string, string>();

            foreach (var field in dicField)
            {
                DZIField tempField = new DZIField();
                tempField.Name = field.Key;
                tempField.Comment = field.Value;
                TableObject.DZIFieldList.Add(tempField);
            }
            _userParameterList.Add(TableObject);
        }
    }

    /// <summary>
    /// XmlInclude makes the DBAdapter type known to XmlSerializer so the dBAdapter property can be
    /// serialized with a DZI.
    /// </summary>
    [XmlInclude(typeof(DBAdapter))]
    public class DZI
    {
        private String _name;
        private List<DZITable> _DZITableList;
        /// <summary>
        /// A public field, so XmlSerializer writes it as an element named _qDataSet.
        /// </summary>
        public List<QDataSet> _qDataSet;

        public DZI()
        {
            _DZITableList = new List<DZITable>();
            _qDataSet = new List<QDataSet>();
        }

        /// <summary>
        /// Reading returns null when no table matches. Writing uses IndexOf, which yields -1 when
        /// no table matches, so setting an unknown name throws ArgumentOutOfRangeException instead
        /// of adding a table.
        /// </summary>
        public DZITable this[String name]
        {
            get { return Find(name); }
            set { _DZITableList[IndexOf(name)] = value; }
        }
       
        public DZITable Find(String name)
        {
            return _DZITableList.Find(delegate(DZITable table)
            {
                // Returns the first table whose name matches under the current culture ignoring
                // case, e.g. "iu" finds "IU"; a table with a null Name throws
                // NullReferenceException here.
                return table.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase);
            });
        }
      
        public int IndexOf(String name)
        {
            // When Find returns null, List.IndexOf searches for a null entry and returns -1 unless
            // the list contains one.
            return _DZITableList.IndexOf(Find(name));
        }

        public List<DZITable> DZITableList
        {
            get { return _DZITableList; }
            set { _DZITableList = value; }
        }

        public String Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

      

        public DBAdapter dBAdapter { get;set;}
    }

    public class DZIField
    {
        private String _name;
        private String _type;
        private String _comment;
        private String _data;

       
        public string[] _hideProperties = null;

        [Localization.LocalizationDisplayName("DISPLAYNAME_NAME2")]
        public String Name
        {
            get { return _name; }
            set
            {
                _name = value;
            }
        }


        [Localization.LocalizationDisplayName("DISPLAYNAME_DATA")]
        public String Data
        {
            get { return _data; }
            set
            {
                _data = value;
            }
        }
        [Localization.LocalizationDisplayName("DISPLAYNAME_TYPE")]
        public String Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [Localization.LocalizationDisplayName("DISPLAYNAME_COMMENT")]
        public String Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>
        /// Starts true, so fields built from the Set methods stay synced while the system variables
        /// turn it off.
        /// </summary>
        private bool _fieldSync = true;
        [Localization.LocalizationDisplayName("DISPLAYNAME_FIELDSYNC")]
        public bool FieldSync
        {
            get { return _fieldSync; }
            set { _fieldSync = value; }
        }
    }

}
