using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// TextBox 에디터
	/// </summary>
	internal class MultiLineTextEditor : TextEditorBase
	{
		/// <summary>
		/// 표시 가능한 최대 라인수
		/// </summary>
		private int m_maxLine = 5;
		
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="grid"></param>
		public MultiLineTextEditor(OneGridControlBase grid)
			:base(grid)
		{
            
		}

		/// <summary>
		/// 에디터가 표시 가능한 최대 라인수를 세팅하거나 가져온다
		/// </summary>
        public int MaxLine
        {
            get { return this.m_maxLine; }
            set { this.m_maxLine = value; }
        }

		/// <summary>
		/// KeyDown 핸들러를 오버라이드해 TextBox의 경우 다른 Editor와 다르게
		/// Enter,Up,Down을 눌렀을때 종료되지 않도록 한다.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		protected override bool KeyDownFinishEdit(KeyEventArgs e)
		{
			// KeyData includes modifier bits, so only the bare keys match here; Shift+Tab or
			// Ctrl+Escape returns false.
			//멀티 라인 에디터는 엔터로 
			// up,down을 치면 줄바꿈이 가능한데...
			// 줄바꿈 할때는 종료되도록 하지 않는다.
			if( e.KeyData == Keys.Escape ||
				e.KeyData == Keys.Tab)		// ESC, Tab 치면 창이 종료됨
			{
					return true;
			}
			return false;
		}

		/// <summary>
		/// 에디터를 초기화하기 전에 속성을 세팅한다
		/// </summary>
		/// <param name="value"></param>
		/// <param name="attr"></param>
		protected override void InitializeEditor(object value, IDictionary attr)
		{
			// Multiline and MaxLength are set after the base call, so these values are the ones
			// left in effect.
			base.InitializeEditor(value, attr);
			Multiline = true;
			this.MaxLength = this.maxLength;
		}
		/// <summary>
		/// 에디터의 영역을 정한다
		/// </summary>
		/// <param name="rc"></param>
		protected override void SetEditorUpdateBound(Rectangle rc)
		{
			int x = rc.X;
			int y = rc.Y;
			int width = rc.Width;
			int height = rc.Height;

			// Insets the editor one pixel on every side, e.g. a cell at (10,20) sized 100x30 gives
			// an editor at (11,21) sized 98x28.
			x+=1;	//좌 
			y+=1;		// 상
			width-=2;	// 좌우 
			height-=2;	// 상하

			this.Location = new Point(x,y);
			this.Size = new Size(width,height);
		}

		/// <summary>
		/// 에디터의 포맷을 세팅한다.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="mask"></param>
		/// <returns></returns>
		protected override string GetEditorFormat(object value, string mask)
		{
			// No format is applied, whatever the mask.
			return "";
		}
        /// <summary>
        /// 에디터의 값을 가져온다
        /// </summary>
        /// <returns></returns>
        protected override object GetEditorValue()
        {
            // The raw text is returned, including any line breaks typed.
            return this.Text;
        }

        /// <summary>
        /// 에디터의 값이 유효한지 검사
        /// </summary>
        /// <returns></returns>
        protected override bool GetEditorValueIsValid()
        {
            // Any text is accepted.
            return true;
        }
	}


}
