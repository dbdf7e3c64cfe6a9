/*
 * Puts the form off-screen at minus its own width and height, and Show displays it and then closes
 * it at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics {
	internal sealed partial class MessageLoopForm : Form {
		public MessageLoopForm() {
			InitializeComponent();

			Location = new Point(-1 * Size.Width, -1 * Size.Height);
		}

		public new void Show() {
			base.Show();

			Close();
		}
	}
}
