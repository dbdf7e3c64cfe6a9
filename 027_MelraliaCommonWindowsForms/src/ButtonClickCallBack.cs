/*
 * Declares a callback that receives a Button and one extra argument.
 */
using System.Windows.Forms;

namespace Melralia.Common.Windows.Forms
{
    public delegate void ButtonClickCallBack(System.Windows.Forms.Button button, object argument);
}
