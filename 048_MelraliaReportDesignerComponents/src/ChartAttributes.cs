/*
 * Defines two attributes that carry a diagram type or a series type in a public field fixed by the
 * constructor, and a mutable record that pairs an integer ID and a name with a decimal value.
 */
using System;

namespace Melralia.ReportDesigner.Components
{
    public class CheckDiagram:System.Attribute{
        public EDiagramType _diagramType;
        public CheckDiagram(EDiagramType diagramType){
            _diagramType = diagramType;
        }
    }

    public class CheckSeries : System.Attribute
    {
        public ESeriesType _seriesType;
        public CheckSeries(ESeriesType seriesType)
        {
            _seriesType = seriesType;
        }
        
    }    


    /// <summary>
    /// A plain holder: its properties read and write the three constructor values with no checks,
    /// so any name, including null, is accepted.
    /// </summary>
    public class Record
    {
        private int _id;
        private decimal _value;
        private string _name;

        public Record(int id, string name, decimal val)
        {
            _id = id;
            _name = name;
            _value = val;
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
