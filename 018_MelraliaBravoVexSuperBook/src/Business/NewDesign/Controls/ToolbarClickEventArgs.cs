/*
 * Wraps the ButtonObject of a clicked toolbar button as event data; ButtonState is just a pair of
 * visibility and enable flags.
 */
using System;
using System.Windows.Forms;
using Melralia.BravoVex.SuperBook.Tools;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    public class ButtonState
    {
        public bool Visible { get; set; }

        public bool Enable { get; set; }
    }

    public class ToolbarClickEventArgs : EventArgs
    {
        public ToolbarClickEventArgs(ButtonObject buttonObject) : base()
        {
            this.ButtonObject = buttonObject;
        }

        public ButtonObject ButtonObject { get; set; }
    }
}
