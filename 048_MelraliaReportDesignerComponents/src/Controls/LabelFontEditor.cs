/*
 * Edits ControlLabel fonts in the property grid with a modal FontDialog. Both methods keep each
 * label's IsDrawUnderLine and IsDrawStrikeOutLine in step with the font's Underline and Strikeout.
 * GetEditStyle does this from the current value each time the grid asks for the edit style.
 * EditValue does it from the value it returns after the dialog. For a multi-selection, the
 * instance is an ObjectWrapper array and every selected label is updated.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.ComponentModel;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class LabelFontEditor : UITypeEditor
    {
        /// <summary>
        /// 에디트 타입을 반환한다
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // The context is cast to GridItem to read the current font. Each wrapper's
            // SelectedObject is cast to ControlLabel, so this editor expects a property grid over
            // wrapped labels.
            Font fl = ((GridItem)context).Value as Font;
            if (fl != null)
            {
                if (context.Instance is Melralia.ReportDesigner.Components.Environment.ObjectWrapper)
                {
                    Melralia.ReportDesigner.Components.Environment.ObjectWrapper o = context.Instance as Melralia.ReportDesigner.Components.Environment.ObjectWrapper;
                    ((ControlLabel)o.SelectedObject).IsDrawUnderLine = fl.Underline;
                    ((ControlLabel)o.SelectedObject).IsDrawStrikeOutLine = fl.Strikeout;
                }
                else if (context.Instance is Melralia.ReportDesigner.Components.Environment.ObjectWrapper[])
                {
                    Melralia.ReportDesigner.Components.Environment.ObjectWrapper[] ow = context.Instance as Melralia.ReportDesigner.Components.Environment.ObjectWrapper[];
                    foreach (Melralia.ReportDesigner.Components.Environment.ObjectWrapper o in ow)
                    {
                        ((ControlLabel)o.SelectedObject).IsDrawUnderLine = fl.Underline;
                        ((ControlLabel)o.SelectedObject).IsDrawStrikeOutLine = fl.Strikeout;
                    }
                }
            }
            // Modal makes the grid show a button that opens EditValue's dialog.
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// 팝업창을 출력한다
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // With no context, no instance or no provider, the base editor decides the result.
            if (context == null || context.Instance == null || provider == null)
            {
                return base.EditValue(context, provider, value);
            }

            using (FontDialog dialog = new FontDialog())
            {
                // 이전에 설정되어있는 폰트값을 넣어주고
                if (value != null)
                {
                    // The dialog starts from the current font. Cancelling leaves value unchanged,
                    // but the flags below are still synced from it.
                    dialog.Font = (Font)value;
                    // 새로 선택한 폰트 값을 value에 넣어준다 
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        value = dialog.Font;
                    }

                    // A single wrapper and an array of wrappers get the same flag update. Any
                    // other instance type leaves the labels as they are.
                    if (context.Instance is Melralia.ReportDesigner.Components.Environment.ObjectWrapper)
                    {
                        Melralia.ReportDesigner.Components.Environment.ObjectWrapper o = context.Instance as Melralia.ReportDesigner.Components.Environment.ObjectWrapper;
                        ((ControlLabel)o.SelectedObject).IsDrawUnderLine = ((Font)value).Underline;
                        ((ControlLabel)o.SelectedObject).IsDrawStrikeOutLine = ((Font)value).Strikeout;
                    }
                    else if (context.Instance is Melralia.ReportDesigner.Components.Environment.ObjectWrapper[])
                    {
                        Melralia.ReportDesigner.Components.Environment.ObjectWrapper[] ow = context.Instance as Melralia.ReportDesigner.Components.Environment.ObjectWrapper[];
                        foreach (Melralia.ReportDesigner.Components.Environment.ObjectWrapper o in ow)
                        {
                            ((ControlLabel)o.SelectedObject).IsDrawUnderLine = ((Font)value).Underline;
                            ((ControlLabel)o.SelectedObject).IsDrawStrikeOutLine = ((Font)value).Strikeout;
                        }
                    }
                }
            }
            // A null value skips the dialog and is returned as null.
            return value;
        }
    }
}
