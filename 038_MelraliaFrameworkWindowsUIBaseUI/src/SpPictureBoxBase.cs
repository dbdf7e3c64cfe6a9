/*
 * Abstract picture box base that starts at 100 by 130 pixels with stretched images and can load a
 * dropped file as its image. It hides the inherited Click, DoubleClick and key events behind
 * Dz-typed events kept in private delegate fields. WinForms mouse click and double-click arguments
 * are wrapped in DzMouseEventArgs before handlers run. Focus search returns the control itself
 * only while it is enabled and visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// 기능 :	사진/그림 표시기능만 하는 클래스.
	///         Internal 이라서 관리툴에는 보이지 않음..
	/// </summary>
	[ToolboxItem(false)]
	public abstract class SpPictureBoxBase : PictureBox, IMouseBase, IControlBase, IKeyboardBase
	{
		#region 생성자&변수

		public SpPictureBoxBase()
		{
			Initctrl();
		}

		#endregion


		#region Initctrl
		public void Initctrl()
		{
			this.Width  = 100;
			this.Height = 130;
			// StretchImage scales any loaded picture to the control's bounds, so a dropped image
			// fills the 100x130 area whatever its own size.
			this.SizeMode = PictureBoxSizeMode.StretchImage;
		}
		#endregion
		#region 이미지파일 Drop(Bitmap)형식 만 가능.
		/// <summary>
		/// Drop되는 컨트롤은 PictureBox이여야 한다.
		/// </summary>
		/// <param name="DropFile"></param>
		public void OpenFiles(Array DropFile)
		{
			try
			{
			// Only the first array element is used, and it must be a file path string. An empty
			// array, a non-string element, a missing file or an unreadable image throws; the
			// message goes to Trace and the current Image is kept.
			Image srcimg = new Bitmap((string)DropFile.GetValue(0));
				if(srcimg != null) this.Image = srcimg;
			}
			catch(Exception ex)
			{
				Trace.Write(ex.Message);
			}
		}
		#endregion

		#region Click관련
		/// <summary>
		/// The new Click event hides Control.Click, so its subscribers get DzMouseEventArgs built
		/// from the MouseClick arguments.
		/// </summary>
		private DzMouseEventHandler _Click;
		/// <summary>
		/// 디자인 시에 속성창에 보이지 않는 _Click 대신 
		/// Click대신 행위는 그대로 나오는 _Click전용
		/// Click( 시스템의 Click/DoubleClick와 충돌관계)
		/// </summary>
		public new event DzMouseEventHandler Click
		{
			add    {	_Click += value;	}
			remove {	_Click -= value;	}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			if(_Click != null)
			{
				_Click(this, new DzMouseEventArgs(e));
			}
		}
		#endregion

		#region DoubleClick관련
		private DzMouseEventHandler _DoubleClick;

		public new event DzMouseEventHandler DoubleClick
		{
			add    {	_DoubleClick += value;	}
			remove {	_DoubleClick -= value;	}
		}

		///더블 클릭시 호출되는 이벤트
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			if(_DoubleClick != null)
			{
				DzMouseEventArgs de = new DzMouseEventArgs(e);
				_DoubleClick(this, de);
			}

			// Calling the base after the Dz handlers keeps the standard MouseDoubleClick event
			// firing as well.
			base.OnMouseDoubleClick(e);
		}
		#endregion


		#region DzError관련
		private DzErrorEventHandler _DzError;

		public event DzErrorEventHandler DzError
		{
			add    {	_DzError += value;	}
			remove {	_DzError -= value;	}
		}
		#endregion

		#region 컨트롤 포커스 체크
		#region IsTabStop, CanFocusing
		public bool CanFocusing()
		{
			return (Enabled == true && Visible == true);
		}
		#endregion
		/// <summary>
		/// 자신포커스 체크, 자식 컨트롤 포커스 체크
		/// </summary>
		public Control GetFocusControl(FocusPositionEnum pos)
		{
			// 포커싱 할 수 없는 경우
			if(!this.CanFocusing()) return null;
			return this;
		}
		#endregion

		#region 키보드 관련..

		private DzKeyEventHandler     _KeyDown = null;
		private DzKeyPressEventHandler _KeyPress = null;
		private DzKeyEventHandler     _KeyUp = null;
		
		public event DzKeyEventHandler KeyDown
		{
			add    { _KeyDown += value;	}
			remove { _KeyDown -= value;	}
		}
		public event DzKeyPressEventHandler KeyPress
		{
			add    { _KeyPress += value;	}
			remove { _KeyPress -= value;	}
		}
		public event DzKeyEventHandler KeyUp
		{
			add    { _KeyUp += value;	}
			remove { _KeyUp -= value;	}
		}
		#endregion
	}
}
