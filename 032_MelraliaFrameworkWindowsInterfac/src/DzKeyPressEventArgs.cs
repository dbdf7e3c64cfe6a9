/*
 * Key press arguments that add a Cancel flag, kept apart from the inherited Handled, for handlers
 * to set.
 */
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	public class DzKeyPressEventArgs : KeyPressEventArgs
	{
		private bool m_Cancel;

		public DzKeyPressEventArgs(char keyChar) : base(keyChar)
		{ }

		public bool Cancel { get { return this.m_Cancel; } set { this.m_Cancel = value; } }
	}
}
