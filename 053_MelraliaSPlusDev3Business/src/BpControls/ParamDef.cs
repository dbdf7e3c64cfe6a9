using System.Windows.Forms;

using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI;

using Melralia.Interface.Data;
using Melralia.Interface.Business.Object;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;

namespace Melralia.SPlus.Dev3.Business.BpControls
{
    /// <summary>
    /// Holds static parameter keys only, and instances carry no state. Each Korean-named key's
    /// value equals its field name, while the two min/max keys use DEV3_ prefixed values, so the
    /// field name and the string can't be swapped for each other.
    /// </summary>
    public class ParamDef
    {
        public ParamDef() { }

        // 파라미터
        /// <summary>
        /// 최대값, 최소값 모드 시 필요한 Join 문
        /// </summary>
        public static readonly string MIN_MAX_JOIN = "DEV3_MINMAX_JOIN";
        /// <summary>
        /// 최대값, 최소값 모드 시 적용할 Where 절
        /// </summary>
        public static readonly string MIN_MAX_WHERE = "DEV3_MINMAX_WHERE";
        /// <summary>
        /// 문서구분 모듈
        /// </summary>
        public static readonly string 문서구분 = "문서구분";
        /// <summary>
        /// 모두읽기 모듈
        /// </summary>
        public static readonly string 모두읽기 = "모두읽기";
        /// <summary>
        /// 검색일자 모듈
        /// </summary>
        public static readonly string 검색일자 = "검색일자";
        /// <summary>
        /// 모듈 상단 문서용 문구
        /// </summary>
        public static readonly string 상단문서 = "상단문서";
        /// <summary>
        /// 감가상각 모듈 자산구분
        /// </summary>
        public static readonly string 자산구분 = "자산구분";
    }
}
