using System;
using System.Drawing;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    /// <summary>SlideTextControl가 흘려 보이는 알림 한 줄(종류, 글, 아이콘, 그릴 위치)</summary>
    public class TextItem
    {
        public string Type;
        public string Message;
        public Icon Icon;
        public int X;
        public int Y;

        public static TextItem Copy(TextItem source)
        {
            return (TextItem)source.MemberwiseClone();
        }
    }

    /// <summary>눌린 알림의 종류</summary>
    public class SlideTextClickEventArgs : EventArgs
    {
        public SlideTextClickEventArgs(string type)
        {
            this.Type = type;
        }

        public string Type { get; private set; }
    }
}
