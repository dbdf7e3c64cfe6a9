namespace Melralia.ReportDesigner.Components
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melralia.ReportDesigner.Components.ErrorResource", typeof(ErrorResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        /// <summary>
        ///   '{0}'DataTable이 설정되지 않았습니다. 
        ///리포트의 DataTable을 다시 한번 확인해주세요.
        /// </summary>
        internal static string NOSET_DATATABLENAME
        {
            get
            {
                return ResourceManager.GetString("NOSET_DATATABLENAME", resourceCulture);
            }
        }

        /// <summary>
        ///   '{0}'DZI가 설정되지 않았습니다. 
        ///리포트의 DataTable을 다시 한번 확인해주세요.
        /// </summary>
        internal static string NOSET_DZINAME
        {
            get
            {
                return ResourceManager.GetString("NOSET_DZINAME", resourceCulture);
            }
        }

        /// <summary>
        ///   '{0}'필드가 설정되지 않았습니다. 
        ///리포트의 DataTable을 다시 한번 확인해주세요.
        /// </summary>
        internal static string NOSET_FIELDNAME
        {
            get
            {
                return ResourceManager.GetString("NOSET_FIELDNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   '{0}'그룹 필드가 설정되지 않았습니다. 
        ///리포트의 DataTable을 다시 한번 확인해주세요.
        /// </summary>
        internal static string NOSET_GROUPFIELDNAME
        {
            get
            {
                return ResourceManager.GetString("NOSET_GROUPFIELDNAME", resourceCulture);
            }
        }
    }
}
