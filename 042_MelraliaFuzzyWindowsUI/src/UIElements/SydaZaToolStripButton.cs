/*
 * Paints a text toolstrip button: a background image chosen by State and a centered caption drawn
 * over the base rendering. Mouse enter, leave, left press and Enabled changes set State, whose
 * setter swaps the background through UpdateImages and repaints. The BtnIcon, Image, Margin and
 * DisplayStyle setters ignore what they are given and keep fixed values, BtnIcon and Image
 * disposing a non-null value. A static constructor sets a reference-monitor flag once per
 * application domain from a domain data slot and repository settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Resources;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Digital.SystemRepository;
using System.ComponentModel;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	public sealed class SydaZaToolStripButton : SpToolStripButtonBase
	{
        #region Reference Monitor

        private static readonly bool m_bReferenceMonitor;

        /// <summary>
        /// The flag becomes true only if the domain data slot is set and the repository then
        /// answers "true", in any letter case, for either the All entry or this type's full name;
        /// the repository is disposed when the using block ends.
        /// </summary>
        static SydaZaToolStripButton() {

            m_bReferenceMonitor = (AppDomain.CurrentDomain.GetData("03EF7BA2-D8D1-47C6-99EB-FFB9309E36DF_Reference") != null);

            if (m_bReferenceMonitor) {
                using (IRepository repository = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", default(OpenTypeEnum))) {
                    m_bReferenceMonitor = (
                        string.Compare(repository.Get("Melralia/Digital/Settings/ReferenceMonitor", "All", (false).ToString()), "true", true) == 0 
                     || 
                        string.Compare(repository.Get("Melralia/Digital/Settings/ReferenceMonitor", "Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripButton", (false).ToString()), "true", true) == 0);
                }
            }
        }
        #endregion

		#region Default
		/// <summary>
		/// Public so the owning strip can reset it directly; such writes skip UpdateImages and
		/// Invalidate, which the caller must then call itself.
		/// </summary>
		public TSB_State _State = TSB_State.Normal;

		private Image m_BtnImgCenterNormal	= null;
		private Image m_BtnImgCenterOver	= null;
		private Image m_BtnImgCenterDown	= null;
		private Image m_BtnImgCenterDisable	= null;
		private Image _BtnImgCenter			= null;

		private bool		_IsIconButton	= true;	// true = Icon Button,  false = Text Button
		private Icon		_BtnIcon		= null;

		private int			_DefaultIconSize = 24;
		private int			_IconSpace		= 5;
		#endregion

		#region Property
		/// <summary>
		/// 버튼에 넣어줄 icon
		/// </summary>
        [System.ComponentModel.Category("_Melralia")]
        [System.ComponentModel.Description("버튼에서 사용할 아이콘(16X16만 이용 바람)")]
        public Icon BtnIcon
		{
			get
			{
				return _BtnIcon;
			}
			set
			{
				// The value is disposed and never stored, so BtnIcon keeps returning its field.
				if (value != null)
                    value.Dispose();
			}
		}

		/// <summary>
		/// Icon 버튼 여부
		/// </summary>
        [System.ComponentModel.Category("_Melralia")]
		[System.ComponentModel.Description("아이콘을 표시하는 버튼인지의 여부")]
        public bool IsIconButton
		{
			get{return _IsIconButton;}
			set{_IsIconButton = value; Invalidate();}
		}

		private TSB_State State
		{
			get	{return _State;}
			set
			{
				if (_State != value)
				{
					_State = value;
					UpdateImages();
					Invalidate();
				}
			}
		}

		public override Image Image
		{
			get
			{
				return base.Image;
			}
			set
			{
				// As with BtnIcon, a given image is disposed and base.Image is left as it was.
				if (value != null)
					value.Dispose();
			}
		}

		new public System.Windows.Forms.Padding Margin
		{
			get
			{
				return base.Margin;
			}
			set
			{
				// Always sets 2,0,0,0; being a hiding member, it runs only when called through
				// this type, not through a ToolStripItem reference.
				base.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			}
		}

		#endregion Property

		#region Method
		public SydaZaToolStripButton()
			: base()
		{
			InitButton();		
		}

		public void InitButton()
		{
			InitImages();
			UpdateImages();

			this.AutoSize	= false;		
			// 74x23 matches the size the strip gives short-text buttons on layout.
			this.Size		= new Size(74, 23);
			this.Margin		= new System.Windows.Forms.Padding(2, 0, 0, 0);	// performance issue
			this.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.Font		= new Font("굴림", 9, FontStyle.Regular);
			Color dzColor	= Color.FromArgb(83, 97, 138);
			this.ForeColor	= dzColor;
		}

		[DefaultValue(ToolStripItemDisplayStyle.Text)]
		public override ToolStripItemDisplayStyle DisplayStyle
		{
			get
			{
				return base.DisplayStyle;
			}
			set
			{
				// Any value is replaced by Text, the style DrawButton checks before drawing the
				// caption.
				base.DisplayStyle = ToolStripItemDisplayStyle.Text;
			}
		}

		private void InitImages()
		{
			m_BtnImgCenterNormal	= MelraliaGraphics.GetImage( ImageEnum.Test_SydaZaToolStripButton1 );
			m_BtnImgCenterOver		= MelraliaGraphics.GetImage( ImageEnum.Test_SydaZaToolStripButton2);
			m_BtnImgCenterDown		= MelraliaGraphics.GetImage( ImageEnum.Test_SydaZaToolStripButton3);
			m_BtnImgCenterDisable	= MelraliaGraphics.GetImage( ImageEnum.Test_SydaZaToolStripButton4);
		}

		public void UpdateImages()
		{
			if(State == TSB_State.MouseOver)			_BtnImgCenter		= m_BtnImgCenterOver;
			else if(State == TSB_State.MouseDown)		_BtnImgCenter		= m_BtnImgCenterDown;
			else if(State == TSB_State.Disable)			_BtnImgCenter		= m_BtnImgCenterDisable;
			else										_BtnImgCenter		= m_BtnImgCenterNormal;
		}

		private int DrawIcon(Graphics g)
		{
			if (_BtnIcon != null && IsIconButton)
			{
				Rectangle IconRect = new Rectangle();
				IconRect.Width = _DefaultIconSize;		//icon 너비
				IconRect.Height = _DefaultIconSize;

				if (State == TSB_State.MouseDown)
				{
					IconRect.X = _IconSpace+1;
					// IconRect.Height equals the icon size, so the centering term is 0 and Y is 5
					// when pressed or 4 otherwise; X also moves right by one when pressed.
					IconRect.Y = ((IconRect.Height - _DefaultIconSize) / 2)+5;
				}
				else
				{
					IconRect.X = _IconSpace;
					IconRect.Y = ((IconRect.Height - _DefaultIconSize) / 2)+4;
				}

				g.DrawIcon(_BtnIcon, IconRect);

				// Returns the icon's right edge, e.g. 5 + 24 = 29 when not pressed.
				return IconRect.X+_DefaultIconSize;	// return Icon + Icon Space
			}
			else
			{
				return 0;
			}
		}

		private void DrawButton(PaintEventArgs e)
		{
			Graphics g	= e.Graphics;
			Rectangle RenderRect = new Rectangle();
			// The background is stretched to the button width and a fixed 23-pixel height from the
			// origin.
			RenderRect.Width = this.Size.Width;
			RenderRect.Height = 23;

			if (_BtnImgCenter != null)
				g.DrawImage(_BtnImgCenter, RenderRect);

			string strText = string.Format("{0}", Text);

			StringFormat stringFormat	= new StringFormat();
			stringFormat.LineAlignment	= StringAlignment.Center;
			stringFormat.Alignment		= StringAlignment.Center;

			if (DisplayStyle == ToolStripItemDisplayStyle.Text)
			{
				// Pressing draws the caption one pixel lower, at Y 3 instead of 2.
				if (State == TSB_State.MouseDown)
				{
					RenderRect.Width = RenderRect.Width;
					RenderRect.Height = RenderRect.Height;
					RenderRect.X = 0;
					RenderRect.Y = 3;
					if (State != TSB_State.Disable)
					{
						g.DrawString(strText, this.Font, new SolidBrush(this.ForeColor), RenderRect, stringFormat);
					}
					else
					{
						Color dzColor = Color.FromArgb(160, 172, 192);
						g.DrawString(strText, this.Font, new SolidBrush(dzColor), RenderRect, stringFormat);
					}
				}
				else
				{
					RenderRect.Width = RenderRect.Width;
					RenderRect.Height = RenderRect.Height;
					RenderRect.X = 0;
					RenderRect.Y = 2;
					// A disabled button draws its caption in the fixed colour 160,172,192 instead
					// of ForeColor.
					if (State != TSB_State.Disable)
					{
						g.DrawString(strText, this.Font, new SolidBrush(this.ForeColor), RenderRect, stringFormat);
					}
					else
					{
						Color dzColor = Color.FromArgb(160, 172, 192);
						g.DrawString(strText, this.Font, new SolidBrush(dzColor), RenderRect, stringFormat);
					}
				}
			}

			stringFormat.Dispose();
		}
		#endregion Method

		#region Override
		protected override void OnPaint(PaintEventArgs e)
		{
			// Base painting comes first so the background and caption land on top of it.
			base.OnPaint(e);
			DrawButton(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			State = TSB_State.MouseOver;
			base.OnMouseEnter (e);
		}
		
		protected override void OnMouseLeave(EventArgs e)
		{
			State = TSB_State.Normal;
			base.OnMouseLeave (e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Presses without the left button return before the base call, so they change no State
			// and raise no MouseDown.
			if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
				return;

			State = TSB_State.MouseDown;
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Release leaves State unchanged; within this class it goes back to Normal on mouse
			// leave or re-enabling.
			base.OnMouseUp (e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			// Maps Enabled to Normal or Disable before the base raises EnabledChanged, so handlers
			// see the updated image state.
			if (this.Enabled)
				State = TSB_State.Normal;
			else
				State = TSB_State.Disable;

			base.OnEnabledChanged (e);
		}


		protected override void Dispose(bool disposing)
		{
			m_BtnImgCenterNormal		= null;
			m_BtnImgCenterOver			= null;
			m_BtnImgCenterDown			= null;
			m_BtnImgCenterDisable		= null;
			_BtnImgCenter				= null;
			_BtnIcon					= null;

			base.Dispose(disposing);
		}	

		#endregion Override

	}
}
