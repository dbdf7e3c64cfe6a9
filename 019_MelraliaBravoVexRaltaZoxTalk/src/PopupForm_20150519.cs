/*
 * Shows a fixed notice image in a dialog whose close button can record that the user asked not to
 * see it again.
 */
using System;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;

namespace Melralia.BravoVex.RaltaZo.xTalk
{
	public partial class PopupForm_20150519 : SydaZaDialog
	{
		public PopupForm_20150519()
		{
			InitializeComponent();

		}

		private void btnClose_Click( object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e )
		{

			if( this.chkDonotNeverDisplay.Checked)
			{
				string configFolder			= System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "Config" );
				string isolatedConfigFolder = Melralia.BravoVex.AppVirtualzation.IO.FileSystem.GetIsolationPath( configFolder );

				if( !System.IO.Directory.Exists( isolatedConfigFolder ) )
					System.IO.Directory.CreateDirectory( isolatedConfigFolder );

				// A fixed marker file is written only when the box is checked. Any old copy is
				// deleted first, and the isolated Config folder is created if missing.
				string path = System.IO.Path.Combine( isolatedConfigFolder, "SMARTUC_20150519.TMP" );
				if( System.IO.File.Exists( path ) )
					System.IO.File.Delete( path );

				System.IO.File.WriteAllText( path, "SMARTUC_20150519" );
			}
			

			
			Close();
		}
	}
}
