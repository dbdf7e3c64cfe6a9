namespace Melralia.ReportDesigner.Components
{
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	internal class WarningResource
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		internal WarningResource()
		{
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Melralia.ReportDesigner.Components.WarningResource", typeof(WarningResource).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string CONTAIN_MORE_DYNAMICTABLE
		{
			get { return ResourceManager.GetString("CONTAIN_MORE_DYNAMICTABLE", resourceCulture); }
		}

		internal static string SET_FORMAT_NORMAL
		{
			get { return ResourceManager.GetString("SET_FORMAT_NORMAL", resourceCulture); }
		}
	}
}
