/*
 * Handles the grid's context-menu commands and its Excel and CSV exports, and exposes properties
 * that forward to the inner grid control m_gridControl and the footer. OnContextMenuClick first
 * raises ContextMenuItemClick so a subscriber can cancel, then dispatches on the clicked item's
 * Name to theme, freeze, find, zoom, check-pen or export work. Exports go one of two ways, chosen
 * by the global "Platform" value: a save straight into the chosen folder, or a save to the H:
 * drive followed by a move into the chosen folder. Excel exports then put a password on the saved
 * file, through ExcelMgr for Excel or OfficeExportManager for Hancell. Most members below only
 * store a field or pass through to m_gridControl, so the inner control must exist when they are
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using C1.Win.C1FlexGrid;
using Melralia.Framework.Windows.UI.Containers.FlexGrids.Controls;
using C1.Win.C1FlexGrid.Util;
using Melralia.Common.Windows;
using Melralia.Common.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Interface.Business;
using Melralia.Framework.Windows.UI.Containers.FlexGrids.Properties;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	#region [SpFlexGrid]
	/// <summary>
	/// SpFlexGrid
	/// </summary>
	public partial class SpFlexGrid : SpScrollControl, ISupportInitialize, IContextMenu, IGuideKey
	{

		#region ▒▒▒▒▒ [ Field/Property ] ▒▒▒▒▒

		/// <summary>
		/// Excel 으로 변환할 시 파일 사용자화
		/// </summary>
		private void ExportExcel()
		{
			// The result starts as true but the helper call overwrites it; a false return or any
			// exception from that call ends the export before any dialog is shown.
			bool bResult = true;
			try
			{
				bResult = new MelraliaHelperM().M_20160406();
			}
			catch
			{
				bResult = false;
			}
			if(bResult == false)
			{
				return;
			}
			// Excel wins over Hancell in every later branch: when both are installed, the password
			// and the launch go through ExcelMgr and ExcelRun only.
			bool bSetupExcel = ExcelMgr.IsSetupOffice();		//오피스export
			bool bSetupHancel = ExcelMgr.IsSetupHancel();   //한셀export
			// Created up front for the Hancell path; the Excel password branch sets it to null,
			// and the launch branch uses it only when Excel is not installed, so that null is not
			// reached.
			OfficeExportManager _oem = new OfficeExportManager();	//한셀export

			if (!bSetupExcel && !bSetupHancel)
			{
				MsgBox.Show("엑셀이 설치되어 있지 않습니다.");
				return;
			}

			string subFolder = string.Empty;
			IWorkspaceContext wsc = m_gridControl.GetWorkSpaceContext();
			if (wsc != null && wsc.Business != null)
			{
				if (wsc.Business.BusinessType == BusinessTypeEnum.DZC)
				{
					if (wsc.Business.BusinessID.Trim() != string.Empty)
						subFolder = wsc.Business.BusinessID;
				}
			}

			ExtendedFolderBrowser dlg = new ExtendedFolderBrowser();
			{
				dlg.StartPosition = FormStartPosition.CenterParent;
				dlg.Description = "\"개인정보의 안전성 확보 조치기준\"등 정보보호를 위해 파일의 저장경로(폴더위치)를 저장하지않습니다.(저장경로수시변경요망) (사례 : 국세청 전자신고 변환프로그램 준수)";
				dlg.RootFolder = Environment.SpecialFolder.Desktop;
				dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

				// The last folder picked by this control (m_excelPath, stored after a successful
				// dialog) replaces the desktop as the starting folder, but only while it still
				// exists.
				if (System.IO.Directory.Exists(m_excelPath))
					dlg.SelectedPath = m_excelPath;

				string password = string.Empty;
				// The password is fetched before the folder dialog opens; a null or empty result
				// cancels the whole export with no message.
				password = ExcelMgr.GetPasswordAnyway();
				if (string.IsNullOrEmpty(password)) {
					return;
				}
				if (dlg.ShowDialog(GetTopParentForm()) == DialogResult.OK)
				{
					try
					{
						this.m_excelPath = dlg.SelectedPath;
						Invalidate();
						// When the footer shows totals below the data, its sums are recalculated
						// before the sheet is written.
						if (ShowFooter && m_gridControl.TotalPostion == SubtotalPositionEnum.BelowData)
						{
							this.m_footerControl.UpdateCalculate();
						}

						// The name from GetExcelFileName is passed through
						// RemoveSepecialCharOfFileName, so it can be joined straight onto the
						// folder path.
						string fileName = this.RemoveSepecialCharOfFileName(this.GetExcelFileName());
						string virtualPath = dlg.SelectedPath;

						// The chosen folder is created if it no longer exists, so SaveExcel does
						// not meet a missing directory.
						if (!System.IO.Directory.Exists(virtualPath))
							System.IO.Directory.CreateDirectory(virtualPath);

						string msg = string.Empty;
						// Visible cells only, fixed header cells included, values as displayed,
						// merged ranges kept, no freeze panes, Open XML format; the Total and
						// user-defined menu exports drop VisibleOnly and AsDisplayed.
						FileFlags ff = FileFlags.VisibleOnly | FileFlags.IncludeFixedCells | FileFlags.AsDisplayed | FileFlags.SaveMergedRanges | FileFlags.NoFreezing | FileFlags.OpenXml;
						bool result = false;

						using (SbSplashBar sp = new SbSplashBar())
						{
							// The splash bar is attached to the top-level form when there is one;
							// with no parent form it is shown without a parent.
							Form parent = GetTopParentForm();
							if (parent != null)
							{
								sp.Parent = parent;
							}
							try
							{
								XLS _xls = new XLS(this);
								sp.Show("엑셀 변환 중 입니다. 잠시만 기다려 주십시오.");
								System.Threading.Thread.Sleep(1000);
								result = _xls.SaveExcel(string.Format("{0}\\{1}", virtualPath, fileName), ff, out msg);

								// The password is applied only after a successful save, to the
								// same folder and file name that SaveExcel wrote.
								if (result)
								{
									//패스워드 셋팅
									if (bSetupExcel)
									{
										_oem = null;
										ExcelMgr.SetPassword(System.IO.Path.Combine(virtualPath, fileName), password);
									}
									else if (bSetupHancel)
									{
										_oem.SetPassWord(password, virtualPath, fileName);
									}
								}

								// The splash bar is closed before the Yes/No prompt, and the
								// prompt appears only when the save succeeded.
								sp.Close();
								System.Threading.Thread.Sleep(500);
								if (result)
								{
									string message = "파일이 저장되었습니다. 프로그램을 실행하시겠습니까?\n\n<엑셀변환의 목적>\n사용자가 가공할 목적으로 기본적인 엑셀변환만을 수행합니다.";
									// Yes opens the saved file with Excel when it is installed,
									// otherwise with Hancell; No leaves the file saved and ends
									// the export.
									if (MessageBox.Show(message, "엑셀저장", MessageBoxButtons.YesNo) == DialogResult.Yes)
									{
										if (bSetupExcel)
										{
											ExcelRun.RunExcel(string.Format("{0}\\{1}", virtualPath, fileName));
										}
										else if (bSetupHancel)
										{
											_oem.StartHanCel(string.Format("{0}\\{1}", virtualPath, fileName));
										}
									}
								}
							}
							catch (Exception ex)
							{
								throw ex;
							}
							finally
							{
								GC.Collect();
								GC.WaitForPendingFinalizers();
								GC.Collect();
							}
						}
					}
					catch (Exception ex)
					{
						throw ex;
					}
				}
			}
		}

		/// <summary>
		/// Appends one line, prefixed with the time as hours, minutes, seconds and milliseconds, to
		/// EventLog.txt under log\FlexGrid in the startup folder. When that folder is missing
		/// nothing is written and no folder is created, and any exception is swallowed, so a call
		/// never interrupts its caller.
		/// </summary>
		private void WriteLog(string strMessage)
		{
			string strLogMessage = "";
			string strLogName = "EventLog.txt";
			string strLogPath = "";
			string logPath = "";

			try
			{
				logPath = Path.Combine(System.Windows.Forms.Application.StartupPath, @"log\FlexGrid");
				strLogPath = Path.Combine(logPath, strLogName);

				if (Directory.Exists(logPath))
				{
					using (StreamWriter writer = new StreamWriter(strLogPath, true))
					{
						strLogMessage = string.Format("[ {0} ]    ", DateTime.Now.ToString("HH:mm:ss fff")) + strMessage;
						writer.WriteLine(strLogMessage);
					}
				}
			}
			catch (Exception ex)
			{
				// 예외는 일단 무시한다.
			}
		}

		/// <summary>
		/// 가상화 환경에서 Excel 으로 변환할 시 파일 사용자화
		/// </summary>
		private void ExportExcelVirtual()
		{
			string subFolder = string.Empty;

			ExtendedFolderBrowser dlg = new ExtendedFolderBrowser();
			dlg.Description = "\"개인정보의 안전성 확보 조치기준\"등 정보보호를 위해 파일의 저장경로(폴더위치)를 저장하지않습니다.(저장경로수시변경요망) (사례 : 국세청 전자신고 변환프로그램 준수)";
			dlg.RootFolder = Environment.SpecialFolder.Desktop;
			// Manual placement lets the dialog open at the mouse cursor through the ShowDialog
			// overload with coordinates, instead of centred on the parent.
			dlg.StartPosition = FormStartPosition.Manual;

			string password = string.Empty;
			// This path uses ExcelMgr.GetPassword and later applies the password through ExcelMgr
			// only, with no Hancell branch; a null or empty result cancels the export.
			password = ExcelMgr.GetPassword();
			if (string.IsNullOrEmpty(password))
			{
				return;
			}
			if (dlg.ShowDialog(this, Cursor.Position.X, Cursor.Position.Y) == DialogResult.OK)
			{
				Invalidate();
				if (ShowFooter && m_gridControl.TotalPostion == SubtotalPositionEnum.BelowData)
				{
					m_footerControl.UpdateCalculate();
				}

				string fileNmae = RemoveSepecialCharOfFileName(GetExcelFileName());
				string selectedPath = dlg.SelectedPath;
				// The file is written first to the root of H: and then moved into the chosen
				// folder; when H: does not exist the method stops after the footer recalculation
				// and before any file is written.
				string serverPath = "H:";

				if (!System.IO.Directory.Exists(serverPath))
				{
					System.Windows.Forms.MessageBox.Show("사용자 저장공간 [H:\\] 이 존재하지 않습니다.", "알림");
					return;
				}

				string msg = string.Empty;
				FileFlags ff = FileFlags.VisibleOnly | FileFlags.IncludeFixedCells | FileFlags.AsDisplayed | FileFlags.SaveMergedRanges | FileFlags.NoFreezing | FileFlags.OpenXml;
				bool result = false;
				SbSplashBar sp = new SbSplashBar();

				Form parent = GetTopParentForm();
				if (parent != null)
				{
					sp.Parent = parent;
				}
				try
				{

					using (XLS _xls = new XLS(this))
					{
						sp.Show("엑셀 변환 중 입니다. 잠시만 기다려 주십시오.");

						// The target path joins the folder and name with a backslash, so a folder
						// ending in a backslash gives a doubled separator.
						result = _xls.SaveExcel(string.Format("{0}\\{1}", serverPath, fileNmae), ff, out msg);

						if (result)
						{
							System.Windows.Forms.MessageBox.Show(string.Format("virtualPath : {0} \nfileName : {1}", serverPath, fileNmae), "엑셀저장성공");

							string targetFile = string.Format("{0}\\{1}", selectedPath, fileNmae);
							// The comparison ignores case and a trailing backslash on the chosen
							// folder, so "h:\" counts as H:; for any other folder an existing file
							// of the same name is deleted first, since File.Move does not
							// overwrite.
							if (serverPath.ToUpper() != selectedPath.TrimEnd('\\').ToUpper() && System.IO.File.Exists(targetFile))
								System.IO.File.Delete(targetFile);
							System.IO.File.Move(string.Format("{0}\\{1}", serverPath, fileNmae), targetFile);

							sp.Close();

							System.Windows.Forms.MessageBox.Show("지정경로로 파일 카피 성공");

							// After the move the target is checked again; if it is missing the
							// user is told and the method returns before the password step.
							if (!System.IO.File.Exists(selectedPath + "\\" + fileNmae))
							{
								System.Windows.Forms.MessageBox.Show("Excel 파일이 저장되지 않았습니다.", "알림");
								return;
							}

							System.Windows.Forms.MessageBox.Show(string.Format("virtualPath : {0} \nfileName : {1}", selectedPath, fileNmae), "엑셀저장성공");

							// The password is set on the moved file in the chosen folder, not on
							// the H: copy.
							ExcelMgr.SetPassword(selectedPath + "\\" + fileNmae, password);

							System.Windows.Forms.MessageBox.Show("패스워드저장성공");

							// Only a target under a \\tsclient share offers to open the file,
							// after mapping the path through the virtualization API; any other
							// folder just gets a message naming the saved path.
							if (selectedPath.ToLower().StartsWith(@"\\tsclient"))
							{
								string message = "파일이 저장되었습니다. 프로그램을 실행하시겠습니까?\n\n<엑셀변환의 목적>\n사용자가 가공할 목적으로 기본적인 엑셀변환만을 수행합니다.";
								if (MessageBox.Show(message, "엑셀저장", MessageBoxButtons.YesNo) == DialogResult.Yes)
								{
									string strPath = Melralia.BravoVex.AppVirtualzation.IO.FileSystem.GetServerPath(selectedPath + "\\" + fileNmae);
									Melralia.BravoVex.AppVirtualzation.API.ExecuteFile(strPath, "", "");
								}
							}
							else
								System.Windows.Forms.MessageBox.Show(string.Format("지정한 경로에 저장 되었습니다.\n[{0}\\{1}]", selectedPath, fileNmae), "알림");

						}
						else
						{
							// On a failed save, the message text returned by SaveExcel is shown as
							// it is.
							sp.Close();
							System.Windows.Forms.MessageBox.Show(msg, "알림");
						}
					}

				}
				catch (System.ComponentModel.Win32Exception)
				{
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					// The finally block closes the splash bar on every exit, including the early
					// return when the moved file is not found.
					sp.Close();
					GC.Collect();
					GC.WaitForPendingFinalizers();
					GC.Collect();
				}
			}
		}

		/// <summary>
		/// Raises ContextMenuItemClick first, with args built from the clicked item; a subscriber
		/// that sets Cancel stops all built-in handling. Items are matched by Name, so renaming a
		/// menu item disconnects its action. A sender that is not a ToolStripMenuItem still raises
		/// the event, with a null item, and then nothing else happens.
		/// </summary>
		internal void OnContextMenuClick(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;

			DzContextMenuEventArgs arg = new DzContextMenuEventArgs(item);
			if (ContextMenuItemClick != null)
			{
				ContextMenuItemClick(this, arg);
			}
			if (arg.Cancel)
			{
				return;
			}


			if (item != null)
			{
				#region M_DEBUG_MENU 디버그 메뉴
				if (item.Name == "mnuDebug")
				{
					// 디버그 표시
					SpDebugWindow fmDebug = new SpDebugWindow(this);
					fmDebug.ShowDialog();

				}
				#endregion

				#region M_HEADER_THEME 헤더 테마
				else if (item.Name.StartsWith("mnuTheme_"))
				{
					switch (item.Name)
					{
						case "mnuTheme_Green": m_gridControl.Theme = SpGridThemeEnum.Green; break;
						case "mnuTheme_Blue": m_gridControl.Theme = SpGridThemeEnum.Blue; break;
						case "mnuTheme_Gray": m_gridControl.Theme = SpGridThemeEnum.Gray; break;
						// The picked colour becomes the first header colour, and the second keeps
						// its hue and saturation with brightness set to 0.89999; cancelling the
						// colour dialog returns and leaves the theme unchanged.
						case "mnuTheme_Custom":
							ColorDialog dlg = new ColorDialog();

							dlg.FullOpen = false;
							if (dlg.ShowDialog() != DialogResult.OK) return;

                            m_gridControl.m_customHeaderBackColor1 = dlg.Color;
                            m_gridControl.m_customHeaderBackColor2 = ColorConvert.HSBtoColor(dlg.Color.GetHue(), dlg.Color.GetSaturation(), 0.89999);

							m_gridControl.Theme = SpGridThemeEnum.Custom;
							break;
						// Any other name starting with mnuTheme_ falls back to the Gold theme.
						default: m_gridControl.Theme = SpGridThemeEnum.Gold; break;
					}
				}
				#endregion

				#region M_FROZEN 틀고정
				else if (item.Name == "mnuFrozenRow")
				{
					// The first click freezes the scrollable rows above the current row: with 1
					// fixed row and the cursor on row 4, Frozen becomes 3 and TopRow is set to 3;
					// the next click sets Frozen to 0. bFrozenRow alone tracks the state, so
					// setting Rows.Frozen elsewhere puts this toggle out of step.
					if (!bFrozenRow)
					{
						m_gridControl.Rows.Frozen = m_gridControl.Row - m_gridControl.Rows.Fixed;
						m_gridControl.TopRow = m_gridControl.Rows.Frozen;
					}
					else
						m_gridControl.Rows.Frozen = 0;

					bFrozenRow = !bFrozenRow;
				}
				else if (item.Name == "mnuFrozenCol")
				{
					// Same toggle for columns: Col minus the fixed column count is frozen, and
					// LeftCol moves to that count.
					if (!bFrozenCol)
					{
						m_gridControl.Cols.Frozen = m_gridControl.Col - m_gridControl.Cols.Fixed;
						m_gridControl.LeftCol = m_gridControl.Cols.Frozen;
					}
					else
						m_gridControl.Cols.Frozen = 0;

					bFrozenCol = !bFrozenCol;
				}
				#endregion

				#region M_HEADER_THEME 찾기

				else if (item.Name == "mnuFind")
				{
					ShowFindDialog();
				}
				#endregion

				#region M_HEADER_THEME Excel 으로 데이터 내보내기
				else if (item.Name == "mnuExcel_Display")
				{
					// Export runs only when a data source is bound; a global Platform value of "2"
					// selects the H: staging path, and any other value, or no such entry, selects
					// the direct path.
					if (this.DataSource != null)
					{
						if (FuzzyFramework.GlobalObjects.Exists("Platform") && FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
							ExportExcelVirtual();
						else
							ExportExcel();
					}
				}
				else if (item.Name == "mnuExcel_Total")
				{
					if (this.DataSource != null)
					{
						SaveFileDialog dlg = new SaveFileDialog();
						dlg.DefaultExt = "xls";
						dlg.Filter = "Excel Files(*.xls)|*.xls";
						// The default file name is the year followed by the month and day, each
						// padded to two digits.
						dlg.FileName = string.Format("{0}{1:0#}{2:0#}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

						if (dlg.ShowDialog() == DialogResult.OK)
						{
							XLS _xls = new XLS(this);
							string msg = string.Empty;
							// Unlike the display export, these flags omit VisibleOnly and
							// AsDisplayed; a failed save shows the message returned by SaveExcel,
							// and success shows nothing.
							FileFlags ff = FileFlags.IncludeFixedCells | FileFlags.SaveMergedRanges | FileFlags.NoFreezing | FileFlags.OpenXml;

							bool result = _xls.SaveExcel(dlg.FileName, ff, out msg);

							if (!result)
								MessageBox.Show(msg);
						}
					}
				}
				else if (item.Name == "mnuExcel_UserDefine")
				{
					if (this.DataSource != null)
					{
						UserExcelExportDlg dlg = new UserExcelExportDlg(this);
						dlg.FileName = string.Format("{0}{1:0#}{2:0#}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
						if (dlg.ShowDialog() == DialogResult.OK)
						{
							// Only checked items are exported; each column comes from the Tag of
							// the item's second sub-item, and an entry whose Tag is not a Column
							// stays null in columnNames.
							List<SpListItem> cols = dlg.GetCheckedItems();
							if (cols != null && cols.Count > 0)
							{
								string[] columnNames = new string[cols.Count];
								for (int i = 0; i < cols.Count; i++)
								{
									C1.Win.C1FlexGrid.Column col = cols[i].SubItems[1].Tag as C1.Win.C1FlexGrid.Column;
									if (col != null)
										columnNames[i] = col.Name;
								}
								XLS _xls = new XLS(this);
								string msg = string.Empty;
								FileFlags ff = FileFlags.IncludeFixedCells | FileFlags.SaveMergedRanges | FileFlags.NoFreezing | FileFlags.OpenXml;

								bool result = _xls.SaveExcel(dlg.FileName, ff, columnNames, out msg);

								if (!result)
									MessageBox.Show(msg);
							}
						}
					}
				}
				#endregion

				#region M_HEADER_THEME CSV 로 전체 내보내기
				else if (item.Name == "mnuCsv_Total")
				{
					// CSV export checks no data source here; both SaveGrid and SaveGridVirtual do
					// nothing when DataSource is null.
					if (FuzzyFramework.GlobalObjects.Exists("Platform") && FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
						SaveGridVirtual(FileFormatEnum.TextComma, FileFlags.IncludeFixedCells | FileFlags.VisibleOnly);
					else
						SaveGrid(FileFormatEnum.TextComma, FileFlags.IncludeFixedCells | FileFlags.VisibleOnly);
				}
				#endregion

				#region M_HEADER_THEME PDF 로 전체 내보내기
				else if (item.Name == "mnuPdf_Total")
				{

				}
				#endregion

				#region M_HEADER_THEME 셀 확대 보기
				else if (item.Name == "mnuZoom")
				{
					// The zoom window is created on first use and kept; the same menu item then
					// toggles it, showing the cell under the mouse or hiding the window.
					if (m_zoomCell == null)
						m_zoomCell = new ZoomCell(this);

					if (!m_zoomCell.Visible)
						m_zoomCell.ShowZoomCell(this.MouseRow, this.MouseCol);
					else
						m_zoomCell.Visible = false;
				}
				#endregion				

				#region M_CHECK_PEN 체크펜
				else if (item.Name.StartsWith("mnuCheckPen_"))
				{
					// The colour comes from the menu item's Tag; redraw is suspended during the
					// change and restored to its earlier value. Only a current row inside the data
					// rows (at or past the fixed rows, below Rows.Count) is coloured, and only
					// then is LastCheckPenColor updated.
					SpCheckPenInfo info = item.Tag as SpCheckPenInfo;
					if (info != null)
					{
						int nCurRow = this.Row;
						bool bRedraw = this.Redraw;

						this.Redraw = false;

						if (nCurRow >= this.Rows.Fixed && nCurRow < this.Rows.Count)
						{
							SetCheckPenColor(nCurRow, info.Color);

							m_gridControl.LastCheckPenColor = info.Color;
						}

						this.Redraw = bRedraw;
					}
				}
				#endregion
			}
		}
		#endregion

		#region ▒▒▒▒▒ [ Method ] ▒▒▒▒▒

		/// <summary>
		/// Saves the grid through the inner control's SaveGrid with the caller's format and flags
		/// and the system default encoding. Nothing happens without a data source or when the
		/// dialog is cancelled. The folder of the chosen file is kept in m_csvPath and offered as
		/// the starting folder next time, with C:\ used when it no longer exists.
		/// </summary>
		public void SaveGrid(FileFormatEnum fileFormat, FileFlags fileFlag)
		{
			if (DataSource != null)
			{
				SaveFileDialog dlg = new SaveFileDialog();

				dlg.DefaultExt = "csv";
				dlg.Filter = "Csv Files(*.csv)|*.csv|TextFile(*.txt)|*.txt";
				dlg.InitialDirectory = "C:\\";
				if (System.IO.Directory.Exists(this.m_csvPath))
					dlg.InitialDirectory = this.m_csvPath;

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					string msg = string.Empty;

					SbSplashBar sp = new SbSplashBar();
					Form parent = GetTopParentForm();
					if (parent != null)
					{
						sp.Parent = parent;
					}
					try
					{
						sp.Show("데이터 변환 중 입니다.\n잠시만 기다려 주십시오.");

						// 파일 경로 저장
						int nIndex = dlg.FileName.LastIndexOf('\\');
						if (nIndex >= 0)
							m_csvPath = dlg.FileName.Substring(0, nIndex);

						// msg holds the full file path here, and the Notepad launch below reuses
						// it.
						msg = dlg.FileName;
						
						m_gridControl.SaveGrid(msg, fileFormat, fileFlag, Encoding.Default);

						sp.Close();
					}
					finally
					{
						sp.Close();
					}

					// Pending window messages are processed after the splash bar closes and before
					// the prompt appears.
					System.Windows.Forms.Application.DoEvents();

					if (MessageBox.Show("저장되었습니다.\r\n프로그램을 실행하시겠습니까?", "CSV저장", MessageBoxButtons.YesNo) == DialogResult.Yes)
						System.Diagnostics.Process.Start("notepad.exe", msg);
				}
			}
		}

		/// <summary>
		/// 가상화에서 Csv 형태로 파일 저장
		/// </summary>
		private void SaveGridVirtual(FileFormatEnum fileFormat, FileFlags fileFlag)
		{
			// Follows the same H: staging as ExportExcelVirtual, but for CSV: the name comes from
			// GetCsvFileName, the file is written to H:, checked, and moved into the chosen folder
			// unless that folder is H: itself.
			if (DataSource != null)
			{
				string serverPath = "H:";

				if (!System.IO.Directory.Exists(serverPath))
				{
					System.Windows.Forms.MessageBox.Show("사용자 저장공간 [H:\\] 이 존재하지 않습니다.", "알림");
					return;
				}

				FolderBrowserDialog dlgPath = new FolderBrowserDialog();
				dlgPath.Description = "\"개인정보의 안전성 확보 조치기준\"등 정보보호를 위해 파일의 저장경로(폴더위치)를 저장하지않습니다.(저장경로수시변경요망) (사례 : 국세청 전자신고 변환프로그램 준수)";
				dlgPath.RootFolder = System.Environment.SpecialFolder.Desktop;

				if (dlgPath.ShowDialog() == DialogResult.OK)
				{
					string msg = string.Empty;

					SbSplashBar sp = new SbSplashBar();
					Form parent = GetTopParentForm();
					if (parent != null)
					{
						sp.Parent = parent;
					}
					try
					{
						sp.Show("CSV 변환 중 입니다. 잠시만 기다려 주십시오.");

						string selectedPath = dlgPath.SelectedPath;
						msg = this.RemoveSepecialCharOfFileName(this.GetCsvFileName());
						m_gridControl.SaveGrid(string.Format("{0}\\{1}", serverPath, msg), fileFormat, fileFlag, Encoding.Default);

						// If the inner save left no file on H:, the user is told and the method
						// returns; the finally block still closes the splash bar.
						if (!System.IO.File.Exists(string.Format("{0}\\{1}", serverPath, msg)))
						{
							System.Windows.Forms.MessageBox.Show("파일이 저장되지 않았습니다.", "알림");
							return;
						}

						// Case and a trailing backslash are ignored, so choosing "h:\" skips the
						// move and the file stays where it was written.
						if (serverPath.ToUpper() != selectedPath.TrimEnd('\\').ToUpper())
						{
							if (System.IO.File.Exists(string.Format("{0}\\{1}", selectedPath, msg)))
								System.IO.File.Delete(string.Format("{0}\\{1}", selectedPath, msg));

							System.IO.File.Move(string.Format("{0}\\{1}", serverPath, msg), string.Format("{0}\\{1}", selectedPath, msg));
						}

						sp.Close();

						// The final check covers both the moved file and the case where H: was
						// chosen and no move took place.
						if (!System.IO.File.Exists(string.Format("{0}\\{1}", selectedPath, msg)))
						{
							System.Windows.Forms.MessageBox.Show("파일이 저장되지 않았습니다.", "알림");
							return;
						}

						System.Windows.Forms.Application.DoEvents();

						if (MessageBox.Show("저장되었습니다.\r\n프로그램을 실행하시겠습니까?", "CSV저장", MessageBoxButtons.YesNo) == DialogResult.Yes)
							System.Diagnostics.Process.Start("notepad.exe", string.Format("{0}\\{1}", selectedPath, msg));
					}
					catch (Exception ex)
					{
					}
					finally
					{
						sp.Close();
					}
				}
			}
		}
		#endregion

		#region ▒▒▒▒▒ [ Override ] ▒▒▒▒▒

		/// <summary>
		/// Base disposal runs first, then this control's own members; events are unhooked before
		/// the inner grid is disposed. Each member is set to null once released, so its null check
		/// skips it on a later call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if ( disposing )
			{
				this.UnWireEvent();

				if ( m_binders != null )
					m_binders = null;

				if ( m_gridControl != null )
				{
					m_gridControl.Dispose();
					m_gridControl = null;
				}

				if (m_tooltip != null)
				{
					m_tooltip.Dispose();
					m_tooltip = null;
				}
				if (_tooltipArgs != null)
				{
					_tooltipArgs = null;
				}
				if (_tooltip != null)
				{
					_tooltip.Parent = null;
					_tooltip.Dispose();
					_tooltip = null;
				}
			}
		}

		#endregion		

		#region ▒▒▒▒▒ [ Property ] ▒▒▒▒▒

		/// <summary>
		/// Focus is reported from the inner grid, not from this container.
		/// </summary>
		public override bool Focused
		{
			get
			{
				return m_gridControl.Focused;
			}
		}

		/// <summary>
		/// Hides the base property so that setting it enables or disables the container and the
		/// inner grid together; the getter reads the container only.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
				m_gridControl.Enabled = value;
			}
		}

		/// <summary>
		/// Kept out of the property grid and out of designer-generated code; it only holds the
		/// value in excelFileName.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ExcelFileName
		{
			get { return this.excelFileName; }
			set { this.excelFileName = value; }
		}

		/// <summary>
		/// 기본 그리드 컨트롤 크기
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				// Size used when the control is created without an explicit one: 240 by 150
				// pixels.
				return new Size(240, 150);
			}
		}

		/// <summary>
		/// 그리드 행높이
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DefaultRowHeight
		{
			get
			{
				return m_gridControl.DefaultRowHeight;
			}
			// The height goes to both the grid and the footer, so their rows match.
			set
			{
				m_gridControl.DefaultRowHeight = value;
				m_footerControl.RowHeight = value;
			}
		}

		/// <summary>
		/// 엑셀내보내기시 제한 건 수. 0 이면 제한없음.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int LimitExportDataCount
		{
			get
			{
				return m_limitExportDataCount;
			}
			// The value is stored as given, with no range check.
			set
			{
				m_limitExportDataCount = value;
			}
		}

		/// <summary>
		/// 1. 컨텍스트메뉴 사용여부
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseContextMenu
		{
			get
			{
				// This flag and the other Use... flags below only store values; OnContextMenuClick
				// reads none of them and dispatches by item Name alone.
				return this.m_useContextMenu;
			}
			set
			{
				this.m_useContextMenu = value;
			}
		}

		/// <summary>
		/// 1.1.2. 데이타 내보내기 사용여부(UseContextMenu=true 일때만 적용) - 대학전용
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseContextMenuWithDataExportForAcademy
		{
			get
			{
				return this.m_useContextMenuWithDataExportForAcademy;
			}
			set
			{
				this.m_useContextMenuWithDataExportForAcademy = value;
			}
		}

		/// <summary>
		/// 1.1. 데이타 내보내기 사용여부(UseContextMenu=true 일때만 적용)
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseContextMenuWithDataExport
		{
			get
			{
				return this.m_useContextMenuWithDataExport;
			}
			set
			{
				this.m_useContextMenuWithDataExport = value;
			}
		}

		/// <summary>
		/// 1.1.3. Excel로 내보내기 - Display 사용여부(UseContextMenu=true 일때만 적용)
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseContextMenuWithExcelDisplay
		{
			get
			{
				return this.m_useContextMenuWithExcelDisplay;
			}
			set
			{
				this.m_useContextMenuWithExcelDisplay = value;
			}
		}

        /// <summary>
        /// 1.1.3. Excel로 내보내기 - Total 사용여부(UseContextMenu=true 일때만 적용)
        /// </summary>		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseContextMenuWithExcelTotal
        {
            get
            {
                return this.m_useContextMenuWithExcelTotal;
            }
            set
            {
                this.m_useContextMenuWithExcelTotal = value;
            }
        }

        /// <summary>
        /// 1.1.3. Excel로 내보내기 - 사용자화 사용여부(UseContextMenu=true 일때만 적용)
        /// </summary>		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseContextMenuWithExcelUserDefine
        {
            get
            {
                return this.m_useContextMenuWithExcelUserDefine;
            }
            set
            {
                this.m_useContextMenuWithExcelUserDefine = value;
            }
        }

        /// <summary>
        /// 1.1.4. CSV 내보내기 - Total 사용여부(UseContextMenu=true 일때만 적용)
        /// </summary>		
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseContextMenuWithCSVTotal
        {
            get
            {
                return this.m_useContextMenuWithCsvTotal;
            }
            set
            {
                this.m_useContextMenuWithCsvTotal = value;
            }
        }

		/// <summary>
		/// 1.1. Memo 관리 사용여부(UseContextMenu=true 일때만 적용)
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseContextMenuWithMemo
		{
			get
			{
				return this.m_useContextMenuWithMemo;
			}
			set
			{
				this.m_useContextMenuWithMemo = value;
			}
		}

		/// <summary>
		/// 1.1. 틀고정 사용여부(UseContextMenu=true 일때만 적용)
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseContextMenuWithFrozen
		{
			get
			{
				return this.m_useContextMenuWithFrozon;
			}
			set
			{
				this.m_useContextMenuWithFrozon = value;
			}
		}

		/// <summary>
		/// 1.1. 찾기 사용여부(UseContextMenu=true 일때만 적용)
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseContextMenuWithFind
		{
			get
			{
				return this.m_useContextMenuWithFind;
			}
			set
			{
				this.m_useContextMenuWithFind = value;
			}
		}
		#endregion

		#region ▣ CheckPen
		/// <summary>
		/// 체크펜 사용 여부를 설정하거나 가져온다.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseCheckPen
		{
			// Check-pen state and colours live in the inner grid; this property and the methods
			// below forward to it.
			get { return m_gridControl.UseCheckPen; }
			set { m_gridControl.UseCheckPen = value; }
		}

		public void SetCheckPen(string text, Color color, Image imgChecked, Image imgUnChecked)
		{
			m_gridControl.SetCheckPen(text, color, imgChecked, imgUnChecked);
		}

		/// <summary>
		/// Overload without images passes null for both the checked and unchecked image.
		/// </summary>
		public void SetCheckPen(string text, Color color)
		{
			SetCheckPen(text, color, null, null);
		}

		public void SetCheckPen(SpCheckPenInfo[] info)
		{
			m_gridControl.SetCheckPen(info);
		}

		public Color GetCheckPenColor(int row)
		{
			return m_gridControl.GetCheckPenColor(row);
		}

		public void SetCheckPenColor(int row, Color color)
		{
			m_gridControl.SetCheckPenColor(row, color);
		}

		internal SpCheckPens GetCheckPens()
		{
			return m_gridControl.GetCheckPens();
		}
		#endregion

		#region ▣ Mouse & Selection
		/// <summary>
		/// Mouse cell coordinates are read from the inner grid; OnContextMenuClick passes them to
		/// the zoom window.
		/// </summary>
		[Browsable(false)]
		public int MouseCol
		{
			get { return m_gridControl.MouseCol; }
		}
		[Browsable(false)]
		public int MouseRow
		{
			get { return m_gridControl.MouseRow; }
		}

		/// <summary>
		/// 병합된 셀범위 컬렉션
		/// 설명 : 병합된 셀범위 및 효율적인 셀 병합 및 분리기능 제공
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CellRangeCollection MergedRanges
		{
			// Forwards to the inner grid's merged-range collection.
			get { return m_gridControl.MergedRanges; }
		}
		#endregion
	}
	#endregion
}
