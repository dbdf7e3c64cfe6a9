/*
 * Turns a Font into a string and back through the TypeDescriptor converter registered for Font,
 * and hides any failure: each method catches every exception and returns null, and a null font
 * also gives null.
 */
using System.Drawing;
using System.ComponentModel;

namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>
    /// Font와 문자열 간의 변환을 수행하며, 변환에 실패하면 null을 반환합니다.
    /// </summary>
    public static class FontXmlConverter
    {
        public static string ConvertToString(Font font)
        {
            try
            {
                if (font != null)
                {
                    System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                    return converter.ConvertToString(font);
                }
            }
            catch { }
            return null;
        }
        public static Font ConvertToFont(string fontString)
        {
            try
            {
                TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                // The as cast gives null if the converter returns anything other than a Font.
                return converter.ConvertFromString(fontString) as Font;
            }
            catch { }
            return null;
        }
    }
}
