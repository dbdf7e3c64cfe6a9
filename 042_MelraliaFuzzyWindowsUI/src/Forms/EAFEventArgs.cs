/*
 * Event data with an IsEAF flag taken from the constructor and a Cancel flag; both are settable
 * and Cancel starts false.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    public class EAFEventArgs: EventArgs
    {
        public bool Cancel { get => _cancel; set => _cancel = value; }
        public bool IsEAF { get => _isEAF; set => _isEAF = value; }
        bool _isEAF = false;
        bool _cancel = false;

        public EAFEventArgs(bool isEAF)
        {
            _isEAF = isEAF;
        }
    }
}
