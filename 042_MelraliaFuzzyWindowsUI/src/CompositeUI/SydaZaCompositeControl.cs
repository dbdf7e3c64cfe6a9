/*
 * Hosts a row of inner controls as one composite control and re-raises their events as its own.
 * Every child must implement IDzControl and IControlBase, and each child's edit, key, mouse,
 * focus, binding, code-help, error and context-menu events are relayed through this control's
 * events of the same kind. In design mode with AutoPosition on, or when ForceLayout is called,
 * OnLayout lines the children up left to right, fixes their heights and tab order, and sizes this
 * control to fit. Focus navigation walks the Controls order to find the first, last, next or
 * previous child whose CanFocusing returns true. Code-help settings made here are pushed into
 * every IDzCodeHelpable child, while validation, clearing and read-only calls are handed to the
 * children or to SpValidationChecker.
 */
namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	using System;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Drawing;
	using Melralia.Framework.Windows.UI.BaseUIElements;
	using Melralia.Framework.Windows.Shared.Drawing;
	using Melralia.Fuzzy.Windows.UI.UIElements;
	using Melralia.Fuzzy.Windows.Interface;
	using Melralia.Fuzzy.Windows.Drawing;
	using Melralia.Framework.Windows.Interfaces;

	/// <summary>
	/// Composite Control을 만들때 사용자에게 보여지는 Control을 컨트롤해주는 기능을 제공하는 
	/// Control class입니다.
	/// </summary>
	[ToolboxBitmap(typeof(FlowLayoutPanel))]
	[ToolboxItem(true)]
	[Designer("System.Windows.Forms.Design.ParentControlDesigner")]
	public class SydaZaCompositeControl : Control, IControlBase, IEditableBase, IKeyboardBase, IMouseBase, IFocusableBase, IDzControl, IDzCodeHelpable, IContextMenu
	{
		#region Method

		/// <summary/>
		public SydaZaCompositeControl()
		{
			// The composite itself is neither selectable nor a tab stop. Focus is handed to its
			// children through GetFocusControl and SetFocus instead.
			TabStop = false;
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.ContainerControl, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			// Double buffering together with AllPaintingInWmPaint (set below) does all drawing in
			// WM_PAINT into a buffer, and ResizeRedraw repaints the whole control on every size
			// change.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// control 내에 모든 paint Message에 대하여 사용자가 그린다.												
			SetStyle(ControlStyles.UserPaint, true);

			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// 내부요소 크기에 따라 사이즈가 결정.
			SetAutoSizeMode(AutoSizeMode.GrowAndShrink);
		}

		/// <summary>
		/// 번들로 활용되는 초기화
		/// </summary>
		/// <returns>CompositeItem</returns>
		public DzCompositeItem GetConfig()
		{
			// Visible is taken from m_bVisibleCore, the value last passed to SetVisibleCore,
			// rather than from the Visible property, which also reads false while a parent is
			// hidden.
			DzCompositeItem item = new DzCompositeItem();
			((DzConfigurationItem)item).Name = Name;
			item.Visible = m_bVisibleCore;
			return item;

		}

		/// <summary>
		/// </summary>
		/// <exclude />
		public void ForceLayout()
		{
			// The flag makes OnLayout run its auto-positioning even outside design mode and
			// regardless of AutoPosition. It is cleared right after this single pass, and the
			// first child, or this control when there are none, is passed as the affected control.
			m_bForceResumeLayout = true;
			OnLayout(new LayoutEventArgs(Controls.Count != 0 ? Controls[0] : this, "Bounds"));
			m_bForceResumeLayout = false;
		}


		/// <summary>
		/// 입력받은 Control의 다음 Focus가능한 Control을 하나 얻어온다.
		/// </summary>
		public Control GetNextFocusControl(Control c, DirectionEnum d)
		{
			// Only direct children are searched. A control that is not in Controls yields null,
			// and so does any direction other than Next or Prev.
			if (this.Controls.Contains(c))
			{
				int i;
				if (d == DirectionEnum.Next)
				{
					i = this.Controls.IndexOf(c);
					i++;
					for (; i < this.Controls.Count; i++)
					{
						// The cast result is used without a null check because OnControlAdded
						// rejects any child that is not IControlBase. Example: with children A, B
						// and C where B cannot focus, Next from A skips B and returns C, and Next
						// from C returns null.
						IControlBase control = Controls[i] as IControlBase;
						if (control.CanFocusing())
							return this.Controls[i];
					}
					return null;
				}
				else if (d == DirectionEnum.Prev)
				{
					i = this.Controls.IndexOf(c);
					i--;
					// Scans backwards from the entry just before c, so Prev from the first child
					// returns null.
					for (; i >= 0; i--)
					{
						IControlBase control = Controls[i] as IControlBase;
						if (control.CanFocusing())
							return this.Controls[i];
					}
					return null;
				}
				return null;
			}
			return null;

		}

		/// <summary>
		/// </summary>
		/// <exclude />
		public Collection<string> GetValidationData()
		{
			// Gathers the Text of each child whose ValidatingField is not None. Children with
			// empty text are skipped, so the collection can be empty even when such children
			// exist.
			Collection<string> col = new Collection<string>();
			IDzControl dzctrl;

            foreach (Control c in this.InnerControl)
            {
                dzctrl = c as IDzControl;
                if (dzctrl != null && dzctrl.ValidatingField != ValidateionField.None)
                {
                    if (c.Text.Length > 0) col.Add(c.Text);
                }
            }
			return col;
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		public new void ResumeLayout(bool b)
		{
			// This hides Control.ResumeLayout, so it runs only when called through a
			// SydaZaCompositeControl reference. A non-empty CodeHelpID is copied onto every
			// IDzCodeHelpable child before the base layout resumes, which also reaches children
			// added after the property was set.
			if ((CodeHelpID != null) && (CodeHelpID.Length > 0))
			{
				IDzCodeHelpable dzctrl;
				foreach (Control c in Controls)
				{
					dzctrl = c as IDzCodeHelpable;
					if (dzctrl != null)
					{
						dzctrl.CodeHelpID = CodeHelpID;
					}
				};
			};
			base.ResumeLayout(b);
		}

		/// <summary>
		/// 오류체크를 수행하고 오류체크된 필드의 수를 반환합니다.
		/// </summary>
		/// <returns></returns>
		public SpValidationResult ValidationCheck()
		{
			SpValidationResult valResult = new SpValidationResult();
			// With ValidationLevel None no check runs, and the newly constructed default result is
			// returned unchanged.
			if (ValidationLevel != ValidationLevel.None)
			{
				SpValidationChecker checker = new SpValidationChecker();

				valResult = checker.ValidationCheck(this);
			}
			return valResult;
		}

		/// <summary>
		/// 오류체크를 수행하고 오류체크된 필드의 수를 반환합니다.
		///  /// 범위 검사에서 사용할 날짜를 파라미터로 제공합니다.
		/// </summary>
		/// <param name="From">from날짜</param>
		/// <param name="To">To날짜</param>
		/// <returns></returns>
		public SpValidationResult ValidationCheck(DateTime From, DateTime To)
		{
			SpValidationResult valResult = new SpValidationResult();
			if (ValidationLevel != ValidationLevel.None)
			{
				// Works like the parameterless overload, except that the checker receives the From
				// and To dates for its range checks.
				SpValidationChecker checker = new SpValidationChecker(From, To);

				valResult = checker.ValidationCheck(this);
			}
			return valResult;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the Control and its child controls 
		/// and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false 
		/// to releases only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (InnerControl != null)
				{
					// Disposes each inner control through InnerControl, which is the Controls
					// collection itself.
					foreach (Control c in InnerControl)
					{
						c.Dispose();
					};
				};
				// Setting each event field to null drops its whole subscriber list, so this
				// control no longer references handlers attached to it. The null checks only skip
				// assignments that would change nothing.
				if (this.CodeHelp != null)
				{
					this.CodeHelp = null;
				};
				if (this.CodeSearch != null)
				{
					this.CodeSearch = null;
				};
				if (this.BindDataChange != null)
				{
					this.BindDataChange = null;
				};
				if (this.BindTextChange != null)
				{
					this.BindTextChange = null;
				};
				if (this.FinishEdit != null)
				{
					this.FinishEdit = null;
				};
				if (this.StartEdit != null)
				{
					this.StartEdit = null;
				};
				if (this.KeyDownEdit != null)
				{
					this.KeyDownEdit = null;
				};
				if (this.KeyUpEdit != null)
				{
					this.KeyUpEdit = null;
				};
				if (this.KeyPressEdit != null)
				{
					this.KeyPressEdit = null;
				};
				if (this.KeyDown != null)
				{
					this.KeyDown = null;
				};
				if (this.KeyUp != null)
				{
					this.KeyUp = null;
				};
				if (this.KeyPress != null)
				{
					this.KeyPress = null;
				};
				if (this.Click != null)
				{
					this.Click = null;
				};
				if (this.DoubleClick != null)
				{
					this.DoubleClick = null;
				};
				if (this.ContextMenuItemClick != null)
				{
					this.ContextMenuItemClick = null;
				};
				if (this.EnterCell != null)
				{
					this.EnterCell = null;
				};
				if (this.LeaveCell != null)
				{
					this.LeaveCell = null;
				};
				if (this.MoveCell != null)
				{
					this.MoveCell = null;
				};
			}
			// The base cleanup runs for both values of disposing. With false, the child and event
			// cleanup above is skipped.
			base.Dispose(disposing);
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		protected override void SetVisibleCore(bool value)
		{
			// Records the requested visibility for GetConfig before the base class applies it.
			m_bVisibleCore = value;
			base.SetVisibleCore(value);
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		protected override void OnControlAdded(ControlEventArgs e)
		{

			// Every child must implement IDzControl and IControlBase. Otherwise
			// NotSupportedException reaches the code that added the control, and none of its
			// events are hooked and base.OnControlAdded is not called.
			IDzControl dzctrl = e.Control as IDzControl;

			if (dzctrl == null)
				throw new NotSupportedException("IDzControl Not Supported");
			IControlBase bCtrl = e.Control as IControlBase;
			if (bCtrl == null)
				throw new NotSupportedException("IControlBase Not Supported");
			// Each handler hooked below re-raises the child's event on this control's event of the
			// same name, with the child passed on as sender, so subscribers can tell which inner
			// control raised it.
			bCtrl.DzError += new DzErrorEventHandler(OnDzError);

			IEditableBase edCtrl = e.Control as IEditableBase;
			if (edCtrl != null)
			{
				edCtrl.FinishEdit += new DzEditEventHandler(OnDzFinishEdit);
				edCtrl.StartEdit += new DzEditEventHandler(OnDzStartEdit);
				edCtrl.KeyDownEdit += new DzKeyEventHandler(OnDzKeyDownEdit);
				edCtrl.KeyUpEdit += new DzKeyEventHandler(OnDzKeyUpEdit);
				edCtrl.KeyPressEdit += new DzKeyPressEventHandler(OnDzKeyPressEdit);
			}
			IKeyboardBase kbCtrl = e.Control as IKeyboardBase;
			if (kbCtrl != null)
			{
				kbCtrl.KeyDown += new DzKeyEventHandler(OnDzKeyDown);
				kbCtrl.KeyUp += new DzKeyEventHandler(OnDzKeyUp);
				kbCtrl.KeyPress += new DzKeyPressEventHandler(OnDzKeyPress);
			}
			IMouseBase msCtrl = e.Control as IMouseBase;
			if (msCtrl != null)
			{
				msCtrl.Click += new DzMouseEventHandler(OnDzMouseClick);
				msCtrl.DoubleClick += new DzMouseEventHandler(OnDzMouseDblClick);
			}
			IFocusableBase fCtrl = e.Control as IFocusableBase;
			if (fCtrl != null)
			{
				fCtrl.MoveCell += new DzMoveFocusEventHandler(OnDzMoveFocus);
				fCtrl.EnterCell += new DzEventHandler(OnDzFocus);
				fCtrl.LeaveCell += new DzEventHandler(OnDzKillFocus);
			}
			// dzctrl was already checked for null above, so this branch always runs.
			if (dzctrl != null)
			{
				dzctrl.BindDataChange += new DzBindDataChangeEventHandler(OnDzBindDataChange);
				dzctrl.BindTextChange += new DzBindTextChangeEventHandler(OnDzBindTextChange);
			}
			IDzCodeHelpable itemp = e.Control as IDzCodeHelpable;
			if (itemp != null)
			{
				itemp.CodeHelp += new DzCodeHelpEventHandler(OnDzCodeHelp);
				itemp.CodeSearch += new DzCodeHelpEventHandler(OnDzCodeSearch);
			}

			IContextMenu ctxctrl = e.Control as IContextMenu;
			if (ctxctrl != null)
			{
				ctxctrl.ContextMenuItemClick += new DzContextMenuItemClickEventHandler(OnContextMenuItemClick);
			}
			base.OnControlAdded(e);
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			// Mirrors OnControlAdded by removing each handler hooked there, so a removed child
			// stops routing events through this control. Every cast is null-checked, so removal
			// never throws here, whatever interfaces the control has.
			IControlBase bCtrl = e.Control as IControlBase;
			if (bCtrl != null)
				bCtrl.DzError -= OnDzError;

			IEditableBase edCtrl = e.Control as IEditableBase;
			if (edCtrl != null)
			{
				edCtrl.FinishEdit -= OnDzFinishEdit;
				edCtrl.StartEdit -= OnDzStartEdit;
				edCtrl.KeyDownEdit -= OnDzKeyDownEdit;
				edCtrl.KeyUpEdit -= OnDzKeyUpEdit;
				edCtrl.KeyPressEdit -= OnDzKeyPressEdit;
			}
			IKeyboardBase kbCtrl = e.Control as IKeyboardBase;
			if (kbCtrl != null)
			{
				kbCtrl.KeyDown -= OnDzKeyDown;
				kbCtrl.KeyUp -= OnDzKeyUp;
				kbCtrl.KeyPress -= OnDzKeyPress;
			}
			IMouseBase msCtrl = e.Control as IMouseBase;
			if (msCtrl != null)
			{
				msCtrl.Click -= OnDzMouseClick;
				msCtrl.DoubleClick -= OnDzMouseDblClick;
			}
			IFocusableBase fCtrl = e.Control as IFocusableBase;
			if (fCtrl != null)
			{
				fCtrl.MoveCell -= OnDzMoveFocus;
				fCtrl.EnterCell -= OnDzFocus;
				fCtrl.LeaveCell -= OnDzKillFocus;
			}
			IDzControl dzctrl = e.Control as IDzControl;
			if (dzctrl != null)
			{
				dzctrl.BindDataChange -= OnDzBindDataChange;
				dzctrl.BindTextChange -= OnDzBindTextChange;
			}
			IDzCodeHelpable itemp = e.Control as IDzCodeHelpable;
			if (itemp != null)
			{
				itemp.CodeHelp -= OnDzCodeHelp;
				itemp.CodeSearch -= OnDzCodeSearch;
			}
			IContextMenu ctxctrl = e.Control as IContextMenu;
			if (ctxctrl != null)
			{
				ctxctrl.ContextMenuItemClick -= OnContextMenuItemClick;
			}
			base.OnControlRemoved(e);
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Repositions the children only in design mode with AutoPosition on, or during
			// ForceLayout. In every other case the layout is left to the base class alone.
			if ((this.DesignMode && m_bAutoPosition) || m_bForceResumeLayout)
			{
				// The composite's height is fixed at 22, one more than the 21 given to each child
				// below.
				this.Size = new Size(this.Size.Width, 22);

				Rectangle disregionRect = DisplayRectangle;
				Point nextLocation = disregionRect.Location;
				nextLocation.Y = disregionRect.Y;

				// Tab order follows the order in Controls, starting at 0, so reordering
				// InnerControl also reorders tabbing.
				int nTabIndex = 0;
				foreach (Control c in InnerControl)
				{
					c.TabIndex = nTabIndex++;
					// Labels and all other children get the same height of 21.
					if (c is SpLabelBase)
					{
						c.Height = 21;
					}
					else
						c.Height = 21;
					// Labels have AutoSize turned off so that the fixed height and their current
					// width are kept.
					if (c is SpLabelBase)
					{
						((SpLabelBase)c).AutoSize = false;
					}
					else if (c is SydaZaTextEditor)
					{
						// A text editor whose Text still equals its Name has its Text cleared.
						if (c.Name == c.Text)
							c.Text = "";
					}
					// Each child is placed after its left margin, and the cursor then moves past
					// its width and right margin. Example: starting at X 0 with widths 50 and 80
					// and margins of 3, the first child goes to X 3 and the cursor to 56, the
					// second to 59 and the cursor to 142. All children share the Y of
					// DisplayRectangle.
					nextLocation.Offset(c.Margin.Left, 0);
					c.Location = nextLocation;
					nextLocation.X += c.Width + c.Margin.Right;
				}
				// Inside an SpTableLayoutBase parent the size is left alone. Otherwise the width
				// becomes the cursor X after the last right margin (142 in the example above), and
				// with no children the width is at least 100.
				if (!(this.Parent is SpTableLayoutBase))
				{
					if (Controls.Count == 0)
						Size = new Size(Math.Max(nextLocation.X, 100), this.Size.Height);
					else
						Size = new Size(nextLocation.X, this.Size.Height);
				}
			}
			base.OnLayout(levent);
		}

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">A PaintEventArgs that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
		}

		/// <summary>
		/// 윈도우 메시지 프로시져.
		/// </summary>
		/// <param name="m">A <see cref="System.Windows.Forms.Message"/><para>메시지.</para></param>
		protected override void WndProc(ref Message m)
		{
			// The base handles the message first. Then, in design mode only, DrawUtil draws solid
			// red left and right borders, which mark the composite's edges on the design surface.
			base.WndProc(ref m);
			if (this.DesignMode)
			{
				DrawUtil.DrawBorderLeftRight(ref m, this.Width, this.Height, Color.Red, ButtonBorderStyle.Solid);
			}
		}

		#endregion

		#region Property

		/// <summary>
		/// </summary>
		/// <exclude />
		protected override Size DefaultSize
		{
			get
			{
				return new Size(100, MelraliaDesigns.GetControlDefaultHeight());
			}
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		protected override Padding DefaultMargin
		{
			get
			{
				// Default margins are 3 on the left and right and 1 on the top and bottom.
				// OnLayout uses the children's margins as the horizontal gaps between them.
				return new Padding(3, 1, 3, 1);
			}
		}

		/// <summary>
		/// 내부에 지니고 있는 Control들.
		/// </summary>
		[Editor(typeof(SydaZaCompositeEditor), typeof(UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Category("_Melralia"),
		Description("내부 컨트롤의 위치변경 및 속성변경을 할수 있습니다.")]
		public ControlCollection InnerControl
		{
			get
			{

				// Returns the Controls collection itself rather than a copy, so any change made
				// through it changes the children directly.
				return this.Controls;
			}
		}

		/// <summary>
		/// 자동으로 위치를 조절할 수 있는 속성입니다.
		/// </summary>
		[DefaultValue(true),
		Category("_Melralia"),
		Description("자동위치 기능을 설정하거나 해제합니다. ")]
		public bool AutoPosition
		{
			get
			{
				return m_bAutoPosition;
			}
			set
			{
				m_bAutoPosition = value;
				// Turning the option on while children exist requests a layout pass at once.
				// OnLayout still repositions the children only in design mode.
				if (m_bAutoPosition && Controls.Count != 0)
					OnLayout(new LayoutEventArgs(Controls[0], "Bounds"));
			}
		}

		/// <summary>
		/// 데이터변경이 발생시 일정한 방법으로 오류체크하는 옵션입니다.
		/// </summary>
		[DefaultValue(ValidationLevel.None),
        Category("_Melralia"),
        Description("오류체크 등급을 설정하거나 가져옵니다..")]
		public ValidationLevel ValidationLevel
		{
			get
			{
				return m_ValidationLevel;
			}
			set
			{
				m_ValidationLevel = value;
			}
		}

		/// <summary>
		/// Designer용 설정창에서 숨겨지는 속성입니다.
		/// </summary>
		[DefaultValue(true),
		Description("사용자에 의해 화면에서 사라지거나 나타날수 있는지에 대한 설정입니다."),
		Category("_Melralia")]
		public bool Hidable
		{
			get
			{
				return m_bHidable;
			}
			set
			{
				m_bHidable = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		[Category("_Melralia"),
		Description("사용자에 의해 화면에서 사라지거나 나타날수 있는지에 대한 설정시 보여줄 이름입니다"),
		DefaultValue("")]
		public string DisplayText
		{
			get { return m_strDisplayText; }
			set { m_strDisplayText = value; }
		}

		/// <summary>
		/// 숨김 코드 필드를 지정합니다.
		/// LocalKey,ConsLocalKey,CodeDescID,ConsCodeDescID,NoCode
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false)]
		public ValidateionField ValidatingField
		{
			get
			{
				return m_ValidationField;
			}
			set
			{
				m_ValidationField = value;
			}
		}

		//2010.10.15 : 폰트,전경색,배경색,배경이미지는 사용불가

		/// <summary>
        /// </summary>
		/// <exclude />
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Font Font { get { return base.Font; } set { base.Font = value; } }
        /// <summary>
		/// </summary>
		/// <exclude />
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; } }
        /// <summary>
		/// </summary>
		/// <exclude />
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; } }
        /// <summary>
		/// </summary>
		/// <exclude />
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override Image BackgroundImage { get { return base.BackgroundImage; } set { base.BackgroundImage = value; } }
        /// <summary>
		/// </summary>
		/// <exclude />
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public override ImageLayout BackgroundImageLayout { get { return base.BackgroundImageLayout; } set { base.BackgroundImageLayout = value; } }

        /// <summary>
		/// 컨트롤에 보관할 사용자 UserData를 설정, 읽기합니다.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue(null)]
        public object UserData { get { return m_UserData; } set { m_UserData = value; } }

		/// <summary>
		/// 내부 컨트롤에 설정할 코드헬프 ID입니다.
		/// </summary>
		[Editor(typeof(SydaZaCodeHelpEditor), typeof(UITypeEditor)),
		DefaultValue(""),
		Category("_Melralia")]
		public string CodeHelpID
		{
			get
			{
				return m_strCodeHelpID;
			}
			set
			{
				// Stored first so that ResumeLayout can copy the ID again to children added later.
				m_strCodeHelpID = value;
				IDzCodeHelpable dzctrl;
				foreach (Control c in Controls)
				{
					dzctrl = c as IDzCodeHelpable;
					// Each IDzCodeHelpable child first has its own CodeHelpClsID assigned back to
					// itself and then receives the new ID. Children without the interface are
					// skipped.
					if (dzctrl != null) dzctrl.CodeHelpClsID = dzctrl.CodeHelpClsID;
					if (dzctrl != null) dzctrl.CodeHelpID = m_strCodeHelpID;
				}
			}
		}

		/// <summary>
		/// 내부 컨트롤에 설정할 코드헬프 ClsID입니다.
		/// </summary>
		[DefaultValue(""),
		Editor(typeof(SydaZaCodeHelpEditor), typeof(UITypeEditor)),
		Category("_Melralia")]
		public string CodeHelpClsID
		{
			get
			{
				return m_strClsID;
			}
			set
			{
				m_strClsID = value;
				IDzCodeHelpable dzctrl;
				foreach (Control c in Controls)
				{
					dzctrl = c as IDzCodeHelpable;
					// Pushed only to the children present at the time it is set. Unlike
					// CodeHelpID, ResumeLayout does not copy this value again.
					if (dzctrl != null) dzctrl.CodeHelpClsID = m_strClsID;
				}
			}
		}

		/// <summary>
		/// 내부 컨트롤에 설정할 코드헬프 Assembly 경로입니다.
		/// </summary>
		[Category("_Melralia"),
		DefaultValue(""),
		Editor(typeof(SydaZaCodeHelpEditor), typeof(UITypeEditor))]
		public string CodeHelpAssemblyPath
		{
			get
			{
				return m_strAssemblyPath;
			}
			set
			{
				m_strAssemblyPath = value;
				IDzCodeHelpable dzctrl;
				foreach (Control c in Controls)
				{
					dzctrl = c as IDzCodeHelpable;
					// Like CodeHelpClsID, this is applied only to the children present when it is
					// set.
					if (dzctrl != null) dzctrl.CodeHelpAssemblyPath = m_strAssemblyPath;
				}
			}
		}

		#endregion

		#region Member Variable

		/// <summary>
		/// These initial values match the DefaultValue attributes on AutoPosition, Hidable,
		/// CodeHelpID, CodeHelpClsID, CodeHelpAssemblyPath, DisplayText and ValidationLevel.
		/// </summary>
		private bool m_bAutoPosition = true;
		private string m_strBindText = string.Empty;
		private string m_strCodeHelpID = string.Empty;
		private string m_strClsID = string.Empty;
		private string m_strAssemblyPath = string.Empty;
		private bool m_bHidable = true;
        private object m_UserData = null;

		private string m_strDisplayText = string.Empty;

		private ValidationLevel m_ValidationLevel = ValidationLevel.None;
		private ValidateionField m_ValidationField = ValidateionField.None;

		/// <summary>
		/// The last value passed to SetVisibleCore, which GetConfig reports.
		/// </summary>
		private bool m_bVisibleCore = true;
		/// <summary>
		/// True only while ForceLayout is running its layout pass.
		/// </summary>
		private bool m_bForceResumeLayout = false;

		#endregion

		/// <summary>
		/// 코드헬프에 대한 모든 이벤트 발생시 발생합니다.
		/// </summary>
		[Category("_Melralia")]
		[Description("코드헬프에 대한 모든 이벤트 발생시 발생합니다.")]
		public event DzCodeHelpEventHandler CodeHelp;

		/// <summary>
		/// 코드헬프에 대한 모든 이벤트 발생시 발생합니다.
		/// </summary>
		[Category("_Melralia")]
		[Description("코드헬프에 대한 모든 이벤트 발생시 발생합니다.")]
		public event DzCodeHelpEventHandler CodeSearch;

		/// <summary>
		/// 현재 컨트롤에서 외부로 데이터를 내보내는 형식을 재정의합니다.
		/// </summary>
		/// <param name="data">TableName : Key 를 포함한 Data DataTable</param>
		public void SetBindData(object data)
		{
			//pass
		}

		#region BindData

		/// <summary>
		/// 사용자에 의해 Binding된 데이터가 변경되었을때 발생합니다.
		/// </summary>
		[Category("_Melralia")]
		[Description("사용자에 의해 Binding된 데이터가 변경되었을때 발생합니다.")]
		public event DzBindDataChangeEventHandler BindDataChange;

		/// <summary>
		/// Binding Data 표시 Column 명 변경시 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("Binding Column Name 변경시 발생합니다.")]
		public event DzBindTextChangeEventHandler BindTextChange;

		/// <summary>
		/// Data Binding 의 Column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string BindText { get { return m_strBindText; } set { m_strBindText = value; } }

		/// <summary>
		/// </summary>
		/// <exclude />
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public new bool TabStop { get { return base.TabStop; } set { base.TabStop = value; } }

		/// <summary>
		/// </summary>
		/// <exclude />
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		public new string Text { get { return base.Text; } set { base.Text = value; } }

		/// <summary>
		/// DataBinding 데이터 Clear
		/// </summary>
		public void Clear()
		{
			IDzControl idz;
			foreach (Control c in Controls)
			{
				idz = c as IDzControl;
				if (idz != null)
				{
					// Only children with a non-empty BindText are cleared. Unbound children keep
					// their values.
					if (idz.BindText.Length > 0) idz.Clear();
				}
			};
		}

		/// <summary>
		/// Control의 상태를 Readonly하게 만든다.
		/// </summary>
		/// <param name="bReadOnly">bool</param>
		public void SetReadOnly(bool bReadOnly)
		{
			IDzControl idz;
			foreach (Control c in Controls)
			{
				idz = c as IDzControl;
				if (idz != null)
				{
					// As in Clear, only children with a non-empty BindText change their read-only
					// state.
					if (idz.BindText.Length > 0) idz.SetReadOnly(bReadOnly);
				}
			};
		}

		protected void OnDzBindDataChange(object sender, DzBindDataChangeEventArgs e)
		{
			// Relays a child's binding change, with the child kept as sender.
			if (this.BindDataChange != null)
				this.BindDataChange(sender, e);
		}
		protected void OnDzBindTextChange(object sender, DzBindTextChangeEventArgs e)
		{
			if (this.BindTextChange != null)
				this.BindTextChange(sender, e);
		}
		#endregion


		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzCodeHelp(object sender, DzCodeHelpEventArgs e)
		{
			if (this.CodeHelp != null)
			{
				this.CodeHelp(sender, e);
			}
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzCodeSearch(object sender, DzCodeHelpEventArgs e)
		{
			if (this.CodeSearch != null)
			{
				this.CodeSearch(sender, e);
			}
		}


		#region Overrides.

		/// <summary>
		/// 내부에러가 있으면 불리어집니다.
		/// </summary>
		[Category("_Melralia")]
		[Description("내부에러가 있으면 불리어집니다.")]
		public event DzErrorEventHandler DzError;

		/// <summary>
		/// DzError Event Raise
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <exclude />
		protected void OnDzError(object sender, DzErrorEventArgs e)
		{
			// Relays an inner control's DzError, with the failing child as sender.
			if (this.DzError != null)
				this.DzError(sender, e);
		}

		/// <summary>
		/// 이 컨트롤이 포커스를 받을 수 있는지에 따라 참이나 거짓을 반환해준다.
		/// </summary>
		/// <returns></returns>
		public bool CanFocusing()
		{
			IControlBase icb;
			// Returns true as soon as one child can take focus, so an empty composite returns
			// false.
			foreach (Control c in Controls)
			{
				icb = c as IControlBase;
				if (icb.CanFocusing())
					return true;
			};
			return false;
		}

		/// <summary>
		/// SetFocus 할 컨트롤을 얻어온다.
		/// </summary>
		/// <param name="pos">포커스 받을 컨트롤의 위치</param>
		/// <returns></returns>
		public Control GetFocusControl(FocusPositionEnum pos)
		{

			Control out_conSetFocusTo;
			IControlBase icb;
			int i;
			// For FirstCell, the first focusable child in Controls order is asked for its own
			// focus control with the same position, so a nested composite resolves down to its
			// innermost control. Null is returned when no child can focus or for any other
			// position.
			if (pos == FocusPositionEnum.FirstCell)
			{
				foreach (Control c in Controls)
				{
					out_conSetFocusTo = c;
					icb = out_conSetFocusTo as IControlBase;
					if (icb.CanFocusing())
					{

						return icb.GetFocusControl(pos);
					}
				};
				return null;
			}
			else if (pos == FocusPositionEnum.LastCell)
			{
				// For LastCell, the scan runs from the end of Controls towards the start.
				for (i = Controls.Count - 1; i >= 0; --i)
				{
					out_conSetFocusTo = Controls[i] as Control;
					IControlBase icb1 = out_conSetFocusTo as IControlBase;
					if (icb1.CanFocusing())
					{

						return icb1.GetFocusControl(pos);
					}
				}
				return null;
			}
			return null;
		}



		/// <summary>
		/// 데이터 변경 종료시 발생합니다.
		/// </summary>
		[Category("_Melralia")]
		[Description("데이터 변경 종료시 발생합니다.")]
		public event DzEditEventHandler FinishEdit;

		/// <summary>
		/// 데이터 변경시작 전 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("데이터 변경시작 전 발생합니다.")]
		public event DzEditEventHandler StartEdit;

		/// <summary>
		/// 데이터 변경시작후 모든 KeyDown에서 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("데이터 변경시작후 모든 KeyDown에서 발생합니다.")]
		public event DzKeyEventHandler KeyDownEdit;

		/// <summary>
		/// 데이터 변경시작후 모든 KeyUp에서 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("데이터 변경시작후 모든 KeyUp에서 발생합니다.")]
		public event DzKeyEventHandler KeyUpEdit;

		/// <summary>
		/// 데이터 변경시작후 모든 KeyPress에서 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("데이터 변경시작후 모든 KeyPress에서 발생합니다.")]
		public event DzKeyPressEventHandler KeyPressEdit;

		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzFinishEdit(object sender, DzEditEventArgs e)
		{
			// This and the four relays below pass the child's edit events on unchanged, keeping
			// the child as sender.
			if (this.FinishEdit != null)
				this.FinishEdit(sender, e);
		}
		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzStartEdit(object sender, DzEditEventArgs e)
		{
			if (this.StartEdit != null)
				this.StartEdit(sender, e);
		}
		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzKeyDownEdit(object sender, DzKeyEventArgs e)
		{
			if (this.KeyDownEdit != null)
				this.KeyDownEdit(sender, e);
		}
		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzKeyUpEdit(object sender, DzKeyEventArgs e)
		{
			if (this.KeyUpEdit != null)
				this.KeyUpEdit(sender, e);
		}
		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzKeyPressEdit(object sender, DzKeyPressEventArgs e)
		{
			if (this.KeyPressEdit != null)
				this.KeyPressEdit(sender, e);
		}

		/// <summary>
		/// Hides Control.KeyDown with a Dz-typed event. Only OnDzKeyDown raises it, from a child's
		/// KeyDown, and key input on the composite itself does not.
		/// </summary>
		[Category("_Melralia"),
		Description("")]
		public new event DzKeyEventHandler KeyDown;

		/// <summary>
		/// </summary>
		/// <exclude />
		[Category("_Melralia"),
		Description("")]
		public new event DzKeyEventHandler KeyUp;

		/// <summary>
		/// </summary>
		/// <exclude />
		[Category("_Melralia"),
		Description("")]
		public new event DzKeyPressEventHandler KeyPress;

		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzKeyDown(object sender, DzKeyEventArgs e)
		{
			// The key relays pass the child on as sender, so handlers see which inner control
			// received the key.
			if (this.KeyDown != null)
				this.KeyDown(sender, e);
		}
		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzKeyUp(object sender, DzKeyEventArgs e)
		{
			if (this.KeyUp != null)
				this.KeyUp(sender, e);
		}
		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzKeyPress(object sender, DzKeyPressEventArgs e)
		{
			if (this.KeyPress != null)
				this.KeyPress(sender, e);
		}



		/// <summary>
		/// Hides Control.Click with a Dz-typed event that is raised only by OnDzMouseClick when a
		/// child is clicked.
		/// </summary>
		[Category("_Melralia"),
		Description("")]
		public new event DzMouseEventHandler Click;

		/// <summary>
		/// </summary>
		/// <exclude />
		[Category("_Melralia"),
		Description("")]
		public new event DzMouseEventHandler DoubleClick;

		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzMouseClick(object sender, DzMouseEventArgs e)
		{
			if (this.Click != null)
				this.Click(sender, e);
		}
		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnDzMouseDblClick(object sender, DzMouseEventArgs e)
		{
			if (this.DoubleClick != null)
				this.DoubleClick(sender, e);
		}



		/// <summary>
		/// 
		/// </summary>
		/// <exclude />
		public event DzContextMenuItemClickEventHandler ContextMenuItemClick;

		/// <summary>
		/// 현재 컨트롤의 ContextMenuStrip에 등록된 Item의 갯수.
		/// </summary>
		/// <returns>등록된 Item의 갯수</returns>
		public int GetItemCount()
		{
			return 0;
		}

		/// <summary>
		/// ContextMenuStrip 을 설정한다.
		/// </summary>
		/// <param name="menu">ContextMenuStrip</param>
		/// <param name="items">ConentStrip에 들어갈 ToolStripMenuItem 들</param>
		public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
		{
		}

		/// <summary>
		/// </summary>
		/// <exclude />
		protected void OnContextMenuItemClick(object sender, DzContextMenuEventArgs e)
		{
			// Relays a child's context-menu item click, with the child kept as sender.
			if (this.ContextMenuItemClick != null)
				this.ContextMenuItemClick(sender, e);
		}


		/// <summary>
		/// Focus 시 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("Focus 시 발생합니다.")]
		public event DzEventHandler EnterCell;

		/// <summary>
		/// KillFocus시 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("KillFocus시 발생합니다.")]
		public event DzEventHandler LeaveCell;

		/// <summary>
		/// 포커스가 옮겨지기 전 발생합니다.
		/// </summary>
		[Category("_Melralia"),
		Description("포커스가 옮겨지기 전 발생합니다.")]
		public event DzMoveFocusEventHandler MoveCell;

		/// <summary>
		/// Cell에 Focus가능한지 판단여부
		/// </summary>
		/// <returns></returns>
		public bool CanMoveNext()
		{
			// Always returns true, so the composite never stops forward movement from itself.
			return true;
		}

		/// <summary>
		/// 명시적으로 이 컨트롤이 포커스를 받도록 한다.
		/// </summary>
		public void SetFocus(FocusPositionEnum pos)
		{
			Control out_conSetFocusTo;
			IControlBase icb;
			int i;
			// Gives focus to the first focusable child through its IFocusableBase.SetFocus with
			// the same position. When no child can focus, or for any other position, nothing
			// happens.
			if (pos == FocusPositionEnum.FirstCell)
			{
				foreach (Control c in Controls)
				{
					out_conSetFocusTo = c;
					icb = out_conSetFocusTo as IControlBase;
					if (icb.CanFocusing())
					{
						IFocusableBase ifb = out_conSetFocusTo as IFocusableBase;
						ifb.SetFocus(pos);
						break;
					}
				};
			}
			else if (pos == FocusPositionEnum.LastCell)
			{
				// For LastCell, the search runs backwards, so the last focusable child receives
				// the focus.
				for (i = Controls.Count - 1; i >= 0; --i)
				{
					out_conSetFocusTo = Controls[i];
					icb = out_conSetFocusTo as IControlBase;
					if (icb.CanFocusing())
					{
						IFocusableBase ifb1 = out_conSetFocusTo as IFocusableBase;
						ifb1.SetFocus(pos);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Relays a child's EnterCell here and its LeaveCell below, keeping the child as sender.
		/// </summary>
		protected void OnDzFocus(object sender, DzEventArgs e)
		{
			if (this.EnterCell != null)
				this.EnterCell(sender, e);
		}
		protected void OnDzKillFocus(object sender, DzEventArgs e)
		{
			if (this.LeaveCell != null)
				this.LeaveCell(sender, e);
		}
		protected void OnDzMoveFocus(object sender, DzMoveFocusEventArgs e)
		{
			// Only senders that implement IFocusableBase are handled, and any other sender is
			// ignored.
			IFocusableBase ifb = sender as IFocusableBase;
			if (ifb != null)
			{

				// For forward moves (Next or Tab), the sender can stop the move. If its
				// CanMoveNext returns false, the event is dropped and MoveCell is not raised.
				if (e.Direction == DirectionEnum.Next || e.Direction == DirectionEnum.Tab)
				{
					if (!ifb.CanMoveNext())
						return;
				}

				// Fills in the sibling found by GetNextFocusControl, which is null when none
				// qualifies, and the control losing focus. MoveCell is then raised with this
				// composite as sender, unlike the other relays, which keep the child as sender.
				e.FocusControl = GetNextFocusControl(sender as Control, e.Direction);
				e.KillControl = sender as Control;
				if (this.MoveCell != null)
					this.MoveCell(this, e);
			}
		}
		#endregion
	}
}
