/*
 * Describes one chart series: the field names bound to its X and Y values, a display name, an
 * aggregate function, a GUID identity and a set of state flags. Each editable setter ORs Change
 * into the state when the value actually differs, so an edited series can be told apart from an
 * untouched one. Equals compares every field including the ID, and Clone keeps the ID, so a clone
 * compares equal to its source.
 */
using System;
using System.ComponentModel;
using Localization;

namespace Melralia.ReportDesigner.Components{

    [Serializable]
    public class DzSeries : ICloneable
    {

        #region Member Variables
        private string _valueX;
        private string _valueY;
        private string _seriesName;
        private ESeriesState _seriesState;
        private EFunction _function;

        /// <summary>
        /// A public field set to a fresh GUID string in the default constructor; Clone overwrites
        /// it, so copies keep the source identity.
        /// </summary>
        public string _id;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DzSeries()
        {
            // A new series starts in the Add state, with no function and the name Sample.
            this._valueX = "";
            this._valueY = "";
            this._seriesName = "Sample";
            this._id = Guid.NewGuid().ToString();
            this._seriesState = ESeriesState.Add;
            this._function = EFunction.None;
        }

        /// <summary>
        /// Initializes a new instance of the DzSeries object.
        /// </summary>
        public DzSeries(string seriesName) :
            this()
        {
            this._seriesName = seriesName;
        }

        /// <summary>
        /// Initializes a new instance of the DzSeries object.
        /// </summary>
        public DzSeries(string valueX, string valueY, string seriesName) :
            this(seriesName)
        {
            this._valueX = valueX;
            this._valueY = valueY;
            this._seriesName = seriesName;
        }

        /// <summary>
        /// Initializes a new instance of the DzSeries object.
        /// </summary>
        public DzSeries(string valueX, string valueY, string seriesName, ESeriesState seriesState) :
            this(valueX, valueY, seriesName)
        {
            // Chains through the three-argument constructor, so the given state replaces the Add
            // default rather than being combined with it.
            this._seriesState = seriesState;

        }

        #endregion

        #region Properties

        [LocalizationDisplayName("DISPLAYNAME_SERIESNAME")]
        [LocalizationCategory("CATEGORY_SERIES")]
        public string SeriesName
        {
            get { return _seriesName; }
            // For example, a new series in state Add renamed to Sales becomes Add | Change, and
            // assigning Sales again leaves the state alone. Constructors assign the fields
            // directly, so they never add Change.
            set { if (value != this._seriesName) { _seriesName = value; _seriesState |= ESeriesState.Change; }; }
        }

        #region DESIGNER PROPERTY

        [TypeConverter(typeof(Melralia.ReportDesigner.Components.ControlChart.SeriesFieldNameConverter))]
        [LocalizationCategory("CATEGORY_SERIES")]
        [LocalizationDisplayName("DISPLAYNAME_VALUEX")]
        public string ValueX
        {
            get { return _valueX; }
            set { if (value != this._valueX) { _valueX = value; _seriesState |= ESeriesState.Change; }; }
        }

        [LocalizationDisplayName("DISPLAYNAME_VALUEY")]
        [LocalizationCategory("CATEGORY_SERIES")]
        [TypeConverter(typeof(Melralia.ReportDesigner.Components.ControlChart.SeriesFieldNameConverter))]
        public string ValueY
        {
            get { return _valueY; }
            set { if (value != this._valueY) { _valueY = value; _seriesState |= ESeriesState.Change; }; }
        }

        [LocalizationDisplayName("DISPLAYNAME_FUNCTION")]
        [LocalizationCategory("CATEGORY_SERIES")]
        public EFunction Function
        {
            get { return _function; }
            set { if (value != this._function) { _function = value; _seriesState |= ESeriesState.Change; }; }
        }

        [Browsable(false)]
        public string ID
        {
            get { return _id; }
        }

        /// <summary>
        /// Replaces the whole flag set, unlike the other setters, which only OR in Change.
        /// </summary>
        [Browsable(false)]
        public ESeriesState SEriesState
        {
            get { return _seriesState; }
            set { _seriesState = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Strings compare by value with ==, so null matches null. Two series with identical fields
        /// but different IDs are not equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            DzSeries ds = obj as DzSeries;
            if (ds == null) return false;
            if (ds._id == this._id && ds.SeriesName == this._seriesName &&
                ds.ValueX == this._valueX && ds.ValueY == this._valueY &&
                ds._seriesState == this._seriesState && ds._function == this._function)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The GUID made by the default constructor is discarded in favour of the source ID.
        /// </summary>
        public Object Clone()
        {
            DzSeries newSeries = new DzSeries();

            newSeries._id = this._id;
            newSeries._seriesName = this._seriesName;
            newSeries._seriesState = this._seriesState ;
            newSeries._valueX = this._valueX;
            newSeries._valueY = this._valueY;
            newSeries._function = this._function;
            return newSeries;
        }
    }
}
