/*
 * A text editor control with colors from MelraliaDesigns, a fixed light-grey disabled color, and
 * extra designer properties under the "_Melralia" category. BindText raises BindTextChange with
 * the old and new values before storing the new one. ValidatingField and GuideKey only hold values
 * for other code to read. SetBindData, Clear and SetReadOnly act on the inherited Text and
 * ReadOnly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Interface;

using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// SydaZaEditedText
    /// </summary>
    [System.ComponentModel.ToolboxItem( true )]
    [System.Drawing.ToolboxBitmap( typeof( System.Windows.Forms.TextBox ) )]
    public sealed class SydaZaEditedText : SpEditedEditorBase, IDzControl, IGuideKey
    {
        #region Private PropertyValues

        /// <summary>
        /// Starts empty to match the DefaultValue("") on BindText, so the designer treats an
        /// untouched value as the default and does not serialize it.
        /// </summary>
        private string m_strBindingText = string.Empty;
        private ValidateionField m_ValidationField = ValidateionField.None;

        #endregion

        #region Constructors

        public SydaZaEditedText() // 생성자
            : base()
        {
            // The colors are assigned after the base constructor runs, so they override anything
            // the base set.
            DefaultColor = MelraliaDesigns.GetControlColor( ControlType.DzEditedText, PropertyType.DefaultColor );
            BorderColor = MelraliaDesigns.GetControlColor( ControlType.DzEditedText, PropertyType.BorderColor );
			DisableColor = Color.FromArgb(239, 239, 239);
        }

        #endregion

        #region Events

        public event DzBindDataChangeEventHandler BindDataChange;
        public event DzBindTextChangeEventHandler BindTextChange;

        /// <summary>
        /// Bind Data Text를 변경시에 사용하는 Event가 발생 합니다.
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue("")]
        public string BindText
        {
            get { return m_strBindingText; }

            set 
            {
                // Handlers run before the field changes, so reading BindText inside a handler
                // still gives the old value. The event fires even when the new value equals the
                // old one.
                if (BindTextChange != null)
                {
                    this.BindTextChange(this, new DzBindTextChangeEventArgs(m_strBindingText, value));
                }
                m_strBindingText = value; 
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Data bind 
        /// </summary>
        public void SetBindData(object data)
        {
            // data must be non-null, or ToString throws. Setting Text here does not touch BindText
            // or raise BindTextChange.
            this.Text = data.ToString();
        }

        #endregion

        #region Methods - Public - IDzControl //Text, Enabled, ReadOnly, TabIndex, DataContext(X)

        /// <summary>
        /// Text 값을 초기화 합니다.
        /// </summary>
        public void Clear()
        {
            this.Text = "";
        }

        /// <summary>
        /// control을 enable, disable 상태로 변경한다.
        /// </summary>
        public void SetReadOnly(bool bReadOnly)
        {
            // Only ReadOnly is set; Enabled is left as it is.
            ReadOnly = bReadOnly;
        }

        #endregion       

        #region Interaction events      

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        #endregion


        /// <summary>
        /// The default of None matches the field initializer, so the designer does not serialize an
        /// untouched value.
        /// </summary>
        [DefaultValue(ValidateionField.None)]
        [Category("_Melralia")]
        public ValidateionField ValidatingField
        {
            get { return m_ValidationField; }
            set { m_ValidationField = value; }
        }


        /// <summary>
        /// The guide key is an untyped object with no default attribute and no change notification;
        /// setting it only replaces the stored reference.
        /// </summary>
        private object _guideKey = null;
        /// <summary>
        /// GuideKey를 설정 합니다.
        /// </summary>
        [Category("_Melralia")]
        [Description("GuideKey를 설정 합니다.")]
        public object GuideKey
        {
            get
            {
                return _guideKey;
            }
            set
            {
                _guideKey = value;
            }
        }
    }

    
}
