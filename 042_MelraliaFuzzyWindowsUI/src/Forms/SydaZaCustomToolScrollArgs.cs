/*
 * Event data for a scroll request: DeltaY holds an integer amount and LocateType picks how it is
 * applied. A new instance starts at LocateType None and DeltaY 0.
 */
using System; 

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	class SydaZaCustomToolScrollArgs :  EventArgs
	{
        #region Members 
 
        /// <summary>
        /// Backs DeltaY, despite the different name.
        /// </summary>
        int _result;

		ScrollLocationType _locateType;
 
        #endregion 
		
        #region Properties 
 
        public int DeltaY { 
            get { 
                return _result; 
            } 
 
            set { 
                _result = value; 
            } 
        } 

		public ScrollLocationType LocateType 
		{
			get	{return _locateType;}
			set {_locateType = value;}
		}
 
        #endregion 
	
        #region Public Methods 
 
        public SydaZaCustomToolScrollArgs() 
        { 
			LocateType = ScrollLocationType.None;
			_result = 0; 
        } 

		public enum ScrollLocationType {
			None, 
			LocateStart,
			LocateEnd,
			Absolute,
			Relative
		}
        #endregion 
	}
}
