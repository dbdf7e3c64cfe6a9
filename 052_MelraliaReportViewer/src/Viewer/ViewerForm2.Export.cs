/*
 * Export and save operations of the report viewer form: column-selection data for the table-column
 * dialog, and output of the loaded report as DRA, Excel, HCell, PDF, HTML, image or fax TIFF, plus
 * DRF saving. Each export overload fills in default arguments and hands off to one full method.
 * That method leaves at once unless _dzPrintState is preview, switches the state to its own
 * format, runs the shared ExportPrint pass with the page range set on _printDocument, and lets a
 * format-specific creator write the file. A finally block sets the state back to preview so the
 * next export can run. On failure a top-level form (no Parent) shows the exception, while an
 * embedded viewer rethrows it to the host.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Melralia.ReportDesigner;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Dialog;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportViewer.Viewer.Dialog;
using Melralia.ReportViewer.UI;
using Localization;

namespace Melralia.ReportViewer.Viewer
{
	public partial class ViewerForm2 : RDForm
	{
		#region Constructor & Private Methods

		#region Public Methods

		/// <summary>
		/// Builds one DataTable per table control shown in the column selector, with one row per
		/// top-row label. Columns: check state, display text, label id, and ids of related top-row
		/// labels joined by "\drd\".
		/// </summary>
		public DataSet GetColumnData()
		{
			DataSet dsetColumn = new DataSet("ColumnInfo");
			// Holds ids already handled, including related tables, so a table reached later that
			// was already listed as related gets no DataTable of its own.
			List<string> lstTableIdList = new List<string>();
			int nIndex = 0;

			foreach (ControlTable tableItem in _reportTemplateOrign.GetChildComponent<ControlTable>(true))
			{
				// Approval-box fixed tables are never offered for column selection.
				if (tableItem is ControlFixedTable && ((ControlFixedTable)tableItem).IsApprovalBox == true)
					continue;
				if (tableItem.IsShowAtColumnSelect == true && lstTableIdList.Contains(tableItem.Id) == false)
				{
					lstTableIdList.Add(tableItem.Id);

					//관련 테이블도 추가 됨.
					foreach (string strId in tableItem.RelateTableList)
					{
						if (lstTableIdList.Contains(strId) == false)
						{
							lstTableIdList.Add(strId);
						}
					}
					// nIndex counts only the tables that are included, so the generated table
					// names are numbered 1, 2, 3 with no gaps.
					nIndex++;
					DataTable dtable = new DataTable(LocalizationResource.VIEWERFORM2_TABLE + nIndex + "\\drd\\" + tableItem.Id);
					dtable.Columns.Add("IsCheck");
					dtable.Columns.Add("ColDisplayValue");
					dtable.Columns.Add("ColId");
					dtable.Columns.Add("RelatedColIds");

					foreach (TableLabel label in tableItem.Labels)
					{
						// Only labels whose top edge is within 1 unit of Y = 0, that is the first
						// row of the table, become rows.
						if (Math.Abs(label.Location.Y - 0.0f) < 1f)
						{
							DataRow newRow = dtable.NewRow();

							// The label's related rectangle is computed once and reused for the
							// relation test against every other label.
							DzRectangle rect = GetRelatedRect(label);
							string relateds = string.Empty;
							// This "True" is only a starting value; column 0 is overwritten below
							// with label.IsPrintColumn after the inner loop may have changed it.
							newRow[0] = "True";
							foreach (TableLabel label2 in tableItem.Labels)
							{
								if (label.Name.Equals(label2.Name) == false)
								{
									//1px 차이는 무시하도록 검사으... 
									if (Math.Abs(label.Rectangle.X - label2.Rectangle.X) < 1f && Math.Abs(label.Rectangle.Right - label2.Rectangle.Right) < 1f)
									{
										if (!label2.IsPrintColumn)
											label.IsPrintColumn = label2.IsPrintColumn;
									}
									// This check uses <= 1 while the outer row filter uses < 1, so
									// a label at exactly Y = 1 can be listed as related but never
									// gets its own row.
									if (Math.Abs(label2.Location.Y - 0.0f) <= 1f)
									{
										TableLabel tempLabel = new TableLabel("a", rect, new ControlFixedTable() { });
										TableLabel.Relation relation = tempLabel.GetRelation(label2, false);
										// The other label counts as related when its relation to a
										// temporary label built on the related rectangle is not
										// None and has neither the TL_Less nor the BR_More flag.
										if (relation != TableLabel.Relation.None && (relation & (TableLabel.Relation.TL_Less | TableLabel.Relation.BR_More)) == 0)
										{
											relateds += label2.Id + "\\drd\\";
										}
									}


								}
							}
							// A data type not listed here leaves the display column empty
							// (DBNull).
							switch (label.DataType)
							{
								case DataTypes.NomalLabel:
									newRow[1] = label.Text.Replace('\n', ' ');
									break;
								case DataTypes.DataLabel:
								case DataTypes.Expression:
								case DataTypes.SummaryLabel:
								case DataTypes.GroupLabel:
									newRow[1] = "[" + label.DataTableName + " : " + label.FieldName + "]";
									break;
								case DataTypes.ParameterLabel:
									newRow[1] = _1PageglobalInfo.Report._dzPrintInfo.GetParams(label.ParameterName);
									break;
								case DataTypes.SystemLabel:
									newRow[1] = LocalizationResource.VIEWERFORM2_GETCOLUMDATA_SYSTEM + label.SystemFieldName + "]";
									break;

							}

							newRow[2] = label.Id;
							newRow[0] = label.IsPrintColumn;
							// Drops the trailing separator, for example "L1\drd\L2\drd\" becomes
							// "L1\drd\L2".
							newRow[3] = relateds.EndsWith("\\drd\\") ? relateds.Substring(0, relateds.Length - "\\drd\\".Length) : relateds;
							dtable.Rows.Add(newRow);
						}
					}

					dsetColumn.Tables.Add(dtable);
				}
			}
			return dsetColumn;
		}

		/// <summary>
		/// Replaces the column selection with a set returned by the host, applies it and redraws.
		/// The set is expected to have the shape produced by GetColumnData.
		/// </summary>
		public void SetColumnData(DataSet dset)
		{
			columnSet = dset;
			SetColumnSelect();
			ViewRefresh();
		}

		public void ShowSelectColumnForm()
		{
			ColumnSelectForm dlgColumn = new ColumnSelectForm();
			dlgColumn.SetTable(GetColumnData());

			// On any result other than OK, columnSet is left unchanged and nothing is redrawn.
			if (dlgColumn.ShowDialog(this) == DialogResult.OK)
			{
				columnSet = dlgColumn.GetTable();
				SetColumnSelect();
				ViewRefresh();
			}
		}

		/// <summary>
		/// Writes the current pages as a DRA file tagged with strBookMark. When isAddFile is set it
		/// appends to an existing file; otherwise any existing file at the path is replaced.
		/// </summary>
		public void ExportDRA(string strFileFullPath, string strBookMark, bool isAddFile)
		{
			try
			{
				VirturePrintItems vpi = MakeDRV(false);
				vpi.BookMark = strBookMark;
				if (isAddFile)
				{
					// Appending to a file that does not exist falls back to creating it.
					if (File.Exists(strFileFullPath) == false)
					{
						isAddFile = false;
					}
				}
				else
				{
					// With no path supplied, the user is asked for one. If the dialog is
					// cancelled, the path keeps its empty value.
					if (string.IsNullOrEmpty(strFileFullPath))
					{

						SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
						saveFileDialog.FileName = Path.GetFileNameWithoutExtension("리포트통합문서.dra");
						saveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
						saveFileDialog.Filter = "DRA(*.dra)|*.dra";
						saveFileDialog.RestoreDirectory = true;
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							strFileFullPath = saveFileDialog.FileName;
						}
					}
					// The old file is deleted first so that MakeDRAFile, told not to append,
					// starts from nothing.
					if (File.Exists(strFileFullPath))
					{
						File.Delete(strFileFullPath);
					}
				}
				Melralia.ReportDesigner.Components.Environment.Common.MakeDRAFile(strFileFullPath, vpi, isAddFile);
			}
			catch (Exception ex)
			{
				if (this.Parent is null)
				{
					MessageBox.Show(ex.ToString());
				}
				else
				{
					throw;
				}
			}

		}

		/// <summary>
		/// 출력 리포트를 HCell 포멧으로 변경 후 실행한다
		/// </summary>
		public void ExportHCell(XlsExportType type)
		{
			// Exports every page, from 1 through TotalPage.
			ExportHCell(type, 1, this.TotalPage);
		}

		/// <summary>
		/// 출력 리포트를 HCell 포멧으로 변경 후 실행한다
		/// </summary>
		public void ExportHCell(XlsExportType type, int fromPage, int toPage)
		{
			bool isXlsCreated = false;
			try
			{
				HCellCreator hCellCreator = new HCellCreator();
				hCellCreator.UserAutoLaunch = UserAutoLaunch;
				// The state is set to cell before ForceOnStartPrint runs, so that call sees an
				// HCell export in progress.
				_dzPrintState = PrintState.cell;

				if (hCellCreator.isUseHCell() && ForceOnStartPrint())
				{
					// Set back to preview because ExportXls returns at once in any other state.
					// Passing true there makes ExportXls set the cell state itself and skip its
					// own ForceOnStartPrint.
					_dzPrintState = PrintState.preview;
					isXlsCreated = true;
					ExportXls(type, fromPage, toPage, true);
					if (File.Exists(_excelCreator.SaveFileName))
					{
						// When a DRF file path is known, its file name is passed to the converter;
						// otherwise the converter is called without a name.
						string strFileName = Path.GetFileName(_drfFilePath);
						if (string.IsNullOrEmpty(strFileName))
						{
							hCellCreator.ConvertXlsToHCell(_excelCreator.SaveFileName, password);
						}
						else
						{
							hCellCreator.ConvertXlsToHCell(_excelCreator.SaveFileName, password, strFileName);
						}

					}
				}
			}
			catch (Exception ex)
			{
				_dzPrintState = PrintState.preview;
				if (this.Parent is null)
				{
					MessageBox.Show(ex.ToString());
				}
				else
				{
					throw;
				}
			}
			finally
			{
				// isXlsCreated keeps a leftover _excelCreator from an earlier export from having
				// its file deleted when this call never reached ExportXls.
				if (isXlsCreated && _excelCreator != null)
				{
					if (File.Exists(_excelCreator.SaveFileName))
					{
						File.Delete(_excelCreator.SaveFileName);
					}
				}
				_dzPrintState = PrintState.preview;
			}
		}

		public void ExportXls(XlsExportType type)
		{
			ExportXls(type, 1, this.TotalPage);
		}

		public void ExportXls(XlsExportType type, int fromPage, int toPage)
		{
			ExportXls(type, fromPage, toPage, false);
		}

		public void ExportXls(XlsExportType type, int fromPage, int toPage, bool isHanCellConvert)
		{
			ExportXls(type, fromPage, toPage, isHanCellConvert, string.Empty);
		}

		
		/// <summary>
		/// Full Excel export. The flow is: choose xls or xlsx, gate on ForceOnStartPrint,
		/// optionally show the export-options dialog, pick the file name, temporarily hide columns,
		/// run ExportPrint, write the workbook, then optionally open it.
		/// </summary>
		public void ExportXls(XlsExportType type, int fromPage, int toPage, bool isHanCellConvert, string filePath)
		{
			if(_dzPrintState != PrintState.preview)
				return;
			WriteLog("1");
			bool isxlsx = true;
			// Only XlsExportType.xls gives the legacy format; every other value gives xlsx.
			if(type == XlsExportType.xls)
			{
				isxlsx = false;
			}
			else
			{
				isxlsx = true;
			} 
			WriteLog("2");

			try
			{
				bool isCheck = true;
				// For an HCell conversion the caller has already passed ForceOnStartPrint, so it
				// is not called again here.
				if(!isHanCellConvert)
				{
					_dzPrintState = PrintState.excel;
					isCheck = ForceOnStartPrint();
				}
				else
				{
					_dzPrintState = PrintState.cell;
				}

				if(isCheck)
				{
					_printDocument.PrinterSettings.FromPage = fromPage;
					_printDocument.PrinterSettings.ToPage = toPage;
					_excelCreator = new ExcelCreator(_reportTemplate.Name);
					_excelCreator.UserAutoLaunch = UserAutoLaunch;
					// Wrap-text comes from the form setting only for a plain Excel export, not for
					// the HCell path.
					if(_dzPrintState == PrintState.excel)
						_excelCreator.IsUseWrapText = this._isUseWrapText;
					WriteLog("3");
					SelectExcelExportType dlg = new SelectExcelExportType();
					dlg.SetReportTemplate(_reportTemplate);
					WriteLog("4");
					// The options dialog appears only when both the form and the dialog ask for
					// it. Any answer other than Yes ends the export, and finally still restores
					// the preview state.
					if(IsNeedShow)
					{
						if(dlg.IsNeedShow)
						{
							DialogResult dResult = dlg.ShowDialog(this);
							if(dResult == System.Windows.Forms.DialogResult.Yes)
							{
							   _excelCreator.IsNoRowBreak = dlg.IsNoRowBreak;
							   _excelCreator.IsSheetChangeFromGroup = dlg.IsSheetChangeFromGroup;
								_excelCreator.LastPageNumber = _printDocument.PrinterSettings.ToPage;
							}
							else
								return;
						}
					}
					else
					{
						// Without the dialog, the row-break option is taken from the form's
						// IsNoRowBreak property instead.
						_excelCreator.IsNoRowBreak = this.IsNoRowBreak;
					}

					WriteLog("5");
					if(_excelCreator.setFileName(isxlsx, isHanCellConvert, filePath))
					{
						//2019.11.13 히든 컬럼 처리를 하기 원본으로 윈본으로 임시 백업을 함.
						ReportTemplate cloneOrign=null;
						// HideColsToExport changes _reportTemplate, so a clone is kept first and
						// restored into the bookmark afterwards, then the view is redrawn with
						// PreDraw.
						if(_hideColsListToExport.Count>0)
						{
							cloneOrign = (_reportTemplate.Clone() as ReportTemplate);
							HideColsToExport();
						}
						WriteLog("6");
						_excelCreator.SetReportTemplate(_reportTemplate);
						ExportPrint();
						WriteLog("7");

						//2019.11.13 히든 컬럼 처리 백업 데이터를 다시 담아오면서 미리 그리도록 로직 추가..
						if(cloneOrign!=null)
						{
							_BookMark.ReportTemplate= (cloneOrign.Clone() as ReportTemplate);
							WriteLog("8");
							
							PreDraw();
							cloneOrign.Dispose();
						}
						WriteLog("9");
						// The flag passed here is the opposite of isHanCellConvert, so an HCell
						// conversion writes the workbook with that flag off.
						_excelCreator.WriteXLS(!isHanCellConvert);
						WriteLog("10");
						ForceOneEndPrint(_excelCreator.SaveFileName);

						// Automatic opening is considered only when the caller did not give an
						// explicit file path.
						if(string.IsNullOrEmpty(filePath))
						{
							_excelCreator.Autolaunch(!isHanCellConvert);
						}
						WriteLog("11");
					}
				}
			}
			catch(Exception ex)
			{
				WriteLog(ex.ToString());
				// The exception is logged and shown here before the Parent check, so an embedded
				// viewer also sees a message box before the rethrow.
				MessageBox.Show(ex.ToString());																				

				_dzPrintState = PrintState.preview;

				if(this.Parent is null)
				{
					MessageBox.Show(ex.ToString());					
				}
				else
				{
					throw;
				}
			}
			finally
			{
				_dzPrintState = PrintState.preview;
			}

		}
		public void ExportPDF(string fileName)
		{

			ExportPDF(fileName, 1, this.TotalPage);
		}

		/// <summary>
		/// When true, a range larger than 500 pages is exported in a single run, without asking
		/// about the multi-run split.
		/// </summary>
		public bool ForceExportPDF
		{
			get { return this._forceExportPdf; }
			set { this._forceExportPdf = value; }
		}
		/// <summary>
		/// Full PDF export. Besides the page range, it relies on per-call fields (outside file path
		/// and password sources, password options, divided-export counters), all of which are
		/// cleared in finally.
		/// </summary>
		public void ExportPDF(string fileName, int fromPage, int toPage)
		{
			if(_dzPrintState != PrintState.preview)
				return;

			// Forces a full collection and waits for finalizers before a potentially large export
			// starts.
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			try
			{
				_printDocument.PrinterSettings.FromPage = fromPage;
				_printDocument.PrinterSettings.ToPage = toPage;

				int multiRunMaxPageCount = 500;

				// The range is inclusive. For example, 1..501 is 501 pages, over the 500 limit, so
				// the user is asked; 1..500 is not. If the user does not choose OK, the normal
				// single export below runs.
				if(((toPage - fromPage) + 1) > multiRunMaxPageCount
					&& this._forceExportPdf == false
					)
				{
					using(RunExtraExportPDF dlg = new RunExtraExportPDF())
					{
						if(DialogResult.OK == dlg.ShowDialog(this))
						{
							this._isRunMultiProcPDF = true;
							_dzPrintState = PrintState.pdf;
							// The range is handed to ManyPageExportPDF in chunks of 500. The early
							// return still passes through finally, which resets the per-export
							// fields.
							ManyPageExportPDF(fromPage, toPage, multiRunMaxPageCount);
							return;
						}
					}
				}

				//2020.10.26 파일 다중 정의 오류 방지를 위해 컨테이너에 Component를 등록해서 파일 완료 시에 해제시킴. 
				_pdfCreator = new PdfCreator(this.components);
				_pdfCreator.UserAutoLaunch = UserAutoLaunch;
				if(this.Parent != null)
				{
					_pdfCreator.Parent = this.Parent;
				}

				bool isCheck = false;

				//*
				//* 원본 항상 경로 찾기 
				//*
				if(this._isUseOutSideFilePath)
				{
					// A non-empty path from the outside file-path data replaces the fileName
					// argument.
					string strTagetPath = GetOutSideFilePathData();
					if(string.IsNullOrEmpty(strTagetPath) == false)
					{
						fileName = strTagetPath;
					}
				}

				// With no file name, the creator starts from the template name and SetFileName
				// decides whether to go on; an explicit name is accepted as is.
				if(string.IsNullOrEmpty(fileName))
				{
					_pdfCreator.FileName = _reportTemplate.Name;
					isCheck = _pdfCreator.SetFileName();
				}
				else
				{
					_pdfCreator.FileName = fileName;
					isCheck = true;
				}

				if(isCheck)
				{
					_pdfCreator.SetPaperKind(PaperKind.A4);
					if(_pdfCreator.SetFileStream())
					{
						_dzPrintState = PrintState.pdf;

						if(_isUsePasswordToPdfExport)
						{
							if(!string.IsNullOrEmpty(_pdfPassword))
							{
								_pdfCreator.SetPdfPassword(_pdfPassword);
							}
						}

						//*
						//* 원본 패스워드 항상 값 찾기 
						//*
						if(_isUseOutSidePassword)
						{
							string strPwdValue = GetOutSidePasswordData();
							if(string.IsNullOrEmpty(strPwdValue) == false)
							{
								_isUsePasswordToPdfExport = true;
								_pdfCreator.SetPdfPassword(strPwdValue);
							}

						}

						if(_isDivideExportPdf)
						{
							// In a divided export, the first file name is remembered in
							// _exportPdfFilePath for the parts that follow.
							if(string.IsNullOrEmpty(_exportPdfFilePath))
							{
								_exportPdfFilePath = _pdfCreator.FileName;
							}
						}

						ExportPrint();

						if(_isDivideExportPdf)
						{
							// In a divided export the creator is only flushed, and only while
							// _exportPageNumber has not passed _dividePageNumber; WritePDF runs
							// only for an undivided export.
							if(_exportPageNumber <= _dividePageNumber)
							{
								_pdfCreator.Flush();
							}
						}
						else
						{
							_pdfCreator.WritePDF();
						}

						this._isRunMultiProcPDF = false;
						ForceOneEndPrint(_pdfCreator.FileName);


					}

				}
			}
			catch(Exception ex)
			{
				_dzPrintState = PrintState.preview;
				if(this.Parent is null)
				{
					MessageBox.Show(ex.ToString());
				}
				else
				{
					throw;
				}
			}
			finally
			{
				_dzPrintState = PrintState.preview;

				//*
				//* field reset 
				//*
				_exportPdfFilePath = string.Empty;
				_dividePageNumber = 0;
				_exportIdx = 0;
				this._exportPageNumber = 1;
				_isDivideExportPdf = false;
				_outSideFilePathDataIdx = 0;
				_outSideFilePathDataTable = null;
				_outSidePasswordDataIdx = 0;
				_outSidePasswordDataTable = null;
				_isUsePasswordToPdfExport = false;
				_pdfPassword = string.Empty;
			}
		}
		public void ExportHtml()
		{
			ExportHtml(1, this.TotalPage);
		}

		/// <summary>
		/// Exports the page range as HTML. Unlike Excel and PDF, there is no ForceOnStartPrint gate
		/// or auto-launch setting here.
		/// </summary>
		public void ExportHtml(int fromPage, int toPage)
		{
			if(_dzPrintState != PrintState.preview)
				return;

			bool isCheck = false;
			try
			{
				_printDocument.PrinterSettings.FromPage = fromPage;
				_printDocument.PrinterSettings.ToPage = toPage;
				_htmlCreator = new HtmlCreator(_reportTemplate.Name);
				_htmlCreator.SetReportTemplate(_reportTemplate);
				isCheck = _htmlCreator.setFileName();
				if(isCheck)
				{
					_dzPrintState = PrintState.html;

					ExportPrint();
					_htmlCreator.WriteHtml();
					ForceOneEndPrint(_htmlCreator.SaveFileName);
				}
			}
			catch(Exception ex)
			{
				_dzPrintState = PrintState.preview;
				if(this.Parent is null)
				{
					MessageBox.Show(ex.ToString());
				}
				else
				{
					throw;
				}
			}
			finally
			{
				_dzPrintState = PrintState.preview;
			}

		}
		public void ExportImage(ImageType type)
		{
			ExportImage(type, 1, this.TotalPage, null);
		}
		public void ExportImage(ImageType type, string strFileName)
		{
			ExportImage(type, 1, this.TotalPage, strFileName);
		}
		public void ExportImage(ImageType type, int fromPage, int toPage)
		{
			ExportImage(type, fromPage, toPage, null);
		}
		/// <summary>
		/// Exports the page range as an image file in the chosen format.
		/// </summary>
		public void ExportImage(ImageType type, int fromPage, int toPage, string strFileName)
		{
			if(_dzPrintState != PrintState.preview)
				return;

			System.Drawing.Imaging.ImageFormat format = null;

			try
			{
				switch(type)
				{
					case ImageType.PNG:
						format = System.Drawing.Imaging.ImageFormat.Png;
						break;
					case ImageType.JPG:
						format = System.Drawing.Imaging.ImageFormat.Jpeg;
						break;
					case ImageType.BMP:
						format = System.Drawing.Imaging.ImageFormat.Bmp;
						break;
					case ImageType.TIFF:
						format = System.Drawing.Imaging.ImageFormat.Tiff;
						break;
					case ImageType.GIF:
						format = System.Drawing.Imaging.ImageFormat.Gif;
						break;
					// Any ImageType not matched above is written as JPEG.
					default:
						format = System.Drawing.Imaging.ImageFormat.Jpeg;
						break;

				}
				_printDocument.PrinterSettings.FromPage = fromPage;
				_printDocument.PrinterSettings.ToPage = toPage;
				_imageCreator = new ImageCreator(_reportTemplate.Name);
				_imageCreator.UserAutoLaunch = UserAutoLaunch;
				_imageCreator.ImageFormat = format;
				_imageCreator.ExportScale = _exportScale;
				if(_imageCreator.SetFileName(strFileName))
				{
					_dzPrintState = PrintState.img;
					ExportPrint();
					// The flag passed to WriteToFile is true only when the caller gave no file
					// name.
					_imageCreator.WriteToFile(string.IsNullOrEmpty(strFileName));
					ForceOneEndPrint(_imageCreator.SaveFileName);
				}
			}
			catch(Exception ex)
			{
				_dzPrintState = PrintState.preview;
				if(this.Parent is null)
				{
					MessageBox.Show(ex.ToString());
				}
				else
				{
					throw;
				}
			}
			finally
			{
				_dzPrintState = PrintState.preview;
			}


		}

		public void ExportTiffForFax()
		{
			// The default overloads use file mode, no auto-run and no cover, and through the
			// seven-argument overload they turn compression conversion on.
			ExportTiffForFax(1, this.TotalPage, string.Empty, false, TiffSaveType.FileMode);
		}
		public void ExportTiffForFax(string strFileName)
		{
			ExportTiffForFax(1, this.TotalPage, strFileName, false, TiffSaveType.FileMode);
		}
		public void ExportTiffForFax(int fromPage, int toPage)
		{
			ExportTiffForFax(fromPage, toPage, string.Empty, false, TiffSaveType.FileMode);
		}
		public void ExportTiffForFax(int fromPage, int toPage, string strFileName)
		{
			ExportTiffForFax(fromPage, toPage, strFileName, false, TiffSaveType.FileMode);
		}

		public void ExportTiffForFax(int fromPage, int toPage, string strFileName, bool isAutoRun)
		{
			ExportTiffForFax(fromPage, toPage, strFileName, isAutoRun, TiffSaveType.FileMode);
		}
		public void ExportTiffForFax(int fromPage, int toPage, string strFileName, bool isAutoRun, TiffSaveType saveType)
		{
			ExportTiffForFax(fromPage, toPage, strFileName, isAutoRun, saveType, false, string.Empty);
		}
		public void ExportTiffForFax(int fromPage, int toPage, string strFileName, bool isAutoRun, TiffSaveType saveType, bool isUseCover, string strCoverFilePath)
		{
			ExportTiffForFax(fromPage, toPage, strFileName, isAutoRun, saveType, isUseCover, strCoverFilePath, true);
		}
		/// <summary>
		/// Full fax TIFF export. The order is: configure the creator, run ExportPrint, write the
		/// file or stream, optionally combine the cover page (stream mode only), optionally convert
		/// the compression, then finish the print.
		/// </summary>
		public void ExportTiffForFax(int fromPage, int toPage, string strFileName, bool isAutoRun, TiffSaveType saveType, bool isUseCover, string strCoverFilePath, bool isConvertCompress)
		{
			if(this._dzPrintState != PrintState.preview)
				return;

			try
			{
				_printDocument.PrinterSettings.FromPage = fromPage;
				_printDocument.PrinterSettings.ToPage = toPage;
				_tiffCreator = new TiffCreator(strFileName)
				{
					ExportScale = _exportScale
				};
				// A TiffSaveType other than FileMode or StreamMode leaves the creator's default
				// save type, and neither write branch below runs for it.
				if(saveType == TiffSaveType.FileMode)
				{
					_tiffCreator.ImageSaveType = TiffCreator.SaveType.FileMode;
				}
				else if(saveType == TiffSaveType.StreamMode)
				{
					_tiffCreator.ImageSaveType = TiffCreator.SaveType.SteramMode;
				}
				_tiffCreator.IsUserCoverFile = isUseCover;
				_tiffCreator.CoverFilePath = strCoverFilePath;
				if(_tiffCreator.SetFileName(strFileName))
				{
					_dzPrintState = PrintState.TiffForFax;
					ExportPrint();
					if(saveType == TiffSaveType.FileMode)
					{
						// When compression conversion follows, auto-run is passed as false here
						// and handed to ChangeCompressType instead, so the file is opened only
						// after its final conversion.
						if(!isConvertCompress)
						{
							_tiffCreator.WriteToFile(isAutoRun);
						}
						else
							_tiffCreator.WriteToFile(false);
					}
					else if(saveType == TiffSaveType.StreamMode)
					{
						_tiffCreator.WriteToStream();
						if(isUseCover)
						{
							if(!isConvertCompress)
							{
								_tiffCreator.CombineCover(isAutoRun);
							}
							else
								_tiffCreator.CombineCover(false);
						}
					}
					if(isConvertCompress)
					{
						_tiffCreator.ChangeCompressType(isAutoRun);
					}

					ForceOneEndPrint(_tiffCreator.FilePath);
				}
			}
			catch(Exception ex)
			{
				_dzPrintState = PrintState.preview;
				if(this.Parent is null)
				{
					MessageBox.Show(ex.ToString());
				}
				else
				{
					throw;
				}
			}
			finally
			{
				_dzPrintState = PrintState.preview;
				// Runs after every call that passed the state guard; the creator is disposed and
				// cleared so the next call builds a new one.
				this._tiffCreator.Dispose();
				this._tiffCreator = null;
			}


		}

		/// <summary>
		/// Sets the viewer zoom for components and redraws. Values outside 0.1–10 and values equal
		/// to the current scale are ignored.
		/// </summary>
		public void SetComponentScale(float sclae)
		{
			if(sclae < 0.1 || sclae > 10)
			{
				return;
			}
			if(this._BookMark == null || this._BookMark.ReportTemplate == null)
			{
				return;
			}
			if(this.uxPage1 != null && this.uxPage1.ComponentScale == sclae)
			{
				return;
			}

			bool useRefresh = false;

			//차트가 포함된 경우 ResetRerporttemplate을 재호출 해야함
			foreach(BandData band in _reportTemplate.GetChildComponent<BandData>(true))
			{
				if(band.ControlList.ContainType(typeof(ControlChart)) ||
					band.ControlList.ContainType(typeof(ControlCrossTabTable)) ||
					band.IsContainTypeDynamicTable)
				{
					useRefresh = true;
				}

				// 보고서에 차트가 있으나 리전인 경우 useRefresh를 명시적으로 false로 설정
				if (band.ControlList.ContainType(typeof(ControlRegion)))
				{
					useRefresh = false;
					break;
				}
			}

			// The template's paste mode overrides the band scan: Paste forces the light refresh,
			// Cut forces the full refresh.
			switch (this._reportTemplate.PasteMode)
			{
				case ReportTemplate.PasteModes.Paste:
					useRefresh = false;
					break;
				case ReportTemplate.PasteModes.Cut:
					useRefresh = true;
					break;
				default:
					break;
			}

			if(uxPage1 == null)
				return;
			uxPage1.ComponentScale = sclae;
			// Each report receives the scale too, so later layout uses the same value as the page
			// control.
			foreach(Report rpt in _reportTemplate.ReportList)
			{
				rpt._viewerScale = sclae;
			}

			// Drawing is skipped while printing has not finished; only the new scale is stored.
			if(isEndofprint)
			{
				if(useRefresh)
					this.ViewRefresh();
				else
					this.uxPage1.RefreshUxReport();
			}



		}

		public string Save(string strFilePath, string strAlias)
		{
			return SaveAliasFile(strFilePath, strAlias);
		}

		/// <summary>
		/// Saves the template as a DRF file named &lt;name&gt;_&lt;alias&gt;&lt;ext&gt; in
		/// strFilePath and returns the result of Common.Save. An empty string is returned when
		/// there is no template or no folder is given.
		/// </summary>
		public string SaveAliasFile(string strFilePath, string strAlias)
		{
			string strReturn = string.Empty;
			string strResultAlias = string.Empty;
			try
			{
				if(this._reportTemplate != null)
				{
					if(string.IsNullOrEmpty(strFilePath) == false)
					{
						// Trailing spaces and backslashes are removed so Path.Combine does not
						// produce doubled separators.
						strFilePath = strFilePath.TrimEnd(' ', '\\');
						string strFileName = System.IO.Path.GetFileName(_reportTemplate.SavedLocation);
						string fname = System.IO.Path.GetFileNameWithoutExtension(strFileName);
						string ext = System.IO.Path.GetExtension(strFileName);
						string backupFileName = string.Format("{0}_{1}{2}", fname, strAlias, ext);

						int dupplicate = 0;
						//별칭으로 이름변경후 같은 이름의 파일이 mas에 기존에 저장되어 있는 경우 no.(n) 형태로 별칭명을 부여
						string saveFilePath = System.IO.Path.Combine(strFilePath, backupFileName);
						strResultAlias = strAlias;
						// Adds a counter until the name is free. For example, with report.drf and
						// alias A, if report_A.drf exists it tries report_A(1).drf and the stored
						// alias becomes A(1). The "#####" format prints 1 as "1".
						while(System.IO.File.Exists(saveFilePath))
						{
							backupFileName = string.Format("{0}_{1}({2}){3}", fname, strAlias, (++dupplicate).ToString("#####"), ext);
							strResultAlias = string.Format("{0}({1})", strAlias, dupplicate.ToString("#####"));

							saveFilePath = System.IO.Path.Combine(strFilePath, backupFileName);
						}
						this._reportTemplate.FileInformation.FileAlias = strResultAlias;

						// Bands are put in sequence before the save, as in the Save overload
						// below.
						BandsInSequence();

						// SavedLocation keeps the template's own file name in the target folder,
						// and the alias is passed to Melralia.ReportDesigner.Components.Environment.Common.Save separately.
						this._reportTemplate.SavedLocation = System.IO.Path.Combine(strFilePath, strFileName);
						strReturn = Melralia.ReportDesigner.Components.Environment.Common.Save(this._reportTemplate, SaveFileType.DRF, FileMode.CreateNew, strResultAlias);//2020-02-16 명시적으로 CreateNew 추가
					}
				}
			}
			catch(Exception ex)
			{
				if(this.Parent is null)
				{
					MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
				}
				else
				{
					throw;
				}
			}
			return strReturn;
		}
		/// <summary>
		/// Saves the template as DRF into the given folder under its current file name. With no
		/// folder, SaveAs is used. Returns null when no template is loaded.
		/// </summary>
		public string Save(string strFilePath)
		{
			string strReturn = null;
			try
			{
				if(this._reportTemplate != null)
				{
					// A null path is treated as empty, so it goes to the SaveAs branch instead of
					// throwing.
					strFilePath = (strFilePath ?? string.Empty).TrimEnd(' ', '\\');
					BandsInSequence();
					if(string.IsNullOrEmpty(strFilePath) == false)
					{
						string strFileName = System.IO.Path.GetFileName(_reportTemplate.SavedLocation);
						// FileMode.CreateNew is passed for this path, unlike the SaveAs branch.
						this._reportTemplate.SavedLocation = string.Format("{0}\\{1}", strFilePath, strFileName);
						strReturn = Melralia.ReportDesigner.Components.Environment.Common.Save(this._reportTemplate, SaveFileType.DRF, FileMode.CreateNew);
					}
					else
					{
						strReturn = Melralia.ReportDesigner.Components.Environment.Common.SaveAs(this._reportTemplate, SaveFileType.DRF);
					}
				}
			}
			catch(Exception ex)
			{
				if(this.Parent is null)
				{
					MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
				}
				else
				{
					throw;
				}
			}
			return strReturn;
		}

		#endregion
		#endregion
	}
}
