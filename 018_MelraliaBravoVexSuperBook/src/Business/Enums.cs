namespace Melralia.BravoVex.SuperBook.Business
{
    /// <summary>업무(메뉴) 단추가 나타내는 업무의 진행 상태</summary>
    public enum BusinessStatus
    {
        None,
        Normal,
        Completed,
    }

    /// <summary>단추 위 마우스 상태</summary>
    public enum MouseStatus
    {
        None,
        Normal,
        Move,
        Over,
        Down,
        Click,
    }

    /// <summary>단추 내용의 종류</summary>
    public enum ContentType
    {
        None,
        Business,
        SystemButton,
    }

    /// <summary>시스템 단추(최소화, 최대화, 닫기)</summary>
    public enum SystemButtonType
    {
        Minimum,
        Maximum,
        Close,
    }

    /// <summary>시스템 화면(업무 화면이 아닌 내용)</summary>
    public enum SystemContentType
    {
        홈,
    }
}

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>도구 모음 단추의 종류</summary>
    public enum ToolbarType
    {
        Unknown,
        조회,
        삭제,
        인쇄,
        코드도움,
        조건검색,
        종료,
    }

    /// <summary>메뉴 단추(업무 화면, 시스템 단추 ...)의 공통 모양과 상태</summary>
    public interface IButtonObject
    {
        string Name { get; set; }
        string BusinessID { get; set; }
        int ContentValue { get; set; }
        bool Visible { get; set; }
        bool Enable { get; set; }
        bool Toggle { get; set; }
        bool AllowToggle { get; set; }
        string ToolTip { get; set; }
        ModuleType ModuleType { get; set; }
        object Tag { get; set; }
        System.Drawing.Image CurrentImage { get; set; }
        System.Drawing.Image OverImage { get; set; }
        System.Drawing.Image NormalImage { get; set; }
        System.Drawing.Image ClickImage { get; set; }
        System.Drawing.Image DeactiveImage { get; set; }
        BusinessStatus BusinessStatus { get; set; }
        MouseStatus MouseStatus { get; set; }
        ContentType ContentType { get; set; }
        Melralia.BravoVex.SuperBook.Tools.ImageStyle NormalImageStyle { set; }
        Melralia.BravoVex.SuperBook.Tools.ImageStyle OverImageStyle { set; }
        Melralia.BravoVex.SuperBook.Tools.ImageStyle ClickImageStyle { set; }
        Melralia.BravoVex.SuperBook.Tools.ImageStyle DeactiveImageStyle { set; }
        bool IsNotClickImage { get; }
        IButtonObject LinkButtonObject { get; set; }
    }
}

namespace Melralia.BravoVex.Win
{
    /// <summary>업무 내용이 열리는 방식</summary>
    public enum ViewType
    {
        Normal,
        Popup,
    }
}

namespace Melralia.BravoVex.SuperBook.Business
{
    /// <summary>도구 모음 단추에서 바꿀 속성</summary>
    public enum ToolbarProperty
    {
        Visible,
        Enable,
    }

    /// <summary>설치 저장소(Melralia/Digital/Install/SuperBook, Mode)에 적힌 실행 방식; 값이 없으면 1</summary>
    public enum ExecuteMode
    {
        None = 0,
        Normal = 1,
    }

    /// <summary>기능 모음 메뉴 줄의 종류</summary>
    public enum MenuStripType
    {
        Item,
        Seperator,
    }

    /// <summary>이 제품을 띄운 상위 제품</summary>
    public enum ParentProductType
    {
        iPLUS,
        SMARTA,
    }
}

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    /// <summary>대화 상자 머리의 시스템 단추(ButtonObject.ContentValue에 담김)</summary>
    public enum ButtonContentSystemType
    {
        Minimum,
        Maximum,
        Close,
    }
}
