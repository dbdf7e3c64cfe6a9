/*
 * Converts LinearGradientMode values to and from localized display strings for a property grid.
 * ConvertTo maps each of the four modes to its resource text. ConvertFrom compares incoming text
 * against the same four strings. Any unmatched enum value or text falls back to Horizontal. Other
 * source and target types are passed to EnumConverter.
 */
using System;

using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Globalization;
using Melralia.ReportDesigner.Components.Environment;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>
    /// ui 상에서 gradient property 를 변경할 때 text 형식으로 바꾸는 converter이다
    /// </summary>
    public class GradientDirectionConverter : EnumConverter
    {
        public GradientDirectionConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only string targets are localized; every other destination type goes to the
            // EnumConverter base.
            if (destinationType == typeof(string))
            {
                if (value is Enum)
                {
                    // The boxed enum is cast to LinearGradientMode, so the switch compares against
                    // that enum's members.
                    switch ((LinearGradientMode)value)
                    {
                        case LinearGradientMode.Horizontal:
                            return LocalizationResource.LINEARGRADIENT_HORIZONTAL;
                        case LinearGradientMode.Vertical:
                            return LocalizationResource.LINEARGRADIENT_VERTICAL;
                        case LinearGradientMode.ForwardDiagonal:
                            return LocalizationResource.LINEARGRADIENT_FORWARDDIAGONAL;
                        case LinearGradientMode.BackwardDiagonal:
                            return LocalizationResource.LINEARGRADIENT_BACKWARDDIAGONAL;
                        // A value outside the four named modes is shown with the Horizontal text.
                        default:
                            return LocalizationResource.LINEARGRADIENT_HORIZONTAL;
                    }
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Exact string comparison against the current resource text; anything else,
                // including text in another language, becomes Horizontal.
                if ((string)value == LocalizationResource.LINEARGRADIENT_HORIZONTAL)
                    return LinearGradientMode.Horizontal;
                else if ((string)value == LocalizationResource.LINEARGRADIENT_VERTICAL)
                    return LinearGradientMode.Vertical;
                else if ((string)value == LocalizationResource.LINEARGRADIENT_FORWARDDIAGONAL)
                    return LinearGradientMode.ForwardDiagonal;
                else if ((string)value == LocalizationResource.LINEARGRADIENT_BACKWARDDIAGONAL)
                    return LinearGradientMode.BackwardDiagonal;  
                else
                    return LinearGradientMode.Horizontal;
            }
            // Non-string input is handled by the base EnumConverter.
            return base.ConvertFrom(context, culture, value);
        }
    }
}
