/*
 * Defines a button that can work as a split button. When IsStrit is on, releasing the mouse inside
 * the rightmost 17 pixels pops up an owned context menu, while a left-button release elsewhere
 * raises the class's own Click event. The hit rectangle lives in _stripArea; it is built in the
 * constructor and rebuilt on each resize, and menu items are reached through DropDownItems. A
 * ToolTip component backs ToolTipText, and Dispose clears Click subscribers and frees the menu and
 * tooltip. A static class beside it holds shared check and button image tables, index values and a
 * height constant.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 드롭다운 스트립을 제공하는 버튼입니다.
    /// </summary>
    [ToolboxItem(true)]
    public class DzCustomButton : SydaZaButton
    {
        #region 속성
        /// <summary>
        /// Context menu shown below the button when the strip area is released. Its Items are
        /// exposed through DropDownItems, and Dispose disposes it and sets it to null, which is why
        /// OnMouseUp checks it for null.
        /// </summary>
        private SydaZaContextMenuStrip _strip;
        /// <summary>
        /// Hit-test rectangle for the drop-down part: the rightmost 17 pixels across the full
        /// height. It is replaced on every size change, so it tracks the current Width and Height.
        /// </summary>
        private Rectangle _stripArea;
        /// <summary>
        /// One ToolTip component per button; ToolTipText reads and writes the text registered for
        /// this control on it.
        /// </summary>
        private ToolTip _toolTipText;
        /// <summary>
        /// Backs IsStrit. While false, the strip area behaves like the rest of the button and the
        /// menu is never shown.
        /// </summary>
        private bool _isSprit;

        /// <summary>
        /// Tool tip message를 설정합니다.
        /// </summary>
        [Category("_Melralia")]
        [Description("ToolTip 텍스트를 설정합니다.")]
        public string ToolTipText
        {
            get
            {
                return _toolTipText.GetToolTip(this);
            }
            set
            {
                _toolTipText.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Strip 제공 유무.
        /// </summary>
        [Category("_Melralia")]
        [Description("Strip을 제공 합니다.")]
        public bool IsStrit
        {
            get
            {
                return _isSprit;
            }
            set
            {
                _isSprit = value;
            }
        }

        /// <summary>
        /// 드롭다운 항목
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolStripItemCollection DropDownItems
        {
            get
            {
                // Items belong to the owned strip, so adding items here fills the menu shown on
                // release. Content serialization makes the designer write out each item rather
                // than assign the collection.
                return _strip.Items;
            }
        }
        #endregion

        #region 생성자.
        public DzCustomButton()
        {
            // Starts in the Normal style. NowButtonStyle below is hidden from the designer, so
            // this value is not serialized.
            base.NowButtonStyle = ButtonStyle.Normal;
            this._toolTipText = new ToolTip();
            this._strip = new SydaZaContextMenuStrip();
            // Computed from the default size at construction time; OnSizeChanged replaces it once
            // the real size is applied.
            this._stripArea = new Rectangle(this.Width - 17, 0, 17, this.Height);
        }
        #endregion

        #region Event

        /// <summary>
        /// Size 변경 시.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Rebuilt here so the strip stays at the right edge. For example, Width 100 and Height
            // 23 give a rectangle at X 83 to 99 and Y 0 to 22.
            this._stripArea = new Rectangle(this.Width - 17, 0, 17, this.Height);
        }

        /// <summary>
        /// Mouse Up
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A release inside the right-hand 17-pixel strip opens the menu when the strip is
            // enabled; a left-button release elsewhere on the button raises this class's Click event instead.
            if (_isSprit && _stripArea.Contains(e.Location))
            {
                if (_strip != null)
                {
                    // Places the menu just below the button, with its left edge at Width minus the
                    // menu width, so their right edges line up. For example, a button 100 wide and
                    // a menu 150 wide give X -50.
                    _strip.Show(this, this.Width - _strip.Width, this.Height);
                }
                // Both branches end by running the base mouse-leave handling.
                base.OnMouseLeave(e);
            }
            else
            {
                // Requires a left-button release that is still inside the client area, so dragging
                // off the button before releasing does not raise Click. When the strip is enabled,
                // releases in the strip area never reach this test.
                if (this.Click != null && e.Button == MouseButtons.Left && this.ClientRectangle.Contains(e.Location))
                {
                    this.Click(this, e);
                }
                base.OnMouseLeave(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first. The cleanup below only happens on explicit disposal, not
            // from a finalizer.
            base.Dispose(disposing);

            if (disposing)
            {
                if (this.Click != null)
                {
                    // Dropping all subscribers releases the references held by the delegate list.
                    this.Click = null;
                }
                if (this._strip != null)
                {
                    this._strip.Dispose();
                    this._strip = null;
                }
                if (this._toolTipText != null)
                {
                    this._toolTipText.Dispose();
                    this._toolTipText = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Hides the inherited Click event. It is raised only from OnMouseUp above, and code that
        /// subscribes through a base-class reference attaches to the inherited event rather than
        /// this one.
        /// </summary>
        public new event System.EventHandler Click;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new SydaZaButton.ButtonStyle NowButtonStyle
        {
            get
            {
                return base.NowButtonStyle;
            }
            set
            {
                base.NowButtonStyle = value;
            }
        }
    }

    #region     SydaZaCheckBoxConfig

    /// <summary>
    /// 세무 통합 편성 Design Time và Runtime 설정을 위한 Class 입니다
    /// </summary>
    internal class SydaZaCheckBoxConfig
    {
        /// <summary>
        /// 체크 이미지를 지정합니다.
        /// </summary>
        internal static int _checkedImgKey = 2;

        /// <summary>
        /// 체크 이미지를 지정합니다.
        /// </summary>
        internal static int _disableCheckedImgKey = 4;

        /// <summary>
        /// 체크 이미지 입니다.
        /// </summary>
        internal static System.Drawing.Image[] _checkImags = 
            new System.Drawing.Image[]
            {
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Minus_D)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Non_D)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.NowDate_D)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Plus_D)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.None_D)),
            };

        /// <summary>
        /// 버튼 형식을 이미지를 지정합니다.
        /// </summary>
        internal static System.Drawing.Image[][] _buttonImgsIplus = 
        new System.Drawing.Image[][] 
        { 
            new System.Drawing.Image[] 
            {   
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.CheckUp_Line)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.CheckUp_Line_f)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.CheckUp_Line_N)) 
            },
            new System.Drawing.Image[]
            {
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.NonCheck_Line)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.NonCheck_Line_f)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.NonCheck_Line_N)) 
            },
            new System.Drawing.Image[]
            {
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Check)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Check_f)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Check_N))
            },
            new System.Drawing.Image[]
            {
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.No_Remove)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.No_Remove_f)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.No_Remove_N)),
            },
            new System.Drawing.Image[]
            {
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Check)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Check_f)),
                new Bitmap(Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.Check_N))
            }
        };

        /// <summary>
        /// 높이 입니다.
        /// </summary>
        internal static int _hegiht = 21;

        #region Designer 전용
        /// <summary>
        /// Type-name strings kept in a region marked for designer use. They are readonly, so they
        /// cannot be reassigned at run time.
        /// </summary>
        internal static readonly string _SydaZaCompositeControl = "SydaZaCompositeControl";
        internal static readonly string _SydaZaContainer = "SydaZaContainer";
        #endregion
    }
    #endregion
}
