/*
 * Shows a fixed-size wait dialog with a message label and a progress bar, and passes its public
 * properties straight through to those two controls. Value rejects numbers outside
 * Minimum..Maximum before handing them on, and Increment refuses to run in Marquee style. The form
 * can't be closed through the normal close path. When ParentLocation is set before the form is
 * shown, the first move after showing is redirected there, and the handler then unhooks itself.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// ProgressBar Dialog
    /// </summary>
    internal class SpProgressWnd : Melralia.Fuzzy.Windows.UI.Forms.SydaZaDialog
    {
        private SydaZaLabel USER_MSG;
        private SydaZaProgressBar DZProgressBar;
        private System.ComponentModel.IContainer components = null;

        #region private field
        private string m_Title;
        private Point m_ParentLocation;
        #endregion

        public SpProgressWnd()
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            // Double Buffering 적용
			SetStyle(ControlStyles.DoubleBuffer, true);
            // With the line above, this makes all painting happen in WM_PAINT into an off-screen
            // buffer, which keeps the bar from flickering as it redraws; ResizeRedraw repaints the
            // whole form whenever its size changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

			// InitializeComponent has just set Text to the designer caption, so this copies that
			// caption into m_Title and into the inherited Title.
			TitleText = this.Text;	
			// This runs before the form font is replaced below. The label gets an explicit font
			// here, so it keeps that font instead of following the form's new default.
			this.USER_MSG.Font = this.Font;
            
            this.Font = Melralia.Fuzzy.Windows.Drawing.MelraliaDesigns.GetControlDefaultFont();

			// 초기 위치 설정
			StartPosition = FormStartPosition.CenterParent;

		}

		/// <summary>
		/// 사용하는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null because InitializeComponent in this class never creates
				// it, so only the base disposal does any work.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// SpProgressWnd 생성자는 InitializeComponent 호출이 필요합니다.
		#region 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent() 
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpProgressWnd));
            this.USER_MSG = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.DZProgressBar = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaProgressBar();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 48);
            // 
            // USER_MSG
            // 
            this.USER_MSG.BindText = null;
            this.USER_MSG.CodeHelpID = null;
            this.USER_MSG.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.USER_MSG.Diagonal_LeftText = null;
            this.USER_MSG.Diagonal_RightText = null;
            this.USER_MSG.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.One;
            this.USER_MSG.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.One;
            this.USER_MSG.Font = new System.Drawing.Font("굴림", 9F);
            this.USER_MSG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.USER_MSG.LabelToolTip = false;
            this.USER_MSG.Location = new System.Drawing.Point(10, 31);
            this.USER_MSG.Name = "USER_MSG";
            this.USER_MSG.OutterLIneColor = System.Drawing.Color.Empty;
            this.USER_MSG.Size = new System.Drawing.Size(270, 18);
            this.USER_MSG.Text = "ProgressBar Dialog";
            this.USER_MSG.TextKey = "";
            // 
            // DZProgressBar
            // 
            this.DZProgressBar.BackImageCenter = ((System.Drawing.Image)(resources.GetObject("DZProgressBar.BackImageCenter")));
            this.DZProgressBar.BackImageLeft = ((System.Drawing.Image)(resources.GetObject("DZProgressBar.BackImageLeft")));
            this.DZProgressBar.BackImageRight = ((System.Drawing.Image)(resources.GetObject("DZProgressBar.BackImageRight")));
            this.DZProgressBar.BarGrowth = ((System.Drawing.Image)(resources.GetObject("DZProgressBar.BarGrowth")));
            this.DZProgressBar.BarRotate = ((System.Drawing.Image)(resources.GetObject("DZProgressBar.BarRotate")));
            this.DZProgressBar.Location = new System.Drawing.Point(12, 52);
            this.DZProgressBar.MarQueeMoveUnit = 5;
            this.DZProgressBar.Maximum = ((long)(100));
            this.DZProgressBar.Minimum = ((long)(0));
            this.DZProgressBar.Name = "DZProgressBar";
            this.DZProgressBar.ParentForm = this;
            this.DZProgressBar.Size = new System.Drawing.Size(268, 25);
            this.DZProgressBar.TabIndex = 9;
            this.DZProgressBar.Value = ((long)(0));
            // 
            // SpProgressWnd
            // 
            this.ClientSize = new System.Drawing.Size(292, 91);
            this.CloseShow = false;
            this.Controls.Add(this.DZProgressBar);
            this.Controls.Add(this.USER_MSG);
            this.HasButtonArea = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpProgressWnd";
            this.Text = "잠시만 기다려주세요..";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressWnd_FormClosing);
            this.LocationChanged += new System.EventHandler(this.ProgressWnd_LocationChanged);
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.USER_MSG, 0);
            this.Controls.SetChildIndex(this.DZProgressBar, 0);
            this.ResumeLayout(false);

        }
		#endregion

		#region Public Properties

		/// <summary>
		/// 타이틀 설정
		/// </summary>
		[System.ComponentModel.Description("타이틀"), System.ComponentModel.Category("_Melralia")]
		public string TitleText
		{
			get{ return m_Title; }
			set
			{
				m_Title = value;
				// Title belongs to the inherited dialog; m_Title keeps a copy so the getter can
				// return it.
				Title = value;
			}
		}

		/// <summary>
		/// 메시지 설정
		/// </summary>
		[System.ComponentModel.Description("메시지"), System.ComponentModel.Category("_Melralia")]
		public string Msg
		{
			get{ return USER_MSG.Text; }
			set{ USER_MSG.Text = value; }
		}

		/// <summary>
		/// Progressbar 증가값, 사용자가 입력한 값만큼 증가되고 최대값을 넘으면 초기 상태로 돌아간다.
		/// Style이 Marquee 인 경우 사용하지 않음.
		/// </summary>
		[System.ComponentModel.Description("증가, 사용자가 입력한 값 만큼 Continuous Bar가 증가한다."), System.ComponentModel.Category("_Melralia")]
		public long Increment
		{
			set
			{
				try
				{
					// The exception thrown here is not an InvalidOperationException, so the catch
					// below does not take it and it reaches the caller. Only an
					// InvalidOperationException raised by the bar's own Increment is traced and
					// swallowed.
					if( DZProgressBar.Style == ProgressBarStyle.Marquee )
					{
						throw new System.Exception("Style이 Marquee에서는 Increment가 되면 안됩니다.");
					}

					DZProgressBar.Increment(value);
				}
				catch(System.InvalidOperationException ioe)
				{
					Trace.WriteLine(ioe.ToString());
				}
				
			}
		}

		/// <summary>
		/// Progressbar 위치 설정, 사용자 직접 설정
		/// </summary>
		[System.ComponentModel.Description("좌표 위치, 사용자가"), System.ComponentModel.Category("_Melralia")]
		public long Value
		{
			get{ return DZProgressBar.Value; }
			set
			{
				// Both bounds are inclusive: with Minimum 0 and Maximum 100, the values 0 and 100
				// are stored, while -1 or 101 throw before the bar changes.
				if( value < DZProgressBar.Minimum )
					throw new System.Exception("Value 설정 - 최소 범위보다 작습니다.");
				if(value > DZProgressBar.Maximum )
					throw new System.Exception("Value 설정 - 최대 범위보다 큽니다.");

				DZProgressBar.Value = value;
			}
		}

		/// <summary>
		/// 최소
		/// </summary>
		[System.ComponentModel.DefaultValue(0), System.ComponentModel.Description("최소"), System.ComponentModel.Category("_Melralia")]
		public long Minimum
		{
			get{ return DZProgressBar.Minimum; }
			set
			{
				DZProgressBar.Minimum = value;
			}
		}

		/// <summary>
		/// 최대
		/// </summary>
		[System.ComponentModel.DefaultValue(100), System.ComponentModel.Description("최대"), System.ComponentModel.Category("_Melralia")]
		public long Maximum
		{
			get{ return DZProgressBar.Maximum; }
			set
			{
				DZProgressBar.Maximum = value;
			}
		}

		/// <summary>
		/// 스타일
		/// </summary>
		[System.ComponentModel.DefaultValue( ProgressBarStyle.Continuous ), System.ComponentModel.Description("Bar Style"), System.ComponentModel.Category("_Melralia")]
		public ProgressBarStyle Style
		{
			get{ return DZProgressBar.Style; }
			set
			{
				DZProgressBar.Style = value;
			}
		}

		/// <summary>
		/// Marquee 속도 조절 - 단위 : Millisecond
		/// </summary>
		[System.ComponentModel.DefaultValue( ((int)100)), System.ComponentModel.Description("Bar Style이 Marquee일 경우 바의 이동 속도 조절 - Millisecond 단위"), System.ComponentModel.Category("_Melralia")]
		public int MarqueeReflashUnit
		{
			get
			{
				return DZProgressBar.MarqueeReflashUnit;
			}
			set
			{
				DZProgressBar.MarqueeReflashUnit = value;
			}
		}

		/// <summary>
		/// Marquee Bar 일 경우 한번에 움직이는 단위, 단위 percent
		/// </summary>
		[System.ComponentModel.DefaultValue(5), System.ComponentModel.Description("Marquee Bar 일 경우 한번에 움직이는 단위를 설정, 단위는 percent"), System.ComponentModel.Category("_Melralia")]
		public float MarqueeMoveUnit
		{
			get{ return DZProgressBar.MarQueeMoveUnit; }
			set
			{
				DZProgressBar.MarQueeMoveUnit = value;
			}
		}

		#endregion

		#region protected Methods

		/// <summary>
		/// Location에 대해 UI에서 보정된 Postion값을 useing하는 Class에서 재 보정이 불가능하여 비사용
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Point ParentLocation
		{
			// Where the LocationChanged handler places the form on show; set it before showing the
			// form, or StartPosition places it.
			get{ return m_ParentLocation; }
			set{ m_ParentLocation = value; }
		}
		#endregion

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
		}

		#region Event Handler

		private void ProgressWnd_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancel applies to every close reason, including the user's close box and a Close()
			// call from code, so the window stays open until it is hidden or disposed.
			e.Cancel = true;
		}

        private void ProgressWnd_LocationChanged(object sender, EventArgs e)
        {
            // The first change of position after ParentLocation is set (the placement on show) is
            // moved to ParentLocation; the handler then lets go, so the user can drag the form.
            // Unset (0,0), it leaves the placement to StartPosition.
            if (this.ParentLocation.IsEmpty) return;
            // Removing with a new delegate works because delegates compare equal by target and
            // method. Doing it before the move keeps the Location assignment below from
            // re-entering this handler.
            this.LocationChanged -= new System.EventHandler(this.ProgressWnd_LocationChanged);
            this.Location = this.ParentLocation;
        }
		#endregion

	}
}
