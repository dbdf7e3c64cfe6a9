/*
 * Adds to ControlLabel a style key and the handlers for its in-place editors. GetStyleHashCode
 * folds the colours, borders, text layout, margins, shape, font and format settings into one int,
 * so two labels with equal settings get equal keys. The list-box handlers write the chosen name
 * into the field, parameter or system-field property that matches DataType, and then remove and
 * dispose the box. The text-box handler commits on Ctrl+Enter or drops the edit on Escape, and in
 * both cases it detaches its lost-focus handler before closing. Dispose releases this class's
 * resources once, guarded by _isdisposed, and always calls the base Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Interface;
using Melralia.ReportDesigner.Components.ReportFrame;


namespace Melralia.ReportDesigner.Components.Controls
{
    public partial class ControlLabel : ControlObject, IDataBind, IDataBindContainer
    {
        #region 获得文本显示时需要的唯一键值

        /// <summary>
        /// Builds the key by multiply-and-add. It starts at 13, and for each setting it multiplies
        /// the running value by 7 and adds that setting's hash. C# arithmetic is unchecked by
        /// default, so the multiplications wrap around instead of throwing. Equal settings always
        /// give equal keys, but different settings can still collide, so an equal key alone does
        /// not prove two styles are equal.
        /// </summary>
        public int GetStyleHashCode()
        {
            int hashCode = 13;

            // Each colour's hash is shifted left by its own bit count, 1 through 7, before it is
            // added. Bits shifted past the top of the int are lost.
            hashCode = (hashCode * 7) + (BackGroundColor.GetHashCode() << 1);
            hashCode = (hashCode * 7) + (LeftBorderColor.GetHashCode() << 2);
            hashCode = (hashCode * 7) + (TopBorderColor.GetHashCode() << 3);
            hashCode = (hashCode * 7) + (RightBorderColor.GetHashCode() << 4);
            hashCode = (hashCode * 7) + (BottomBorderColor.GetHashCode() << 5);
            hashCode = (hashCode * 7) + (TextColor.GetHashCode() << 6);
            hashCode = (hashCode * 7) + (CircleLineColor.GetHashCode() << 7);

            hashCode = (hashCode * 7) + (Clipping.GetHashCode() + 1).GetHashCode();

            hashCode = (hashCode * 7) + (BorderThickness.Top + 1.0f).GetHashCode();
            hashCode = (hashCode * 7) + (BorderThickness.Left + 1.0f).GetHashCode();
            hashCode = (hashCode * 7) + (BorderThickness.Right + 1.0f).GetHashCode();
            hashCode = (hashCode * 7) + (BorderThickness.Bottom + 1.0f).GetHashCode();

            // A bool hashes to 1 for true and 0 for false, so after the +1 NoBorder adds 2 or 1,
            // never 0.
            hashCode = (hashCode * 7) + (NoBorder.GetHashCode() + 1).GetHashCode();

            // EnableBorder must hold at least four entries, because indexes 0 to 3 are read
            // directly.
            hashCode = (hashCode * 7) + (EnableBorder[0].GetHashCode() + 1).GetHashCode();
            hashCode = (hashCode * 7) + (EnableBorder[1].GetHashCode() + 1).GetHashCode();
            hashCode = (hashCode * 7) + (EnableBorder[2].GetHashCode() + 1).GetHashCode();
            hashCode = (hashCode * 7) + (EnableBorder[3].GetHashCode() + 1).GetHashCode();

            // An enum plus 1 is still of the enum type, so each of these hashes is taken on the
            // enum after the +1 shift, not on a raw int.
            hashCode = (hashCode * 7) + (BorderDottedLines.BottomDashStyle + 1).GetHashCode();
            hashCode = (hashCode * 7) + (BorderDottedLines.LeftDashStyle + 1).GetHashCode();
            hashCode = (hashCode * 7) + (BorderDottedLines.RightDashStyle + 1).GetHashCode();
            hashCode = (hashCode * 7) + (BorderDottedLines.TopDashStyle + 1).GetHashCode();

            hashCode = (hashCode * 7) + (BorderLineLocation + 1).GetHashCode();

            hashCode = (hashCode * 7) + (TextDirection + 1).GetHashCode();
            hashCode = (hashCode * 7) + (HorizontalTextAlignment + 1).GetHashCode();
            hashCode = (hashCode * 7) + (VerticalTextAlignment + 1).GetHashCode();

            hashCode = (hashCode * 7) + (CharacterSpacing + 1.0f).GetHashCode();
            hashCode = (hashCode * 7) + (LineSpacing + 1.0f).GetHashCode();

            hashCode = (hashCode * 7) + (InterMargin.Top + 1.0f).GetHashCode();
            hashCode = (hashCode * 7) + (InterMargin.Right + 1.0f).GetHashCode();
            hashCode = (hashCode * 7) + (InterMargin.Left + 1.0f).GetHashCode();
            hashCode = (hashCode * 7) + (InterMargin.Bottom + 1.0f).GetHashCode();

            hashCode = (hashCode * 7) + ((LabelShape + 1).GetHashCode());
            hashCode = (hashCode * 7) + (CirCleLineThickness + 1.0f).GetHashCode();

            // Font must be set, since its style, name and size are read without a null check. Name
            // and size are added without the +1 shift used above.
            hashCode = (hashCode * 7) + (Font.Style + 1).GetHashCode();
            hashCode = (hashCode * 7) + (Font.Name.GetHashCode());
            hashCode = (hashCode * 7) + (Font.Size.GetHashCode());

            hashCode = (hashCode * 7) + (Format.GetHashCode());

            return hashCode;

        }

        #endregion
        #region 附加操作

        /// <summary>
        /// Closes the pick list after a double-click. For summary, data and group labels the
        /// selected item goes to FieldName, for parameter labels to ParameterName, and for system
        /// labels to SystemFieldName. The "as string" cast yields null when nothing is selected or
        /// the item is not a string. For any other DataType nothing is assigned, but the list is
        /// still removed and disposed.
        /// </summary>
        private void _listBox_DoubleClick(object sender,EventArgs e)
        {
            //双击List，事件处理
            switch (DataType)
            {
                case DataTypes.SummaryLabel:
                case DataTypes.DataLabel:
                case DataTypes.GroupLabel:
                    FieldName = _listBox.SelectedItem as string;
                    break;
                case DataTypes.ParameterLabel:
                    ParameterName = _listBox.SelectedItem as string;
                    break;

                case DataTypes.SystemLabel:
                    SystemFieldName = _listBox.SelectedItem as string;
                    break;
                default:
                    break;
            }

            // The box is taken out of its parent's control collection before it is disposed.
            _listBox.Parent.Controls.Remove(_listBox);
            _listBox.Dispose();

        }

        /// <summary>
        /// Escape closes the list the same way a double-click does but assigns nothing, so the
        /// label keeps its previous name.
        /// </summary>
        private void _listBox_KeyDown(object sender,KeyEventArgs e)
        {
            //按ESC健，处理
            if (e.KeyCode == Keys.Escape)
            {
                _listBox.Parent.Controls.Remove(_listBox);
                _listBox.Dispose();
            }
        }

        /// <summary>
        /// Only Ctrl+Enter commits. e.Modifiers must equal Control exactly, so plain Enter or
        /// Ctrl+Shift+Enter does nothing here.
        /// </summary>
        private void _textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
            {
                // The lost-focus handler is detached first, so that removing the box, which can
                // move focus away, does not run that handler on a box that is being closed. A new
                // delegate for the same method on the same instance compares equal, so this -=
                // removes the earlier subscription.
                _textBox.LostFocus -= new EventHandler(_textBox_LostFocus);
                // A normal label stores the typed text as its display Text. Every other data type
                // stores it as ExpressText.
                if (DataType == DataTypes.NomalLabel)
                {
                    Text = _textBox.Text;
                }
                else
                {
                    ExpressText = _textBox.Text;
                }
                // When the editor sits on a uxReport, that report's _showedContorl is cleared so
                // it no longer points at the closed editor.
                if (_textBox.Parent is uxReport)
                {
                    (_textBox.Parent as uxReport)._showedContorl = null;
                }
                _textBox.Parent.Controls.Remove(_textBox);
                _textBox.Dispose();
                return;
            }
            // Escape discards the typed text: neither Text nor ExpressText is touched. Parent is
            // checked for null before the removal.
            if (e.KeyCode == Keys.Escape)
            {
                _textBox.LostFocus -= new EventHandler(_textBox_LostFocus);
                if (_textBox.Parent is uxReport)
                {
                    (_textBox.Parent as uxReport)._showedContorl = null;
                }
                if (_textBox.Parent != null)
                {
                    _textBox.Parent.Controls.Remove(_textBox);
                }
                
                _textBox.Dispose();
            }
        }


        #region IDisposable 成员

        /// <summary>
        /// Follows the dispose pattern. _isdisposed makes a second call skip this class's part, and
        /// references are released only when disposing is true. base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_isdisposed)
            {
                if (disposing)
                {
                    _borderThickness = null;
                    
                    _hideProperties = null;
                    

                    if (drawFont != null)
                    {
                        drawFont = null;
                    }

                    if (_fontForUserString != null)
                    {
                        _fontForUserString = null;
                    }

                    _IndexUnderLine = null;
                    arrayInitString = null;
                    arrayString = null;

                    if (_vitualRec != null)
                    {
                        _vitualRec.Dispose();
                        _vitualRec = null;
                    }

                    _textBox = null;
                    _listBox = null;

                    if (_innerImage != null)
                    {
                        _innerImage.Dispose();
                    }
                    _imageTransParent = null;
                    _indentLB = null;
                    _gradientLb = null;
                    _borderDottedLines = null;

                    if (_borderDottedLineOffsets != null)
                    {
                        _borderDottedLineOffsets.Dispose();
                        _borderDottedLineOffsets = null;
                    }

                    if (_font != null)
                    {
                        _font = null;
                    }

                    _interMargin = null;
                    _qrCodeEncoder = null;
                    _barCodeEncoder = null;
                    _dummyEditBoxLocation = null;
                    _enableBorder = null;
                    NOMALLABEL = null;
                    SUMMARYLABEL = null;
                    DATALABEL = null;
                    GROUPLABEL = null;
                    PARAMETERLABEL = null;
                    SYSTEMLABEL = null;
                    EXPRESSLABEL = null;
                    IMAGE_DRAW = null;
                    BACODE_DRAW = null;
                    QRBARCODE_DRAW = null;

                    // _gPath is disposed without a null check, so it must be non-null whenever
                    // disposing is true.
                    _gPath.Dispose();
                }
                _isdisposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
