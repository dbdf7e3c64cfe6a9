/*
 * Lays out one preview page at a time for the viewer form and backs its bookmark, search and
 * export helpers. Test takes a 1-based page number and snapshots every report's print state. When
 * the page belongs to another bookmark, it also switches the loaded bookmark data and script
 * engine. It then clones that page's print info through GetglovalInfo and draws reports into it
 * pass by pass until the page is judged full, recording the page's content bounds through
 * setMarginforCenter before restoring the snapshot. GetglovalInfo also fills the shared format
 * dictionary that MakeDRV later copies into a VirturePrintItems. SetFieldInfo and GetDziNameAtBand
 * bring the template's data tree in line with the loaded data set and save it back, and the
 * remaining methods toggle a PDF font marker file, show or hide the bookmark panel, search tree
 * nodes, order bands and step through external file paths.
 */
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Layers;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportViewer.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer
{
	public partial class ViewerForm2 : RDForm
	{
		private void Test(int index, PrintPageEventArgs e)
		{
			if (this.IsClosing)
			{
				return;
			}
			try
			{
				bool isPageFull = false;
				// Each report's print info and ignore flag are snapshotted here because the layout
				// below mutates them; they are put back after the loop, so rendering one page
				// leaves the shared state as it was.
				foreach (Report report in this._globalInfo.NeedPrintReportList)
				{
					report._tempdzPrintInfo = report._dzPrintInfo.Clone();
					report._tempIsIgnore = report.IsIgnore;
				}
				foreach (Report report in this._globalInfo.ReportList)
				{
					report._tempdzPrintInfo = report._dzPrintInfo.Clone();
					report._tempIsIgnore = report.IsIgnore;
				}
				foreach (Report report in this._globalInfo.RegionList)
				{
					report._tempdzPrintInfo = report._dzPrintInfo.Clone();
					report._tempIsIgnore = report.IsIgnore;
				}
				if (this._isLoadDRA && !this.preDrawWorker.IsBusy)
				{
					// _isBeforeSelectedIndex ends as the last bookmark still holding a script
					// engine, and selectedIndex as the last bookmark starting at or before this
					// page. Bookmarks starting at 0, 5 and 12 with index 7 give selectedIndex 1.
					int selectedIndex = 0;
					for (int i = 0; i < this.BookMarkList.Count; i++)
					{
						if (!this.BookMarkList[i].GlobalInfo.IsNullJintEngine())
						{
							this._isBeforeSelectedIndex = i;
						}
						if (this.BookMarkList[i].StartPage + 1 <= index)
						{
							selectedIndex = i;
						}
					}
					// The data and engine swap happens only when the page belongs to a different
					// bookmark from the one currently loaded.
					if (this.BookMarkList[this._isBeforeSelectedIndex].AliasName != this.BookMarkList[selectedIndex].AliasName)
					{
						this.BookMarkList[this._isBeforeSelectedIndex].GlobalInfo.PrintDataSet.ClearDataSet();
						this.LoadDataSetXml(selectedIndex);
						this.BookMarkList[this._isBeforeSelectedIndex].GlobalInfo.ClearJinEngine();
						// The old bookmark's pages start at its StartPage, which is 0-based like
						// glovaldzprintList.
						int pageIndex = this.BookMarkList[this._isBeforeSelectedIndex].StartPage;
						for (int j = 0; j < this.BookMarkList[this._isBeforeSelectedIndex].GlobalInfo.PageNumber; j++)
						{
							this.glovaldzprintList[pageIndex++].ClearJinEngine();
						}
						// _BookMark points at the new bookmark while its pages set up their script
						// parameters, and is reset to _LastBookMark once the bind scripts have
						// run.
						this._BookMark = this.BookMarkList[selectedIndex];
						for (int k = 0; k < this._BookMark.GlobalInfo.PageNumber; k++)
						{
							this.glovaldzprintList[this._BookMark.StartPage + k].SetJintParams();
							this.glovaldzprintList[this._BookMark.StartPage + k].SetDebugMode(true);
						}
						// index - 1 turns the 1-based page number into the 0-based list slot.
						this.BookMarkList[selectedIndex].GlobalInfo = this.glovaldzprintList[index - 1].Clone();
						foreach (Report report in this.BookMarkList[selectedIndex].ReportTemplate.ReportList)
						{
							// Bind scripts run against the form-wide _globalInfo, not the per-page
							// clone.
							report._dzPrintInfo.globalInfo = this._globalInfo;
							report.RunScriptOnBind(report._dzPrintInfo);
						}
						this._BookMark = this._LastBookMark;
					}
				}
				this.GetglovalInfo(index);
				this._1PageglobalInfo.TotalPage = this.TotalPage;
				// A 1x1 bitmap provides a Graphics object for off-screen measuring and drawing.
				this._1PageglobalInfo.Graphics = Graphics.FromImage(new Bitmap(1, 1));
				bool continuePrinting = false;
				float lastStartPosition = 0f;
				// Each pass places the current report on the page; continuePrinting requests
				// another pass on the same page even after isPageFull is set.
				while (!isPageFull || continuePrinting)
				{
					if (this.IsClosing)
					{
						return;
					}
					this._1PageglobalInfo.Components = this.TempListForTest;
					if (continuePrinting)
					{
						this._1PageglobalInfo.SetReport();
					}
					else
					{
						this._1PageglobalInfo.GetReport();
					}

					this._1PageglobalInfo.SetReportInfo(true);
					continuePrinting = false;
					// A false PaperDirection swaps the paper's width and height; both sides are
					// scaled by _hardMarginRatio.
					if (!this._1PageglobalInfo.Report.PaperDirection)
					{
						this.uxPage1.ReportSize =
							Size.Round(new SizeF(this.PrintDocument.DefaultPageSettings.PaperSize.Height *
							                     this._hardMarginRatio,
								this.PrintDocument.DefaultPageSettings.PaperSize.Width * this._hardMarginRatio));
					}
					else
					{
						this.uxPage1.ReportSize =
							Size.Round(new SizeF(this.PrintDocument.DefaultPageSettings.PaperSize.Width *
							                     this._hardMarginRatio,
								this.PrintDocument.DefaultPageSettings.PaperSize.Height * this._hardMarginRatio));
					}

					this.SetuxPageReoprtLocation();
					int formIndex = 0;
					// Draws up to MultyFormCount copies of the report stacked downward, stopping
					// as soon as the report reports itself printed.
					while (this._1PageglobalInfo.Report.MultyFormCount > formIndex &&
					       !this._1PageglobalInfo.Report.WasPrinted)
					{
						this._1PageglobalInfo.Report._dzPrintInfo.HasMorePage = false;

						if (this._1PageglobalInfo.Report.Parent != null)
						{
							// The bottom margin is shifted by one report height per copy only for
							// the Drawgraphics call and then shifted back. For example, copy 2
							// (formIndex 1) of a report 300 high draws 300 lower.
							this._1PageglobalInfo.Report._dzPrintInfo.PageEveryBottomMargin.Y +=
								this._1PageglobalInfo.Report.Size.Height * formIndex;
							this._1PageglobalInfo.Report.Drawgraphics();
							this._1PageglobalInfo.Report._dzPrintInfo.PageEveryBottomMargin.Y -=
								this._1PageglobalInfo.Report.Size.Height * formIndex;
						}

						if (this._1PageglobalInfo.Report.WasPrinted &&
						    !this._1PageglobalInfo.Report._dzPrintInfo.HasMorePage &&
						    (this._1PageglobalInfo.Report.Parent as ReportTemplate).IsLinkedReport)
						{
							// Peeks at the next report by stepping ReportIndex forward, then steps
							// back in both cases. Only a matching paper direction lets the next
							// linked report continue on this page from the current start position.
							this._1PageglobalInfo.ReportIndex++;
							if (this._1PageglobalInfo.Report.PaperDirection !=
							    this._1PageglobalInfo.GetTempReport().PaperDirection)
							{
								this._1PageglobalInfo.ReportIndex--;
							}
							else
							{
								this._1PageglobalInfo.ReportIndex--;
								this._1PageglobalInfo.PrintStartPosition =
									this._1PageglobalInfo.Report._dzPrintInfo.PrintStartPosition;
								continuePrinting = true;
							}
						}
						else if (this._1PageglobalInfo.Report.ForceNewPage)
						{
							// A forced new page starts the next copy below the copies drawn so
							// far: after formIndex 1 with height 300, the start position is 600.
							this._1PageglobalInfo.Report._dzPrintInfo.PrintStartPosition =
								this._1PageglobalInfo.Report.Size.Height * (formIndex + 1);
						}
						else
						{
							// Otherwise the remaining content continues on this page from where
							// the report stopped.
							continuePrinting = true;
							this._1PageglobalInfo.PrintStartPosition =
								this._1PageglobalInfo.Report._dzPrintInfo.PrintStartPosition;
						}

						formIndex++;
					}

					// The page's content bounds and the report margin are recorded before the
					// report bookkeeping below changes anything.
					this.setMarginforCenter(this._1PageglobalInfo.Report, this.TempListForTest, index);
					if (!this._1PageglobalInfo.Report.WasPrinted &&
					    this._1PageglobalInfo.Report._dzPrintInfo.HasMoreReport)
					{
						this._1PageglobalInfo.ReportIndex++;
					}

					// A finished annex report is dropped from the front of the pending annex list.
					// A finished normal report leaves ReportList when it has no more instances, or
					// when it has more but sits first; reports from ReportIndex onward are then
					// marked unprinted for the next pass.
					if (this._1PageglobalInfo.Report.WasPrinted)
					{
						if (this._1PageglobalInfo.Report.AnnexPaper)
						{
							this._1PageglobalInfo.NeedPrintReportList.RemoveAt(0);
						}
						else
						{
							if (this._1PageglobalInfo.Report._dzPrintInfo.HasMoreReport)
							{
								if (this._1PageglobalInfo.ReportList.IndexOf(this._1PageglobalInfo.Report) == 0)
								{
									this._1PageglobalInfo.ReportList.Remove(this._1PageglobalInfo.Report);
								}
							}
							else
							{
								this._1PageglobalInfo.ReportList.Remove(this._1PageglobalInfo.Report);
							}

							for (int l = this._1PageglobalInfo.ReportIndex;
								 l < this._1PageglobalInfo.ReportList.Count;
								 l++)
							{
								this._1PageglobalInfo.ReportList[l].WasPrinted = false;
							}
						}
					}

					// Any pending annex report makes the page full.
					if (this._1PageglobalInfo.NeedPrintReportList.Count > 0)
					{
						this._1PageglobalInfo.hasmoreAnnexReport = true;
						isPageFull = true;
					}
					else
					{
						this._1PageglobalInfo.hasmoreAnnexReport = false;
					}

					// When no printable report remains and no annex is pending, the page ends here
					// and the loop exits.
					bool hasRemainingReport = false;
					foreach (Report report in this._1PageglobalInfo.ReportList)
					{
						if (!report.IsIgnore && !report.WasPrinted)
						{
							hasRemainingReport = true;
							break;
						}
					}

					if (!hasRemainingReport && this._1PageglobalInfo.NeedPrintReportList.Count == 0)
					{
						isPageFull = false;
						break;
					}

					// Any non-ignored report marks the page full. The check below overrides this:
					// a non-forced report whose next start position is still less than its real
					// height keeps the loop filling this page.
					foreach (Report report in this._1PageglobalInfo.ReportList)
					{
						if (!report.IsIgnore)
						{
							isPageFull = true;
						}
					}

					if (!this._1PageglobalInfo.Report.ForceNewPage &&
					    this._1PageglobalInfo.PrintStartPosition <
					    this._1PageglobalInfo.Report.RealSize.Height)
					{
						isPageFull = false;
					}

					// Pending cross-tab output always ends the page.
					if (this._1PageglobalInfo.Report._dzPrintInfo.HasMoreCrossTab)
					{
						isPageFull = true;
					}

					// If a pass left the start position unchanged, further passes would repeat the
					// same state, so the page is closed. This also applies when the first pass
					// leaves the position at 0.
					if (lastStartPosition == this._1PageglobalInfo.PrintStartPosition)
					{
						continuePrinting = false;
						if (!isPageFull)
						{
							isPageFull = true;
						}
					}

					lastStartPosition = this._1PageglobalInfo.PrintStartPosition;
				}

				this._1PageglobalInfo.Report._dzPrintInfo.IsFirstPage = false;
				// The content width is the wider of the page width and the rightmost drawn
				// position, so content that overflows widens ReportComponentsSize.
				if (this._1PageglobalInfo.Report._dzPrintInfo.MaxRightPosition > this.uxPage1.ReportSize.Width)
				{
					this.uxPage1.ReportComponentsSize =
						Size.Round(new SizeF(this._1PageglobalInfo.Report._dzPrintInfo.MaxRightPosition,
							this.uxPage1.ReportSize.Height));
				}
				else
				{
					this.uxPage1.ReportComponentsSize =
						Size.Round(new SizeF(this.uxPage1.ReportSize.Width,
							this.uxPage1.ReportSize.Height));
				}

				foreach (Report report in this._globalInfo.NeedPrintReportList)
				{
					report._dzPrintInfo = report._tempdzPrintInfo;
					report.IsIgnore = report._tempIsIgnore;
				}

				foreach (Report report in this._globalInfo.ReportList)
				{
					report._dzPrintInfo = report._tempdzPrintInfo;
					report.IsIgnore = report._tempIsIgnore;
				}

				foreach (Report report in this._globalInfo.RegionList)
				{
					report._dzPrintInfo = report._tempdzPrintInfo;
					report.IsIgnore = report._tempIsIgnore;
				}
			}
			catch (Exception)
			{
				// Errors are rethrown only while the form is open and has a parent; otherwise
				// layout stops silently.
				if (!this.IsClosing && this.Parent != null)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Computes the smallest box around all components in viewer coordinates, using -1 as unset
		/// for left and top and a running maximum for right and bottom. Components spanning x 10 to
		/// 50 and 30 to 80 give left 10 and right 80; an empty list leaves all four at -1.
		/// </summary>
		private void setMarginforCenter(Report report, List<ComponentsObject> list, int index)
		{
			float top = -1f;
			float left = -1f;
			float right = -1f;
			float bottom = -1f;
			foreach (ComponentsObject componentsObject in list)
			{
				left = ((left == -1f || left > componentsObject.AbsoluteInViewerOffset.X + componentsObject.Rectangle.Left)
					? (componentsObject.AbsoluteInViewerOffset.X + componentsObject.Rectangle.Left)
					: left);
				top = ((top == -1f || top > componentsObject.AbsoluteInViewerOffset.Y + componentsObject.Rectangle.Top)
					? (componentsObject.AbsoluteInViewerOffset.Y + componentsObject.Rectangle.Top)
					: top);
				right = ((right > componentsObject.AbsoluteInViewerOffset.X + componentsObject.Rectangle.Right)
					? right
					: (componentsObject.AbsoluteInViewerOffset.X + componentsObject.Rectangle.Right));
				bottom =
					((bottom > componentsObject.AbsoluteInViewerOffset.Y + componentsObject.Rectangle.Bottom) ? bottom : (componentsObject.AbsoluteInViewerOffset.Y + componentsObject.Rectangle.Bottom));
			}

			// The right and bottom edges go into the rectangle's Width and Height slots, and both
			// lists are indexed by the 0-based page slot.
			this.uxPage1.RectangleListPerPage[index - 1] = new RectangleF(left, top, right, bottom);
			this.uxPage1.MarginListPerPage[index - 1] = new PointF(report.Margin.X, report.Margin.Y);
		}

		/// <summary>
		/// Takes the last bookmark starting before the 1-based page index and loads its format
		/// table into Melralia.ReportDesigner.Components.Environment.Common._formatDic1, matching rows to EformatType by name. It then clones that
		/// page's print info. The offset inside the bookmark is index - 1 - startPage: StartPage 4
		/// and index 7 give 2. Returns null when no bookmark qualifies, and startPage stays 0.
		/// </summary>
		private BookMark GetglovalInfo(int index)
		{
			int startPage = 0;
			BookMark lastbookMarkTmp = null;
			// The loop stops at the first bookmark starting at or after index, so it yields the
			// last earlier bookmark only when BookMarkList is ordered by StartPage.
			foreach (BookMark item in this.BookMarkList)
			{
				if (item.StartPage >= index)
				{
					break;
				}

				lastbookMarkTmp = item;
				startPage = item.StartPage;
			}

			if (lastbookMarkTmp != null)
			{
				// Each row's key is compared with every EformatType name. Unmatched keys are
				// skipped and later rows overwrite earlier ones; entries the table lacks keep
				// their previous values, because the dictionary is not cleared here.
				var enumerator = lastbookMarkTmp.DataFormatDic.Rows.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					foreach (EformatType eformatType in Enum.GetValues(typeof(EformatType)))
					{
						if (eformatType.ToString() == dataRow["key"].ToString())
						{
							Melralia.ReportDesigner.Components.Environment.Common._formatDic1[eformatType] = (string)dataRow["value"];
						}
					}
				}
			}

			this._1PageglobalInfo = this.glovaldzprintList[index - 1].Clone();
			this._1PageglobalInfo.getAllReportDzPrintInfo(index - 1 - startPage);
			this.dzliststartpagenum = index - 1 - startPage;
			return lastbookMarkTmp;
		}

		/// <summary>
		/// Toggles a marker file under the startup folder. Per the messages shown, deleting an
		/// existing file switches PDF output to embedding fonts, and creating an empty one switches
		/// it to not embedding them.
		/// </summary>
		private void ChangePDFMode()
		{
			string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "print\\DRFOption.INI");

			if (File.Exists(path))
			{
				File.Delete(path);
				MessageBox.Show("PDF 변환 모드 : 폰트 포함 \n\n생성되는 PDF파일의 글꼴 속성을 폰트 포함으로 변경합니다.\nAdobeReader의 파일(F) → 속성(E) → 글꼴 탭에서 확인하실 수 있습니다.");
			}
			else
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				// The using block closes the new file's handle at once, leaving an empty file.
				using (File.Create(path))
				{
				}

				MessageBox.Show("PDF 변환 모드 : 폰트미포함 \n\n생성되는 PDF파일의 글꼴 속성을 폰트 미포함으로 변경합니다.\nAdobeReader의 파일(F) → 속성(E) → 글꼴 탭에서 확인하실 수 있습니다.");
			}
		}

		/// <summary>
		/// Adds to the template's data tree any tables, fields and parameters that appear in the
		/// loaded data but are missing from it. The DRF file is rewritten only when a field, DZI or
		/// parameter was added. Any exception is swallowed, so a failed update shows no error.
		/// </summary>
		private void SetFieldInfo()
		{
			try
			{
				if (this._isColumnSet || this._BookMark == null || this._reportTemplate == null ||
				    this._globalInfo.PrintDataSet == null)
				{
					return;
				}

				// There is nothing to learn when the data set is empty or holds a single DataSet
				// with no tables.
				if (this._globalInfo.PrintDataSet.Count() <= 0 ||
				    (this._globalInfo.PrintDataSet.Count() == 1 &&
				     this._globalInfo.PrintDataSet[0].Tables.Count <= 0))
				{
					return;
				}

				if (string.IsNullOrEmpty(this._drfFilePath))
				{
					return;
				}

				bool isUpdate = false;
				string drfPath = this._drfFilePath;
				DataTree dataTree = this._reportTemplate.DataTree;
				DataSet dataSet = this._globalInfo.PrintDataSet[0].Copy();
				Dictionary<string, object> parameters = this._globalInfo.PrintDataSet.Params;
				DZITable dziTable = null;
				DZIField dziField = null;
				// With exactly one DZI, the existing schema is extended; with none, a whole DZI is
				// built from the data.
				if (dataTree.DZIList == null || dataTree.DZIList.Count <= 1)
				{
					if (dataSet != null && dataTree.DZIList != null && dataTree.DZIList.Count == 1)
					{
						foreach (DataTable table in dataSet.Tables)
						{
							// With several tables, each is matched to a DZI table by name,
							// ignoring case. With a single table, it maps to the first DZI table
							// whatever that table is called.
							if (dataSet.Tables.Count > 1)
							{
								dziTable =
									dataTree.DZIList[0].DZITableList.Find((DZITable findDziTable) =>
									{
										return findDziTable.Name.Equals(table.TableName,
											StringComparison.CurrentCultureIgnoreCase);
									});
							}
							else if (dataTree.DZIList[0].DZITableList.Count > 0)
							{
								dziTable = dataTree.DZIList[0].DZITableList[0];
							}
							else
							{
								dziTable = null;
							}

							if (dziTable == null)
							{
								dziTable = new DZITable();
								dziTable.Name = table.TableName;
								dataTree.DZIList[0].DZITableList.Add(dziTable);
							}

							foreach (object columnItem in table.Columns)
							{
								DataColumn field = (DataColumn)columnItem;
								// DRDSTempDecimalCol and DRDSEQ columns are skipped. Field names
								// are matched ignoring case, and only a newly added field sets
								// isUpdate.
								if (!field.ColumnName.Equals("DRDSTempDecimalCol",
									    StringComparison.CurrentCultureIgnoreCase) &&
								    !field.ColumnName.Equals("DRDSEQ", StringComparison.CurrentCultureIgnoreCase))
								{
									dziField =
										dziTable.DZIFieldList.Find((DZIField findDziField) =>
										{
											return findDziField.Name.ToUpper().Equals(field.ColumnName.ToUpper());
										});
									if (dziField == null)
									{
										dziField = new DZIField();
										dziField.Name = field.ColumnName;
										dziTable.DZIFieldList.Add(dziField);
										isUpdate = true;
									}
								}
							}
						}
					}
					else
					{
						// The new DZI takes its own name, and the name for a default-named table,
						// from the first entry GetDziNameAtBand yields. It falls back to
						// DataSetName and DataTableName.
						Dictionary<string, List<string>> nameDic = this.GetDziNameAtBand(this._reportTemplate);
						DZI dzi = new DZI();
						string befName = "";
						foreach (var item in nameDic)
						{
							dzi.Name = item.Key;
							befName = item.Value[0];
							break;

						}

						if (string.IsNullOrEmpty(dzi.Name))
						{
							dzi.Name = "DataSetName";
						}

						foreach (DataTable dataTable in dataSet.Tables)
						{
							DZITable dzitable = new DZITable();
							if (dataTable.TableName != this._defaultTableName)
							{
								dzitable.Name = dataTable.TableName;
							}
							else
							{
								if (!string.IsNullOrEmpty(befName))
								{
									dzitable.Name = befName;
								}
								else
								{
									dzitable.Name = "DataTableName";
								}
							}

							foreach (object columnItem in dataTable.Columns)
							{
								DataColumn column = (DataColumn)columnItem;
								if (column.ColumnName != "DRDSTempDecimalCol" &&
								    column.ColumnName != "DRDSEQ")
								{
									DZIField dzifield = new DZIField();
									dzifield.Name = column.ColumnName;
									dzitable.DZIFieldList.Add(dzifield);
								}
							}

							dzi.DZITableList.Add(dzitable);
						}

						dataTree.DZIList.Add(dzi);
						isUpdate = true;
					}
				}

				// Each data-set parameter missing from ParameterList, compared ignoring case, is
				// appended.
				foreach (string key in parameters.Keys)
				{
					DZIField paramField = dataTree.ParameterList.Find((DZIField findDziField) =>
					{
						return !string.IsNullOrEmpty(findDziField.Name) && findDziField.Name.ToUpper().Equals(key.ToUpper());
					});
					if (paramField == null)
					{
						paramField = new DZIField();
						paramField.Name = key;
						dataTree.ParameterList.Add(paramField);
						isUpdate = true;
					}
				}

				if (isUpdate)
				{
					// The file's last-write time is read before saving and written back
					// afterwards, so the schema update leaves the file's timestamp unchanged.
					DateTime dateTime = default(DateTime);
					if (!string.IsNullOrEmpty(drfPath))
					{
						FileInfo fileInfo = new FileInfo(drfPath);
						dateTime = fileInfo.LastWriteTime;
					}

					Melralia.ReportDesigner.Components.Environment.Common.FileUpdate(drfPath, dataTree);
					FileInfo fileInfo2 = new FileInfo(drfPath);
					fileInfo2.LastWriteTime = dateTime;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Maps each DziName used by data bands on the second layer (Layers[1]) of every report to
		/// its distinct table names, in the order first met. Bands with an empty DziName are
		/// ignored.
		/// </summary>
		private Dictionary<string, List<string>> GetDziNameAtBand(ReportTemplate reportTemplate)
		{
			BandData bandData = null;
			Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
			foreach (Report report in reportTemplate.ReportList)
			{
				foreach (object band in ((IEnumerable)report.Layers[1].Bands))
				{
					BandObject bandObject = (BandObject)band;
					if (bandObject is BandData)
					{
						bandData = (bandObject as BandData);
						if (!string.IsNullOrEmpty(bandData.DziName))
						{
							if (!dictionary.ContainsKey(bandData.DziName))
							{
								dictionary.Add(bandData.DziName, new List<string>());
							}

							if (!dictionary[bandData.DziName].Contains(bandData.DataTableName))
							{
								dictionary[bandData.DziName].Add(bandData.DataTableName);
							}
						}
					}
				}
			}

			return dictionary;
		}

		/// <summary>
		/// Builds a VirturePrintItems for a .drv file in the downloads folder under
		/// MyDocumentsPath. It holds the original template, the first data set, the parameters, the
		/// format dictionary and the font flags, and is null when there is no template. _vmTempPath
		/// is set along the way.
		/// </summary>
		private VirturePrintItems MakeDRV(bool isPrintInfo)
		{
			string fileName = "";
			string templateName = "";
			string vrvPath = "";
			VirturePrintItems virturePrintItems = null;
			if (this._reportTemplate != null)
			{
				templateName = Path.GetFileNameWithoutExtension(this._reportTemplate.SavedLocation);
				// Without a saved location, the name comes from the template's Name; a template
				// saved as Sales.drf gives Sales.drv.
				if (!string.IsNullOrEmpty(templateName))
				{
					fileName = string.Format("{0}.drv", templateName);
				}
				else
				{
					fileName = string.Format("{0}.drv", Path.GetFileNameWithoutExtension(this._reportTemplate.Name));
				}

				this._vmTempPath = System.IO.Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, "downloads");
				vrvPath = string.Format("{0}\\{1}", this._vmTempPath, fileName);
				virturePrintItems = new VirturePrintItems(vrvPath);
				virturePrintItems.ReportTemplate = this._reportTemplateOrign;
				// The data set is attached only when the first one has tables.
				if (this._globalInfo.PrintDataSet.Count() > 0 &&
				    this._globalInfo.PrintDataSet[0].Tables.Count > 0)
				{
					virturePrintItems.DataSet = this._globalInfo.PrintDataSet[0];
				}

				// Printer settings are copied only on request. When PrintFileName is empty, this
				// writes "1" into the form's own PrintDocument first.
				if (isPrintInfo && this._printDocument.PrinterSettings != null)
				{
					if (string.IsNullOrEmpty(this._printDocument.PrinterSettings.PrintFileName))
					{
						this._printDocument.PrinterSettings.PrintFileName = "1";
					}

					virturePrintItems.PrintInfo.SetPrintInfo(this._printDocument.PrinterSettings,
						this._printDocument.DefaultPageSettings);
				}

				if (this._globalInfo.PrintDataSet.Params.Count > 0)
				{
					foreach (KeyValuePair<string, object> param in
					         this._globalInfo.PrintDataSet.Params)
					{
						virturePrintItems.DataParam.Rows.Add(new object[]
						{
							param.Key,
							param.Value
						});
					}
				}

				// These are the format entries GetglovalInfo last loaded into _formatDic1, stored
				// as key and value rows.
				if (Melralia.ReportDesigner.Components.Environment.Common._formatDic1.Count > 0)
				{
					foreach (KeyValuePair<EformatType, string> format in
					         Melralia.ReportDesigner.Components.Environment.Common._formatDic1)
					{
						virturePrintItems.DataFormatDic.Rows.Add(new object[]
						{
							format.Key,
							format.Value
						});
					}
				}

				virturePrintItems.FontStyle = Melralia.ReportDesigner.Components.Environment.Common._fontStyle;
				virturePrintItems.EmptyReport = Melralia.ReportDesigner.Components.Environment.Common._emptyReport;
				virturePrintItems.AutoFont = Melralia.ReportDesigner.Components.Environment.Common._autoFont;
			}

			return virturePrintItems;
		}

		/// <summary>
		/// AUTO shows the bookmark panel only when there is more than one bookmark; any other
		/// unmatched value leaves the panel shown.
		/// </summary>
		private void SetBookMarkVisiblie()
		{
			bool panel1Collapsed = false;
			if (this.VisibleBookMark == ViewerForm2.BookMarkVisible.AUTO)
			{
				if (this.BookMarkList.Count > 1)
				{
					panel1Collapsed = false;
				}
				else
				{
					panel1Collapsed = true;
				}
			}
			else if (this.VisibleBookMark == ViewerForm2.BookMarkVisible.VISIBLE)
			{
				panel1Collapsed = false;
			}
			else if (this.VisibleBookMark == ViewerForm2.BookMarkVisible.INVISIBLE)
			{
				panel1Collapsed = true;
			}

			this.splitContainer1.Panel1Collapsed = panel1Collapsed;
			this.Refresh();
		}

		/// <summary>
		/// Searches depth-first, parent before children, with a case-insensitive substring match;
		/// an empty search text matches every node.
		/// </summary>
		private void FindNode(TreeNodeCollection nodes, string strFindTxt)
		{
			foreach (object node in nodes)
			{
				TreeNode treeNode = (TreeNode)node;
				if (treeNode.Text.ToUpper().Contains(strFindTxt.ToUpper()))
				{
					this._nodeArray.Add(treeNode);
				}

				this.FindNode(treeNode.Nodes, strFindTxt);
			}
		}

		/// <summary>
		/// Each call selects the next match, and a changed search text rebuilds the matches. When
		/// the matches run out, the remembered text is cleared, so the next call with the same text
		/// starts again from the first match.
		/// </summary>
		private void Search()
		{
			if (this.txtTitleSearch.Text != this._strFindingTxt)
			{
				this._nodeArray.Clear();
				this._strFindingTxt = this.txtTitleSearch.Text;
				this.FindNode(this.treeView1.Nodes, this.txtTitleSearch.Text);
				this._nodeEnumerator = this._nodeArray.GetEnumerator();
			}

			if (this._nodeEnumerator.MoveNext())
			{
				this.treeView1.SelectedNode = (this._nodeEnumerator.Current as TreeNode);
				this.txtTitleSearch.Focus();
				return;
			}

			this._strFindingTxt = "";
		}

		/// <summary>
		/// Orders the bands of every layer. For the layer named DesignLayer only, it also removes
		/// the child footer bands listed in _childFooterBandHasMaster from each data band.
		/// </summary>
		private void BandsInSequence()
		{
			foreach (object reportItem in ((IEnumerable)this._reportTemplate.ReportList))
			{
				Report report = (Report)reportItem;
				foreach (Layer layer in report.Layers)
				{
					layer.Bands.InSequence();
					if (layer.Name == "DesignLayer")
					{
						this.ArrangeMentDetailBandData(layer);
					}
				}
			}
		}

		private void ArrangeMentDetailBandData(Layer layer)
		{
			// Nothing is removed when the list of child footer bands with a master is empty.
			if (this._childFooterBandHasMaster.Count > 0)
			{
				foreach (object band in ((IEnumerable)layer.Bands))
				{
					BandObject bandObject = (BandObject)band;
					if (bandObject is BandData)
					{
						foreach (BandData value in this._childFooterBandHasMaster)
						{
							if (bandObject.ChildFooterBands.Contain(value))
							{
								bandObject.ChildFooterBands.Remove(value);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Each call returns the next row's value in the _outSideFilePathField column and advances
		/// _outSideFilePathDataIdx. The value is read from a fresh copy of the first table that has
		/// that column; with no field set, the result is an empty string.
		/// </summary>
		private string GetOutSideFilePathData()
		{
			if (!string.IsNullOrEmpty(this._outSideFilePathField))
			{
				foreach (DataTable dataTable in this._globalInfo.PrintDataSet[0].Tables)
				{
					if (dataTable.Columns.Contains(this._outSideFilePathField))
					{
						this._outSideFilePathDataTable = dataTable.Copy();
						break;
					}
				}

				// If no table has the column, the table from an earlier call is used. Once the
				// index passes the last row, the row indexer throws.
				DataRowCollection rows = this._outSideFilePathDataTable.Rows;
				return rows[this._outSideFilePathDataIdx++][this._outSideFilePathField].ToString();
			}

			return string.Empty;
		}
	}
}
