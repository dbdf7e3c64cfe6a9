/*
 * Holds a file path and a list of database adapters for XML serialization, with XmlInclude
 * registering DBAdapter. The constructor starts the list empty, and the setter can replace it.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using Melralia.Data.Adapter;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Melralia.ReportDesigner.Components.DataSchema
{
    /// <summary>
    /// 데이터베이스 정보
    /// </summary>
    [XmlInclude(typeof(DBAdapter))]
    public class DZIDbConn
    {
        private List<DBAdapter> _DZIDbList;
        public DZIDbConn()
        {
            _DZIDbList = new List<DBAdapter>();

        }

        public string FilePath { get; set; }
        public List<DBAdapter> DZIDbList
        {
            get { return _DZIDbList; }
            set { _DZIDbList = value; }
        }
    }
}
