/*
 * Holds the tag, attribute and CSS property names that the HTML parser compares against; they are
 * all lowercase because tag, attribute and key names are lowercased before comparison.
 */
namespace Melralia.ReportDesigner.ClipboardHtml.Hwp
{
    #region Tag 종류

    // Html에서 사용되는 태그값
    internal class ScriptType
    {
        /// <summary>
        /// The same text that BaseStyle gives to rules for types other than p.
        /// </summary>
        internal const string NONE = "none";
        internal const string TABLE = "table";
        internal const string TR = "tr";
        internal const string TD = "td";
        internal const string P = "p";
        internal const string SPAN = "span";

        internal const string STYLE = "style";
        internal const string U = "u";                  // 밑줄
        internal const string S = "s";                  // 취소선

        /// <summary>
        /// Closing tags carry a leading slash in the tag name, as InitInstance receives them.
        /// </summary>
        internal const string _TABLE = "/table";
        internal const string _TR = "/tr";
        internal const string _TD = "/td";
        internal const string _P = "/p";
        internal const string _SPAN = "/span";
    }

    /// <summary>
    /// Attribute names matched in GetAttributeFromTag; the height and width attributes are matched
    /// with the Style constants instead.
    /// </summary>
    internal class Attr
    {
        internal const string CLASS = "class";
        internal const string COLSPAN = "colspan";
        internal const string ROWSPAN = "rowspan";
        internal const string STYLE = "style";
        internal const string LANG = "lang";
        internal const string VALIGN = "valign";
    }

    internal class Style
    {
        internal const string BORDER_LEFT_WIDTH = "border-left-width";
        internal const string BORDER_RIGHT_WIDTH = "border-right-width";
        internal const string BORDER_TOP_WIDTH = "border-top-width";
        internal const string BORDER_BOTTOM_WIDTH = "border-bottom-width";

        internal const string BORDER_LEFT_COLOR = "border-left-color";
        internal const string BORDER_RIGHT_COLOR = "border-right-color";
        internal const string BORDER_TOP_COLOR = "border-top-color";
        internal const string BORDER_BOTTOM_COLOR = "border-bottom-color";

        internal const string BORDER_LEFT_STYLE = "border-left-style";
        internal const string BORDER_RIGHT_STYLE = "border-right-style";
        internal const string BORDER_TOP_STYLE = "border-top-style";
        internal const string BORDER_BOTTOM_STYLE = "border-bottom-style";

        /// <summary>
        /// The only font-family key read for spans; the name is taken from all the text after the
        /// colon.
        /// </summary>
        internal const string MSO_FONT_FAMILY = "mso-fareast-font-family";
        internal const string FONT_SIZE = "font-size";
        internal const string FONT_STYLE = "font-style";
        internal const string FONT_WEIGHT = "font-weight";

        internal const string COLOR = "color";
        /// <summary>
        /// background sets a td's back color; p and span ignore it.
        /// </summary>
        internal const string BACKGROUND = "background";

        /// <summary>
        /// Used both as CSS keys in td styles and as plain tag attributes.
        /// </summary>
        internal const string WIDTH = "width";
        internal const string HEIGHT = "height";
        internal const string LINE_HEIGHT = "line-height";

        internal const string TEXT_ALIGN = "text-align";
        internal const string BORDER_TOP = "border-top";
        internal const string BORDER_BOTTOM = "border-bottom";
        internal const string BORDER_LEFT = "border-left";
        internal const string BORDER_RIGHT = "border-right";

        /// <summary>
        /// Values read from font-style and font-weight; strikeout and underline are also passed in
        /// by SpanTagParser for the s and u tag flags.
        /// </summary>
        internal const string FONTSTYLE_BOLD = "bold";
        internal const string FONTSTYLE_ITALIC = "italic";
        internal const string FONTSTYLE_STRIKEOUT = "strikeout";
        internal const string FONTSTYLE_UNDERLINE = "underline";

        /// <summary>
        /// Compared to border values as written, without lowercasing.
        /// </summary>
        internal const string NONE = "none";

        /// <summary>
        /// Dash names mapped by GetDashStyle; double has no mapping and stays solid.
        /// </summary>
        internal const string DASH_SOLID = "solid";
        internal const string DASH_DASHED = "dashed";
        internal const string DASH_DOTTED = "dotted";
        internal const string DASH_DOUBLE = "double";

        internal const string VALIGN_MIDDLE = "middle";
        internal const string VALIGN_BOTTOM = "bottom";
        internal const string VALIGN_TOP = "top";

        internal const string HAlIGN_CENTER = "center";
        internal const string HAlIGN_RIGHT = "right";
        internal const string HAlIGN_LEFT = "left";
    }

    #endregion
}
