/*
 * Internal helper class with no members beyond an empty public constructor.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    internal class NativeHelper
    {

        public NativeHelper()
        {
        }


    }
}
