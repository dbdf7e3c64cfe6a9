/*
 * Describes one cross-tab field and turns it into query text: a WHERE filter, an ORDER BY part and
 * an aggregate call. The constructors chain so that each adds one setting on top of the last.
 * Assigning Sort also overwrites SummaryText. Equality compares only FieldName and Function.
 */
using System;

using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    public class CrossTabField
    {
        /// <summary>
        /// Leaves every property at its default, so FieldName and FieldValue stay null until they
        /// are set.
        /// </summary>
        protected CrossTabField()
        {
        }

        /// <summary>
        /// Sort is not assigned here, so SummaryText stays null until Sort is set or SummaryText is
        /// set directly.
        /// </summary>
        public CrossTabField(string fieldName)
        {
            FieldName = fieldName;
            FieldValue = "";
            Function = ECrossTabFunctions.Sum;
        }

        public CrossTabField(string fieldName, ECrossTabFunctions function)
            : this(fieldName)
        {
            Function = function;
        }

        /// <summary>
        /// Assigning Sort last also sets SummaryText to the sort's name.
        /// </summary>
        public CrossTabField(string fieldName, ECrossTabFunctions function, ECrossTabSortType sort)
            : this(fieldName, function)
        {
            Sort = sort;
        }

        public string FieldName
        {
            get;
            set;
        }
        public string FieldValue
        {
            get;
            set;
        }

        public string SummaryText
        {
            get;
            set;
        }

        public ECrossTabFunctions Function
        {
            get;
            set;
        }

        private ECrossTabSortType _sort;
        public ECrossTabSortType Sort
        {
            get
            {
                return _sort;
            }
            set
            {
                _sort = value;
                // Any earlier SummaryText is lost whenever Sort is assigned.
                SummaryText = Sort.ToString();
            }
        }

        private string _queryWhere = "";
        public string QueryWhere
        {
            get
            {
                // The filter is rebuilt on each read and is empty while FieldName or FieldValue
                // is empty.
                _queryWhere = "";
                if (!string.IsNullOrEmpty(FieldName) && !string.IsNullOrEmpty(FieldValue))
                {
                    // Single quotes are doubled so the value stays inside its literal: FieldName
                    // "Region" with FieldValue "O'Neil" gives " Region = 'O''Neil' ".
                    _queryWhere = string.Format(" {0} = '{1}' ", FieldName, FieldValue.Replace("'", "''")); 
                }

                return _queryWhere;
            }
        }

        public string QuerySort
        {
            get
            {
                string retQuery = "";

                // A None sort or an empty FieldName gives an empty string; otherwise the enum name
                // is used directly, so FieldName "Region" with a sort named Asc would give "
                // Region Asc ".
                if (Sort != ECrossTabSortType.None && !string.IsNullOrEmpty(FieldName))
                {
                    retQuery += string.Format(" {0} {1} ", FieldName, Sort.ToString()); 
                }

                return retQuery;
            }
        }

        public string QueryFunction
        {
            get
            {
                return GetQueryFunctionOther(FieldName);
            }
        }

        public string GetQueryFunctionOther(string fieldName)
        {
            string retQuery = "";
            // The enum name is upper-cased and any "PREVIOUS" part is removed, so Sum gives "SUM"
            // and field "Amount" gives " SUM( Amount ) ". None would give "NONE", so it is mapped
            // to "Var" below.
            string tmpFunction = Function.ToString().ToUpper().Replace("PREVIOUS", "");

            if (Function == ECrossTabFunctions.None)
                tmpFunction = "Var";

            if (!string.IsNullOrEmpty(tmpFunction) && !string.IsNullOrEmpty(fieldName))
            {
                retQuery = string.Format(" {0}( {1} ) ", tmpFunction, fieldName); 
            }

            return retQuery;
        }

        public CrossTabField Clone()
        {
            // The constructor's Sort assignment overwrites SummaryText, so the initializer copies
            // the original SummaryText back afterwards.
            return new CrossTabField(FieldName, Function, Sort) { FieldValue = FieldValue, SummaryText = SummaryText };                
        }

        public override bool Equals(object obj)
        {
            return this == (obj as CrossTabField);
        }

        /// <summary>
        /// Two fields count as equal when FieldName and Function match; FieldValue, Sort and
        /// SummaryText are ignored. Two nulls are equal.
        /// </summary>
        public static bool operator ==(CrossTabField obj, CrossTabField otherObj)
        {
            if (ReferenceEquals(obj, otherObj))
                return true;

            if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null))
                return false;

            if (obj.FieldName == otherObj.FieldName && obj.Function == otherObj.Function)
                return true;

            return false;
        }

        public static bool operator !=(CrossTabField obj, CrossTabField otherObj)
        {
            if (ReferenceEquals(obj, otherObj))
                return false;

            if (ReferenceEquals(obj, null) || ReferenceEquals(otherObj, null))
                return true;

            if (obj.FieldName != otherObj.FieldName || obj.Function != otherObj.Function)
                return true;

            return false;
        }

        public override int GetHashCode()
        {            
            return base.GetHashCode();
        }
    }
}
