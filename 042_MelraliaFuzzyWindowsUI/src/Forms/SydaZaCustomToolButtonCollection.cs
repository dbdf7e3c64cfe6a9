using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// 기능모음 버튼이 눌렸을 때 알리는 값.
    /// </summary>
    public class SydaZaCustomToolButtonEventArgs : EventArgs
    {
        public bool Enable { get; set; }
        public bool Visible { get; set; }
        public string BottonText { get; set; }
        public CustomToolButtonCategory ResultCategory { get; set; }
        public string ControlName { get; set; }
        public bool HasdzButton { get; set; }
        public string KeysString { get; set; }
    }

    /// <summary>
    /// 기능모음의 한 분류에 속한 버튼들.
    /// </summary>
    public class SydaZaCustomToolButtonCollection : IDisposable
    {
        private readonly List<SydaZaCustomToolButton> _buttonList = new List<SydaZaCustomToolButton>();

        public SydaZaCustomToolButtonCollection(CustomToolButtonCategory category)
        {
            Category = category;
        }

        public CustomToolButtonCategory Category { get; private set; }

        public List<SydaZaCustomToolButton> ButtonList
        {
            get { return _buttonList; }
        }

        public int VisibleCount
        {
            get { return _buttonList.FindAll(b => b.Visible).Count; }
        }

        /// <summary>
        /// 보이는 버튼 중 minY와 maxY 사이에 든 것만 그린다.
        /// </summary>
        public void PaintButtons(PaintEventArgs e, int minY, int maxY)
        {
            foreach (SydaZaCustomToolButton button in _buttonList)
                if (button.Visible && button.DrawRect.Top >= minY && button.DrawRect.Bottom <= maxY) button.PaintButton(e);
        }

        /// <summary>
        /// 단축키가 맞는 첫 버튼을 누른다.
        /// </summary>
        public bool ButtonClick(Keys[] keys)
        {
            foreach (SydaZaCustomToolButton button in _buttonList)
                if (button.ExcuteMatchHotKey(keys)) return true;
            return false;
        }

        public bool FindHotKey(Keys[] keys)
        {
            foreach (SydaZaCustomToolButton button in _buttonList)
                if (button.FindHotKey(keys)) return true;
            return false;
        }

        public void ReLocateRectangleY(int delta)
        {
            foreach (SydaZaCustomToolButton button in _buttonList) button.ReLocateY(delta);
        }

        public void Dispose()
        {
            foreach (SydaZaCustomToolButton button in _buttonList) button.Dispose();
        }
    }

    /// <summary>
    /// 기능모음의 세로 스크롤 막대. 움직이면 처음 자리에서 내려간 거리(DeltaY)를 알린다.
    /// </summary>
    internal class SydaZaCustomToolScroll : UserControl
    {
        public delegate void eventDelegate(SydaZaCustomToolScrollArgs s);
        public event eventDelegate ScrollMove;

        private readonly VScrollBar _bar = new VScrollBar();

        public SydaZaCustomToolScroll()
        {
            Width = 10;
            _bar.Dock = DockStyle.Fill;
            _bar.ValueChanged += delegate
            {
                SydaZaCustomToolScrollArgs args = new SydaZaCustomToolScrollArgs();
                args.DeltaY = _bar.Value;
                args.LocateType = SydaZaCustomToolScrollArgs.ScrollLocationType.Absolute;
                if (ScrollMove != null) ScrollMove(args);
            };
            Controls.Add(_bar);
        }

        /// <summary>
        /// 보이는 영역 밖으로 넘친 길이.
        /// </summary>
        public int ScrollMinusLenth { get; set; }

        public void InitScrollBar()
        {
            _bar.Minimum = 0;
            _bar.SmallChange = 20;
            _bar.LargeChange = Math.Max(1, Height);
            _bar.Maximum = Math.Max(0, ScrollMinusLenth) + _bar.LargeChange - 1;
            _bar.Value = 0;
        }
    }
}
