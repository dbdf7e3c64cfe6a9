/*
 * Pairs a report parameter name with a data column name, and provides a copying Clone and value
 * equality on both names.
 */
using System;
using System.ComponentModel;

namespace Melralia.ReportDesigner.Components
{
    [Serializable]
    public class DzParameterSet : ICloneable
    {
        #region Member Variables

        private string _parameterName;
        private string _columnName;
        /// <summary>
        /// Returns a new set holding the same two strings; strings are immutable, so sharing them
        /// is enough.
        /// </summary>
        public object Clone() 
        {
            return new DzParameterSet(_parameterName, _columnName);            
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DzParameterSet()
        {
            this._parameterName = String.Empty;
            this._columnName = String.Empty;            
        }

        /// <summary>
        /// Initializes a new instance of the DzParameterSet object.
        /// </summary>
        public DzParameterSet(string para, string col)
        {
            this._parameterName = para;
            this._columnName = col;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Korean display name and category shown in the property grid.
        /// </summary>
        [DisplayName("파라미터 이름")]
        [Category("파라미터 셋")]
        public string ParaName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

        [DisplayName("컬럼 이름")]
        [Category("파라미터 셋")]
        public string ColName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        #endregion

        /// <summary>
        /// Matches both names ordinally and case-sensitively. A null or non-DzParameterSet argument
        /// yields false, but a null name on the other set throws NullReferenceException.
        /// </summary>
        public override bool Equals(Object obj)
        {
            DzParameterSet ps = obj as DzParameterSet;
            if (ps == null) return false;
            return ps._parameterName.Equals(this._parameterName) && ps._columnName.Equals(this._columnName);
        }
    }
}
