using System.Windows.Forms;
using System.Drawing;


namespace Melralia.Fuzzy.Windows.Interface {
	#region Interface
	/// <summary>
	/// 바인드 가능한 Control의 공통 Interface
	/// </summary>
    public interface IDzControl {

        /// <summary>
        /// 검증항목
        /// </summary>
        ValidateionField ValidatingField {
            get;
            set;
        }

        /// <summary>
        /// 현재 Control에 Text를 설정하기 위한 문자열
        /// </summary>
        string BindText {
            get;
            set;
        }
        Font Font {
            get;
            set;
        }

        /// <summary>
        /// Raises BindDataChange when the bound data changes.
        /// </summary>
        void SetBindData(object data);
        event DzBindDataChangeEventHandler BindDataChange;   // bind된 데이터 바뀌었을경우 이벤트

        /// <summary>
        /// 현재 Control에 Text가 변경되었을 때 발생되는 이벤트
        /// </summary>
        event DzBindTextChangeEventHandler BindTextChange;

        /// <summary>
        /// 현재 Control 정보 초기화
        /// </summary>
        void Clear();

        /// <summary>
        /// 현재 Control을 ReadOnly한 상태로 바꿈.
        /// </summary>
        /// <param name="bReadOnly"></param>
        void SetReadOnly(bool bReadOnly);

    }

    /// <summary>
    /// DzCodeHelpSelector에서 사용할 표준화된 CodeHelp Calling interface
    /// </summary>
    public interface IDzCodeHelpable {

        /// <summary>
        /// CodeHelp의 ID
        /// </summary>
        string CodeHelpID { get; set; }

        /// <summary>
        /// CodeHelp의 ClassID
        /// </summary>
        string CodeHelpClsID { get; set; }

        /// <summary>
        /// CodeHelp의 Assembly Path - PKG 관련
        /// </summary>
        string CodeHelpAssemblyPath { get; set; }

        /// <summary>
        /// Raised when code help is requested; handlers can set Cancel on the args to stop it.
        /// </summary>
        event DzCodeHelpEventHandler CodeHelp;

        /// <summary>
        /// 코드헬프까지 직접만든 바인더 콘트롤을 위하여, 바인더에서 검색하지 않고 직접검색하는경우, 사용함.
        /// </summary>
        event DzCodeHelpEventHandler CodeSearch;
    }

    /// <summary>
    /// Config 저장 여부 판별 Interface
    /// </summary>
    public interface IDzConfigurable {
        /// <summary>
        /// Returns the derived item type for the control, e.g. DzGridConfigurationItem for a grid.
        /// </summary>
        DzConfigurationItem GetConfig();
        /// <summary>
        /// Receives an item previously returned by GetConfig, read back from XML.
        /// </summary>
        void SetConfig(DzConfigurationItem item);
    }

	#endregion
}
