/*
 * Carries which toolbar an event concerns; the field starts as Unknown, but the constructor always
 * overwrites it with the given type.
 */
namespace Melralia.BravoVex.SuperBook.Business.Views
{
    using System;

    public class ToolbarEventArgs : EventArgs
    {
        // Fields
        public Melralia.BravoVex.SuperBook.Business.Views.ToolbarType ToolbarType = Melralia.BravoVex.SuperBook.Business.Views.ToolbarType.Unknown;

        // Methods
        public ToolbarEventArgs(Melralia.BravoVex.SuperBook.Business.Views.ToolbarType type)
        {
            this.ToolbarType = type;
        }
    }
}
