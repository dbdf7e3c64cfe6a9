using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.CompositeUI;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Windows.Interface;
using System;

namespace Melralia.SPlus.Dev3.Business.HelpHelper 
{
	/// <summary>
	/// From To 도움 구현을 뭐든지 도움
	/// 컨트롤 사용 배치 모양은 상관없고 From과 To 한 쌍의 배치를 유지해야한다.
	/// </summary>
	public class FromToHelper
	{
		#region 맴버 변수
		/// <summary>From 코드도움 컨트롤</summary>
		private TextButtonLabel _From = null;
		/// <summary>To 코드도움 컨트롤</summary>
		private TextButtonLabel _To = null;
		/// <summary>
		/// Nearest SydaZaContainer ancestor of the From (or else To) code control, found once in
		/// InitFinished.
		/// </summary>
		private SydaZaContainer	_Container = null;
		#endregion

		#region 생성자, 이벤트 핸들러
		/// <summary>
		/// 첫 번째 생성자
		/// </summary>
		/// <param name="codeFrom">From 코드 종류</param>
		/// <param name="buttonFrom">From 버튼 컨트롤</param>
		/// <param name="nameFrom">From 이름 컨트롤</param>
		/// <param name="codeTo">To   코드 종류</param>
		/// <param name="buttonTo">To   버튼 컨트롤</param>
		/// <param name="nameTo">To   이름 컨트롤</param>
		/// <param name="nextFocusControl">A To nextFocusControl</param>
		/// <param name="canClear">From, To 동시 true or false</param>
		public FromToHelper(SydaZaTextEditor codeFrom   , SydaZaButton buttonFrom, IDzControl nameFrom, 
							SydaZaTextEditor codeTo     , SydaZaButton buttonTo  , IDzControl nameTo, 
							Control nextFocusControl, bool canClear)
			: this(new TextButtonLabel(codeFrom, buttonFrom, nameFrom, codeTo, canClear),
				   new TextButtonLabel(codeTo, buttonTo, nameTo, nextFocusControl, canClear))
		{

		}
		/// <summary>
		/// InitFinished receives _To.NextFocusControl so the To target given to the TextButtonLabel
		/// is kept. The From target is always replaced with the To code control.
		/// </summary>
		public FromToHelper(TextButtonLabel textButtonLabelFrom, TextButtonLabel textButtonLabelTo)
		{
			_From		= textButtonLabelFrom;
			_To			= textButtonLabelTo	;
			InitFinished(_To.NextFocusControl);
		}
		/// <summary>
		/// 두 번째 생성자 
		/// </summary>
		/// <remarks>
		/// From, To 레이블은 Optianal이라 없을 수 있다.
		/// From, To, codeFrom, buttonFrom, labelFrom, codeTo, buttonTo, labelTo 순으로 있어야 됨
		/// </remarks>
		/// <param name="sydaZaCompositeControl">From, To 도움 컨트롤</param>
		public FromToHelper(SydaZaCompositeControl sydaZaCompositeControl, Control nextFocusControl, bool enableClear)
		{
			// Accepted layouts in InnerControl. With 9 controls: From label, From code, button,
			// name, To label, To code, button, name, plus one trailing control. With 7 controls:
			// From label, From code, button, To label, To code, button, plus one trailing control.
			bool boo = (sydaZaCompositeControl.InnerControl.Count == 7) 
					|| (sydaZaCompositeControl.InnerControl.Count == 9);
			if (!boo) throw new Exception("FromToHelper : sydaZaCompositeControl의 컨트롤 갯수가 7 또는 9 이어야 함");

			SydaZaTextEditor	codeFrom   = null, codeTo   = null;
			SydaZaButton		buttonFrom = null, buttonTo = null;
			IDzControl		labelFrom  = null, labelTo  = null;
			boo = sydaZaCompositeControl.InnerControl.Count == 9;
			if (boo)
			{
				// Casts use "as", so a control of the wrong type becomes null instead of throwing
				// here.
				codeFrom	= sydaZaCompositeControl.InnerControl[1] as SydaZaTextEditor;
				buttonFrom	= sydaZaCompositeControl.InnerControl[2] as SydaZaButton	;
				// Name labels are not checked below. A missing or non-SydaZaLabel entry leaves the
				// name null.
				labelFrom	= sydaZaCompositeControl.InnerControl[3] as SydaZaLabel		;
				codeTo		= sydaZaCompositeControl.InnerControl[5] as SydaZaTextEditor;
				buttonTo	= sydaZaCompositeControl.InnerControl[6] as SydaZaButton	;
				labelTo 	= sydaZaCompositeControl.InnerControl[7] as SydaZaLabel		;

			}
			else
			{
				codeFrom	= sydaZaCompositeControl.InnerControl[1] as SydaZaTextEditor;
				buttonFrom	= sydaZaCompositeControl.InnerControl[2] as SydaZaButton	;
				codeTo		= sydaZaCompositeControl.InnerControl[4] as SydaZaTextEditor;
				buttonTo	= sydaZaCompositeControl.InnerControl[5] as SydaZaButton	;
			}

			// Only the code editors and buttons are required. Null labels are allowed.
			boo = (codeFrom != null) && (buttonFrom != null) && (codeTo != null) && (buttonTo != null);
			if (!boo) throw new Exception("FromToHelper : sydaZaCompositeControl의 SydaZaTextEditor, SydaZaButton 분석 실패");
			
			// The From code moves focus to the To code, and the To code moves it to
			// nextFocusControl.
			_From = new TextButtonLabel(codeFrom, buttonFrom, labelFrom, codeTo     , enableClear);
			_To   = new TextButtonLabel(codeTo  , buttonTo  , labelTo  , nextFocusControl, enableClear);

			InitFinished(nextFocusControl);
		}
		/// <summary>
		/// 세 번째 생성자
		/// </summary>
		/// <remarks>
		/// 컨트롤 배치가 다른 경우 사용
		/// sydaZaCompositeControlFrom, sydaZaCompositeControlTo는 3 또는 4 이어야 한다.
		/// </remarks>
		/// <param name="sydaZaCompositeControlFrom">from 도움 컨트롤</param>
		/// <param name="sydaZaCompositeControlTo"  >  to 도움 컨트롤</param>
		public FromToHelper(SydaZaCompositeControl sydaZaCompositeControlFrom, SydaZaCompositeControl sydaZaCompositeControlTo, Control nextFocusControl, bool enableClear)
		{
			bool boo = (sydaZaCompositeControlFrom.InnerControl.Count == 3) 
					|| (sydaZaCompositeControlFrom.InnerControl.Count == 4);
			if (!boo) throw new Exception("FromToHelper : sydaZaCompositeControlFrom의 컨트롤 갯수가 3 또는 4 이어야 함");
			boo = (sydaZaCompositeControlTo.InnerControl.Count == 3) 
					|| (sydaZaCompositeControlTo.InnerControl.Count == 4);
			if (!boo) throw new Exception("FromToHelper : sydaZaCompositeControlTo의 컨트롤 갯수가 3 또는 4 이어야 함");

			// Here each TextButtonLabel reads its own 3 or 4 control composite.
			_From = new TextButtonLabel(sydaZaCompositeControlFrom);
			_To	  = new TextButtonLabel(sydaZaCompositeControlTo  );
			// This TextButtonLabel constructor takes no clear flag, so it is applied to both
			// halves afterwards.
			EnabledClear = enableClear;

			InitFinished(nextFocusControl);
		}
		/// <summary>
		/// 생성자 생성 후 초기화 항목
		/// </summary>
		private void InitFinished(Control nextFocusControl)
		{
			// Links From to To after both exist. Every constructor depends on this, whatever
			// NextFocusControl was set to before.
			_From.NextFocusControl = _To.CodeControl;
			_To.NextFocusControl = nextFocusControl;
			// The From side is searched first. The To side is tried only when From has no
			// SydaZaContainer ancestor.
			_Container = FindContainer(_From.CodeControl);
			if (_Container == null) _Container = FindContainer(_To.CodeControl);
			// Each FromToHelper instance adds its own MoveCell subscription to the container.
			if (_Container != null) _Container.MoveCell += new DzMoveFocusEventHandler(_Container_MoveCell);
		}
		/// <summary>
		/// 컨테이너의 ENTER KEY 이벤트 핸들러
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _Container_MoveCell(object sender, DzMoveFocusEventArgs e)
		{
		}

		
		/// <summary>
		/// 주어진 컨트롤의 Parent를 역추적하여 컨테이너를 찾아줌
		/// </summary>
		/// <param name="ctrl">컨트롤</param>
		/// <returns>컨테이너, 없으면 null</returns>
		private SydaZaContainer FindContainer(Control ctrl)
		{
			// Walks up the Parent chain recursively and returns the nearest SydaZaContainer. Returns
			// null once a control with no parent is reached.
			bool boo = ctrl.Parent == null;
			if (boo) return null;

			boo = ctrl.Parent is SydaZaContainer;
			if (boo) return ctrl.Parent as SydaZaContainer;

			return FindContainer(ctrl.Parent);
		}

		#endregion

		#region 속성
		/// <summary>
		/// From 코드 세팅
		/// </summary>
		/// <param name="code">From, To 코드</param>
		/// <param name="isFake">From, To 문자열 여부</param>
		public void SetFromData(string code, bool isFake)
		{
			// With isFake, the stored code is still set, but the code box shows
			// HelperDefine.TEXT_FR instead of the code.
			SetFromData(code, isFake ? HelperDefine.TEXT_FR : code);
		}
		public void SetToData(string code, bool isFake)
		{
			SetToData(code, isFake ? HelperDefine.TEXT_TO : code);
		}

		/// <summary>
		/// From 코드 이름만 세팅
		/// </summary>
		/// <param name="code">From 코드</param>
		/// <param name="dspText">From 이름</param>
		public void SetFromData(string code, string dspText)
		{
			FromControl.ValueCode = code;
			// Only the code text is passed. The name display gets null.
			FromControl.SetTextToControl(dspText, null);
		}
		public void SetToData(string code, string dspText)
		{
			ToControl.ValueCode = code;
			ToControl.SetTextToControl(dspText, null);
		}
		/// <summary>
		/// From, To 코드 세팅
		/// </summary>
		/// <param name="code">From, To 코드</param>
		/// <param name="name">From, To 문자열</param>
		/// <param name="isFake">From, To 문자열 여부</param>
		public void SetFromData(string code, string name, bool isFake)
		{
			// With isFake, the code box shows TEXT_FR, the name box shows an empty string, and the
			// real code and name are still stored.
			SetFromData(code, name, isFake ? HelperDefine.TEXT_FR : code, isFake ? string.Empty   : name);
		}
		public void SetToData(string code, string name, bool isFake)
		{
			SetToData(code, name, isFake ? HelperDefine.TEXT_TO : code, isFake ? string.Empty   : name);
		}
		/// <summary>
		/// From 코드 이름만 세팅
		/// </summary>
		/// <param name="code">From 코드</param>
		/// <param name="name">From 이름</param>
		/// <param name="dspCode">From 코드 문자열</param>
		/// <param name="dspName">From 이름 문자열</param>
		public void SetFromData(string code, string name, string dspCode, string dspName)
		{
			FromControl.ValueCode = code;
			FromControl.ValueName = name;
			FromControl.SetTextToControl(dspCode, dspName);
		}
		public void SetToData(string code, string name, string dspCode, string dspName)
		{
			ToControl.ValueCode = code;
			ToControl.ValueName = name;
			ToControl.SetTextToControl(dspCode, dspName);
		}

		/// <summary>
		/// From, To 버튼 
		/// </summary>
		public bool EnabledClear
		{
			// True only when both From and To allow clearing. The setter always sets both to the
			// same value.
			get { return _From.EnabledClear && _To.EnabledClear; }
			set { _From.EnabledClear = value; _To.EnabledClear = value; }
		}

		/// <summary>
		/// From 도움 컨트롤
		/// </summary>
		public TextButtonLabel FromControl
		{
			get { return _From; }
		}
		/// <summary>
		/// To 도움 컨트롤
		/// </summary>
		public TextButtonLabel ToControl
		{
			get { return _To; }
		}
		/// <summary>
		/// From 도움 코드
		/// </summary>
		public string FromCode
		{
			get { return FromControl.ValueCode; }
		}
		/// <summary>
		/// To 도움 코드
		/// </summary>
		public string ToCode
		{
			get { return ToControl.ValueCode; }
		}
		/// <summary>
		/// From 도움 문자열
		/// </summary> 
		public string FromName
		{
			get { return FromControl.ValueName; }
		}
		/// <summary>
		/// To 도움 문자열
		/// </summary> 
		public string ToName
		{
			get { return ToControl.ValueName; }
		}
		#endregion
	}
}
