/*
 * Handles editing, keyboard, focus and calendar events for a header of start and end
 * year/month/day boxes and an optional quick-search panel. Typed month and day values go through
 * dzContainer1_FinishEdit, which checks them with JMethod.CheckDate and JMethod.CheckPeriod
 * against the I회사 object's 회계기간시작년월일 and 회계기간종료년월일 values and sets Cancel on edits that fail. On
 * Return, dzContainer1_MoveCell fills a blank box from m_StartYMD, m_EndYMD or other sources,
 * sends month values back through FinishEdit, and then raises OnFinish or moves focus into
 * dzContainer2. Both calendar buttons share dzCalendar1, whose SelectCtrl tells DateSelected
 * whether to write the start boxes or the end boxes.
 */
using System;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Framework;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Fuzzy.Windows.Resources.Controls;
using Melralia.Framework.Business.Impl.View;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Object;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	public partial class SydaZaQuickHeader : BusinessUserControlBase
	{
		/// <summary>
		/// Validates a finished month or day edit for either the start or the end date. It reads
		/// the period bounds from the company business object on every call, so they always match
		/// the current business context.
		/// </summary>
		private void dzContainer1_FinishEdit( object sender, DzEditEventArgs e )
		{
			I회사 tmpCompany = null;

			// The company object is looked up on the parent business item when there is one,
			// otherwise on the using form itself. Both lookups use the same key.
			if( this.m_UsingForm.ParentBusinessItem != null ) {
				tmpCompany = ( I회사 ) ((IBusinessItemContainer)this.m_UsingForm.ParentBusinessItem).BusinessObjects[ "Object.회사@Object.BusinessContext.dll" ];
			} else {
				tmpCompany = ( I회사 ) ((IBusinessItemContainer)this.m_UsingForm).BusinessObjects[ "Object.회사@Object.BusinessContext.dll" ];
			}

			string periodStartYMD = tmpCompany.회계기간시작년월일.ToString();
			string periodEndYMD = tmpCompany.회계기간종료년월일.ToString();

			string newValue = null;

			// newValue is only filled for SydaZaTextEditor senders, and the four branches below
			// read it.
			if( sender is SydaZaTextEditor ) {
				newValue = e.NewValue.ToString();
			}

			// Start month: a one-character entry is first passed through GetAddZeroText, then the
			// whole date is checked with the current day.
			if( sender == this.dzTxtSMth ) {
				if( newValue.Length == 1 )
					((SydaZaTextEditor)sender).Text = JMethod.GetAddZeroText( newValue );

				if( !JMethod.CheckDate( this.dzTxtSYear.Text, this.dzTxtSMth.Text, this.dzTxtSDay.Text ) ) {
					// If the full date fails but the same year and month with day 01 pass, only
					// the day is out of range (for example day 31 in a 30-day month). The day is
					// then cleared instead of rejecting the month. Only when the month itself
					// fails is the edit cancelled, and the return skips the period checks.
					if( !JMethod.CheckDate( this.dzTxtSYear.Text, this.dzTxtSMth.Text, "01" ) ) {
						e.Cancel = true;
						return;
					}
					else
						this.dzTxtSDay.Text = "";
				}
				else
					this.dzTxtSYear.Text = JMethod.GetPeriodYear( this.m_StartYMD, this.m_EndYMD, newValue );

				// When the day box is blank, the check against the period start uses the month's
				// last day from HfxGetLastDay, and the check against the period end uses day 01. A
				// month with no day is therefore tested with its latest day on one side and its
				// earliest day on the other.
				if( !JMethod.CheckPeriod( periodStartYMD, JMethod.GetDateStr( this.dzTxtSYear.Text, this.dzTxtSMth.Text,
							this.dzTxtSDay.Text == "" ? CheckUtil.HfxGetLastDay( Convert.ToInt32(this.dzTxtSYear.Text.ToString()),
							Convert.ToInt32(this.dzTxtSMth.Text.ToString() ) ).ToString() : this.dzTxtSDay.Text ) ) ) {
					e.Cancel = true;
				}
				else if( !JMethod.CheckPeriod( JMethod.GetDateStr( this.dzTxtSYear.Text, this.dzTxtSMth.Text,
							this.dzTxtSDay.Text == "" ? "01" : this.dzTxtSDay.Text ), periodEndYMD ) ) {
					e.Cancel = true;
				}
				else {

				}
			}
			else if( sender == this.dzTxtSDay ) {
				// Start day: the date must be valid and pass both period checks. No year
				// recomputation or day clearing happens here.
				if( newValue.Length == 1 )
					((SydaZaTextEditor)sender).Text = JMethod.GetAddZeroText( newValue );

				if( !JMethod.CheckDate( this.dzTxtSYear.Text, this.dzTxtSMth.Text, this.dzTxtSDay.Text ) ) {
					e.Cancel = true;
				}
				else if( !JMethod.CheckPeriod( periodStartYMD, JMethod.GetDateStr( this.dzTxtSYear.Text, this.dzTxtSMth.Text, this.dzTxtSDay.Text ) ) ) {
					e.Cancel = true;
				}
				else if( !JMethod.CheckPeriod( JMethod.GetDateStr( this.dzTxtSYear.Text, this.dzTxtSMth.Text, this.dzTxtSDay.Text ), periodEndYMD ) ) {
					e.Cancel = true;
				}
				else {

				}
			}
			else if( sender == this.dzTxtEMth ) {
				// End month mirrors the start-month branch: a one-character value is passed
				// through GetAddZeroText, an out-of-range day is cleared, and the year is
				// recomputed only when the full date is valid.
				if( newValue.Length == 1 )
					((SydaZaTextEditor)sender).Text = JMethod.GetAddZeroText( newValue );

				if( !JMethod.CheckDate( this.dzTxtEYear.Text, this.dzTxtEMth.Text, this.dzTxtEDay.Text ) ) {
					if( !JMethod.CheckDate( this.dzTxtEYear.Text, this.dzTxtEMth.Text, "01" ) ) {
						e.Cancel = true;
						return;
					}
					else
						this.dzTxtEDay.Text = "";
				}
				else
					this.dzTxtEYear.Text = JMethod.GetPeriodYear( this.m_StartYMD, this.m_EndYMD, newValue );

				// Unlike the start-month branch, only the check against the period end substitutes
				// the last day for a blank day box. The check against the period start gets the
				// day box text as it is.
				if( !JMethod.CheckPeriod( periodStartYMD, JMethod.GetDateStr( this.dzTxtEYear.Text,
							this.dzTxtEMth.Text, this.dzTxtEDay.Text ) ) ) {
					e.Cancel = true;
				}
				else if( !JMethod.CheckPeriod( JMethod.GetDateStr( this.dzTxtEYear.Text, this.dzTxtEMth.Text,
							this.dzTxtEDay.Text == "" ? CheckUtil.HfxGetLastDay( Convert.ToInt32(this.dzTxtEYear.Text.ToString()),
							Convert.ToInt32(this.dzTxtEMth.Text.ToString() ) ).ToString() : this.dzTxtEDay.Text ), periodEndYMD ) ) {
					e.Cancel = true;
				}
				else {

				}

			}
			else if( sender == this.dzTxtEDay ) {
				// End day: any failure in the date check or in either period check cancels the
				// edit.
				if( newValue.Length == 1 )
					((SydaZaTextEditor)sender).Text = JMethod.GetAddZeroText( newValue );

				if( !JMethod.CheckDate( this.dzTxtEYear.Text, this.dzTxtEMth.Text, this.dzTxtEDay.Text ) ) {
					e.Cancel = true;
				}
				else {
					if( !JMethod.CheckPeriod( periodStartYMD, JMethod.GetDateStr( this.dzTxtEYear.Text,
								this.dzTxtEMth.Text, this.dzTxtEDay.Text ) ) ) {
						e.Cancel = true;
					}
					else if( !JMethod.CheckPeriod( JMethod.GetDateStr( this.dzTxtEYear.Text, this.dzTxtEMth.Text, this.dzTxtEDay.Text ), periodEndYMD ) ) {
						e.Cancel = true;
					}
					else {

					}
				}

			}
		}

		/// <summary>
		/// KeyDown 이벤트 핸들러([Esc] 키, [TAB] 키 이벤트 처리)
		/// </summary>
		/// <param name="e">KeyEventArgs</param>
		/// <remarks>
		/// <para>[Esc] 키 : SydaZaQuickHeader 컨트롤이 들어 있는 부모 Form을 닫는다.</para>
		/// <para>[TAB] 키 : m_LinkControl에 포커스를 준다.</para>
		/// <para>m_LinkControl이 Null이면 아무런 동작도 수행하지 않는다.</para>
		/// </remarks>
		private void dzContainer1_KeyDown( object sender, DzKeyEventArgs e )
		{
			// The help-window shortcut opens the calendar for whichever date the sender belongs to
			// by calling the button handlers directly with null mouse arguments. Year boxes and
			// other controls get no calendar.
			if( e.KeyCode == this.m_SCKey_HelpWindow ) {
				if( sender == this.dzTxtSMth || sender == this.dzTxtSDay ) {				
					dzButton1_Click( sender, null );
				}
				else if( sender == this.dzTxtEMth || sender == this.dzTxtEDay ) {
					dzButton2_Click( sender, null );
				}
			}
			else {
				switch( e.KeyCode ) {
				case Keys.Tab:
					if( this.m_LinkControl != null )
						this.m_LinkControl.Focus();
					break;
				// An exception from closing the parent form is caught and ignored, so the key
				// handler never throws from here.
				case Keys.Escape:
					try {
						this.ParentForm.Close();
					}
					catch {
					}
					break;
				}
			}
		}

		/// <summary>
		/// EnterCell 컨트롤 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dzContainer1_EnterCell( object sender, DzEventArgs e )
		{
			// The last entered control is kept for the FOCUS_CONTROL property before the cell type
			// is worked out.
			this.m_FOCUS_CONTROL = (IDzControl)sender;
			SpEnterCellTypeEnum enterCellType = SpEnterCellTypeEnum.None;

			if( sender == this.dzTxtSYear ) {
				enterCellType = SpEnterCellTypeEnum.StartYear;
			}
			else if( sender == this.dzTxtSMth ) {
				enterCellType = SpEnterCellTypeEnum.StartMonth;
			}
			else if( sender == this.dzTxtSDay ) {
				enterCellType = SpEnterCellTypeEnum.StartDay;
			}
			else if( sender == this.dzTxtEYear ) {
				enterCellType = SpEnterCellTypeEnum.EndYear;
			}
			else if( sender == this.dzTxtEMth ) {
				enterCellType = SpEnterCellTypeEnum.EndMonth;
			}
			else if( sender == this.dzTxtEDay ) {
				enterCellType = SpEnterCellTypeEnum.EndDay;
			}

			// Subscribers receive None for any sender that is not one of the six date boxes.
			if( this.OnEnterCell != null )
				this.OnEnterCell( enterCellType );

		}

		/// <summary>
		/// Forces layout on every visible composite control in both containers, then calls OnResize
		/// so the control's own size follows the new layout. Hidden composite controls are skipped.
		/// </summary>
		private void ResetCompositeCtl()
		{
			foreach( Control ctl in this.dzContainer1.Controls ) {
				if( ctl is SydaZaCompositeControl && ctl.Visible ) {
					((SydaZaCompositeControl) ctl ).ForceLayout();
				}
			}

			foreach( Control ctl in this.dzContainer2.Controls ) {
				if( ctl is SydaZaCompositeControl && ctl.Visible ) {
					((SydaZaCompositeControl) ctl ).ForceLayout();
				}
			}

			this.OnResize( null );
		}

		/// <summary>
		/// Resize 핸들러
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize( System.EventArgs e )
		{
			// The control's Width and Height are set from GetContainerSize before base.OnResize
			// runs, so Resize subscribers see the size fitted to the containers.
			System.Drawing.Rectangle rect = GetContainerSize();

			base.Width = rect.Width;
			base.Height = rect.Height;

			base.OnResize( e );
		}

		/// <summary>
		/// 시작일자 캘린더 아이콘 클릭 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dzButton1_Click( object sender, DzMouseEventArgs e )
		{
			// SelectCtrl records which button opened the shared calendar; dzCalendar1_DateSelected
			// reads it back to choose start or end boxes.
			this.dzCalendar1.SelectCtrl = dzButton1;
			this.dzCalendar1.CalNum = SydaZaCalendar.CALENDAR_NUM.One;

			// When the three start boxes do not form a date, the calendar opens on today's date
			// instead.
			if( !CheckUtil.HfxIsDate( this.dzTxtSYear.Text, this.dzTxtSMth.Text, this.dzTxtSDay.Text ) )
				this.dzCalendar1.SetDate( DateTime.Now.Date );
			else
				this.dzCalendar1.SetDate( JMethod.GetInt( this.dzTxtSYear.Text ), JMethod.GetInt( this.dzTxtSMth.Text ), JMethod.GetInt( this.dzTxtSDay.Text ) );

			this.dzCalendar1.Show();
		}

		/// <summary>
		/// 종료일자 캘린더 아이콘 클릭 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dzButton2_Click( object sender, DzMouseEventArgs e )
		{
			// Same as the start-date button, but SelectCtrl is set to dzButton2 and the end boxes
			// supply the initial date.
			this.dzCalendar1.SelectCtrl = dzButton2;
			this.dzCalendar1.CalNum = SydaZaCalendar.CALENDAR_NUM.One;

			if( !CheckUtil.HfxIsDate( this.dzTxtEYear.Text, this.dzTxtEMth.Text, this.dzTxtEDay.Text ) )
				this.dzCalendar1.SetDate( DateTime.Now.Date );
			else
				this.dzCalendar1.SetDate( JMethod.GetInt( this.dzTxtEYear.Text ), JMethod.GetInt( this.dzTxtEMth.Text ), JMethod.GetInt( this.dzTxtEDay.Text ) );

			this.dzCalendar1.Show();
		}

		/// <summary>
		/// 캘린더 Date 선택 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dzCalendar1_DateSelected( object sender, SydaZaCalendarEventArgs e )
		{
			// Writes a date picked in the calendar into the start or end boxes, depending on which
			// button opened the calendar. A date that fails its range checks changes no boxes.
			string year = null;
			string mth = null;
			string day = null;

			year = e.SelectDate.Year.ToString();
			mth = JMethod.GetAddZeroText( e.SelectDate.Month.ToString() );
			day = JMethod.GetAddZeroText( e.SelectDate.Day.ToString() );

			if( this.dzCalendar1.SelectCtrl == this.dzButton1 ) {

				I회사 tmpCompany = null;

				if( this.m_UsingForm.ParentBusinessItem != null ) {
					tmpCompany = (I회사) ((IBusinessItemContainer) this.m_UsingForm.ParentBusinessItem).BusinessObjects["Object.회사@Object.BusinessContext.dll"];
				}
				else {
					tmpCompany = (I회사) ((IBusinessItemContainer) this.m_UsingForm).BusinessObjects["Object.회사@Object.BusinessContext.dll"];
				}

				string periodStartYMD = tmpCompany.회계기간시작년월일.ToString();
				string periodEndYMD = tmpCompany.회계기간종료년월일.ToString();

				// A picked start date is checked against the company period bounds. A picked end
				// date is checked further down against m_StartYMD and m_EndYMD instead.
				if( JMethod.CheckPeriod( periodStartYMD, year+mth+day ) && JMethod.CheckPeriod( year+mth+day, periodEndYMD ) ) {
					this.dzTxtSYear.Text = e.SelectDate.Year.ToString();
					this.dzTxtSMth.Text = JMethod.GetAddZeroText( e.SelectDate.Month.ToString() );
					this.dzTxtSDay.Text = JMethod.GetAddZeroText( e.SelectDate.Day.ToString() );

					// After a valid start pick: with neither end date nor quick search shown, the
					// start date completes the header and OnFinish is raised. With quick search
					// shown, focus returns to its last used box. With an end date, focus moves to
					// the end month.
					if( !m_IsShowEndYMD && !m_IsShowQuickSearch ) {
						if( this.OnFinish != null && isDateCompleteData() ) {
							// m_LatestFinishType is set before raising OnFinish. This block only
							// runs when isDateCompleteData returns true.
							this.m_LatestFinishType = SpFinishTypeEnum.StartYMD;
							this.OnFinish( SpFinishTypeEnum.StartYMD );
							e.Cancel = true;
							if( this.m_FinishNextCtl != null ) {
								this.m_FinishNextCtl.Focus();
							}
						}
					}
					else if( !m_IsShowEndYMD && m_IsShowQuickSearch ) {
						this.dzContainer2.SetFocus( FocusPositionEnum.LastFocusedComponent );
					}
					else if( m_IsShowEndYMD ) {
						this.dzTxtEMth.Focus();
					}
				}
			}
			else if( this.dzCalendar1.SelectCtrl == this.dzButton2 ) {

				// The third check compares the start boxes' concatenated text with the picked end
				// date, in the same argument order as the other start-before-date checks.
				if( JMethod.CheckPeriod( this.m_StartYMD, year+mth+day ) &&
					JMethod.CheckPeriod( year+mth+day, this.m_EndYMD ) &&
					JMethod.CheckPeriod( this.dzTxtSYear.Text+this.dzTxtSMth.Text+this.dzTxtSDay.Text, year+mth+day ) ) {
					this.dzTxtEYear.Text = e.SelectDate.Year.ToString();
					this.dzTxtEMth.Text = JMethod.GetAddZeroText( e.SelectDate.Month.ToString() );
					this.dzTxtEDay.Text = JMethod.GetAddZeroText( e.SelectDate.Day.ToString() );
                    
					// End pick with quick search hidden finishes through OnFinish; with quick
					// search shown, focus returns to the last used quick-search box. No branch
					// here applies when the end date is hidden.
					if( !m_IsShowQuickSearch && m_IsShowEndYMD ) {
						if( this.OnFinish != null && isDateCompleteData() ) {
							this.m_LatestFinishType = SpFinishTypeEnum.EndYMD;
							this.OnFinish( SpFinishTypeEnum.EndYMD );
							e.Cancel = true;
							if( this.m_FinishNextCtl != null ) {
								this.m_FinishNextCtl.Focus();
							}
						}
					}
					else if( m_IsShowQuickSearch && m_IsShowEndYMD ) {
						this.dzContainer2.SetFocus( FocusPositionEnum.LastFocusedComponent );
					}
				}
			}
		}

		/// <summary>
		/// Return: 마지막에 포컥스를 가졌던 컨트롤
		/// </summary>
		public IDzControl FOCUS_CONTROL
		{
			get { return this.m_FOCUS_CONTROL; }
		}

		/// <summary>
		/// [확대최소] 단추 Click 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// <para>QuickSearch 컨트롤을 보여주거나 감춘다.</para>
		/// <para>보여질 때: 항상 Header 컨트롤의 하단에 보여진다.</para>
		/// <para>감춰질 때: QuickSearch 컨트롤 Visible = false 로 처리.</para>
		/// </remarks>
		private void dzButton3_Click( object sender, DzMouseEventArgs e )
		{
			// Toggles the quick-search panel. Hiding also clears the sixteen quick-search editors,
			// so their old values are not kept after the panel is hidden.
			if( this.m_IsShowQuickSearch ) {
				this.SetHidden();
				this.m_IsShowQuickSearch = false;

				// Reset Text Value
				this.dzTextEditor7.Text = string.Empty;
				this.dzTextEditor8.Text = string.Empty;
				this.dzTextEditor9.Text = string.Empty;
				this.dzTextEditor10.Text = string.Empty;
				this.dzTextEditor11.Text = string.Empty;
				this.dzTextEditor12.Text = string.Empty;
				this.dzTextEditor13.Text = string.Empty;
				this.dzTextEditor14.Text = string.Empty;
				this.dzTextEditor15.Text = string.Empty;
				this.dzTextEditor16.Text = string.Empty;
				this.dzTextEditor17.Text = string.Empty;
				this.dzTextEditor18.Text = string.Empty;
				this.dzTextEditor19.Text = string.Empty;
				this.dzTextEditor20.Text = string.Empty;
				this.dzTextEditor21.Text = string.Empty;
				this.dzTextEditor22.Text = string.Empty;
			}
			else {
				// When showing, the linked control grows by 4 pixels before SetShow.
				if( m_LinkControl != null )
					m_LinkControl.Height = m_LinkControl.Height + 4;

				this.m_IsShowQuickSearch = true;
				this.SetShow();
			}

			if( m_LinkControl != null ) {
				// On both show and hide, a right-anchored linked control is placed 4 pixels right
				// of the X stored in m_LinkControlRect.
				if( ( m_LinkControl.Anchor & AnchorStyles.Right ) == AnchorStyles.Right ) {
					m_LinkControl.Left = m_LinkControlRect.X + 4;
				}
			}
		}

		/// <summary>
		/// MoveCell 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks>
		/// <para> SpMoveEventArgs.KillControl.Text를 체크해서:</para>
		/// <para> 값이 없는 경우 m_StartYMD나 m_EndYMD에서 알맞은 처리를 수행 한 후</para>
		/// <para> Start, End Control에 Focus를 준다.</para>
		/// </remarks>
		private void dzContainer1_MoveCell( object sender, DzMoveFocusEventArgs e )
		{
			// Runs when focus leaves a header box. Nothing is done without a control that is
			// losing focus.
			if( e.KillControl == null ) {
				return;
			}

			string ext = e.KillControl.Text;
			IDzControl dzControl = (IDzControl) e.KillControl;
			// The auto-input mode starts as StartYMD and is replaced by the setting for the
			// composite control that holds the box. The BindText check runs last, so for the month
			// and day boxes it overrides the setting from the composite control.
			SpAutoInputEnum startYear = SpAutoInputEnum.StartYMD;

			if( e.KillControl.Parent == this.dzCompositeControl1 ) {
				// 시작일
				startYear = m_StartYMDAutoInput;
			}
			else if( e.KillControl.Parent == this.dzCompositeControl2 ) {
				startYear = m_EndYMDAutoInput;
			}

			if( dzControl.BindText == "MONTH_START" || dzControl.BindText == "DAY_START" ) {
				startYear = SpAutoInputEnum.StartYMD;
			}
			else if( dzControl.BindText == "MONTH_END" || dzControl.BindText == "DAY_END" ) {
				startYear = SpAutoInputEnum.EndYMD;
			}

			// Only Return triggers auto-filling, and only when the box being left is empty. The
			// finish handling further down runs on Return whether or not anything was filled.
			if( e.Keyboard == Keys.Return ) {
				if( String.IsNullOrEmpty(ext) ) {
					switch( startYear ) {
						case SpAutoInputEnum.StartYMD:
							if( !String.IsNullOrEmpty(this.m_StartYMD) ) {
								if( dzControl.BindText == "MONTH_START" ) {
									// Substring(4, 2) takes the two characters after the first
									// four; Substring(6, 2) takes the two after those. Filling the
									// month also calls FinishEdit with that value as NewValue, so
									// the same validation and year update run as for a typed
									// month.
									e.KillControl.Text = JMethod.GetAddZeroText(m_StartYMD.Substring(4, 2));
									dzContainer1_FinishEdit( sender, new DzEditEventArgs(string.Empty, m_StartYMD.Substring(4, 2)));
								}
								else if( dzControl.BindText == "DAY_START" ) {
									// The start day is filled only when the end date is shown. It
									// takes m_StartYMD's day when the typed month equals
									// m_StartYMD's month, otherwise "01".
									if( m_IsShowEndYMD ) {
										if( Convert.ToInt16(this.dzTxtSMth.Text) == Convert.ToInt16(m_StartYMD.Substring(4, 2)) )
											e.KillControl.Text = JMethod.GetAddZeroText(m_StartYMD.Substring(6, 2));
										else
											e.KillControl.Text = "01";
									}
								}
							}
							break;
						case SpAutoInputEnum.EndYMD:
							if( !String.IsNullOrEmpty(this.m_EndYMD) ) {
								if( dzControl.BindText == "MONTH_END" ) {
									e.KillControl.Text = JMethod.GetAddZeroText( m_EndYMD.Substring(4, 2) );
									dzContainer1_FinishEdit( sender, new DzEditEventArgs(string.Empty, m_EndYMD.Substring(4, 2) ) );
								}
								else if( dzControl.BindText == "DAY_END" ) {
									// The end day takes m_EndYMD's day when the typed month equals
									// m_EndYMD's month, otherwise the last day of the typed year
									// and month from HfxGetLastDay.
									if( Convert.ToInt16(this.dzTxtEMth.Text) == Convert.ToInt16(m_EndYMD.Substring(4, 2)) )
										e.KillControl.Text = JMethod.GetAddZeroText( m_EndYMD.Substring(6, 2) );
									else {
										e.KillControl.Text = JMethod.GetAddZeroText( CheckUtil.HfxGetLastDay( int.Parse( dzTxtEYear.Text ), int.Parse( dzTxtEMth.Text ) ).ToString() );
									}
								}
							}
							break;
						// NowYMD takes the month or day from JMethod.GetDateStr(), at the same
						// positions as above. Only the month is passed on to FinishEdit.
						case SpAutoInputEnum.NowYMD:
							if( dzControl.BindText == "MONTH_START" || dzControl.BindText == "MONTH_END" ) {
								e.KillControl.Text = JMethod.GetDateStr().Substring(4, 2);
								dzContainer1_FinishEdit( sender, new DzEditEventArgs(string.Empty, JMethod.GetDateStr().Substring(4, 2)) );
							}
							else if( dzControl.BindText == "DAY_START" || dzControl.BindText == "DAY_END" ) {
								e.KillControl.Text = JMethod.GetDateStr().Substring(6, 2);
							}
							break;
						// CopyFormerYMD copies the month or day from StartPeriodYMD into either
						// start or end boxes, when StartPeriodYMD is not empty.
						case SpAutoInputEnum.CopyFormerYMD:
							if( !String.IsNullOrEmpty(this.StartPeriodYMD) ) {
								if( dzControl.BindText == "MONTH_START" || dzControl.BindText == "MONTH_END" ) {
									// 월
									e.KillControl.Text = this.StartPeriodYMD.Substring(4, 2);
									dzContainer1_FinishEdit( sender, new DzEditEventArgs(string.Empty, this.StartPeriodYMD.Substring(4, 2)));
								}
								else if( dzControl.BindText == "DAY_START" || dzControl.BindText == "DAY_END" ) {
									// 일
									e.KillControl.Text = this.StartPeriodYMD.Substring(6, 2);
								}
							}
							break;
					}
				}

				// The last day box of the header finishes it: the start day when no end date is
				// shown, otherwise the end day. With quick search hidden, OnFinish is raised if
				// the date is complete. With quick search shown, focus moves to its first box, and
				// Cancel stops the normal focus move.
				if( !m_IsShowEndYMD ) {
					if( e.KillControl == dzTxtSDay ) {
						if( !m_IsShowQuickSearch ) {
							if( this.OnFinish != null && isDateCompleteData() ) {
								this.m_LatestFinishType = SpFinishTypeEnum.StartYMD;
								this.OnFinish( SpFinishTypeEnum.StartYMD );
								e.Cancel = true;
								if( this.m_FinishNextCtl != null ) {
									this.m_FinishNextCtl.Focus();
								}
							}
						}
						else {
							e.Cancel = true;
							this.dzContainer2.SetFocus( FocusPositionEnum.FirstComponent );
						}
					}
				}
				else {
					if( e.KillControl == dzTxtEDay ) {
						if( !m_IsShowQuickSearch ) {
							if( this.OnFinish != null && isDateCompleteData() ) {
								this.m_LatestFinishType = SpFinishTypeEnum.EndYMD;
								this.OnFinish( SpFinishTypeEnum.EndYMD );
								e.Cancel = true;
								if( this.m_FinishNextCtl != null ) {
									this.m_FinishNextCtl.Focus();
								}
							}
						}
						else {
							e.Cancel = true;
							this.dzContainer2.SetFocus( FocusPositionEnum.FirstComponent ); 
						}
					}
				}
			}
		}

		/// <summary>
		/// EnterCell 컨트롤 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dzContainer2_EnterCell( object sender, DzEventArgs e )
		{
			// Only the odd-numbered quick-search editors 7 to 21 and the combo box map to cell
			// types. Other senders, including the even-numbered editors, report None.
			this.m_FOCUS_CONTROL = (IDzControl)sender;
			SpEnterCellTypeEnum enterCellType = SpEnterCellTypeEnum.None;

			if( sender == this.dzTextEditor7 ) {
				enterCellType = SpEnterCellTypeEnum.QuickFirStartCode;
			}
			else if( sender == this.dzTextEditor9 ) {
				enterCellType = SpEnterCellTypeEnum.QuickFirEndCode;
			}
			else if( sender == this.dzTextEditor11 ) {
				enterCellType = SpEnterCellTypeEnum.QuickSecStartCode;
			}
			else if( sender == this.dzTextEditor13 ) {
				enterCellType = SpEnterCellTypeEnum.QuickSecEndCode;
			}
			else if( sender == this.dzTextEditor15 ) {
				enterCellType = SpEnterCellTypeEnum.Quick3rdStartCode;
			}
			else if( sender == this.dzTextEditor17 ) {
				enterCellType = SpEnterCellTypeEnum.Quick3rdEndCode;
			}
			else if( sender == this.dzTextEditor19 ) {
				enterCellType = SpEnterCellTypeEnum.Quick4rdStartCode;
			}
			else if( sender == this.dzTextEditor21 ) {
				enterCellType = SpEnterCellTypeEnum.Quick4rdEndCode;
			}
			else if( sender == this.dzComboBox1 ) {			
				enterCellType = SpEnterCellTypeEnum.Section;
			}

			if( this.OnEnterCell != null )
				this.OnEnterCell( enterCellType );
	
		}
	}
}
