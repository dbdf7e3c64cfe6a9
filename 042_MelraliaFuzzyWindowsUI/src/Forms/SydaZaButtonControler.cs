using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    /// <summary>
    /// 화면 위쪽(SydaZaForm) 또는 아래쪽(SydaZaDialog) 업무 버튼의 자리를 잡는다.
    /// SydaZaForm은 기준점(기능모음 버튼 왼쪽)에서 왼쪽으로 3픽셀 간격으로 쌓고,
    /// SydaZaDialog는 IsAlignAuto면 버튼 영역 가운데에 놓는다.
    /// </summary>
    public class SydaZaButtonControler : IDisposable
    {
        public enum FormType
        {
            SydaZaForm,
            SydaZaDialog,
        }

        private const int Gap = 3;
        private readonly FormType _formType;
        private readonly List<SydaZaButton> _buttons = new List<SydaZaButton>();
        private int _anchor;
        private int _menuLeft;
        private bool _relocating;

        public SydaZaButtonControler(FormType formType)
        {
            _formType = formType;
        }

        /// <summary>글자 길이에 맞춰 버튼 너비를 정한다.</summary>
        public bool IsSizeAuto { get; set; }

        /// <summary>다음 자리잡기에서 한 번 글자 길이에 맞춘다.</summary>
        public bool IsCustomSizeAuto { get; set; }

        /// <summary>대화상자 버튼을 가운데에 놓는다.</summary>
        public bool IsAlignAuto { get; set; }

        public void AddSydaZaButton(SydaZaButton button, int anchor)
        {
            if (button == null || _buttons.Contains(button)) return;
            _buttons.Add(button);
            _anchor = anchor;
            Hook(button);
            RelocateButton();
        }

        public void RemoveSydaZaButton(SydaZaButton button)
        {
            if (button == null) return;
            _buttons.Remove(button);
            button.VisibleChanged -= Button_Changed;
            button.TextChanged -= Button_Changed;
            RelocateButton();
        }

        /// <summary>
        /// 버튼의 보이기와 글자가 바뀌면 자리를 다시 잡는다.
        /// </summary>
        public void AddEvent()
        {
            foreach (SydaZaButton button in _buttons) Hook(button);
        }

        private void Hook(SydaZaButton button)
        {
            button.VisibleChanged -= Button_Changed;
            button.TextChanged -= Button_Changed;
            button.VisibleChanged += Button_Changed;
            button.TextChanged += Button_Changed;
        }

        private void Button_Changed(object sender, EventArgs e)
        {
            if (!_relocating) RelocateButton();
        }

        public void RelocateButton()
        {
            RelocateButton(_anchor);
        }

        public void RelocateButton(int anchor)
        {
            _anchor = anchor;
            List<SydaZaButton> shown = _buttons.FindAll(b => b.Visible || (b.Parent != null && !b.Parent.Visible));
            _relocating = true;
            try
            {
                if (IsSizeAuto || IsCustomSizeAuto)
                    foreach (SydaZaButton b in shown)
                        b.Width = Math.Max(b.Width, TextRenderer.MeasureText(b.Text, b.Font).Width + 16);
                IsCustomSizeAuto = false;
                if (_formType == FormType.SydaZaForm)
                {
                    // 오른쪽에 있던 버튼부터 기준점 왼쪽으로 쌓는다.
                    shown.Sort((a, b) => b.Left.CompareTo(a.Left));
                    int x = anchor;
                    foreach (SydaZaButton b in shown)
                    {
                        x -= Gap + b.Width;
                        b.Left = x;
                    }
                }
                else if (IsAlignAuto)
                {
                    shown.Sort((a, b) => a.Left.CompareTo(b.Left));
                    int total = 0;
                    foreach (SydaZaButton b in shown) total += b.Width + Gap;
                    int x = (anchor - total + Gap) / 2;
                    foreach (SydaZaButton b in shown)
                    {
                        b.Left = x;
                        x += b.Width + Gap;
                    }
                }
            }
            finally
            {
                _relocating = false;
            }
        }

        /// <summary>
        /// 제목줄의 글(회사 정보 등)이 끝나는 자리. 버튼은 그 오른쪽에 남는다.
        /// </summary>
        public void RelocateMenuButton(int left)
        {
            _menuLeft = left;
        }

        /// <summary>
        /// 가장 왼쪽 버튼의 Left, 보이는 버튼이 없으면 -2000.
        /// </summary>
        public int FirstButtonLeft()
        {
            int left = int.MaxValue;
            foreach (SydaZaButton b in _buttons)
                if (b.Visible && b.Left < left) left = b.Left;
            return left == int.MaxValue ? -2000 : left;
        }

        /// <summary>
        /// 버튼 앞(왼쪽) 빈 곳이 끝나는 x: 버튼이 없으면 기준점, 글이 그보다 길면 글 끝.
        /// </summary>
        public int EndX
        {
            get
            {
                int first = FirstButtonLeft();
                return Math.Max(_menuLeft, (first == -2000 ? _anchor : first) - Gap);
            }
        }

        public void Dispose()
        {
            foreach (SydaZaButton b in _buttons)
            {
                b.VisibleChanged -= Button_Changed;
                b.TextChanged -= Button_Changed;
            }
            _buttons.Clear();
        }
    }
}
