/*
 * Declares plain get/set option values whose names match several columns of QDataSet's grid-option
 * table.
 */
namespace Melralia.ReportDesigner.Components.DataSchema
{
    /// <summary>
    /// No access modifier, so the class is internal and visible only within its assembly.
    /// </summary>
    class QGridViewOption
    {
        private int id;
        private string _gridColumnName;
        private string _gridAlias;
        private string _gridTableName;
        private bool _gridOutPut;
        private string _gridLineUpType;
        /// <summary>
        /// Typed string here, whereas the GridLineUpOrder column in QDataSet is typed int.
        /// </summary>
        private string _gridLineUpOrder;

        public string GridColumnName
        {
            get { return _gridColumnName; }
            set { _gridColumnName = value; }
        }
        public string GridAlias
        {
            get { return _gridAlias; }
            set { _gridAlias = value; }
        }

        public string GridTableName
        {
            get { return _gridTableName; }
            set { _gridTableName = value; }
        }

        public bool GridOutPut
        {
            get { return _gridOutPut; }
            set { _gridOutPut = value; }
        }
        public string GridLineUpType
        {
            get { return _gridLineUpType; }
            set { _gridLineUpType = value; }
        }
        public string GridLineUpOrder
        {
            get { return _gridLineUpOrder; }
            set { _gridLineUpOrder = value; }
        }

    }
}
