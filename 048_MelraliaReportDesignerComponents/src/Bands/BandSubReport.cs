/*
 * Defines a light-gray designer band that stands for an embedded report. SubReport names the
 * report to pull in and MasterBandName names the data band it belongs to. At print time
 * DrawBinding runs the bind script, finds annex reports whose name matches the source band's
 * SubReport, then clones and binds their BandData bands under this band's parent. TotalPrintCount
 * is restored afterwards. SetMasterDetail links at design time: every data band matching
 * MasterBandName receives the named report's layer-1 data bands as child footer bands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Localization;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using Melralia.ReportDesigner.Components.ReportFrame;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Bands
{
    public class BandSubReport : BandObject
    {
        private bool _showGroupLink;
        private string _joinString;
        private string _masterBandName;
        private string _subReport;

        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DESIGN"), LocalizationDisplayName("DISPLAYNAME_SHOWGROUPLINK")]
        public bool ShowGroupLink
        {
            get
            {
                return this._showGroupLink;
            }
            set
            {
                this._showGroupLink = value;
            }
        }


        /// <summary>
        /// Choices for the name are supplied through MasterBandNameConverter; SetMasterDetail
        /// compares it with band names.
        /// </summary>
        [TypeConverter(typeof(MasterBandNameConverter)), LocalizationCategory("CATEGORY_DESIGN"), LocalizationDisplayName("DISPLAYNAME_MASTERBANDNAME")]
        public string MasterBandName
        {
            get
            {
                return this._masterBandName;
            }
            set
            {
                this._masterBandName = value;
            }
        }

        /// <summary>
        /// Matched against report names both by DrawBinding (annex reports) and by GetReport (the
        /// given ReportList).
        /// </summary>
        [TypeConverter(typeof(SubReportNameConverter)), LocalizationCategory("CATEGORY_DATA"), LocalizationDisplayName("DISPLAYNAME_SUBREPORT")]
        public string SubReport
        {
            get
            {
                return this._subReport;
            }
            set
            {
                this._subReport = value;
            }
        }

        public BandSubReport()
        {
            this.imageKey = "024.png";
            this.Type = LocalizationResource.BANDSUBREPORT_TYPE;
            // No height is set here, unlike BandDataHeader.
            this.BandYOrder = 3;
        }
        public BandSubReport(DzRectangle rectanglef)
            : this()
        {
            this._rectangle.X = 0F;
            this._rectangle.Y = rectanglef.Y;
            this._rectangle.Width = rectanglef.Width;
            this._rectangle.Height = rectanglef.Height;
        }
        [Browsable(false)]
        public override int HandleCount//HandleRects Count
        {
            get { return 6; }
        }
        public override void Draw(PaintEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            e.Graphics.FillRectangle(Brushes.LightGray, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
            path.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
            e.Graphics.DrawPath(Pens.Silver, path);
            e.Graphics.DrawString(LocalizationResource.BANDSUBREPORT_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
            path.Dispose();
            base.Draw(e);
        }
        public override ComponentsObject Clone()
        {
            BandSubReport report = new BandSubReport(new DzRectangle());
            report._masterBandName = this._masterBandName;
            report._subReport = this._subReport;
            report._showGroupLink = this._showGroupLink;
            FillBandObjectField(report);
            return report;
        }
        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            // Saved so that bands printed from the sub-report leave the host's count unchanged: if
            // it is 10 before and the sub-report prints 4, it is set back to 10.
            int startCount = dzPrintInfo.TotalPrintCount;
            RunScriptOnBind(dzPrintInfo);
            foreach (Report report in dzPrintInfo.globalInfo.AnnexReportList)
            {
                // The name is read from SourceObject, which this code expects to be a
                // BandSubReport, not from this instance.
                if (report.Name == (this.SourceObject as BandSubReport).SubReport)
                {
                    foreach (BandData bandData in report.GetChildComponent<BandData>(true))
                    {
                        // Each band is cloned, so the annex report's own bands are not changed.
                        // With "as", MasterBand becomes null when this band's parent is not a
                        // BandData.
                        BandData clone = bandData.Clone() as BandData;
                        clone.MasterBandName = this.MasterBandName;
                        clone.MasterBand = this.Parent as BandData;
                        clone.Parent = this.Parent;
                        clone.DrawBinding(dzPrintInfo);

                    }

                }

            }
            dzPrintInfo.TotalPrintCount = startCount;
        }

        public List<BandObject> SetMasterDetail(List<BandObject> list, ReportList rList)
        {
            // The same list instance is returned; matching bands are changed in place.
            foreach (BandObject bandO in list)
            {
                if (bandO is BandData && bandO.Name == MasterBandName)
                {
                    // GetReport is called again for each matching master band.
                    Report detailReport = GetReport(rList);
                    foreach (ComponentsObject comp in detailReport.Layers[1].Bands)
                    {
                        if (comp is BandData)
                        {
                            (comp as BandData).MasterBandName = bandO.Name;
                            (comp as BandData).MasterBand = bandO as BandData;
                            // Every detail band takes this sub-report band's location.
                            comp.Location = this.Location;
                            // Detail bands are appended in their order within the detail report's
                            // layer.
                            bandO.ChildFooterBands.Add(comp);

                            // SetParent runs once for each detail band added.
                            Environment.Common.SetParent(bandO);
                        }
                    }
                }                
            }
            return list;
        }

        /// <summary>
        /// A linear scan that returns the first report whose name equals SubReport under
        /// case-sensitive string equality. It returns null when none match, including when
        /// SubReport is null.
        /// </summary>
        private Report GetReport(ReportList rList)
        {
            Report detailReport = null;
            foreach (Report report in rList)
            {
                if (report.Name.Equals(this.SubReport))
                {
                    detailReport = report;
                    break;
                }
            }
            return detailReport;
        }
    }
}
