using System;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    /// <summary>
    /// 컨테이너의 컨트롤 하나에 값을 묶을 때 알리는 값: 컨트롤과 그 값.
    /// </summary>
    public class SydaZaContainerBindEventArgs : EventArgs
    {
        public SydaZaContainerBindEventArgs(Control control, object value)
        {
            Control = control;
            Value = value;
        }

        public Control Control { get; private set; }
        public object Value { get; set; }
    }
}
