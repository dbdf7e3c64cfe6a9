/*
 * Describes one table: a name, a query string, the filled DataTable and a list of field
 * descriptions. Fields are looked up by name, ignoring case under the current culture, and Find,
 * IndexOf and the string indexer all use that one match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Design;
using System.ComponentModel;

namespace Melralia.ReportDesigner.Components.DataSchema
{
    public class DZITable
    {
        private string _name;
        private string _query;
        private DataTable _dataTable;
        private List<DZIField> _DZIFieldList;

        public DZITable()
        {
            _DZIFieldList = new List<DZIField>();
        }

        public DZIField this[string name]
        {
            get
            {
                return Find(name);
            }

            set
            {
                // The setter can only replace a field that already matches; an unknown name makes
                // IndexOf return -1, and the List indexer then throws ArgumentOutOfRangeException
                // instead of adding.
                this._DZIFieldList[IndexOf(name)] = value;
            }
        }

        public DZIField Find(string name)
        {
            return _DZIFieldList.Find(
              delegate(DZIField dziField)
              {
                  // Matching ignores case under the current culture, so "ID" and "id" hit the same
                  // field; List.Find returns the first match, or null when none matches.
                  return dziField.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase);
              }
              );
        }

        public int IndexOf(string name)
        {
            // When Find returns null, IndexOf searches for null, which gives -1 unless the list
            // itself holds a null entry.
            return _DZIFieldList.IndexOf(Find(name));
        }

        public List<DZIField> DZIFieldList
        {
            get { return _DZIFieldList; }
            set { _DZIFieldList = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// The property grid opens OpenQueryEditor to edit Query.
        /// </summary>
        [
        Editor(typeof(OpenQueryEditor), typeof(UITypeEditor))
        ]
        public string Query
        {
            get { return _query; }
            set { _query = value; }
        }

        public DataTable Data
        {
            get { return _dataTable; }
            set { _dataTable = value; }
        }

        public string[] _hideProperties;

    }

}
