/*
 * Builds approval boxes in the loaded report template from an ApprovalInfo, and prepares a
 * template and its data set for viewing. SetApprovalInfo reads _reportTemplate, so a template must
 * already be set. It either rebuilds each fixed table flagged as an approval box in place, or,
 * when there is none, creates one table in an approval band above, inside or below a parent band,
 * right-aligned to the widest table. CreateView sets the template, page orientation and size,
 * checks bound data, adds helper columns to every data table and then calls Print(true).
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System;
using DevExpress.XtraPrinting;
using Melralia.ReportViewer.UI;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Localization;
namespace Melralia.ReportViewer.Viewer
{
    public partial class ViewerForm2 : RDForm
    {
        #region               approvalinfo
        /// <summary>
        /// Stores info in _approvalInfo before any early return, and may change info itself:
        /// IsShowDelegate is cleared and DelegateFromNumber raised to 1 by the normalisation below.
        /// </summary>
        public void SetApprovalInfo(Melralia.ReportDesigner.Components.Environment.ApprovalInfo info)
        {
            _approvalInfo = info;
            // These lists are filled together, so the same index in each refers to the same
            // collected approval table, its saved bounds and its parent band.
            List<ControlFixedTable> fixedTables = new List<ControlFixedTable>();
            List<DzRectangle> fixedTableRects = new List<DzRectangle>();
            List<ControlFixedTable> fixedTablesParentlabels = new List<ControlFixedTable>();
            List<BandObject> fixedTableParentBands = new List<BandObject>();
            foreach (ControlFixedTable table in _reportTemplate.GetChildComponent<ControlFixedTable>(true))
            {
                // Tables are collected only when they are approval boxes and the approval strings
                // are to be shown.
                if (table.IsApprovalBox)
                {
                    if (info.IsShowApprovalString)
                    {
                        fixedTablesParentlabels.Add(table);
                        fixedTableRects.Add(table.Rectangle.Clone() as DzRectangle);
                        fixedTableParentBands.Add(table.Parent as BandObject);
                        fixedTables.Add(table);
                    }
                }
            }
            // Without approval strings nothing is drawn, whatever was collected.
            if (!info.IsShowApprovalString)
            {
                return;
            }
            // An empty string list would give a table with only the header column, so the method
            // stops.
            if (info.StringList.Count < 1)
            {
                return;
            }
            // A delegate range ending below 1 turns the delegate label off; a start of 0 becomes 1
            // so the range begins at the first approver column.
            if (info.DelegateToNumber < 1)
            {
                info.IsShowDelegate = false;
            }
            else if (info.DelegateFromNumber == 0)
            {
                info.DelegateFromNumber = 1;
            }

            // maxX is the rightmost absolute edge of the data tables in the first report. For
            // example, a table offset 20 with right edge 500 gives 520. It stays 0 when there are
            // no tables.
            float maxX = 0;
            foreach (BandData band in _reportTemplate.ReportList[0].GetChildComponent<BandData>(true))
            {
                // In a band holding a dynamic table only dynamic tables count; fixed tables count
                // only in bands without one.
                if (band.ControlList.ContainType(typeof(ControlDynamicTable)))
                {
                    foreach (ControlDynamicTable table in band.GetChildComponent<ControlDynamicTable>(true))
                    {
                        maxX = (table.AbsoluteOffset.X + table.Rectangle.Right) > maxX ?
                            table.AbsoluteOffset.X + table.Rectangle.Right : maxX;
                    }
                }
                else
                {
                    foreach (ControlFixedTable table in band.GetChildComponent<ControlFixedTable>(true))
                    {
                        maxX = (table.AbsoluteOffset.X + table.Rectangle.Right) > maxX ?
                            table.AbsoluteOffset.X + table.Rectangle.Right : maxX;
                    }
                }
            }
            ControlFixedTable ft = null;
            int index = 0;
            // A do-while, so one automatic table is built even when fixedTables is empty;
            // otherwise one replacement is built per collected table.
            do
            {
                DzRectangle ftRectBasedTable = null;
                ControlFixedTable ftBasedTable = null;
                BandObject ftBaseBand = null;
                if (fixedTables.Count > 0)
                {
                    ftRectBasedTable = fixedTableRects[index];
                    ftBasedTable = fixedTables[index];
                    ftBaseBand = fixedTableParentBands[index];
                }
                // w becomes the smallest width among the base table's top-row cells. For example,
                // widths 50, 40 and 70 give 40.
                float w = 0.0f;
                if (ftBasedTable != null)
                {
                    foreach (TableLabel item in ftBasedTable.Labels)
                    {
                        // The cell at the origin is the header corner and is left out of the
                        // width.
                        if (Math.Abs(item.Rectangle.X - 0) < 1 && Math.Abs(item.Rectangle.Y - 0) < 1)
                        {
                            continue;
                        }

                        // Cells below the top row, or taller than the saved table bounds, are
                        // ignored.
                        if (item.Rectangle.Height > ftRectBasedTable.Height || Math.Abs(item.Rectangle.Y - 0) >= 1)
                            continue;

                        w = ((w > item.Rectangle.Width) || Math.Abs(w - 0) < 1) ? item.Rectangle.Width : w;
                    }
                }

                // With no base table, or no usable cell, each column defaults to 60 wide.
                if (Math.Abs(w - 0) < 1)
                {
                    w = 60;
                }

                // The new table has StringList.Count+1 columns and 2 rows, 68 high. With 3 strings
                // and w = 60 it is 240 wide, with top-row labels 0..3 and bottom-row labels 4..7.
                ft = new ControlFixedTable(new Object[] { new DzRectangle(0, 0, w * (info.StringList.Count + 1), 68), info.StringList.Count + 1, 2, 0, false });

                ft.SourceObject = ft;
                if (ftBasedTable == null)
                {
                    ft.Name = "autoApprovalTable";
                }
                else
                {
                    ft.Name = "fixApprovalTable";
                }
                ft.Id = Guid.NewGuid().ToString();

                // Every label change in this method is wrapped between _initialing = true and
                // false, as here for the 9-point font and transparent background.
                foreach (TableLabel label in ft.Labels)
                {
                    label._initialing = true;
                    label.Font = new Font(label.Font.FontFamily, 9, label.Font.Style);
                    label.BackGroundColor = Color.Transparent;
                    label._initialing = false;
                    label.SourceObject = label;
                }
                // The strings fill top-row columns 1..Count; column 0 is kept for the merged
                // header cell.
                for (int i = 0; i < info.StringList.Count; i++)
                {
                    ft.Labels[i + 1]._initialing = true;
                    ft.Labels[i + 1].Text = info.StringList[i];
                    ft.Labels[i + 1]._initialing = false;
                }

                // Parent band: the base table's band, else a band marked IsApprovalBase, else a
                // new page header.
                BandObject parent = null;

                if (ftBaseBand != null)
                {
                    parent = ftBaseBand;
                }

                if (parent == null)
                {
                    // The loop does not stop at a match, so the last band with IsApprovalBase set
                    // wins.
                    foreach (ComponentsObject obj in _reportTemplate.GetChildComponent<IApprovalBase>(true))
                    {
                        IApprovalBase abase = obj as IApprovalBase;
                        if (abase.IsApprovalBase)
                        {
                            parent = abase as BandObject;
                        }
                    }
                }

                if (parent == null)
                {
                    // The new page header gets a fresh Id and is added to layer 1 of the first
                    // report.
                    BandPageHeader header = new BandPageHeader();
                    header.Id = Guid.NewGuid().ToString();
                    header.Parent = _reportTemplate.ReportList[0];
                    _reportTemplate.ReportList[0].Layers[1].Bands.Add(header);
                    parent = header;
                }

                // All cell borders start at 2, then the outer frame is thickened to 4.
                foreach (TableLabel label in ft.Labels)
                {
                    label.BorderThickness = new SBorderThickness(2, 2, 2, 2);
                }
                for (int i = 0; i <= info.StringList.Count; i++)
                {
                    ft.Labels[i].BorderThickness.Top = 4;
                }
                // With 3 strings, i runs 3..6, so labels 4..7, the whole bottom row, get a thick
                // bottom border.
                for (int i = info.StringList.Count; i <= info.StringList.Count * 2; i++)
                {
                    ft.Labels[i + 1].BorderThickness.Bottom = 4;
                }
                // Labels 0 and Count+1 form the left column and Count and 2*Count+1 the right
                // column, which closes the thick frame.
                ft.Labels[0].BorderThickness.Left = 4;
                ft.Labels[0].BorderThickness.Bottom = 4;
                ft.Labels[info.StringList.Count].BorderThickness.Right = 4;
                ft.Labels[info.StringList.Count + 1].BorderThickness.Left = 4;
                ft.Labels[info.StringList.Count * 2 + 1].BorderThickness.Right = 4;
                ft.IsApprovalBox = true;
                // Merging label 0 with the bottom-left label Count+1 makes one header cell over
                // both rows.
                ft.SelectedLabels.Add(ft.Labels[0]);
                ft.SelectedLabels.Add(ft.Labels[info.StringList.Count + 1]);
                ft.MergeLabels();
                ft.Labels[0]._initialing = true;
                // The header text comes from the resource manager in LocalizationResource.Culture,
                // or in the current UI culture when that is null.
                if (LocalizationResource.Culture != null)
                {
                    ft.Labels[0].Text = LocalizationResource.ResourceManager.GetString("VIEWERFORM2_APPROVAL", LocalizationResource.Culture);
                }
                else
                {
                    ft.Labels[0].Text = LocalizationResource.ResourceManager.GetString("VIEWERFORM2_APPROVAL", CultureInfo.CurrentCulture);
                }
                ft.Labels[0]._initialing = false;

                // No base table: a new approval band is created to hold the generated table.
                if (ftBasedTable == null)
                {
                    BandApproval bandApproval = new BandApproval();
                    bandApproval.Id = Guid.NewGuid().ToString();
                    bandApproval.IsAllPagePrint = info.IsShowAllPage;
                    bandApproval.IsShowOnlyGroupFirstPage = info.IsShowOnlyGroupFirstPage;
                    bandApproval.Rectangle.Height = 70;
                    bandApproval.Parent = parent;
                    bandApproval.ParentID = parent.Id;
                    // The band's vertical order is offset by its parent's order.
                    bandApproval.BandYOrder += parent.BandYOrder;
                    // Up and Down add the band as a child header or footer band of the parent;
                    // Center puts the table straight into the parent band.
                    switch (info.BoxPosition)
                    {
                        case Melralia.ReportDesigner.Components.Environment.ApprovalBoxPositions.Up:
                            parent.ChildHeaderBands.Add(bandApproval);
                            break;
                        case Melralia.ReportDesigner.Components.Environment.ApprovalBoxPositions.Center:
                            parent.ControlList.Add(ft);
                            ft.Parent = parent;
                            break;
                        case Melralia.ReportDesigner.Components.Environment.ApprovalBoxPositions.Down:
                            parent.ChildFooterBands.Add(bandApproval);
                            break;
                    }
                    // The parent's children and then the first report's bands are resequenced
                    // after the insertion.
                    parent.InSequence(0f);

                    if (info.BoxPosition != Melralia.ReportDesigner.Components.Environment.ApprovalBoxPositions.Center)
                    {
                        bandApproval.ControlList.Add(ft);
                        ft.Parent = bandApproval;
                    }

                    _reportTemplate.ReportList[0].Layers[1].Bands.InSequence();
                    ft.Selected = true;

                    // Unless the last column should keep the same size, the last top-row column is
                    // widened by w.
                    if (info.IsSameSizeLastLabel == false)
                    {
                        ft.MoveFromRelationExpend(ft.Labels[info.StringList.Count], w, 0f, 4, true);
                    }
                    // The header column is narrowed by 30.
                    ft.MoveFromRelationExpend(ft.Labels[0], -30, 0, 4, true);
                    ft.MoveFromRelation(ft.Labels[1], 0, -10, 6, true);
                    // Climbs the parent chain until it reaches the Report, whose margin and
                    // identity are used below.
                    ComponentsObject report = parent.Parent;
                    while (report.GetType() != typeof(Report))
                    {
                        report = report.Parent;
                    }

                    // x is the absolute right edge for the table: maxX when tables exist, else the
                    // parent's right edge, 38 less when the report margin width is 0. For example,
                    // right 700, offset 10, margin 0 gives 672.
                    float x = 0;
                    if (maxX < 1)
                    {
                        if (Math.Abs((report as Report).Margin.Width - 0) < 1)
                        {
                            x = parent.Rectangle.Right - 38 + parent.AbsoluteOffset.X;
                        }
                        else
                        {
                            x = parent.Rectangle.Right + parent.AbsoluteOffset.X;
                        }
                    }
                    else
                    {
                        x = maxX;
                    }
                    // Converts to parent-relative coordinates so the table's right edge sits at x.
                    // Continuing the example, width 240 gives X = 672 - 240 - 10 = 422.
                    ft.Rectangle.X = x - ft.Rectangle.Width - parent.AbsoluteOffset.X;
                    ft.MoveHandleTo(0, 0, 6, true);
                    #region DELEGATE_STRING

                    if (info.IsShowDelegate)
                    {
                        // The delegate label covers the bottom-row labels from
                        // Count+DelegateFromNumber to Count+DelegateToNumber. With 3 strings and
                        // the range 1 to 2 it spans the rectangles of labels 4 and 5.
                        RectangleF rect = new RectangleF(ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.X,
                            ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.Y,
                            ft.Labels[info.StringList.Count + info.DelegateToNumber].Rectangle.Right - ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.X,
                            ft.Labels[info.StringList.Count + info.DelegateToNumber].Rectangle.Bottom - ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.Y);

                        // The label is borderless and transparent, has a fixed text and is
                        // inserted at index 0 of the label list.
                        FixedTableLabel label = new FixedTableLabel("delegatelabel", (DzRectangle)rect, ft);
                        label._initialing = true;
                        label.Font = new Font(label.Font.FontFamily, 9, label.Font.Style);
                        label.Id = Guid.NewGuid().ToString();
                        label.NoBorder = true;
                        label.BackGroundColor = Color.Transparent;
                        label.Text = "전  결";
                        label._initialing = false;
                        label.SourceObject = label;
                        ft.Labels.Insert(0, label);
                    }
                    #endregion
                    // When shown on all pages, a clone of the table is added to the first band of
                    // layer 2 in every report except the one that owns the parent band.
                    if (info.IsShowAllPage)
                    {
                        foreach (Report rep in _reportTemplate.ReportList)
                        {
                            if (report.Equals(rep) == false)
                            {
                                ComponentsObject newCon = ft.Clone();
                                newCon.Parent = rep.Layers[2].Bands[0];
                                rep.Layers[2].Bands[0].ControlList.Add(newCon as ControlObject);
                            }
                        }
                    }
                }
                else// draw approval box by useing ft
                {
                    // Base table exists: the new table replaces it in the same band and keeps its
                    // approval flag.
                    ft.IsApprovalBox = ftBasedTable.IsApprovalBox;
                    ft.Selected = true;
                    ftBaseBand.ControlList.Remove(ftBasedTable);
                    ftBaseBand.ControlList.Add(ft);
                    ft.Parent = ftBaseBand;
                    if (info.IsSameSizeLastLabel == false)
                    {
                        ft.MoveFromRelationExpend(ft.Labels[info.StringList.Count], w, 0f, 4, true);
                    }
                    // The header column is resized to the width of the base table's first label.
                    ft.MoveFromRelationExpend(ft.Labels[0], ftBasedTable.Labels[0].Rectangle.Width - ft.Labels[0].Rectangle.Width, 0, 4, true);
                    ft.MoveFromRelation(ft.Labels[1], 0, -10, 6, true);

                    // The height is adjusted by the difference from the saved bounds. The table
                    // then takes the old top edge and is right-aligned to the old right edge. For
                    // example, a saved height of 80 against 68 gives an offset of 12.
                    ft.MoveHandleTo(0, ftRectBasedTable.Height - ft.Rectangle.Height, 6, true);
                    ft.Rectangle.Y = ftRectBasedTable.Y;
                    ft.Rectangle.X = ftRectBasedTable.Right - ft.Rectangle.Width;

                    #region DELEGATE_STRING
                    if (info.IsShowDelegate)
                    {
                        RectangleF rect = new RectangleF(ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.X,
                            ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.Y,
                            ft.Labels[info.StringList.Count + info.DelegateToNumber].Rectangle.Right - ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.X,
                            ft.Labels[info.StringList.Count + info.DelegateToNumber].Rectangle.Bottom - ft.Labels[info.StringList.Count + info.DelegateFromNumber].Rectangle.Y);

                        FixedTableLabel label = new FixedTableLabel("delegatelabel", (DzRectangle)rect, ft);
                        label._initialing = true;
                        label.Font = new Font(label.Font.FontFamily, 9, label.Font.Style);
                        label.Id = Guid.NewGuid().ToString();
                        label.NoBorder = true;
                        label.BackGroundColor = Color.Transparent;
                        label.Text = "전  결";
                        label._initialing = false;
                        label.SourceObject = label;
                        // Here the delegate label is appended at the end of the label list instead
                        // of the start.
                        ft.Labels.Insert(ft.Labels.Count, label);
                    }
                    #endregion
                }
                // The next pass uses the next collected approval table.
                index++;
            } while (index < fixedTables.Count);
        }
        #endregion
        #region CreateView
        /// <summary>
        /// Returns 0 when CheckData fails and -999 in every other case, including a null template.
        /// SetReportTemplate is called before the null check.
        /// </summary>
        public int CreateView(ReportTemplate reportTemplate, DzDataSet dataSetList)
        {
            int res = -999;

            SetReportTemplate(reportTemplate);

            if (reportTemplate != null)
            {
                SetPaperSizeFromPrinter();

                foreach (Report rep in _reportTemplate.ReportList)
                {
                    // Each report overwrites the orientation, so the last report decides;
                    // PaperDirection false means landscape.
                    _printDocument.DefaultPageSettings.Landscape = !rep.PaperDirection;
                }
                SetPrinterPageSize(reportTemplate);

                #region CheckData
                //바인딩된 데이터가 있는지 검사
                if (!CheckData(_reportTemplate))
                    return 0;
                #endregion

                // The data set is stored on _globalInfo before the helper columns are added to its
                // tables.
                _globalInfo.PrintDataSet = dataSetList;

                #region ADD_TEMP_COLUMN : DRD file 내에서 Decimal Data 인것을 용도에 맞게 변경한다.
                // Both helper columns are added only when missing, but DRDSEQ is rewritten on
                // every call with the row position. A table with 3 rows gets 0, 1 and 2.
                foreach (DataSet dataSet in _globalInfo.PrintDataSet)
                {
                    foreach (DataTable dataTable in dataSet.Tables)
                    {
                        if (!dataTable.Columns.Contains(_drdTempDecimalCol))
                        {
                            dataTable.Columns.Add(_drdTempDecimalCol, typeof(Decimal));
                        }

                        if (!dataTable.Columns.Contains("DRDSEQ"))
                        {
                            dataTable.Columns.Add("DRDSEQ", typeof(Decimal));
                        }
                        for (int index = 0; index < dataTable.Rows.Count; index++)
                        {
                            dataTable.Rows[index]["DRDSEQ"] = index;
                        }
                    }
                }
                #endregion

                #region Print
                // Printing runs only after the template, page settings and data have been set up
                // above.
                Print(true);
                #endregion
            }

            return res;
        }
        #endregion
	}
}
