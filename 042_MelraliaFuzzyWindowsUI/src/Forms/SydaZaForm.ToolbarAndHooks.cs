using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Melralia.Framework.Business.Impl;
using Melralia.Interface.Business.Object;
using Melralia.Interface.Business.Object.Resources;
using Melralia.Interface.Business;
using Melralia.Interface.Data;
using Melralia.Framework.Business.Impl.View;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Windows.Interface;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.Common.Windows.Forms;
using Melralia.Fuzzy.Framework;
using System.Text;
using Melralia.Framework.Windows.UI.Containers.OneGrid;
using System.Reflection;
using Melralia.Framework.Win32;
using Melralia.Digital.Diagnostics;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	public partial class SydaZaForm : BusinessFormBase
	{
		#region ...Window Composition Events...
		
		#region ...PictureBox...

		/// <summary>
		/// Pressing a disabled button keeps showing the disabled image, and the action runs only on
		/// MouseUp. The same pattern holds for every toolbar button below.
		/// </summary>
		private void top_cbtn_code_MouseDown(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Code_Enable)
			{
				top_cbtn_code.Image = top_cbtn_code_disable;
			}
			else
			{
				top_cbtn_code.Image = top_cbtn_code_click;
			}

		}

		/// <summary>
		/// 코드 도움 Picture Box 마우스 클릭 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_code_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Code_Enable)
			{
				top_cbtn_code.Image = top_cbtn_code_disable;
			} 
			else
			{

				top_cbtn_code.Image = top_cbtn_code_over;
				OnSysCode(2000);
			}
		}

		/// <summary>
		/// 삭제 Picture Box 마우스 이탈 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_del_MouseLeave(object sender, EventArgs e)
		{
			if (!_toolButton_Delete_Enable)
			{
				top_cbtn_del.Image = top_cbtn_del_disable;
			}
			else
			{
				top_cbtn_del.Image = top_cbtn_del_normal;
			}
		}

		/// <summary>
		/// 삭제 Picture Box 마우스 진입 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_del_MouseEnter(object sender, EventArgs e)
		{
			if (!_toolButton_Delete_Enable)
			{
				top_cbtn_del.Image = top_cbtn_del_disable;
			}
			else
			{
				top_cbtn_del.Image = top_cbtn_del_over;
			}
		}

		private void top_cbtn_del_MouseDown(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Delete_Enable)
			{
				top_cbtn_del.Image = top_cbtn_del_disable;
			}
			else
			{
				top_cbtn_del.Image = top_cbtn_del_click;
			}

		}

		/// <summary>
		/// 삭제 Picture Box 마우스 클릭 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_del_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Delete_Enable)
			{
				top_cbtn_del.Image = top_cbtn_del_disable;
			}
			else
			{
				top_cbtn_del.Image = top_cbtn_del_over;
				// When the delete panel is enabled, the button toggles the panel's visibility
				// instead of deleting; _openDeletePanel tracks which state the panel is in.
				if (_enableDeletePanel)
				{
					if (_openDeletePanel)
					{
						_delete_Panel.Visible = false;
						_delete_Panel.SendToBack();
						_openDeletePanel = false;
					}
					else
					{
						_delete_Panel.Visible = true;
						_delete_Panel.BringToFront();
						_openDeletePanel = true;
					}
				}
				else
				{
					OnSysDelete(3000);
				}
			}
		}

		/// <summary>
		/// 특수검색 Picture Box 마우스 이탈 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_condition_MouseLeave(object sender, EventArgs e)
		{
			if (!_toolButton_ConditionSearch_Enable)
			{
				top_cbtn_condition.Image = top_cbtn_condition_disable;
			}
			else
			{
				top_cbtn_condition.Image = top_cbtn_condition_normal;
			}
		}

		/// <summary>
		/// 특수검색 Picture Box 마우스 진입 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_condition_MouseEnter(object sender, EventArgs e)
		{
			if (!_toolButton_ConditionSearch_Enable)
			{
				top_cbtn_condition.Image = top_cbtn_condition_disable;
			}
			else
			{
				top_cbtn_condition.Image = top_cbtn_condition_over;
			}
		}

		private void top_cbtn_condition_MouseDown(object sender, MouseEventArgs e)
		{
			if (!_toolButton_ConditionSearch_Enable)
			{
				top_cbtn_condition.Image = top_cbtn_condition_disable;
			}
			else
			{
				top_cbtn_condition.Image = top_cbtn_condition_click;
			}

		}

		/// <summary>
		/// 특수검색 Picture Box 마우스 클릭 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_condition_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_toolButton_ConditionSearch_Enable)
			{
				top_cbtn_condition.Image = top_cbtn_condition_disable;
			}
			else
			{
				top_cbtn_condition.Image = top_cbtn_condition_over;
				OnSysConditionSearch(7000);
			}
		}

		/// <summary>
		/// 인쇄 Picture Box 마우스 이탈 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_print_MouseLeave(object sender, EventArgs e)
		{
			if (!_toolButton_Print_Enable)
			{
				top_cbtn_print.Image = top_cbtn_print_disable;
			}
			else
			{
				top_cbtn_print.Image = top_cbtn_print_normal;
			}
		}

		/// <summary>
		/// 인쇄 Picture Box 마우스 진입 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_print_MouseEnter(object sender, EventArgs e)
		{
			if (!_toolButton_Print_Enable)
			{
				top_cbtn_print.Image = top_cbtn_print_disable;
			}
			else
			{
				top_cbtn_print.Image = top_cbtn_print_over;
			}
		}

		private void top_cbtn_print_MouseDown(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Print_Enable)
			{
				top_cbtn_print.Image = top_cbtn_print_disable;
			}
			else
			{
				top_cbtn_print.Image = top_cbtn_print_click;
			}

		}

		/// <summary>
		/// 인쇄 Picture Box 마우스 클릭 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_print_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Print_Enable)
			{
				top_cbtn_print.Image = top_cbtn_print_disable;
			}
			else
			{
				top_cbtn_print.Image = top_cbtn_print_over;
				OnSysPrint(4000);
			}
		}

		/// <summary>
		/// 조회 Picture Box 마우스 이탈 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_search_MouseLeave(object sender, EventArgs e)
		{
			if (!_toolButton_Search_Enable)
			{
				top_cbtn_search.Image = top_cbtn_search_disable;
			}
			else
			{
				top_cbtn_search.Image = top_cbtn_search_normal;
			}
		}

		/// <summary>
		/// 조회 Picture Box 마우스 진입 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_search_MouseEnter(object sender, EventArgs e)
		{
			if (!_toolButton_Search_Enable)
			{
				top_cbtn_search.Image = top_cbtn_search_disable;
			}
			else
			{
				top_cbtn_search.Image = top_cbtn_search_over;
			}
		}

		private void top_cbtn_search_MouseDown(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Search_Enable)
			{
				top_cbtn_search.Image = top_cbtn_search_disable;
			}
			else
			{
				top_cbtn_search.Image = top_cbtn_search_click;
			}

		}

		/// <summary>
		/// 조회 Picture Box 마우스 클릭 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_search_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Search_Enable)
			{
				top_cbtn_search.Image = top_cbtn_search_disable;
			}
			else
			{
				top_cbtn_search.Image = top_cbtn_search_over;
				OnSysSearch(6000);
			}
		}

		/// <summary>
		/// 닫기 Picture Box 마우스 이탈 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_close_MouseLeave(object sender, EventArgs e)
		{
			if (!_toolButton_Close_Enable)
			{
				top_cbtn_close.Image = top_cbtn_close_disable;
			}
			else
			{
				top_cbtn_close.Image = top_cbtn_close_normal;
			}
		}

		/// <summary>
		/// 닫기 Picture Box 마우스 진입 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_close_MouseEnter(object sender, EventArgs e)
		{
			if (!_toolButton_Close_Enable)
			{
				top_cbtn_close.Image = top_cbtn_close_disable;
			}
			else
			{
				top_cbtn_close.Image = top_cbtn_close_over;
			}
		}

		private void top_cbtn_close_MouseDown(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Close_Enable)
			{
				top_cbtn_close.Image = top_cbtn_close_disable;
			}
			else
			{
				top_cbtn_close.Image = top_cbtn_close_click;
			}

		}

		/// <summary>
		/// 닫기 Picture Box 마우스 클릭 시 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void top_cbtn_close_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_toolButton_Close_Enable)
			{
				top_cbtn_close.Image = top_cbtn_close_disable;
			}
			else
			{
				top_cbtn_close.Image = top_cbtn_close_over;
				OnSysQuit(1000);
			}
		}
		#endregion

		// 최대, 최소, 크기 조정시 이벤트 
		#region ...Window Composition Events...
		/// <summary>
		/// Cursor position integer
		/// 1 = Upper Left
		/// 2 = Upper Center
		/// 3 = Upper Right
		/// 4 = Middle Left
		/// 6 = Middle Right
		/// 7 = Lower Left
		/// 8 = Lower Center
		/// 9 = Lower Right
		/// </summary>
		private void SetCursor(int curPos)
		{
			// 조정 가능한 영역일 경우 리사이징 커서형태 설정
			switch (curPos)
			{
				// Positions 1 and 9 share a cursor shape, and so do 3 and 7, because each pair
				// lies on the same diagonal. Position 5 and any other value fall through to the
				// default arrow.
				case 1:
				case 9:
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNESW;
					break;
				case 2:
				case 8:
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
					break;
				case 3:
				case 7:
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeNWSE;
					break;
				case 4:
				case 6:
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
					break;
				// Cursor의 위치가 유효 리사이징 영역이 아닐 경우 기본 화살표 커서로 설정
				default:
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					break;
			}
		}

		/// <summary>
		/// Window Size와 Location을 변경함
		/// </summary>
		private void SetWindow(int x, int y, int width, int height)
		{
			// Size is set before position, so the window is already at its final size when it
			// moves.
			this.Width = width;
			this.Height = height;
			this.Left = x;
			this.Top = y;
		}

		/// <summary>
		/// Resizes window
		/// </summary>
		/// <param name="rt_old"></param>
		/// <returns></returns>
		private Rectangle ResizeRect(Rectangle rt_old)
		{
			Rectangle rt_new = new Rectangle(rt_old.Location, rt_old.Size);
			NewPos = System.Windows.Forms.Cursor.Position;

			// 이전위치와 이후위치 사이의 차이(마우스 이동률)
			int moveGap_x = NewPos.X - OldPos.X;
			int moveGap_y = NewPos.Y - OldPos.Y;

			switch (_cursorPosition)
			{
				// 선택된 커서가 1번일 경우 = WIndow의 ↗
				case 1:
					// 새로운 x좌표(NewPos.X)가 window사이즈변화가 일어난 후 우변 x좌표(오른쪽 위 꼭짓점의 x좌표)보다 더 오른쪽에 있을 경우
					// 새로운 y좌표(NewPos.Y)가 window사이즈변화가 일어난 후 상단 y좌표(오른쪽위 꼭짓점의 y좌표)보다 더 위에 있을 경우
					if (NewPos.X > rt_old.Right - minSize_x || NewPos.Y < rt_old.Top + minSize_y)
					{
						rt_new.X = NewPos.X > rt_old.Right - minSize_x ? rt_old.Right - minSize_x : NewPos.X;	// 사이즈 조절 후 x 좌표의 값은 오른쪽위 꼭짓점의 x좌표보다 더 위에 있어야 함
						rt_new.Y = rt_old.Top;																	// 사이즈 조절 후 y 좌표는 그대로이다
						rt_new.Width = NewPos.X > rt_old.Right - minSize_x ? minSize_x : rt_old.Right - NewPos.X;	// 사이즈 조절 후 Width는 translationX만큼 줄어드는데 review x값보다 위에 존재해야 한다
						rt_new.Height = NewPos.Y < rt_old.Top + minSize_y ? minSize_y : NewPos.Y - rt_old.Top;		// 사이즈 조절 후 Height는 translationY만큼 줄어드는데 y값보다 위에 존재해야 한다
					}
					// 리사이징영역이 유효한 위치일 경우
					else
					{
						// X and Width change by the same gap in opposite directions, so the right
						// edge stays fixed while the left edge follows the cursor.
						rt_new.X = rt_old.Left + moveGap_x; // 왼쪽으로 이동한 좌표를 x에 부여
						rt_new.Width = rt_old.Width - moveGap_x; // width는 어느정도 움직였냐에 따라 움직인만큼 width를 줄인다
						rt_new.Height = rt_old.Height + moveGap_y; // 높이 역시 움직인 만큼 height를 키운다
					}
					break;
				// 선택된 커서가 2번일 경우 = WIndow의 ↑
				case 2:
					// Height = 기존 height에서 이동횟수만큼 추가
					if (NewPos.Y < rt_old.Top + minSize_y)
					{
						rt_new.Height = minSize_y;
					}
					else
					{
						rt_new.Height = rt_old.Height + moveGap_y;
					}
					break;
				// 선택된 커서가 커서가 3번일 경우 = WIndow의 ↖
				case 3:
					// 새로운 x좌표(NewPos.X)가 window사이즈변화가 일어나기 전의 좌변 x좌표(왼쪽아래 꼭짓점의 x좌표)보다 더 왼쪽에 있을 경우
					// 새로운 y좌표(NewPos.Y)가 window사이즈변화가 일어나기 전의 좌변 x좌표(왼쪽위 꼭짓점의 y좌표)보다 더 위에 있을 경우
					if (NewPos.X < rt_old.Left + minSize_x || NewPos.Y < rt_old.Top + minSize_y)
					{
						rt_new.Width = NewPos.X < rt_old.Left + minSize_x ? minSize_x : NewPos.X - rt_old.Left;	// 사이즈 조절 후 Width는 translationX만큼 줄어드는데 review x값보다 위에 존재해야 한다
						rt_new.Height = NewPos.Y < rt_old.Top + minSize_y ? minSize_y : NewPos.Y - rt_old.Top;		// 사이즈 조절 후 Height는 translationY만큼 줄어드는데 y값보다 위에 존재해야 한다
					}
					else
					{
						rt_new.Width = rt_old.Width + moveGap_x;
						rt_new.Height = rt_old.Height + moveGap_y;
					}
					break;
				// 선택된 커서가 커서의 위치가 4번일 경우 = WIndow의 ←
				case 4:
					// Location.X = 기존 x 좌표에서 이동횟수만큼 플러스
					// Width = 기존 width에서 이동횟수만큼 마이너스
					if (NewPos.X > rt_old.Right - minSize_x)
					{
						rt_new.X = rt_old.Right - minSize_x;
						rt_new.Width = minSize_x;
					}
					else
					{
						rt_new.X = rt_old.Left + moveGap_x;
						rt_new.Width = rt_old.Width - moveGap_x;
					}
					break;
				// 선택된 커서가 커서의 위치가 6번일 경우 = WIndow의 →
				case 6:
					// Width = 기존 width에서 이동횟수만큼 플러스
					if (NewPos.X < rt_old.Left + minSize_x)
					{
						rt_new.Width = minSize_x;
					}
					else
					{
						rt_new.Width = rt_old.Width + moveGap_x;
					}
					break;
				// 선택된 커서가 커서의 위치가 7번일 경우 = WIndow의 ↙
				case 7:
					// 새로운 x좌표(NewPos.X)가 window사이즈변화가 일어나기 전의 좌변 x좌표(왼쪽아래 꼭짓점의 x좌표)보다 더 왼쪽에 있을 경우
					// 새로운 y좌표(NewPos.Y)가 window사이즈변화가 일어난 후 상단 y좌표(왼쪽아래 꼭짓점의 y좌표)보다 더 아래에 있을 경우
					if (NewPos.X > rt_old.Right - minSize_x || NewPos.Y > rt_old.Bottom - minSize_y)
					{
						rt_new.X = NewPos.X > rt_old.Right - minSize_x ? rt_old.Right - minSize_x : NewPos.X;			// 사이즈 조절 후 x 좌표의 값은 왼쪽아래 꼭짓점의 x좌표보다 더 위에 있어야 함
						rt_new.Y = NewPos.Y > rt_old.Bottom - minSize_y ? rt_old.Bottom - minSize_y : NewPos.Y;		// 사이즈 조절 후 y 좌표의 값은 왼쪽아래 꼭짓점의 y좌표보다 더 아래에 있어야 함
						rt_new.Width = NewPos.X > rt_old.Right - minSize_x ? minSize_x : rt_old.Right - NewPos.X;	// 사이즈 조절 후 Width는 translationX만큼 줄어드는데 review x값보다 위에 존재해야 한다
						rt_new.Height = NewPos.Y > rt_old.Bottom - minSize_y ? minSize_y : rt_old.Bottom - NewPos.Y;	// 사이즈 조절 후 Height는 translationY만큼 줄어드는데 review x값보다 위에 존재해야 한다
					}
					else
					{
						rt_new.X = rt_old.Left + moveGap_x;
						rt_new.Y = rt_old.Top + moveGap_y;
						rt_new.Width = rt_old.Width - moveGap_x;
						rt_new.Height = rt_old.Height - moveGap_y;
					}
					break;
				// 선택된 커서가 커서의 위치가 8번일 경우 = WIndow의 ↓
				case 8:
					// Height = 기존 height에서 이동횟수만큼 줄인다
					if (NewPos.Y > rt_old.Bottom - minSize_y)
					{
						rt_new.Y = (rt_old.Bottom - minSize_y);
						rt_new.Height = minSize_y;
					}
					else
					{
						rt_new.Y = rt_old.Top + moveGap_y;
						rt_new.Height = rt_old.Height - moveGap_y;
					}
					break;
				// 선택된 커서가 커서의 위치가 9번일 경우 = WIndow의 ↘
				case 9:
					// 새로운 x좌표(NewPos.X)가 window사이즈변화가 일어나기 전의 좌변 x좌표(왼쪽아래 꼭짓점의 x좌표)보다 더 왼쪽에 있을 경우
					// 새로운 y좌표(NewPos.Y)가 window사이즈변화가 일어난 후 상단 y좌표(왼쪽아래 꼭짓점의 y좌표)보다 더 아래에 있을 경우
					if (NewPos.X < rt_old.Left + minSize_x || NewPos.Y > rt_old.Bottom - minSize_y)
					{
						rt_new.Y = NewPos.Y > rt_old.Bottom - minSize_y ? rt_old.Bottom - minSize_y : NewPos.Y;		// 사이즈 조절 후 y 좌표의 값은 왼쪽아래 꼭짓점의 y좌표보다 더 아래에 있어야 함
						rt_new.Width = NewPos.X < rt_old.Left + minSize_x ? minSize_x : NewPos.X - rt_old.Left;		// 사이즈 조절 후 Width는 translationX만큼 줄어드는데 review x값보다 위에 존재해야 한다
						rt_new.Height = NewPos.Y > rt_old.Bottom - minSize_y ? minSize_y : rt_old.Bottom - NewPos.Y;	// 사이즈 조절 후 Height는 translationY만큼 줄어드는데 review x값보다 위에 존재해야 한다
					}
					else
					{
						rt_new.Y = rt_old.Top + moveGap_y; // 아래로 이동한 위치에서 시작이므로 y좌표는 y로 움직인만큼 플러스해준다
						rt_new.Width = rt_old.Width + moveGap_x; // 오른쪽으로 이동한 만큼 width를 늘린다
						rt_new.Height = rt_old.Height - moveGap_y;
					}
					break;
			}
			// OldPos must advance after every call, because the deltas above are relative to the
			// previous sample; without this each move would be applied cumulatively from the drag
			// start.
			OldPos = NewPos;
			return rt_new;
		}
		#endregion

		#endregion

		#region "...Metrix Composition Method..."

		/// <summary>
		/// Builds "name - N기" and, when showDate is true, appends " - start ~ end  (year년도)". An
		/// 8-character date is treated as yyyyMMdd and shown as yyyy/MM/dd, so "20240101" becomes
		/// "2024/01/01"; any other length is appended unchanged. A null sdate or edate with
		/// showDate set throws on .Length.
		/// </summary>
		private string MakeInfoString(string name, string gisu, string sdate, string edate, string year, bool showDate)
		{
			StringBuilder info = new StringBuilder();
			info.Append(name);
			info.Append(" - ");
			info.Append(gisu);
			info.Append("기");

			if (showDate)
			{
				info.Append(" - ");

				if (sdate.Length == 8)
				{
					info.Append(sdate.Substring(0, 4));
					info.Append("/");
					info.Append(sdate.Substring(4, 2));
					info.Append("/");
					info.Append(sdate.Substring(6, 2));
				}
				else
					info.Append(sdate);

				info.Append(" ~ ");

				if (edate.Length == 8)
				{
					info.Append(edate.Substring(0, 4));
					info.Append("/");
					info.Append(edate.Substring(4, 2));
					info.Append("/");
					info.Append(edate.Substring(6, 2));
				}
				else
					info.Append(edate);

				info.Append("  (");
				info.Append(year);
				info.Append("년도)");
			}

			return info.ToString();
		}
		#endregion

		#region "...Common Method..."

		public virtual void BatchWorking(string caller, string workType, Dictionary<string, object> workParameter)
		{
		}

		#region "...폼 동작관련 가상 함수..."

		/// <summary>
		/// EAF 호출시
		/// </summary>
		/// <param name="e">EAFEventArgs</param>
		protected virtual void OnEAF(EAFEventArgs e) { }

		/// <summary>
		/// 다른 자재에서 호출되며 
		/// </summary>
		/// <param name="inputs"></param>
		protected virtual void OnExecuteMenu(string ModuleID, string ModuleName, string MenuID, string MenuName, IDictionary<string, object> inputs) { }

		/// <summary>
		/// 기능키가 눌렸을 때 OS
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnFunctionKeyDown(DzKeyEventArgs e) { }

		/// <summary>
		/// 툴바 초기화 버튼 클릭시
		/// </summary>
		protected virtual void OnInitToolBar() { }

		/// <summary>
		/// 메인 화면 조회 함수
		/// </summary>
		protected virtual void OnInitLoadData() { }

		/// <summary>
		/// 스프레드 초기화
		/// </summary>
		protected virtual void OnInitGrid() { }

		/// <summary>
		/// 컨테이너 초기화
		/// </summary>
		protected virtual void OnInitContainer()
		{
			if (base.DesignMode == false)
			{
				string configPath = null;

				try
				{
					// Platform "2" reads the per-assembly init config from the Isolation
					// subfolder. If the global lookup throws, the catch block falls back to the
					// plain Config folder, so a path is always produced.
					if (FuzzyFramework.GlobalObjects.Exists("Platform") && "2".Equals(FuzzyFramework.GlobalObjects["Platform"]))
						configPath = m_strExcutePath + @"\Config\Isolation\" + Assembly.GetAssembly(this.GetType()).GetName().Name + "_init.config";
					else
						configPath = m_strExcutePath + @"\Config\" + Assembly.GetAssembly(this.GetType()).GetName().Name + "_init.config";
				}
				catch
				{
					configPath = m_strExcutePath + @"\Config\" + Assembly.GetAssembly(this.GetType()).GetName().Name + "_init.config";
				}

				SydaZaFormConfiguration config = SydaZaFormConfiguration.Read(configPath);

				// Only registered controls that implement IDzConfigurable contribute. Grids and
				// containers are recorded separately; any other configurable type is ignored.
				foreach (KeyValuePair<string, Control> kv in m_RegisterControls)
				{
					IDzConfigurable control = kv.Value as IDzConfigurable;

					if (control != null)
					{
						if (kv.Value is SpFlexGrid)
							config.SetGridItem((DzGridConfigurationItem)control.GetConfig());
						else if (kv.Value is SydaZaContainer)
							config.SetContainerItem((DzContainerConfigurationItem)control.GetConfig());
					}
				}

				// The file is written only when at least one grid or container item exists, so
				// screens with none leave no config file behind.
				if (config.GridItems.Count > 0 || config.ContainerItems.Count > 0)
					config.Write();
			}
		}

		/// <summary>
		/// 윈도우 최대화 될때
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnMaxWindow(EventArgs e)
		{
			if (MaxWindow != null)
				MaxWindow(this, e);
		}

		/// <summary>
		/// 윈도우 최소화 될때
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnMinWindow(EventArgs e)
		{
			if (MinWindow != null)
				MinWindow(this, e);
		}

		/// <summary>
		/// 데이터를 배치 인쇄할 때 OS
		/// </summary>
		public virtual void OnPrepareBatchPrint(int param)
		{
			// Batch print runs the same initialization sequence as a normal screen load: toolbar,
			// grid, container, then data. Data is loaded last, once the grids and containers
			// exist.
			OnInitToolBar();
			OnInitGrid();
			OnInitContainer();
			OnInitLoadData();
		}

		public virtual void OnBatchLoad(IDictionary<string, object> Parameters)
		{
		}

		/// <summary>
		/// 초기 포커스 설정
		/// </summary>
		protected virtual void OnSetInitFocus() { }

		/// <summary>
		/// 마우스 오른쪽 버튼 클릭시
		/// </summary>
		/// <param name="menu"></param>
		/// <param name="actionControl"></param>
		/// <returns></returns>
		protected virtual bool OnSetContextMenuItem(SydaZaContextMenuStrip menu, Control actionControl) { return true; }

		/// <summary>
		/// 화면보기환경설정 폼
		/// </summary>
		protected virtual void OnSetDisplayConfig()
		{
			SydaZaMessageBox.Show("환경설정 Dlg 개발중");
		}

		/// <summary>
		/// 그리드의 속성을 사용자 정보에 맞게 변경
		/// </summary>
		protected virtual void OnSetUserConfig()
		{
			// Saved settings are applied only to controls whose names are still registered;
			// entries for controls that are missing or not configurable are skipped without error.
			foreach (DzGridConfigurationItem item in m_Config.GridItems)
			{
				if (m_RegisterControls.ContainsKey(item.Name))
				{
					IDzConfigurable control = m_RegisterControls[item.Name] as IDzConfigurable;

					if (control != null)
					{
						control.SetConfig(item);
					}
				}
			}

			foreach (DzContainerConfigurationItem item in m_Config.ContainerItems)
			{
				if (m_RegisterControls.ContainsKey(item.Name))
				{
					IDzConfigurable control = m_RegisterControls[item.Name] as IDzConfigurable;

					if (control != null)
					{
						control.SetConfig(item);
					}
				}
			}

			foreach (DzTabConfigurationItem item in m_Config.TabItems)
			{
				if (m_RegisterControls.ContainsKey(item.Name))
				{
					((SydaZaTabControlEx)m_RegisterControls[item.Name]).SelectedIndex = item.LastIndex;
				}
			}
		}

		/// <summary>
		/// 모두삭제 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysAllDelete(int nID)
		{
			// The base versions only check the enabled flag; derived screens supply the actual
			// behaviour.
			if (!_toolButton_Delete_Enable)
				return;
		}

		/// <summary>
		/// 코드도움 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysCode(int nID)
		{
			using (Scope.New("SydaZaForm_OnSysCode"))
			{
				if (!_toolButton_Code_Enable)
				return;

				// Only the code-help ID 2000 is acted on, and it matches the value the toolbar
				// button sends. Any other ID does nothing.
				if (nID == 2000)
				{
					FocusForm = this;
					Control control = GetFocusControl();
					if (control != null && control.Enabled)
					{
						SpFlexGrid flexGrid = control as SpFlexGrid;
						IDzCodeHelpable helpable = control as IDzCodeHelpable;
						SpOneGrid oneGrid = control as SpOneGrid;
						SbFlexGridControlBase sbGridControl = control as SbFlexGridControlBase;

						bool containCheck = false;

						if (flexGrid != null)
						{
							if (flexGrid.Cols[flexGrid.Col].HasCodeHelp == false)
							{
								containCheck = true;
							}
						}
						else if (sbGridControl != null)
						{
							// The focused control is a cell editor here, so the grid whose column
							// flags are checked is its parent. Keys are then sent to that parent
							// grid rather than to the editor.
							var parentGrid = (SbFlexGrid)sbGridControl.Parent;

							if (parentGrid != null && parentGrid.Cols[parentGrid.Col].HasCodeHelp == false)
							{
								containCheck = true;
							}
							else
							{
								control = parentGrid;
							}
						}
						else if (helpable != null)
						{
							// BookMaster 예외처리
							if (string.IsNullOrEmpty(helpable.CodeHelpID))
								containCheck = true;
						}
						else if (oneGrid != null)
						{
							if (oneGrid.GetCell(oneGrid.Row, oneGrid.Col) == null)
							{
								containCheck = true;
							}
							else
							{
								if (string.IsNullOrEmpty(oneGrid.GetCell(oneGrid.Row, oneGrid.Col).HelpID) == true)
								{
									containCheck = true;
								}
							}
						}

						// The notice only informs the user; the F2 key is still sent afterward
						// whether or not code help exists.
						if (containCheck == true)
						{
							SydaZaMessageBox.Show("해당 코드도움이 없습니다.", "안내", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
						}

						Control focusControl = GetFocusControl();
						if (!(focusControl is SydaZaForm))
						{
							// KeyPreview is turned off around the synthetic F2 so the form's own
							// key handling does not intercept it, then restored. OneGrid receives
							// message 257 and other controls receive 256, both carrying F2.
							KeyPreview = false;

							if (oneGrid != null)
							{
								User32.SendMessage(control.Handle, 257, (int)Keys.F2, IntPtr.Zero);
							}
							else
							{
								User32.SendMessage(control.Handle, User32.WM_KEYDOWN, (int)Keys.F2, IntPtr.Zero);
							}


							KeyPreview = true;
						}
						
					}
				}
			}

		}

		/// <summary>
		/// 삭제 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysDelete(int nID)
		{
			if (!_toolButton_Delete_Enable)
				return;
		}

		/// <summary>
		/// 도움말 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysHelp(int nID)
		{
			if (!_toolButton_Help_Enable)
				return;

			if (nID == 5000)
			{
				string businessID = string.Empty;

				if (this.WorkspaceContext.Business.BusinessID != null)
				{
					businessID = this.WorkspaceContext.Business.BusinessID;
				}
				else
				{
					// This fallback takes the first 8 characters of the form name and throws if
					// the name is shorter than that.
					businessID = this.Name.Substring(0, 8);
				}

				if (businessID != string.Empty)
				{
					SydaZaHelpDialog oDlg = new SydaZaHelpDialog(businessID);
					oDlg.ShowInTaskbar = true;
					oDlg.Show();
				}
			}
		}

		/// <summary>
		/// 인쇄 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysPrint(int nID)
		{
			if (!_toolButton_Print_Enable)
				return;
		}

		/// <summary>
		/// 조회 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysSearch(int nID)
		{
			if (!_toolButton_Search_Enable)
				return;
		}

		/// <summary>
		/// 닫기 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysQuit(int nID)
		{
			if (!_toolButton_Close_Enable)
				return;
			/**
			 * Close버튼을 누르면 WorkingSet(메모리정리)를 실행한다.
			 */
			SafeNativeMethods.ClearWorkingSet();

			Close();
		}

		/// <summary>
		/// 특수검색 시 OS
		/// </summary>
		/// <param name="nID"></param>
		protected virtual void OnSysConditionSearch(int nID)
		{
			if (!_toolButton_ConditionSearch_Enable)
				return;
		}

		/// <summary>
		/// 컨트롤 업무자동화 대상으로 등록
		/// </summary>
		protected virtual void OnRegisterControl() { }

		/// <summary>
		/// Runtime Host
		/// </summary>
		/// <param name="Parameters"></param>
		protected virtual void OnRemoteCall(IDictionary<string, object> Parameters) { }

		public virtual IDictionary<string, DataTable> OnBeforeBindingData()
		{
			return null;
		}

		#endregion

		#region ...버튼 쓰레드 함수
		private void ForceSysPrint(int nID)
		{
			OnSysPrint(nID);
		}
		#endregion

		#endregion

		#region 기능모음 버튼
		private void FindTextKeyControl(Control.ControlCollection controls)
		{
			foreach (Control c in controls)
			{
				IText text = c as IText;

				// Only controls with a non-empty TextKey get resource text. The recursion descends
				// into every child, so nested panels are covered as well.
				if (text != null && text.TextKey != null && text.TextKey.Length > 0)
					c.Text = ((IMessageResources)BusinessObjects["Object.Resources.MessageResources@Object.Resources.dll"])[text.TextKey].Message;

				if (c.Controls != null)
					FindTextKeyControl(c.Controls);
			}
		}

		private void panel_MenuButton_ControlRemoved(object sender, ControlEventArgs e)
		{
			if (e.Control is SydaZaButton)
			{
				_customToolButtonControler.RemoveSydaZaButton(e.Control as SydaZaButton);
				// A button removed from the panel is unregistered from the tool-button controller
				// and disposed here. It must not be reused after being taken out of the panel.
				e.Control.Dispose();
			}
		}

		private void panel_MenuButton_ControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control is SydaZaButton)
			{
				// The button is positioned relative to the left of _기능모음버튼.
				_customToolButtonControler.AddSydaZaButton(e.Control as SydaZaButton, _기능모음버튼.Left);
			}
		}
		#endregion

		#region DirectCommand
		private void CreateDirectCommand()
		{
			if (_databaseHelper == null)
			{
				_databaseHelper = new DzDirectCommand(this.WorkspaceContext);
			}
		}
		#endregion

		#region ...관련메뉴 관련...

		private void ReadLinkMenu()
		{
			string businessId = "SP.USP_RELATIONMENU_MR_SELECT";
			IDataResult result = this.ExcuteLogic(businessId, WorkspaceContext.Business.BusinessID, WorkspaceContext.제품코드);

			// If the query fails, no related menus are added and no error is shown.
			if (result.Result)
			{
				foreach (DataRow row in result.ResultDataSet.Tables[0].Rows)
				{
					AddLinkMenuItem(row);
				}
			}

		}

		public void SetLinkMenu(DataRow[] rows)
		{
			// 관련메뉴 중복 안되게 체크
			System.Collections.ArrayList tempArr = new System.Collections.ArrayList();

			// Rows are de-duplicated on their second column, and the first occurrence wins.
			// Duplicate checks use object equality on the boxed values.
			foreach (DataRow row in rows)
			{
				if (!tempArr.Contains(row.ItemArray[1]))
				{
					tempArr.Add(row.ItemArray[1]);

					AddLinkMenuItem(row);
				}
			}
		}

		#endregion
	}
}
