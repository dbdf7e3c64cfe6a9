using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// Owner-drawn numeric field: SpEditorBase hosting an SpNumericTextBoxBase while editing.
    /// The value is kept without thousands separators and shown with them when CurrencySymbol
    /// is on.
    /// </summary>
    public abstract class SpNumericEditorBase : SpEditorBase
    {
        private int m_nDownDecimalPlaces = 0;
        private long m_lMinRange = 0;
        private long m_lMaxRange = 0;
        private ushort m_nBasicUnit = 1;
        private bool m_bUseMinus = true;
        private bool m_bCurrencySymbol = true;

        public SpNumericEditorBase()
        {
            HAlign = StringAlignment.Far;
        }

        #region Properties
        [Category("_Melralia"), DefaultValue(0)]
        public int DownDecimalPlaces
        {
            get { return m_nDownDecimalPlaces; }
            set { m_nDownDecimalPlaces = value; }
        }

        [Category("_Melralia"), DefaultValue(0L)]
        public long MinRange
        {
            get { return m_lMinRange; }
            set { m_lMinRange = value; }
        }

        [Category("_Melralia"), DefaultValue(0L)]
        public long MaxRange
        {
            get { return m_lMaxRange; }
            set { m_lMaxRange = value; }
        }

        [Category("_Melralia"), DefaultValue(typeof(ushort), "1")]
        public ushort BasicUnit
        {
            get { return m_nBasicUnit; }
            set { m_nBasicUnit = value; }
        }

        [Category("_Melralia"), DefaultValue(true)]
        public bool UseMinus
        {
            get { return m_bUseMinus; }
            set { m_bUseMinus = value; }
        }

        [Category("_Melralia"), DefaultValue(true)]
        public bool CurrencySymbol
        {
            get { return m_bCurrencySymbol; }
            set { m_bCurrencySymbol = value; ViewText = FormatValue(m_strCurrentEditText); }
        }

        [Category("_Melralia")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                m_strCurrentEditText = value ?? string.Empty;
                base.Text = m_strCurrentEditText;
                ViewText = FormatValue(m_strCurrentEditText);
            }
        }
        #endregion

        /// <summary>
        /// "1234567.5" is shown as "1,234,567.5" when CurrencySymbol is on.
        /// </summary>
        protected string FormatValue(string value)
        {
            decimal d;
            if (!m_bCurrencySymbol || !decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                return value;
            int point = value.IndexOf('.');
            int places = point < 0 ? 0 : value.Length - point - 1;
            return d.ToString("N" + places, CultureInfo.InvariantCulture);
        }

        protected override Control CreateInnerControl()
        {
            SpNumericTextBoxBase txtBox = new SpNumericTextBoxBase();

            txtBox.InputEnd += new InputEndHandler(OnEnd);
            txtBox.KeyDownEdit += new KeyDownEditHandler(OnKeyDownEdit);
            txtBox.KeyUpEdit += new KeyUpEditHandler(OnKeyUpEdit);
            txtBox.KeyPressEdit += new KeyPressEditHandler(OnKeyPressEdit);

            txtBox.DownDecimalPlaces = m_nDownDecimalPlaces;
            txtBox.MinRange = m_lMinRange;
            txtBox.MaxRange = m_lMaxRange;
            txtBox.BasicUnit = m_nBasicUnit;
            txtBox.UseMinus = m_bUseMinus;
            txtBox.CurrencySymbol = m_bCurrencySymbol;
            txtBox.AutoSkip = AutoSkip;
            txtBox.TextAlign = HorizontalAlignment.Right;
            if (TextRemain) txtBox.Text = m_strCurrentEditText;
            txtBox.SelectionStart = txtBox.Text.Length;
            return txtBox;
        }

        protected override bool ShowEditor()
        {
            if (base.ShowEditor() == true)
            {
                Control txtBox = CreateInnerControl();
                this.Controls.Add(txtBox);
                txtBox.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the box's value without separators, asks OnDzFinishEdit, and keeps or restores
        /// the old value as SpTextEditorBase does.
        /// </summary>
        protected override void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            string prevText = m_strCurrentEditText;
            if (Controls.Count > 0)
            {
                string value = Controls[0].Text.Replace(",", "");
                Controls[0].Dispose();
                Controls.Clear();
                if (bOk)
                {
                    DzEditEventArgs e = new DzEditEventArgs(prevText, value);
                    if (OnDzFinishEdit(e) == false)
                    {
                        value = e.IsRecover ? prevText : string.Empty;
                        bOk = false;
                    }
                    m_strPrevEditText = prevText;
                    m_strCurrentEditText = value;
                }
                ViewText = FormatValue(m_strCurrentEditText);
            }
            base.OnEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
        }
    }
}
