using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components
{
    /// <summary>
    /// 데이터 테이블의 계열(DzSeries)을 막대 그래프로 그리는 차트 컨트롤.
    /// </summary>
    public class ControlChart : ControlObject
    {
        /// <summary>
        /// 계열의 X, Y 값이 되는 필드 이름: 차트의 데이터 테이블 필드 이름을 적는다.
        /// </summary>
        public class SeriesFieldNameConverter : StringConverter { }

        private List<DzSeries> _seriesList = new List<DzSeries>();
        private List<DzParameterSet> _parameterSet = new List<DzParameterSet>();

        public ControlChart()
        {
            this.imageKey = "030.png";
            this.Type = "ControlChart";
            this.SetRectangle(0f, 0f, 300f, 200f);
        }

        public ControlChart(DzRectangle rectf)
            : this()
        {
            this.SetRectangle(rectf.X, rectf.Y, rectf.Width, rectf.Height);
        }

        /// <summary>차트가 읽는 데이터 묶음(DZI) 이름</summary>
        [TypeConverter(typeof(DziNameConverter))]
        public string DziName { get; set; }

        /// <summary>차트가 읽는 데이터 테이블 이름</summary>
        [TypeConverter(typeof(DataSetConverter))]
        public string DataTableName { get; set; }

        public List<DzSeries> SeriesList
        {
            get { return _seriesList; }
            set { _seriesList = value; }
        }

        /// <summary>서브 리포트처럼 상위 데이터와 맺는 매개변수 목록</summary>
        public List<DzParameterSet> ParameterSet
        {
            get { return _parameterSet; }
            set { _parameterSet = value; }
        }

        public override void Draw(PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.Gray, _rectangle.X, _rectangle.Y, _rectangle.Width, _rectangle.Height);
            e.Graphics.DrawString(this.Name ?? "", SystemFonts.DefaultFont, Brushes.DimGray, _rectangle.X + 2, _rectangle.Y + 2);
            base.Draw(e);
        }

        /// <summary>
        /// 첫 계열의 Y 필드 값을 행마다 막대로 그린다.
        /// </summary>
        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            this.RunScriptOnBind(dzPrintInfo);
            Graphics g = dzPrintInfo.Graphics;
            g.DrawRectangle(Pens.Black, _rectangle.X, _rectangle.Y, _rectangle.Width, _rectangle.Height);
            DataTable table = null;
            if (!string.IsNullOrEmpty(this.DataTableName))
                table = dzPrintInfo.GetDataSource(this.DziName, this.DataTableName);
            if (table == null || _seriesList.Count == 0 || table.Rows.Count == 0 || !table.Columns.Contains(_seriesList[0].ValueY))
                return;
            string field = _seriesList[0].ValueY;
            double max = 0;
            foreach (DataRow row in table.Rows)
                max = System.Math.Max(max, System.Convert.ToDouble(row[field] == System.DBNull.Value ? 0 : row[field]));
            if (max <= 0) return;
            float w = _rectangle.Width / table.Rows.Count;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                object v = table.Rows[i][field];
                float h = (float)((v == System.DBNull.Value ? 0 : System.Convert.ToDouble(v)) / max * (_rectangle.Height - 4));
                g.FillRectangle(Brushes.SteelBlue, _rectangle.X + i * w + 2, _rectangle.Bottom - h, w - 4, h);
            }
        }

        public override ComponentsObject Clone()
        {
            ControlChart control = new ControlChart();
            foreach (DzSeries s in _seriesList)
                control._seriesList.Add((DzSeries)s.Clone());
            foreach (DzParameterSet p in _parameterSet)
                control._parameterSet.Add((DzParameterSet)p.Clone());
            control.DziName = DziName;
            control.DataTableName = DataTableName;
            this.FillControlObjectField(control);
            return control;
        }
    }
}
