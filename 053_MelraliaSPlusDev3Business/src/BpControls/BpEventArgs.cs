using System;
using Melralia.Fuzzy.Windows.Interface;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.SPlus.Dev3.Business.BpControls
{
    /// <summary>
    /// Bp Event
    /// </summary>
    public class BpEventArgs : EventArgs
    {
        /// <summary>
        /// 이벤트 전-후
        /// </summary>
        private BpBeforeAfter _beforeAfter;

        /// <summary>
        /// Business 비지니스 이벤트 처리(이전/이후)
        /// </summary>
        public BpBeforeAfter BeforeAfter
        {
            get
            {
                return _beforeAfter;
            }

            // Only this assembly can switch the phase. The control sets Before in the constructors
            // and After before the second call.
            internal set
            {
                _beforeAfter = value;
            }
        }

        /// <summary>
        /// 비지니스 이벤트 처리 완료(이후)
        /// </summary>
        public bool Handled { get { return _handled; } set { _handled = value; } }

        private bool _handled = false;
    }

    public class BpMoveFocusEvents : BpEventArgs
    {
        private DzMoveFocusEventArgs _originalEvent;

        private string _sQuery;

        public BpMoveFocusEvents(DzMoveFocusEventArgs org)
        {
            _originalEvent = org;
            _sQuery = string.Empty;

            // Every new args object starts in the Before phase.
            this.BeforeAfter = BpBeforeAfter.Before;
        }

        /// <summary>
        /// 처음/끝  처리용 Query
        /// </summary>
        public string StartEndQuery
        {
            get { return _sQuery; }
            set { _sQuery = value; }
        }

        /// <summary>
        /// FocusMove 에 대한 허용 여부
        /// </summary>
        public bool Cancel
        {
            // Reads and writes go through to the wrapped event, so cancelling here cancels the
            // original focus move.
            get { return _originalEvent.Cancel; }
            set { _originalEvent.Cancel = value; }
        }

        public DzMoveFocusEventArgs InnerEvent
        {
            get { return _originalEvent; }
        }
    }

    /// <summary>
    /// 코드 도움 이벤트로 넘어오는 이벤트 정보
    /// </summary>
    public class BpCodeHelpEventArgs : BpEventArgs
    {
        private DzCodeHelpEventArgs _originalEvent;

        private BpHelpType _helpType;

        public BpCodeHelpEventArgs(DzCodeHelpEventArgs org, BpHelpType helpType)
        {
            _originalEvent = org;
            _helpType = helpType;

            // Focus movement after a help or search is on by default. A handler sets this to false
            // to keep focus where it is.
            this._isFocusMove = true;
            this.BeforeAfter = BpBeforeAfter.Before;
        }

        private bool _isFocusMove;
        /// <summary>
        /// 포커스 이동 여부(포커스 이동을 원하지 않을경우 False 처리)
        /// </summary>
        public bool IsFocusMove { get { return _isFocusMove; } set { _isFocusMove = value; } }

        /// <summary>
        /// 이벤트 처리 취소 여부,false시 처리, true 시 이벤트 뒤 로직을 무시함.
        /// </summary>
        public bool Cancel
        {
            get { return _originalEvent.Cancel; }
            // Reads and writes go through to the wrapped event. Setting it true stops the
            // control's remaining logic and keeps focus.
            set { _originalEvent.Cancel = value; }
        }

        /// <summary>
        /// 입력처리인지 도움창인지 여부 판단
        /// </summary>
        public BpHelpType Source
        {
            get
            {
                return _helpType;
            }
        }

        /// <summary>
        /// 코드도움 오리지날 이벤트
        /// </summary>
        public DzCodeHelpEventArgs InnerEvent
        {
            get { return _originalEvent; }
        }

    }
}
