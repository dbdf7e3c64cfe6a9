using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Common.Windows.Forms
{
    /// <summary>
    /// 진행 창(SbProgressBarForm)을 띄우고 제목, 내용, 완료 건수를 바꾸는 구성 요소.
    /// </summary>
    public class SbProgressBar : Component
    {
        SbProgressBarForm _form;
        string _title = string.Empty;
        string _message = string.Empty;
        int _completedCount;

        /// <summary>진행 창을 가운데 둘 폼</summary>
        public Form Parent { get; set; }

        public string Title
        {
            get { return _title; }
            set { _title = value; if (_form != null) _form.Title = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; if (_form != null) _form.Message = value; }
        }

        public int CompletedCount
        {
            get { return _form != null ? _form.CompletedCount : _completedCount; }
            set { _completedCount = value; if (_form != null) { _form.CompletedCount = value; _form.Update(); } }
        }

        public bool Visible
        {
            get { return _form != null && _form.Visible; }
            set { if (_form != null) _form.Visible = value; }
        }

        /// <summary>전체 건수 totalCount로 진행 창을 띄웁니다.</summary>
        public void Show(string title, string message, int totalCount)
        {
            Close();
            _title = title; _message = message; _completedCount = 0;
            _form = new SbProgressBarForm(Parent, title, message, totalCount);
            if (Parent != null) _form.Show(Parent); else _form.Show();
            _form.Update();
        }

        public void Close()
        {
            if (_form == null) return;
            _form.Close();
            _form.Dispose();
            _form = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
