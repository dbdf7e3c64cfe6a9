using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    #region nested enum MenuNodeType
    /// <summary>
    /// MenuNode 형식
    /// TopNode = 0 : 내부에 자식노드로 조회된 데이터가 없는 상태
    /// MiddleNode = 1 : 내부에 자식노드로 서브메뉴떄문에 TopNode 상태일 때도 더보기 버튼이 나옴
    /// BottomNode = 2 : 그 하위에 서브메뉴가 없는 상태
    /// </summary>
    internal enum MenuNodeType
    {
        /// <summary>
        /// The numeric values follow the depth order top, middle, bottom, and MenuNodeFontColor
        /// starts with the same numbers, so a node type can be cast straight to its colour index.
        /// </summary>
        TopNode = 0,
        MiddleNode = 1,
        BottomNode = 2
    }
    #endregion

    #region nested enum MenuNodeState
    /// <summary>
    /// 일반, Mouse Over, Mouse Click, Focus 상태
    /// </summary>
    internal enum MenuNodeState
    {
        Normal = 0,
        Over = 1,
        Click = 2,
        Focus = 3
    }
    #endregion

    #region nested enum MenuNodeFontColor
    /// <summary>
    /// TopNode, MiddleNode, BottomNode 순서대로 정의됨
    /// 노드 타입에 맞게 폰트의 색을 지정하기 위해 설정됨
    /// </summary>
    internal enum MenuNodeFontColor
    {
        TopNode = 0,
        MiddleNode = 1,
        /// <summary>
        /// A bottom node has two colours, normal and selected, which is why this enum has one more
        /// member than MenuNodeType.
        /// </summary>
        BottomNode_Normal = 2,
        BottomNode_Select = 3
    }
    #endregion
    
}
