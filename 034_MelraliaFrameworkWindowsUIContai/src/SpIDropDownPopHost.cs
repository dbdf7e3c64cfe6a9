using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>셀 아래에 "코드. 이름" 목록을 띄우는 팝업</summary>
    public interface SpIDropDownPopHost
    {
        event SpDropDownCompletedEventHandler DropDownCompleted;
        int Row { get; set; }
        int Col { get; set; }
        bool Showing { get; }
        object UserData { get; set; }
        string SelectedItem { get; set; }
        string SelectedText { get; }
        void SetCellRect(Rectangle rect);
        void SetSource(string[] keyData, string[] valueData);
        string GetData(string code);
        bool Validate(string code);
        void HidePopup();
        void ShowPopup(object selectedItem);
    }

    /// <summary>띄울 위치를 받는 팝업</summary>
    public interface SpIDropDownPopHost2 : SpIDropDownPopHost
    {
        void ShowPopup(object selectedItem, Point location);
    }
}
