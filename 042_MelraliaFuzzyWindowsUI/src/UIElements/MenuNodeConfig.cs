/*
 * Holds the images and font colors for popup menu nodes as static state shared by all callers. The
 * static constructor loads image sets and sets the font colors before any member is used. Each set
 * holds five images: one for each top-node state and one for the middle node. GetImage picks a set
 * by node type and state, stores it in the shared m_MainImage field and returns it. GetFontColor
 * maps a MenuNodeFontColor value to a stored color, and the height properties return fixed pixel
 * values.
 */
using System.Drawing;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    // Popup 메뉴에서 사용되는 각 노드의 Image와 Color 정보를 세팅
    struct MenuNodeConfig
    {
        #region 1. MemberVariable Of MenuNodeConfig(멤버 변수)
        /// <summary>
        /// Shared slot that each GetImage call overwrites through UpdateImage, so it always holds
        /// the set chosen by the most recent call; it is null until the first call.
        /// </summary>
        private static Image[] m_MainImage = null;      // 사용할 리소스 이미지가 담김
        // Top 노드 이미지
        private static Image[] m_TopNodeNormal = null;  
        /// <summary>
        /// Every image set is built in the same slot order (left, right, minus, plus, image), so a
        /// given index names the same piece in every state's set.
        /// </summary>
        private static Image[] m_TopNodeOver = null;   
        private static Image[] m_TopNodeClick = null;
        private static Image[] m_TopNodeFocus = null;
        // Middle 노드 이미지
        private static Image[] m_MiddleNodeNormal = null;   
    
        /// <summary>
        /// These start as Color.Empty and are replaced by InitFontColor during static construction,
        /// before any caller can read them.
        /// </summary>
        private static Color m_TopNodeFontColor = Color.Empty;              // Top 노드 폰트 색상
        private static Color m_MiddleNodeFontColor = Color.Empty;           // Middle 노드 폰트 색상
        private static Color m_BottomNodeNormalFontColor = Color.Empty;     // Bottom 노드(Normal) 폰트 색상
        private static Color m_BottomNodeSelectedFontColor = Color.Empty;   // Bottom 노드(Select) 폰트 색상

        /// <summary>
        /// Each height field holds 0 until its property is read; the getter then writes the fixed
        /// value into it.
        /// </summary>
        private static int m_TopNodeHeight = 0;     // Top 노드 높이
        private static int m_MiddleNodeHeight = 0;  // Middle 노드 높이
        private static int m_BottomNodeHeight = 0;  // Bottom 노드 높이
        #endregion 1. MemberVariable Of MenuNodeConfig(멤버 변수)

        #region 2. implements static method(정적 생성자)
        /// <summary>
        /// The runtime runs this once, before the first access to any static member, so GetImage
        /// and GetFontColor never see the unloaded null or Empty values.
        /// </summary>
        static MenuNodeConfig()
        {
            InitImage();
            InitFontColor();
        }
        #endregion 2. implements static method

        #region 3. Method (메소드)
        #region GetImage()
        /// <summary>
        /// 사용할 Image에 대한 배열 가져오기
        /// </summary>
        /// <param name="nodeType">MenuNodeType</param>
        /// <param name="nodeState">MenuNodeState </param>
        /// <returns>Image[] </returns>
        public static Image[] GetImage(MenuNodeType nodeType, MenuNodeState nodeState)
        {
            // 전달 받은 MenuNodeSpec에 해당하는 Image를 얻어와 대입
            UpdateImage(nodeType, nodeState);
            // Returns the shared array itself rather than a copy. For a TopNode whose state
            // matches none of the four cases, UpdateImage leaves m_MainImage unchanged, so the set
            // from the previous call comes back.
            return m_MainImage;
        }
        #endregion GetImage()

        #region GetFontColor()
        /// <summary>
        /// MenuNode의 폰트 색상 가져오기
        /// </summary>
        /// <param name="color">MenuNodeFontColor</param>
        /// <returns>Color</returns>
        public static Color GetFontColor(MenuNodeFontColor color)
        {
            // A MenuNodeFontColor value that matches none of the cases falls through the switch
            // and returns Color.Empty.
            Color fontColor = Color.Empty;
            switch (color)
            {
                case MenuNodeFontColor.TopNode:             // TopNode의 폰트 색상
                    fontColor = m_TopNodeFontColor;
                    break;
                case MenuNodeFontColor.MiddleNode:          // MiddleNode의 폰트 색상
                    fontColor = m_MiddleNodeFontColor;
                    break;
                case MenuNodeFontColor.BottomNode_Normal:   // BottomNode(Normal)의 폰트 색상
                    fontColor = m_BottomNodeNormalFontColor;
                    break;
                case MenuNodeFontColor.BottomNode_Select:   // BottomNode(Select)의 폰트 색상
                    fontColor = m_BottomNodeSelectedFontColor;
                    break;
            }
            return fontColor;
        }
        #endregion GetFontColor()

        #region InitImage()
        // 각 MenuNode 타입에 따라 사용할 Image를 설정
        private static void InitImage()
        {
            // 1. Region Parent Image
            // 1.1. Top Node Image
            m_TopNodeNormal = new Image[5] {MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Normal_left),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Normal_right),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Normal_minus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Normal_plus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Normal_image)};
            m_TopNodeOver = new Image[5]{MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Over_left),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Over_right),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Over_minus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Over_plus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Over_image)};
            m_TopNodeClick = new Image[5]{MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Click_left),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Click_right),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Click_minus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Click_plus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Click_image)};
            m_TopNodeFocus = new Image[5]{MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Focus_left),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Focus_right),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Focus_minus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Focus_plus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Top_Focus_image)};

            // 1.2. MiddleNode Image
            m_MiddleNodeNormal = new Image[5] {MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Middle_left),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Middle_right),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Middle_minus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Middle_plus),
                MelraliaGraphics.GetImage(ImageEnum.S_MenuNode_Middle_image)};
        }
        #endregion InitImage()

        #region InitFontColor()
        // 각 노드에 대한 색상을 기본 값으로 초기화
        private static void InitFontColor()
        {
            // All four node kinds get the same RGB value, so GetFontColor returns one color for
            // every listed case.
            m_TopNodeFontColor = Color.FromArgb(91, 82, 74);
            m_MiddleNodeFontColor = Color.FromArgb(91, 82, 74);
            m_BottomNodeNormalFontColor = Color.FromArgb(91, 82, 74);
            m_BottomNodeSelectedFontColor = Color.FromArgb(91, 82, 74);
        }
        #endregion InitFontColor()
        #endregion 3. Method

        // MenuNode 타입 및 상태에 따른 Image 업데이트
        private static void UpdateImage(MenuNodeType nodeType, MenuNodeState nodeState)
        {
            // Only top nodes vary by state; a middle node gets its single set whatever the state,
            // and any other node type gets null.
            if (nodeType == MenuNodeType.TopNode)       // TopNode
            {
                switch (nodeState)
                {
                    // Example: GetImage(TopNode, Over) lands here via the Over case, sets
                    // m_MainImage to m_TopNodeOver and returns those five images.
                    case MenuNodeState.Normal: m_MainImage = m_TopNodeNormal; break;
                    case MenuNodeState.Over: m_MainImage = m_TopNodeOver; break;
                    case MenuNodeState.Click: m_MainImage = m_TopNodeClick; break;
                    case MenuNodeState.Focus: m_MainImage = m_TopNodeFocus; break;
                }
            }
            else if (nodeType == MenuNodeType.MiddleNode)   // MiddleNode
                m_MainImage = m_MiddleNodeNormal;
            else
                m_MainImage = null;
        }

        #region 4. Property (속성)

        /// <summary>
        /// The getter assigns the constant to the backing field and returns it, so TopNodeHeight is
        /// always 32 and the middle and bottom heights are always 24, whatever the fields held
        /// before.
        /// </summary>
        internal static int TopNodeHeight { get { return m_TopNodeHeight = 32; } }
        internal static int MiddleNodeHeight { get { return m_MiddleNodeHeight = 24; } }
        internal static int BottomNodeHeight { get { return m_BottomNodeHeight = 24; } }

        #endregion 4. Property
    }

}
