using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>
    /// 업무단계정보
    /// </summary>
    public class Function
    {
        /// <summary>
        /// 업무그룹정보
        /// </summary>
        public FunctionGroup Group { get; set; }

        /// <summary>
        /// 이벤트핸들러
        /// </summary>
        private EventHandler<EventArgs> onClick;

        #region 이벤트 처리

        /// <summary>
        /// 실행
        /// </summary>
        public event EventHandler<EventArgs> OnClick
        {
            // The custom accessors only forward to the private delegate. Handlers combine in the
            // order they were added, and Execute invokes every one of them.
            add
            {
                onClick += value;
                return;
            }

            remove
            {
                onClick -= value;
                return;
            }
        }

        /// <summary>
        /// 실행
        /// </summary>
        public void Execute()
        {
            // With no handlers attached, Execute does nothing and raises no error.
            if (this.onClick != null)
            {
                // The sender is always this step, and each call gets a new empty EventArgs.
                onClick(this, new EventArgs());
            }
        }

        #endregion 이벤트 처리

        /// <summary>
        /// 업무단계정보
        /// </summary>
        public Function()
        {
        }

        /// <summary>
        /// 초기화
        /// </summary>
        /// <param name="key">업무단계 키값</param>
        /// <param name="text">텍스트</param>
        /// <param name="shortcut">단축키</param>
        public Function(string key, string text, Keys shortcut)
        {
            // This overload makes the step visible and enabled. Group is not set by any
            // constructor and stays null until a caller assigns it. The parameterless constructor
            // leaves Key and Text null and both flags false.
            this.Key = key;
            this.Text = text;
            this.Visible = true;
            this.Enable = true;
            this.Shortcut = shortcut;
        }

        /// <summary>
        /// 초기화
        /// </summary>
        /// <param name="key">업무단계 키값</param>
        /// <param name="text">텍스트</param>
        /// <param name="visible">화면에 보이는 여부</param>
        /// <param name="enable">활성화 여부</param>
        /// <param name="shortcut">단축키</param>
        public Function(string key, string text, bool visible, bool enable, Keys shortcut)
        {
            // Visibility and enabled state are taken exactly as given, with no defaults applied.
            this.Key = key;
            this.Text = text;
            this.Visible = visible;
            this.Enable = enable;
            this.Shortcut = shortcut;
        }

        /// <summary>
        /// 텍스트
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 키
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 단축키
        /// </summary>
        public Keys Shortcut { get; set; }

        /// <summary>
        /// 화면에 보이는 여부
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 활성화 여부
        /// </summary>
        public bool Enable { get; set; }
    }
    /// <summary>
    /// 업무그룹정보
    /// </summary>
    public class FunctionGroup
    {
        /// <summary>
        /// 업무단계
        /// </summary>
        public Collection<Function> Functions { get; set; }

        /// <summary>
        /// 업무그룹정보
        /// </summary>
        public FunctionGroup()
        {
        }

        /// <summary>
        /// 초기화
        /// </summary>
        /// <param name="key">업무그룹 키값</param>
        /// <param name="text">텍스트</param>
        public FunctionGroup(string key, string text)
        {
            // No constructor creates the Functions collection, so it stays null until assigned.
            // This overload makes the group visible and enabled.
            this.Key = key;
            this.Text = text;
            this.Visible = true;
            this.Enable = true;
        }

        /// <summary>
        /// 초기화
        /// </summary>
        /// <param name="key">업무그룹 키값</param>
        /// <param name="text">텍스트</param>
        /// <param name="visible">화면에 보이는 여부</param>
        /// <param name="enable">활성화 여부</param>
        public FunctionGroup(string key, string text, bool visible, bool enable)
        {
            // Both flags are taken as given. Functions is still left null here.
            this.Key = key;
            this.Text = text;
            this.Visible = visible;
            this.Enable = enable;
        }

        /// <summary>
        /// 텍스트
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 키
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 화면에 보이는 여부
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 활성화 여부
        /// </summary>
        public bool Enable { get; set; }
    }
}
