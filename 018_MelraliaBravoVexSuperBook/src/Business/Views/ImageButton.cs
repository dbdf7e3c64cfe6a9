using System;

using Melralia.Interface.Business;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
	/// <summary>
	/// Content 영역 타입의 변경을 알려주는 이벤트 인자 클래스
	/// </summary>
	public class SystemContentEventArgs : EventArgs
	{
		/// <summary>
		/// 변경된 Content 영역 타입
		/// </summary>
		public SystemContentType ContentType = SystemContentType.홈;

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="type">Content 영역 타입</param>
		public SystemContentEventArgs( SystemContentType type )
		{
			ContentType = type;
		}
	}

	/// <summary>
	/// Workspace 의 기본 정보가 변경됨을 알려주는 이벤트 인자 클래스
	/// </summary>
	public class WorkspaceContextChangedEnvetArgs : EventArgs
	{
		/// <summary>
		/// 변경된 Workspace 기본 정보
		/// </summary>
		public IWorkspaceContext WorkspaceContext;

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="workspaceContext">변경된 Workspace 기본 정보</param>
		public WorkspaceContextChangedEnvetArgs( IWorkspaceContext workspaceContext )
		{
			WorkspaceContext = workspaceContext;
		}
	}

	/// <summary>
	/// Image를 Button으로 사용하기 위한 클래스
	/// </summary>
	public class ImageButton : System.Windows.Forms.Control
	{
		private System.Drawing.Image normalImage;
		private System.Drawing.Image hoverImage;
		private System.Drawing.Image clickImage;
		private System.Drawing.Image disableImage;

		private System.Drawing.Image currentImage;

		/// <summary>
		/// 생성자
		/// </summary>
		public ImageButton()
		{
			// The button never takes focus, so clicking it leaves keyboard focus where it was.
			this.SetStyle( System.Windows.Forms.ControlStyles.Selectable, false );
			// Painting is done entirely in OnPaint and double-buffered, so the frequent Refresh
			// calls on mouse moves do not flicker.
			this.SetStyle( System.Windows.Forms.ControlStyles.UserPaint, true );
			this.SetStyle( System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true );
			this.SetStyle( System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true );
		}

		/// <summary>
		/// 일반 상태의 이미지 정보를 가져오거나 설정합니다.
		/// </summary>
		public System.Drawing.Image ImageNormal
		{
			get { return this.normalImage; }
			set
			{
				if( value != null )
				{
					// The control takes the normal image's size; a null image leaves the size
					// unchanged.
					this.Size = new System.Drawing.Size( value.Width, value.Height );
				}

				// Assigning the normal image also drops any hover or pressed picture currently
				// shown.
				this.currentImage = this.normalImage = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// Hover 된 경우 이미지 정보를 가져오거나 설정합니다.
		/// </summary>
		public System.Drawing.Image ImageHover
		{
			get { return this.hoverImage; }
			// Takes effect on the next mouse event; no repaint happens here.
			set { this.hoverImage = value; }
		}

		/// <summary>
		/// 클릭 시의 이미지 정보를 가져오거나 설정합니다.
		/// </summary>
		public System.Drawing.Image ImageClick
		{
			get { return this.clickImage; }
			set { this.clickImage = value; }
		}

		/// <summary>
		/// 비활성화 시의 이미지 정보를 가져오거나 설정합니다.
		/// </summary>
		public System.Drawing.Image ImageDisable
		{
			get { return this.disableImage; }
			set { this.disableImage = value; }
		}

		/// <summary>
		/// 사용 여부를 가져오거나 설정합니다.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;

				// Falls back to the normal image when no disabled image is set.
				if( !value && this.disableImage != null )
				{
					this.currentImage = this.disableImage;
				}
				else
				{
					this.currentImage = this.normalImage;
				}
				this.Refresh();
			}
		}

		/// <summary>
		/// 컨트롤의 크기가 변경된 경우 발생합니다.
		/// </summary>
		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
		}

		/// <summary>
		/// 마우스를 누른 경우 발생합니다.
		/// </summary>
		protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs e )
		{
			// While disabled the image stays as is and the MouseDown event is not raised.
			if( !base.Enabled )
			{
				return;
			}
			if( e.Button == System.Windows.Forms.MouseButtons.Left )
			{
				if( this.clickImage != null )
				{
					this.currentImage = this.clickImage;
				}
				else
				{
					this.currentImage = this.normalImage;
				}
				this.Refresh();
			}
			
			base.OnMouseDown( e );
		}

		/// <summary>
		/// 마우스가 기본 클라이언트 영역을 벗어난 경우 발생합니다.
		/// </summary>
		protected override void OnMouseLeave( EventArgs e )
		{
			if( !base.Enabled )
			{
				return;
			}
			if( this.normalImage != null )
			{
				this.currentImage = this.normalImage;
				this.Refresh();
			}

			base.OnMouseLeave( e );
		}

		/// <summary>
		/// 마우스로 이동한 경우 발생합니다.
		/// </summary>
		protected override void OnMouseMove( System.Windows.Forms.MouseEventArgs e )
		{
			if( !base.Enabled )
			{
				return;
			}
			// With the left button held, the pressed image stays while the mouse moves.
			if( e.Button != System.Windows.Forms.MouseButtons.Left )
			{
				if( this.hoverImage != null )
				{
					this.currentImage = this.hoverImage;
				}
				else
				{
					this.currentImage = this.normalImage;
				}
				this.Refresh();
			}
			
			base.OnMouseMove( e );
		}

		/// <summary>
		/// 컨트롤의 화면 표시할 때 발생합니다.
		/// </summary>
		protected override void OnPaint( System.Windows.Forms.PaintEventArgs e )
		{
			System.Drawing.Rectangle rect = this.ClientRectangle;
			// Keeps the frame inside the client area: a 100×30 control gets a 98×28 rectangle at
			// (1,1).
			rect.Inflate( -1, -1 );
			if( this.currentImage == null )
			{
				e.Graphics.DrawRectangle( Tools.ResourceLoader.GetPen( Tools.PenStyle.TEST ), rect );
			}
			else
			{
				// Checks base.Enabled, so the disabled image also shows when Enabled is set
				// through a Control reference.
				if( !base.Enabled && this.disableImage != null )
				{
					// Images are drawn at their own pixel size from the top-left corner, not
					// stretched.
					e.Graphics.DrawImage( this.disableImage, new System.Drawing.Rectangle( 0, 0, this.disableImage.Width, this.disableImage.Height ) );
				}
				else
				{
					e.Graphics.DrawImage( this.currentImage, new System.Drawing.Rectangle( 0, 0, this.currentImage.Width, this.currentImage.Height ) );
				}
			}
			base.OnPaint( e );
		}
	}
}
