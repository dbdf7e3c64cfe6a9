/*
 * SpFlexGrid wraps an inner grid control (m_gridControl) and a footer, and relays what happens in
 * the inner grid to its own subscribers. The constructor builds the components, disables the inner
 * grid and calls WireEvent, which subscribes handlers to the inner grid's events. Most handlers
 * follow one pattern: log each argument with WriteLog, but only when the wrapper's own event has
 * subscribers, then raise that event with this control as sender and the same args object. Mouse
 * wheel, hover tooltip and grid-change handlers do more work, and UnWireEvent mirrors WireEvent by
 * removing the same handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Security.Cryptography;
//
using C1.Win.C1FlexGrid;
using Melralia.Framework.Windows.UI.Containers.FlexGrids.Controls;
using C1.Win.C1FlexGrid.Util;

using Melralia.Fuzzy.Framework;
using Melralia.Framework.Windows.Interfaces;
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids {
	/// <summary>
	/// FlexGrid
	/// </summary>
	public partial class SpFlexGrid : SpScrollControl, System.ComponentModel.ISupportInitialize, Melralia.Framework.Windows.Interfaces.IContextMenu, Melralia.Fuzzy.Windows.Interface.IGuideKey {
		/// <summary>
		/// Extra callback that OnMouseEnterCell invokes after its tooltip handling, with the inner
		/// grid's original sender rather than this control.
		/// </summary>
		private RowColEventHandler m_mouseEnterCell = null;

		/// <summary>
		/// Extra callback that OnMouseLeaveCell invokes after hiding the tooltip, again passing the
		/// original sender through.
		/// </summary>
		private RowColEventHandler m_mouseLeaveCell = null;

		#region PRIVATE MEMBERS
		/// <summary>
		/// The inner grid whose events WireEvent subscribes to; WireEvent and UnWireEvent do
		/// nothing while it is null.
		/// </summary>
		internal SpFlexGridControlBase m_gridControl = null;
		/// <summary>
		/// Repainted by OnGridChanged, but only when ShowFooter is true and this field is not null.
		/// </summary>
		internal SpFooter m_footerControl = null;

		private bool m_useContextMenu = true;
		private ContextMenuItemExt m_contextMenu = null;

		private bool m_callItemCount = false;

		internal bool bFrozenRow = false;
		internal bool bFrozenCol = false;

		private bool m_useContextMenuWithDataExport = true;
		private bool m_useContextMenuWithExcelDisplay = true;
		private bool m_useContextMenuWithExcelTotal = false;
		private bool m_useContextMenuWithExcelUserDefine = false;
		private bool m_useContextMenuWithCsvTotal = true;
		#endregion
		internal bool DrawBottomBorderLine = false;	//그리드 Bottom의 경계선을 그릴것인지 여부

		/// <summary>
		/// m_init, m_initialzing and m_isbinding together gate OnGridChanged: if any one of them is
		/// true, the scroll bars are not recomputed.
		/// </summary>
		private bool m_init = false;
		private string excelFileName = string.Empty;
		private string m_excelPath = string.Empty;
		private string m_csvPath = string.Empty;
		internal ZoomCell m_zoomCell = null;
		private int m_limitExportDataCount = 0;
		private bool m_useContextMenuWithDataExportForAcademy = false;
		private bool m_useContextMenuWithMemo = true;
		private bool m_useContextMenuWithFrozon = true;
		private bool m_useContextMenuWithFind = true;
		private bool showFooter = false;
		private bool preventLayOutEvent = false;
		private Color m_bordercolor = SystemColors.ControlDarkDark;
		private string m_gridsortoption = string.Empty;
		private bool m_속도개선 = false;
		private bool m_useLink = false;
		private bool m_useLoadColumnStyles = true;
		private bool m_initialzing = false;
		/// <summary>
		/// Read from SystemInformation once, when each instance is constructed, so a later change
		/// to the system scroll bar width is not picked up by an existing grid.
		/// </summary>
		private readonly int DEFAULT_GAP_WIDTH = SystemInformation.VerticalScrollBarWidth;
		private bool m_isbinding = false;
		DataView __DV = null;
		private ArrayList m_binders = null;
		internal bool m_autoRect = true;
		private Rectangle m_rectFooter = Rectangle.Empty;
		/// <summary>
		/// Shown by OnMouseEnterCell without a null check, so a missing tooltip there ends in the
		/// catch block; OnMouseLeaveCell does check it before hiding.
		/// </summary>
		private SpSuperToolTip m_tooltip = null;
		private SpToolTipInfo m_tooltipInfo = null;
		private Point tipPoint = Point.Empty;
		private bool _hScrollVisiable = true;
		private bool _vScrollVisiable = true;
		private object _guideKey = null;
		private SpTheme m_Theme = SpTheme.Default;

		/// <summary>
		/// 생성자
		/// </summary>
		public SpFlexGrid() {
			if(!debugModeCheck) {
				debugModeCheck = true;
			}
			// TabStop and Selectable are both turned off on the wrapper itself, so keyboard focus
			// is left to the inner grid, whose focus events are relayed through
			// m_gridControl_GotFocus and m_gridControl_LostFocus.
			TabStop = false;
			// UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes the control
			// paint itself into an off-screen buffer in one pass, which avoids the flicker of a
			// separate background erase.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);
			// InitializeComponent has to run before the next lines, which use m_gridControl and
			// would fail on a null field.
			InitializeComponent();
			m_gridControl.Parent = this;
			m_gridControl.Enabled = false;
			// Event wiring happens in the constructor. Handlers are attached whether or not the
			// inner grid has a handle yet.
			WireEvent();
			// The call runs an empty method body.
			InitializeContextMenu();
			Enabled = true;
			// Scrolling is driven through the inner grid's ScrollPosition, as in OnMouseWheel, and
			// not through this control's own auto scroll bars.
			HScroll = false;
			VScroll = false;
			if(FuzzyFramework.GlobalObjects != null) {
				// string.Equals(object) is true only when the stored value is the string "2"; the
				// number 2 stored as an int would not match, and tips would stay on.
				if(FuzzyFramework.GlobalObjects.Exists("Platform") && "2".Equals(FuzzyFramework.GlobalObjects["Platform"])) {
					base.VerticalScrollTips = false;
				}
			}
		}

		#region CONTEXTMENU METHOD
		void InitializeContextMenu() {
		}
		#endregion

		/// <summary>
		/// Called once from the constructor. A C# event keeps every subscription it is given, so
		/// calling this again without UnWireEvent first would make each handler run twice per
		/// event.
		/// </summary>
		void WireEvent() {
			if(m_gridControl != null) {
				// Handlers are attached regardless of whether the inner grid has a window handle.
				{
					m_gridControl.EnterCell += new System.EventHandler(OnEnterCell);
					m_gridControl.LeaveCell += new System.EventHandler(OnLeaveCell);
					m_gridControl.StartEdit += new RowColEventHandler(OnStartEdit);
					m_gridControl.SetupEditor += new RowColEventHandler(this.OnSetupEditor);
					m_gridControl.FinishEdit += new SpFinishEditEventHandler(OnFinishEdit);
					m_gridControl.CellMove += new SpCellMoveEventHandler(this.OnCellMove);
					m_gridControl.CodeHelp += new SpCodeHelpEventHandler(this.OnCodeHelp);
					m_gridControl.BeforeAddDataRow += new SpAddRowEventHandler(this.OnBeforeAddDataRow);
					m_gridControl.AfterAddDataRow += new SpAddRowEventHandler(this.OnAfterAddDataRow);
					m_gridControl.BeforeColChange += new RangeEventHandler(OnBeforeColChange);
					m_gridControl.AfterColChange += new RangeEventHandler(OnAfterColChange);
					m_gridControl.BeforeRowChange += new RangeEventHandler(OnBeforeRowChange);
					m_gridControl.AfterRowChange += new RangeEventHandler(OnAfterRowChange);
					m_gridControl.OwnerDrawFixedCell += new OwnerDrawCellEventHandler(OnOwnerDrawFixedCell);
					m_gridControl.OwnerDrawCell += new OwnerDrawCellEventHandler(this.OnOwnerDrawCell);
					m_gridControl.AfterScroll += new RangeEventHandler(OnAfterScroll);
					m_gridControl.AfterResizeColumn += new RowColEventHandler(OnAfterResizeColumn);
					m_gridControl.ValidateEdit += new ValidateEditEventHandler(OnValidateEdit);
					m_gridControl.LeaveEdit += new RowColEventHandler(OnLeaveEdit);
					m_gridControl.AfterDragColumn += new DragRowColEventHandler(OnAfterDragColumn);
					m_gridControl.AfterDragRow += new DragRowColEventHandler(OnAfterDragRow);
					m_gridControl.AfterSelChange += new RangeEventHandler(OnAfterSelChange);
					m_gridControl.BeforeSort += new SortColEventHandler(OnBeforeSort);
					m_gridControl.AfterSort += new SortColEventHandler(OnAfterSort);
					m_gridControl.KeyDown += new KeyEventHandler(this.OnKeyDown);
					m_gridControl.KeyDownEdit += new KeyEditEventHandler(OnKeyDownEdit);
					m_gridControl.KeyPress += new KeyPressEventHandler(OnKeyPress);
					m_gridControl.KeyPressEdit += new KeyPressEditEventHandler(OnKeyPressEdit);
					m_gridControl.KeyUp += new KeyEventHandler(OnKeyUp);
					m_gridControl.KeyUpEdit += new KeyEditEventHandler(OnKeyUpEdit);
					m_gridControl.CellClick += new SpCellClickEventHandler(OnCellClick);
					m_gridControl.HeaderClick += new SpRowColHeaderClickEventHandler(OnHeaderClick);
					m_gridControl.DoubleClick += new EventHandler(OnDoubleClick);
					m_gridControl.BeforePopupDropDown += new SpBeforePopupDropDownEventHandler(OnBeforePopupDropDown);
					m_gridControl.DropDownComplete += new SpDropDownCompletedEventHandler(OnDropDownComplete);
					m_gridControl.AfterDataRefresh += new ListChangedEventHandler(OnAfterDataRefresh);
					m_gridControl.GridChanged += new GridChangedEventHandler(this.OnGridChanged);
					m_gridControl.GotFocus += new EventHandler(m_gridControl_GotFocus);
					m_gridControl.LostFocus += new EventHandler(m_gridControl_LostFocus);
					m_gridControl.BeforeMergedRange += new SpMergedRangeEventHandler(OnMergedRange);
					m_gridControl.BeforeScroll += new RangeEventHandler(OnBeforeScroll);
					m_gridControl.AfterScroll += new RangeEventHandler(OnAfterScroll);
					m_gridControl.MouseMove += new MouseEventHandler(OnGridMouseMove);
					m_gridControl.MouseLeave += new EventHandler(OnMouseLeave);
					m_gridControl.MouseLeaveCell += new RowColEventHandler(OnMouseLeaveCell);
					m_gridControl.MouseEnterCell += new RowColEventHandler(OnMouseEnterCell);
					m_gridControl.MouseUp += new MouseEventHandler(m_gridControl_MouseUp);
					m_gridControl.BeforeDoubleClick2 += new SpBeforeDoubleClickEventHandler(OnBeforeDoubleClick);
					m_gridControl.ChangedChecked += new SpCheckedChangedEventHandler(this.OnChangedChecked);
					m_gridControl.BeforeCellCheck += new SpBeforeCellCheckEventHandler(OnBeforeCellCheck);
					m_gridControl.CellButtonClick += new RowColEventHandler(OnCellButtonClick);
					m_gridControl.BeforeRemoveRow += new SpRemoveRowEventHandler(OnBeforeRemoveRow);
					m_gridControl.AfterRemoveRow += new SpRemoveRowEventHandler(OnAfterRemoveRow);
					m_gridControl.DataSourceChange += new SpDataSourceChangeEventHandler(OnDataSourceChange);
					m_gridControl.CustomExcelDisplayText += new SpCustomExcelDisplayTextEventHandler(OnCustomExcelDisplayText);
				}
			}
		}



		/// <summary>
		/// Removal works even though new delegate objects are built, because delegates compare
		/// equal when they have the same target and method. Removing a handler that was never added
		/// is a no-op.
		/// </summary>
		void UnWireEvent() {
			if(m_gridControl != null) {
				m_gridControl.EnterCell -= new System.EventHandler(OnEnterCell);
				m_gridControl.LeaveCell -= new System.EventHandler(OnLeaveCell);
				m_gridControl.StartEdit -= new RowColEventHandler(OnStartEdit);
				m_gridControl.SetupEditor -= new RowColEventHandler(this.OnSetupEditor);
				m_gridControl.FinishEdit -= new SpFinishEditEventHandler(OnFinishEdit);
				m_gridControl.CellMove -= new SpCellMoveEventHandler(this.OnCellMove);
				m_gridControl.CodeHelp -= new SpCodeHelpEventHandler(this.OnCodeHelp);
				m_gridControl.AfterAddDataRow -= new SpAddRowEventHandler(this.OnAfterAddDataRow);
				m_gridControl.BeforeAddDataRow -= new SpAddRowEventHandler(this.OnBeforeAddDataRow);
				m_gridControl.BeforeColChange -= new RangeEventHandler(OnBeforeColChange);
				m_gridControl.AfterColChange -= new RangeEventHandler(OnAfterColChange);
				m_gridControl.BeforeRowChange -= new RangeEventHandler(OnBeforeRowChange);
				m_gridControl.AfterRowChange -= new RangeEventHandler(OnAfterRowChange);
				m_gridControl.OwnerDrawFixedCell -= new OwnerDrawCellEventHandler(OnOwnerDrawFixedCell);
				m_gridControl.OwnerDrawCell -= new OwnerDrawCellEventHandler(this.OnOwnerDrawCell);
				m_gridControl.AfterScroll -= new RangeEventHandler(OnAfterScroll);
				m_gridControl.AfterResizeColumn -= new RowColEventHandler(OnAfterResizeColumn);
				m_gridControl.ValidateEdit -= new ValidateEditEventHandler(OnValidateEdit);
				m_gridControl.LeaveEdit -= new RowColEventHandler(OnLeaveEdit);
				m_gridControl.AfterSelChange -= new RangeEventHandler(OnAfterSelChange);
				m_gridControl.BeforeSort -= new SortColEventHandler(OnBeforeSort);
				m_gridControl.AfterSort -= new SortColEventHandler(OnAfterSort);
				m_gridControl.AfterDragColumn -= new DragRowColEventHandler(OnAfterDragColumn);
				m_gridControl.AfterDragRow -= new DragRowColEventHandler(OnAfterDragRow);
				m_gridControl.KeyDown -= new KeyEventHandler(this.OnKeyDown);
				m_gridControl.KeyDownEdit -= new KeyEditEventHandler(OnKeyDownEdit);
				m_gridControl.KeyPress -= new KeyPressEventHandler(OnKeyPress);
				m_gridControl.KeyPressEdit -= new KeyPressEditEventHandler(OnKeyPressEdit);
				m_gridControl.KeyUp -= new KeyEventHandler(OnKeyUp);
				m_gridControl.KeyUpEdit -= new KeyEditEventHandler(OnKeyUpEdit);
				m_gridControl.CellClick -= new SpCellClickEventHandler(OnCellClick);
				m_gridControl.HeaderClick -= new SpRowColHeaderClickEventHandler(OnHeaderClick);
				m_gridControl.DoubleClick -= new EventHandler(OnDoubleClick);
				m_gridControl.BeforePopupDropDown -= new SpBeforePopupDropDownEventHandler(OnBeforePopupDropDown);
				m_gridControl.DropDownComplete -= new SpDropDownCompletedEventHandler(OnDropDownComplete);
				m_gridControl.AfterDataRefresh -= new ListChangedEventHandler(OnAfterDataRefresh);
				m_gridControl.GridChanged -= new GridChangedEventHandler(this.OnGridChanged);
				m_gridControl.GotFocus -= new EventHandler(m_gridControl_GotFocus);
				m_gridControl.LostFocus -= new EventHandler(m_gridControl_LostFocus);
				m_gridControl.BeforeMergedRange -= new SpMergedRangeEventHandler(OnMergedRange);
				m_gridControl.BeforeScroll -= new RangeEventHandler(OnBeforeScroll);
				m_gridControl.AfterScroll -= new RangeEventHandler(OnAfterScroll);
				m_gridControl.MouseMove -= new MouseEventHandler(OnGridMouseMove);
				m_gridControl.MouseLeave -= new EventHandler(OnMouseLeave);
				m_gridControl.MouseLeaveCell -= new RowColEventHandler(OnMouseLeaveCell);
				m_gridControl.MouseUp -= new MouseEventHandler(m_gridControl_MouseUp);
				m_gridControl.MouseLeaveCell -= new RowColEventHandler(OnMouseLeaveCell);
                m_gridControl.MouseEnterCell -= new RowColEventHandler(OnMouseEnterCell);
				m_gridControl.BeforeDoubleClick2 -= new SpBeforeDoubleClickEventHandler(OnBeforeDoubleClick);
				m_gridControl.ChangedChecked -= new SpCheckedChangedEventHandler(this.OnChangedChecked);
				m_gridControl.BeforeCellCheck -= new SpBeforeCellCheckEventHandler(OnBeforeCellCheck);
				m_gridControl.CellButtonClick -= new RowColEventHandler(OnCellButtonClick);
				m_gridControl.BeforeRemoveRow -= new SpRemoveRowEventHandler(OnBeforeRemoveRow);
				m_gridControl.AfterRemoveRow -= new SpRemoveRowEventHandler(OnAfterRemoveRow);
				m_gridControl.DataSourceChange -= new SpDataSourceChangeEventHandler(OnDataSourceChange);
				m_gridControl.CustomExcelDisplayText -= new SpCustomExcelDisplayTextEventHandler(OnCustomExcelDisplayText);
			}
		}

		#region [---------------- USER EVENT SINK ---------------]
		/// <summary>
		/// Unlike the other relays here, this one passes the original sender on and does not write
		/// to the log.
		/// </summary>
		void OnCheckBoxRClickButton(object sender, SpCheckBoxRClickButtonEventArgs e) {
			if(checkBoxRClickButton != null) checkBoxRClickButton(sender, e);
		}

		/// <summary>
		/// Subscribers get the same args object the inner grid raised, so any value they set on it,
		/// such as Cancel, stays on that object after the call returns.
		/// </summary>
		void OnAfterRemoveRow(object sender, SpAddRowEventArgs e) {
			if(AfterRemoveRow != null) {
				WriteLog("AfterRemoveRow", "e.Cancel", e.Cancel);
				WriteLog("AfterRemoveRow", "e.Row", e.Row);
				AfterRemoveRow(this, e);
			}
		}

		void OnBeforeRemoveRow(object sender, SpAddRowEventArgs e) {
			if(BeforeRemoveRow != null) {
				WriteLog("BeforeRemoveRow", "e.Cancel", e.Cancel);
				WriteLog("BeforeRemoveRow", "e.Row", e.Row);
				BeforeRemoveRow(this, e);
			}
		}

		#region MyRegion
		/// <summary>
		/// Routes the inner grid's MouseUp into this control's OnMouseUp, so MouseUp subscribers of
		/// the wrapper are notified. The coordinates in e are left as the inner grid reported them.
		/// </summary>
		void m_gridControl_MouseUp(object sender, MouseEventArgs e) {
			OnMouseUp(e);
		}

		/// <summary>
		/// Lets outside code run the same wheel scrolling as a real wheel message, including the
		/// focus check in OnMouseWheel.
		/// </summary>
		public void ExcuteOnMouseWheelEvent(MouseEventArgs e) {
			OnMouseWheel(e);
		}

		/// <summary>
		/// Virtual, so a derived grid can change or suppress the relay of data source changes.
		/// </summary>
		protected virtual void OnDataSourceChange(object sender, SpDataSourceChangeEventArgs e) {
			if(DataSourceChange != null) {
				WriteLog("DataSourceChange", "e.Col", e.Col);
				WriteLog("DataSourceChange", "e.DataChangeType", e.DataChangeType);
				WriteLog("DataSourceChange", "e.OrginEventArgs", e.OrginEventArgs);
				WriteLog("DataSourceChange", "e.Row", e.Row);
				DataSourceChange(this, e);
			}
		}

		/// <summary>
		/// Subscribers can replace DisplayText on the shared args object to change the text used
		/// for that cell.
		/// </summary>
		void OnCustomExcelDisplayText(object sender, SpCustomExcelDisplayTextEventArgs e) {
			if(CustomExcelDisplayText != null) {
				WriteLog("CustomExcelDisplayText", "e.Col", e.Col);
				WriteLog("CustomExcelDisplayText", "e.DisplayText", e.DisplayText);
				WriteLog("CustomExcelDisplayText", "e.Row", e.Row);
				CustomExcelDisplayText(this, e);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			// Wheel scrolling is applied only while this control or the inner grid holds focus. An
			// open drop-down popup is closed first, so it is not left floating over rows that have
			// moved.
			if(this.ContainsFocus) {
				if(m_gridControl.host != null) {
					if(m_gridControl.host.Showing) m_gridControl.host.HidePopup();
				}
				// Integer division turns one wheel notch (Delta 120) into 1. A high-resolution
				// wheel sending Delta 60 gives 0, so that message does not scroll at all.
				int delta = e.Delta / 120;
				int _delta = delta;
				// With 3 lines per notch, one notch gives 3, and holding Shift multiplies it to
				// 30.
				delta *= SystemInformation.MouseWheelScrollLines;
				if((ModifierKeys & Keys.Shift) != 0) delta *= 10;
				Point p = ((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)m_gridControl).ScrollPosition;
				// Ctrl switches the step to horizontal, using HScrollBar.SmallChange as the size
				// of one unit.
				if((ModifierKeys & Keys.Control) != 0) {
					p.X += delta * HScrollBar.SmallChange;
				} else {
					p.Y += delta * VScrollBar.SmallChange;
					// Snaps the vertical position to a whole number of default rows. With a row
					// height of 20, -65 / 20 truncates toward zero to -3, giving -60.
					int iYY = p.Y / m_gridControl.DefaultRowHeight;
					p.Y = iYY * m_gridControl.DefaultRowHeight;
				}
				((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)m_gridControl).ScrollPosition = p;
				((C1FlexGridBase)m_gridControl).Invalidate();
			}
		}

		/// <summary>
		/// Relayed without logging, with this control as sender.
		/// </summary>
		protected void OnCellButtonClick(object sender, RowColEventArgs e) {
			if(CellButtonClick != null) CellButtonClick(this, e);
		}

		/// <summary>
		/// Virtual. The relay logs the proposed check state before subscribers see the shared args.
		/// </summary>
		protected virtual void OnBeforeCellCheck(object sender, SpBeforeCellCheckEventArgs e) {
			if(BeforeCellCheck != null) {
				WriteLog("BeforeCellCheck", "e.Cancel", e.Cancel);
				WriteLog("BeforeCellCheck", "e.CheckState", e.CheckState);
				WriteLog("BeforeCellCheck", "e.Col", e.Col);
				WriteLog("BeforeCellCheck", "e.Row", e.Row);
				BeforeCellCheck(this, e);
			}
		}

		protected virtual void OnChangedChecked(object sender, SpCheckedChangedEventArgs e) {
			if(ChangedChecked != null) {
				WriteLog("ChangedChecked", "e.Cancel", e.Cancel);
				WriteLog("ChangedChecked", "e.Col", e.Col);
				WriteLog("ChangedChecked", "e.Row", e.Row);
				WriteLog("ChangedChecked", "e.Checked", e.Checked);
				ChangedChecked(this, e);
			}
		}
		#endregion

		/// <summary>
		/// Raised from OnMouseEnterCell. Subscribers may replace e.Text, and the caller reads it
		/// back and shows that text instead of the cell's display text.
		/// </summary>
		protected virtual void OnActivateToolTip(SpActivateToolTipEventArgs e) {
			if(ActivateToolTip != null) {
				WriteLog("OnActivateToolTip", "e.Cancel", e.Cancel);
				WriteLog("OnActivateToolTip", "e.Col", e.Col);
				WriteLog("OnActivateToolTip", "e.Row", e.Row);
				WriteLog("OnActivateToolTip", "e.Text", e.Text);
				WriteLog("OnActivateToolTip", "e.Unconditional", e.Unconditional);
				ActivateToolTip(this, e);
			}
		}

		/// <summary>
		/// Hands mouse movement over the inner grid to OnCellTipsMouseMove, with the inner grid's
		/// coordinates unchanged.
		/// </summary>
		void OnGridMouseMove(object sender, MouseEventArgs e) {
			this.OnCellTipsMouseMove(e);
		}
		#endregion
		protected virtual void OnMouseEnterCell(object sender, RowColEventArgs e) {
			try {
				// Tips are considered only for columns with UseToolTip set and for rows at or past
				// Rows.Fixed. With 1 fixed row, row 0 (the header) is skipped.
				if(this.Cols[e.Col].UseToolTip && this.Rows.Fixed <= e.Row) {
					// One args object is created lazily and then reused on every hover. Only Row,
					// Col and Text are reset here, so any other value a subscriber sets stays for
					// the next cell.
					if(this._tooltipArgs == null) {
						_tooltipArgs = new SpActivateToolTipEventArgs();
					}
					string colName = Cols[e.Col].Name;
					string text;
					System.Drawing.Image img;
					C1.Win.C1FlexGrid.CheckEnum chkState;
					// Gets the cell's displayed text by column name; the image and check state it
					// also returns are not used.
					text = m_gridControl.GetDataDisplay(e.Row, colName, out img, out chkState);
					_tooltipArgs.Row = e.Row;
					_tooltipArgs.Col = e.Col;
					_tooltipArgs.Text = text;
					OnActivateToolTip(_tooltipArgs);
					text = _tooltipArgs.Text;
					// Text that is empty or only whitespace after the subscribers run shows no
					// tip.
					if(text.Trim() != "") {
						int topRow = ((C1FlexGridBase)m_gridControl).TopRow;
						// With more than one fixed row, topRow is shifted back by the extra fixed
						// rows. For example, TopRow 10 with 3 fixed rows gives 8.
						if(((C1FlexGridBase)m_gridControl).Rows.Fixed > 1) {
							topRow = ((C1FlexGridBase)m_gridControl).TopRow - (((C1FlexGridBase)m_gridControl).Rows.Fixed - 1);
						}
						// Continuing that example, Y is Rows[e.Row].Top - (8 - 2) * 22 + 5, which
						// is Top - 127; X is the column's Left plus 5.
						Point p = new Point(this.Cols[e.Col].Left + 5,
										this.Rows[e.Row].Top - ((topRow - 2) * 22) + 5);
						// The Graphics object created here is released once the text is measured.
						Graphics g = this.CreateGraphics();
						Font font = this.GetCellStyleDisplay(e.Row, e.Col).Font;
						int w1 = this.GetCellRectDisplay(e.Row, e.Col).Width;
						int w2 = (int)g.MeasureString(text, font).Width;
						g.Dispose();
						// ShowAlwaysToolTips shows the tip whatever its width. Otherwise it
						// appears only when the measured text is wider than the cell: a 95-pixel
						// text in an 80-pixel cell shows, a 60-pixel text does not.
						if(this.Cols[e.Col].ShowAlwaysToolTips) {
							m_tooltip.Show(e.Row, e.Col, text, p, m_gridControl.Bottom, w1, w2);
						} else if(w2 > w1) {
							m_tooltip.Show(e.Row, e.Col, text, p, m_gridControl.Bottom, w1, w2);
						}
					}
				}
			} catch(Exception) {
			}

			// Runs even when the tooltip code threw, since the catch above swallows any exception.
			if(this.m_mouseEnterCell != null)
				m_mouseEnterCell(sender, e);
		}
		/// <summary>
		/// The tip is hidden only when leaving a column that has UseToolTip set, which matches the
		/// only columns that can show one.
		/// </summary>
		protected virtual void OnMouseLeaveCell(object sender, RowColEventArgs e) {
			if(this.Cols != null && this.Cols[e.Col].UseToolTip) {
				if(m_tooltip != null) m_tooltip.HideTooltip();
			}
			if(this.m_mouseLeaveCell != null)
				m_mouseLeaveCell(sender, e);
		}
		/// <summary>
		/// Hides CellToolTip, which is a different object from the m_tooltip that the cell hover
		/// handlers show and hide.
		/// </summary>
		protected virtual void OnMouseLeave(object sender, System.EventArgs e) {
			if(CellToolTip != null) CellToolTip.Hide();
		}

		#region [---------------- INNER EVENT SINK ---------------]
		/// <summary>
		/// Gridcontrol 포커스 이벤트
		/// </summary>
		protected void m_gridControl_GotFocus(object sender, EventArgs e) {
			// Re-raises the inner grid's focus change as this control's GotFocus, with this
			// control as sender.
			if(GotFocus != null) GotFocus(this, e);
		}
		/// <summary>
		/// Gridcontrol 포커스 이벤트
		/// </summary>
		protected void m_gridControl_LostFocus(object sender, EventArgs e) {
			// Re-raises the inner grid's focus loss as this control's LostFocus, with this control
			// as sender.
			if(LostFocus != null) LostFocus(this, e);
		}

		/// <summary>
		/// Gridcontrol 합친셀 이벤트
		/// </summary>
		protected virtual void OnMergedRange(object sender, SpMergedRangeEventArgs e) {
			// Relayed only when there are subscribers, after logging the column, range and row.
			if(BeforeMergedRange != null) {
				WriteLog("BeforeMergedRange", "e.Col", e.Col);
				WriteLog("BeforeMergedRange", "e.Range", e.Range);
				WriteLog("BeforeMergedRange", "e.Row", e.Row);
				BeforeMergedRange(this, e);
			}
		}

		void OnGridChanged(object sender, GridChangedEventArgs e) {
			// Each listed change type repaints the footer and updates the scroll bars; any other
			// type is ignored.
			switch(e.GridChangedType) {
				case GridChangedTypeEnum.GridChanged:
				case GridChangedTypeEnum.LayoutChanged:
				case GridChangedTypeEnum.EnsureVisible:
				case GridChangedTypeEnum.RowRemoved:
				case GridChangedTypeEnum.RowMoved:
				case GridChangedTypeEnum.RepaintCell:
				case GridChangedTypeEnum.RepaintRange:
				case GridChangedTypeEnum.CellChanged:
				case GridChangedTypeEnum.ColSelected:
				case GridChangedTypeEnum.RowSelected:
				case GridChangedTypeEnum.Update:
					if(ShowFooter && m_footerControl != null) m_footerControl.Invalidate();
					// UpdateScrollBars is skipped while initializing or binding.
					if(!m_init && !m_initialzing && !m_isbinding) UpdateScrollBars();
					break;
				default:
					break;
			}
		}

		protected void OnAfterSelChange(object sender, RangeEventArgs e) {
			// Both the old and new ranges are logged before subscribers receive the shared args
			// object.
			if(AfterSelChange != null) {
				WriteLog("AfterSelChange", "e.Cancel", e.Cancel);
				WriteLog("AfterSelChange", "e.NewRange", e.NewRange);
				WriteLog("AfterSelChange", "e.OldRange", e.OldRange);
				AfterSelChange(this, e);
			}

		}
		#endregion
	}
}
