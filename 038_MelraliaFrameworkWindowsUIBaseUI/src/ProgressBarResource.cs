using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.CodeDom.Compiler;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCodeAttribute()]
    internal class ProgressBarResource
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal ProgressBarResource()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ProgressBarBase.ProgressBarResource", typeof(ProgressBarResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap pb_b_1
        {
            get
            {
                object obj = ResourceManager.GetObject("pb_b_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pb_b_2
        {
            get
            {
                object obj = ResourceManager.GetObject("pb_b_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pb_c
        {
            get
            {
                object obj = ResourceManager.GetObject("pb_c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pb_l
        {
            get
            {
                object obj = ResourceManager.GetObject("pb_l", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pb_r
        {
            get
            {
                object obj = ResourceManager.GetObject("pb_r", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
