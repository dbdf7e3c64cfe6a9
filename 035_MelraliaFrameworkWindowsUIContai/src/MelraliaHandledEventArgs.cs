/*
 * Event data with a Handled flag that a handler sets to report it dealt with the event. The
 * parameterless constructor starts the flag as false.
 */
#region Imports
using System.Windows.Forms;
#endregion


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class MelraliaHandledEventArgs : MelraliaEventArgs
    {
        #region Fields (1) 

        private bool handled;

        #endregion Fields 

        #region Constructors (2) 

        public MelraliaHandledEventArgs() : this(false) { }


        public MelraliaHandledEventArgs(bool handled)
        {
            this.handled = handled;
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// The property can be read and written, so a handler can set it after the object is
        /// constructed.
        /// </summary>
        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }

        #endregion Properties 
    }
}
