/*
 * A multi-line text cell editor for the grid. It builds on the shared text editor base and
 * overrides its hooks. It sets up a multi-line box, insets it inside the cell, and decides which
 * keys end editing. It returns the typed text with no format or validation.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;


	/// <summary>
	/// 여러 줄 입력이 가능한 셀 에디터.
	/// </summary>
	internal class MultiLineTextEditor : SpTextEditorBase
	{
        private int m_maxLine = 5;

		public MultiLineTextEditor(OneGridControlBase grid) : base(grid)
		{
		}
        public int MaxLine
        {
            get
            {
                return m_maxLine;
            }
            set
            {
                m_maxLine = value;
            }
        }

		#region OneGrid Internals

		#region Start/End
		/// <summary>
		/// KeyData includes modifier keys, so only the bare keys listed end editing. For example,
		/// Shift+Return or Ctrl+Up does not match and stays with the text box.
		/// </summary>
		protected override bool KeyDownFinishEdit(KeyEventArgs e)
		{
			if(e.KeyData == Keys.Return ||
				e.KeyData == Keys.Return ||
                e.KeyData == Keys.Up ||
                e.KeyData == Keys.Down ||
				e.KeyData == Keys.Escape ||
				e.KeyData == Keys.Tab)
				return true;
			else
				return false;
		}

		#region StartEdit Functions
		protected override void InitializeEditor(object value, System.Collections.IDictionary attr)
		{
			base.InitializeEditor( value, attr );

			// Multiline must be on before the box is sized, or the text box keeps single-line
			// height.
			this.Multiline = true;
			this.MaxLength = this.maxLength;
		}
		#endregion

		#endregion // Start/End

		#region Update & Skin
		/// <summary>
		/// Shrinks the cell bounds by one pixel on every side so the cell border stays visible. For
		/// example, (10,20,100,30) gives location (11,21) and size 98x28.
		/// </summary>
		protected override void SetEditorUpdateBound(Rectangle rc)
		{
			int x = rc.X;
			int y = rc.Y;
			int width = rc.Width;
			int height = rc.Height;

			++x;
			++y;
			width -= 2;
			height -= 2;

			Location = new Point(x, y);
			Size = new Size(width, height);
		}
		#endregion // Update & Skin

		#region Get
		/// <summary>
		/// 여러 줄 에디터는 Format을 사용하지 않으므로 빈 문자열을 Return한다.
		/// </summary>
		/// <param name="value">포맷을 설정하려는 문자열</param>
		/// <param name="mask">포맷모양</param>
		/// <returns>빈 문자열</returns>
		protected override string GetEditorFormat(Object value, string mask)
		{
			return "";
		}

		protected override Object GetEditorValue()
		{
			// Returns the raw text without parsing, so line breaks are kept.
			return this.Text;
		}

		protected override bool GetEditorValueIsValid()
		{
			// Any text is accepted.
			return true;
		}
		#endregion
		#endregion // OneGrid Internals
	}
}
