/*
 * Key event arguments with an added Cancel flag, which starts false and which handlers can set.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	[Serializable]
	public class DzKeyEventArgs : KeyEventArgs
	{
		private bool m_Cancel;

		public DzKeyEventArgs(Keys KeyData) : base(KeyData)
		{}

		/// <summary>
		/// Only KeyData is copied, so args.Handled is not carried over.
		/// </summary>
		public DzKeyEventArgs(KeyEventArgs args) : base(args.KeyData)
		{ }

		public bool Cancel { get { return this.m_Cancel; } set { this.m_Cancel = value;} }
	}
}
