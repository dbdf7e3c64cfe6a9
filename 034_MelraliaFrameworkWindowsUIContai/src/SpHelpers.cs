using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>그리드 열 확장 정보(SpGridColumn)의 모음. 정수 인덱스는 그리드의 열 위치를 따릅니다.</summary>
    public class SpGridColumnsCollection : IEnumerable
    {
        readonly SpFlexGridControlBase _grid;
        readonly List<SpGridColumn> _list;

        public SpGridColumnsCollection(SpFlexGridControlBase grid, int capacity)
        {
            _grid = grid;
            _list = new List<SpGridColumn>(Math.Max(0, capacity));
        }

        ColumnCollection _baseCols;
        /// <summary>바탕 그리드의 열 모음</summary>
        public ColumnCollection BaseCols { get { return _baseCols ?? _grid.Cols; } set { _baseCols = value; } }
        public int Fixed { get { return BaseCols.Fixed; } set { BaseCols.Fixed = value; } }
        public int Frozen { get { return BaseCols.Frozen; } set { BaseCols.Frozen = value; } }
        public int Count { get { return _list.Count; } }
        public int Length { get { return _list.Count; } }

        public SpGridColumn this[int index]
        {
            get
            {
                if (index >= 0 && index < _grid.Cols.Count)
                {
                    Column c = _grid.Cols[index];
                    for (int i = 0; i < _list.Count; i++) if (_list[i].Col == c) return _list[i];
                }
                // A column that SetColStyle has not reached yet has none (SetColStyleButton creates it then).
                return index < _list.Count ? _list[index] : null;
            }
        }
        public SpGridColumn this[string name]
        {
            get
            {
                int index = _grid.Cols.IndexOf(name);
                return index < 0 ? null : this[index];
            }
        }
        public bool Contains(string name)
        {
            Column c = _grid.Cols[name];
            if (c == null) return false;
            for (int i = 0; i < _list.Count; i++) if (_list[i].Col == c) return true;
            return false;
        }
        public void Add(SpGridColumn column) { _list.Add(column); }
        public void Remove(SpGridColumn column) { _list.Remove(column); }
        public void Remove(string name) { SpGridColumn c = this[name]; if (c != null) _list.Remove(c); }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    /// <summary>코드/이름 목록 하나 (다중 데이터맵의 한 단계)</summary>
    public class SpDataMaps
    {
        public SpDataMaps(string[] keys, string[] values) { Keys = keys; Values = values; RowList = new List<int>(); }
        public string[] Keys { get; private set; }
        public string[] Values { get; private set; }
        /// <summary>이 목록을 쓰는 행</summary>
        public List<int> RowList { get; private set; }
    }

    /// <summary>그룹(기준 열, 값) 하나의 데이터 행 범위</summary>
    public class TotalDataStore
    {
        public TotalDataStore(string basisColumnName, object data) { BasisColumnName = basisColumnName; Data = data; }
        public string BasisColumnName { get; private set; }
        public object Data { get; private set; }
        public int TopRow { get; set; }
        public int BottomRow { get; set; }
    }

    /// <summary>열의 코드도움 정보</summary>
    public class HelpColumn
    {
        public HelpColumn(string helpId) : this(helpId, null, null) { }
        public HelpColumn(string helpId, string clsId, string assemblyPath) { HelpID = helpId; ClsID = clsId; AssemblyPath = assemblyPath; }
        public string HelpID { get; private set; }
        public string ClsID { get; private set; }
        public string AssemblyPath { get; private set; }
    }

    /// <summary>키 순서를 지키는 해시 테이블</summary>
    public class HashTableExt : System.Collections.Specialized.OrderedDictionary
    {
    }

    /// <summary>엑셀로 내보낼 셀의 문자열을 바꿀 수 있게 하는 이벤트 인자</summary>
    public class SpCustomExcelDisplayTextEventArgs : EventArgs
    {
        public SpCustomExcelDisplayTextEventArgs(int row, int col, string displayText) { Row = row; Col = col; DisplayText = displayText; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public string DisplayText { get; set; }
    }

    public class SpListColumn : ColumnHeader { }
    public class SpListItem : ListViewItem
    {
        public SpListItem() { }
        public SpListItem(string text) : base(text) { }
    }
    public class SpListSubItem : ListViewItem.ListViewSubItem
    {
        public SpListSubItem() { }
        public SpListSubItem(ListViewItem owner, string text) : base(owner, text) { }
    }
}

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids.Controls
{
    /// <summary>셀 위에 띄우는 말풍선. 띄우기 전에 Activ 대리자로 표시 여부와 문자열을 묻습니다.</summary>
    public class SPlusTooltip : Control
    {
        public delegate void ActivateTooltip(SpActivateToolTipEventArgs e);
        public ActivateTooltip Activ;
        public SPlusTooltip() { Visible = false; }
    }
}

namespace Melralia.Common.Windows
{
    /// <summary>Dispose 패턴의 기반 클래스 (종료자 없음)</summary>
    [Serializable]
    public abstract class NonFinalizeDisposable : IDisposable
    {
        bool _disposed;
        public bool IsDisposed { get { return _disposed; } }
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { _disposed = true; }
    }
}
