/*
 * Holds a button's images and state, and chooses which image CurrentImage shows. The constructor
 * sizes four parallel per-style arrays. Setting Style copies one slot of each array into the
 * single Normal, Over, Click and Disable fields. MouseStatus and Disabled then assign CurrentImage
 * from those fields or from the arrays. Fill the arrays before setting Style, because its setter
 * reads every array at the chosen index.
 */
namespace Melralia.BravoVex.SuperBook.Business.NewDesign
{
    using System.Drawing;

    public class ButtonObject
    {
        public bool AllowToggle = false;
        /// <summary>
        /// CurrentImage 변경은 Disabled 프로퍼티값과는 상관없이 동작함
        /// </summary>
        public Image CurrentImage;
        public Image ClickImage;
        public Image DisableImage;
        private bool disabled;

        /// <summary>
        /// Starts at 0, so Disabled reads slot 0 of the arrays even if Style was never set.
        /// </summary>
        private int style;
        public Image OverImage;
        public Image NormalImage;
        public Image[] ClickImages;
        public Image[] DisableImages;
        public Image[] OverImages;
        public Image[] NormalImages;
        
        public string Key = string.Empty;
        public string ToolTip = string.Empty;

        BusinessStatus _BusinessStatus = BusinessStatus.None;
        MouseStatus _MouseStatus = MouseStatus.None;
        
        public bool Visible = true;

        /// <summary>
        /// With styleCount 0 the arrays stay null. Setting Style then throws a
        /// NullReferenceException, while Disabled falls back to the single DisableImage and
        /// NormalImage fields.
        /// </summary>
        public ButtonObject(int styleCount)
        {   
            if( styleCount != 0 )
            {
                this.ClickImages = new Image[ styleCount ];
                this.DisableImages = new Image[ styleCount ];
                this.OverImages = new Image[ styleCount ];
                this.NormalImages = new Image[ styleCount ];
            }            
        }
        
        public string BusinessID { get; set; }
        /// <summary>
        /// 현재 버튼 상태
        /// </summary>
        public BusinessStatus BusinessStatus
        {
            get
            {
                return _BusinessStatus;
            }
            set
            {
                _BusinessStatus = value;
            }
        }

        /// <summary>
        /// 마우스 상태
        /// </summary>
        public MouseStatus MouseStatus
        {
            get
            {
                return _MouseStatus;
            }
            set
            {	
                // None, Move and Down each pick their image; any other value is stored but leaves
                // CurrentImage as it was. Disabled is not checked, so a mouse change after
                // Disabled = true replaces the disabled image.
                if( value == MouseStatus.None )
                    this.CurrentImage = NormalImage;
                else if( value == MouseStatus.Move )
                    this.CurrentImage = OverImage;
                else if( value == MouseStatus.Down )
                    this.CurrentImage = ClickImage;
                
                _MouseStatus = value;				                					                
            }
        }

        /// <summary>
        /// 이미지 style
        /// </summary>
        public int Style
        {
            get
            {
                return this.style;
            }
            set
            {
                this.style = value;
                
                // The index must lie in 0..styleCount-1. With styleCount 2, setting 2 throws here,
                // after style already holds 2.
                this.NormalImage = this.NormalImages[ this.style ];
                this.ClickImage = this.ClickImages[ this.style ];
                this.DisableImage = this.DisableImages[ this.style ];
                this.OverImage = this.OverImages[ this.style ];
                
                // Reapplies the mouse state so the new style shows at once, even on a disabled
                // button.
                if( this.MouseStatus == MouseStatus.None )
                    this.CurrentImage = NormalImage;
                else if( this.MouseStatus == MouseStatus.Move )
                    this.CurrentImage = OverImage;
                else if( this.MouseStatus == MouseStatus.Down )
                    this.CurrentImage = ClickImage;
            }
        }
        
        // 2010-12-22, 버튼상태 Disabled 추가
        public bool Disabled
        {
            get
            {
                return this.disabled;
            }
            set
            {
                this.disabled = value;
                if( value )
                {
                    // Reads the array slot for the current style directly rather than the copied
                    // DisableImage field.
                    if( this.DisableImages == null )
                        this.CurrentImage = this.DisableImage;
                    else
                        this.CurrentImage = this.DisableImages[ this.style ];
                }
                else
                {
                    if( this.NormalImages == null )
                        this.CurrentImage = this.NormalImage;
                    else
                        this.CurrentImage = this.NormalImages[ this.style ];
                }
            }
        }
    }
}
