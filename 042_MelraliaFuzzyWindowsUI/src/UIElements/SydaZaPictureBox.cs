/*
 * A designer-visible picture box that can show a fixed calculation-symbol image or an image
 * supplied through data binding. Setting CalCulateImageType stores the choice and calls
 * UpdateCalculateImage, which picks the matching image from MelraliaGraphics and resizes the
 * control to fit that image. The IDzControl members let a binding layer push data in: SetBindData
 * places an image, and BindText notifies BindTextChange subscribers before it stores the new text.
 * The Font and SizeMode properties hide the base ones, so assigning Font always applies the
 * default control font.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using Melralia.Framework.Windows.UI.BaseUIElements;

using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Framework;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{    
    /// SydaZaPictureBox 클래스의 요약 설명입니다.
    /// PictureBox Control {Melralia.Fuzzy.Windows.UI.UIElements.SydaZaPictureBox}
    /// <summary>
    /// PictureBox를 사용한다. (그림이 표시되는 상자, Melralia.Fuzzy.Windows.UI.UIElements.SydaZaPictureBox{그림표시})
    /// </summary>
    [
    ToolboxBitmap(typeof(System.Windows.Forms.PictureBox))
    , ToolboxItem(true)
    ]
    public sealed class SydaZaPictureBox
       : SpPictureBoxBase
        , IDzControl
    {
        #region 작성중

        public enum CalculateImage : int
        {
            /// <summary>
            /// 사용하지 않는다.
            /// </summary>
            None,
            /// <summary>
            /// 침식 연산 (-)
            /// </summary>
            Calculate_minus,
            /// <summary>
            /// 검은색 + 침식 연산 (+)
            /// </summary>
            Calculate_plus,
            /// <summary>
            /// 감산 연산 (=)
            /// </summary>
            Calculate_equal
        }

        /// <summary>
        /// Backing field for CalCulateImageType. It starts as None, so no symbol image is chosen
        /// until the property is set. Because the property is marked Hidden, a value chosen at
        /// design time is not written into the designer code.
        /// </summary>
        CalculateImage m_ImageType = CalculateImage.None;
       
        
        /// <summary>
        /// 타입별 이미지를 선택 합니다.
        /// </summary>
        [Category("_Melralia")]
        [Description("타입별 이미지를 선택 합니다.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CalculateImage CalCulateImageType
        {
            get { return this.m_ImageType; }
            set
            {
                // This must be stored before UpdateCalculateImage runs, because that method reads
                // CalCulateImageType to choose the image.
                this.m_ImageType = value;

                this.Image = UpdateCalculateImage();
        }
        }

        /// <summary>
        /// CalculateImage에 따라 이미지를 갱신 시킨다.
        /// </summary>
        Image UpdateCalculateImage()
        {
            // This stays null for None and for any value that has no case, so the setter then
            // assigns a null Image.
            Image _returnFileImage = null;

            switch (this.CalCulateImageType)
            {
                //Calculate_Plus 이미지 : DzImageList Type 91
                case CalculateImage.Calculate_plus:
                    _returnFileImage = MelraliaGraphics.GetImage(ImageEnum.Calculate2_plus32);
                    break;
                case CalculateImage.Calculate_minus:
                    _returnFileImage = MelraliaGraphics.GetImage(ImageEnum.Calculate2_minus32);
                    break;
                case CalculateImage.Calculate_equal:
                    _returnFileImage = MelraliaGraphics.GetImage(ImageEnum.Calculate2_equal32);
                    break;
                // The default branch also clears base.Image directly. The returned null then
                // clears it a second time through the setter.
                default:
                    base.Image = null; 
                    break;
            }

            if (_returnFileImage != null)
            {
                // The control takes the image's own width and height, which overrides any size set
                // earlier. When no image is found, the current size is kept.
                base.Size = _returnFileImage.Size;
            }

            return _returnFileImage;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region IDzControl Member

        private DzBindDataChangeEventHandler _bindDataChange;

        public event DzBindDataChangeEventHandler BindDataChange
        {
            add
            {
                this._bindDataChange = (DzBindDataChangeEventHandler)System.Delegate.Combine(this._bindDataChange, value);
            }
            remove
            {
                this._bindDataChange = (DzBindDataChangeEventHandler)System.Delegate.Remove(this._bindDataChange, value);
            }
        }

        private DzBindTextChangeEventHandler _bindTextChange;
        
        public event DzBindTextChangeEventHandler BindTextChange
        {
            add
            {
                this._bindTextChange = (DzBindTextChangeEventHandler)System.Delegate.Combine(this._bindTextChange, value);
            }
            remove
            {
                this._bindTextChange = (DzBindTextChangeEventHandler)System.Delegate.Remove(this._bindTextChange, value);
            }
        }

        /// <summary>
        /// Holds the last BindText value. While BindTextChange handlers run, this field still holds
        /// the old value.
        /// </summary>
        string m_strBindText = string.Empty;

        /// <summary>
        /// 바인드된 텍스트
        /// </summary>
        [DefaultValue("")]
        [Category("_Melralia")]
        public string BindText
        {
            set
            {
                // Handlers receive the old and new text in that order. They are raised before the
                // field changes, so reading BindText inside a handler returns the old value.
                if (this._bindTextChange != null)
                    this._bindTextChange(this,
                            new DzBindTextChangeEventArgs(this.m_strBindText,
                                                          value
                                )
                    );

                this.m_strBindText = value;
            }
            get { return this.m_strBindText; }
        }        

        /// <summary>
        /// PictureBox의 Size변경 option
        /// </summary>
        [DefaultValue(PictureBoxSizeMode.StretchImage)]
        [Category("_Melralia")]
        public new PictureBoxSizeMode SizeMode
        {
            get
            {
                return base.SizeMode;
            }
            set
            {
                // The property only hides the base one so it can carry its own DefaultValue
                // attribute. That attribute affects designer serialization and reset, not the
                // starting value.
                base.SizeMode = value;
            }
        }

        ValidateionField m_ValidateField = ValidateionField.Undefined;

        /// <summary>
        /// Control의 값검증 형식
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ValidateionField ValidatingField
        {
            get { return this.m_ValidateField; }
            set { this.m_ValidateField = value; }
        }

        /// <summary>
        /// 바인드 값을 세팅합니다.
        /// </summary>
        /// <param name="data"></param>
        public void SetBindData( object data )
        {
            // The cast requires an Image. Any other type throws InvalidCastException, and null
            // clears the picture.
            base.Image = (System.Drawing.Image)data;
        }

        /// <summary>
        /// Text를 초기화 합니다.
        /// </summary>
        public void Clear()
        {
            // This clears Text only. The shown image is left as it is.
            this.Text = "";
        }

        /// <summary>
        /// ReadOnly 설정은 지원하지 않습니다.
        /// </summary>
        /// <param name="bReadOnly"></param>
        public void SetReadOnly(bool bReadOnly)
        {
        }
        #endregion

        /// <summary>
        /// 폰트 (설정 값과 관계없이 기본 컨트롤 폰트를 사용합니다.)
        /// </summary>
        public new System.Drawing.Font Font
        {
            set
            {
                // The assigned value is ignored. Every assignment, including one made from the
                // designer, puts the default control font in place.
                base.Font = Melralia.Fuzzy.Windows.Drawing.MelraliaDesigns.GetControlDefaultFont();
            }
            get
            {
                return base.Font;
            }
        }

    }
}
