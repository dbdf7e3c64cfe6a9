// Stands in for the vendor's C1FlexGrid grid control: cell styles with inheritance from a parent style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace C1.Win.C1FlexGrid
{
    public class CellBorder
    {
        readonly CellStyle _owner;
        internal Color? color; internal BorderStyleEnum? style; internal BorderDirEnum? direction; internal int? width;
        internal CellBorder(CellStyle owner) { _owner = owner; }
        CellBorder P { get { return _owner.Parent != null ? _owner.Parent.Border : null; } }
        public Color Color { get { return color ?? (P != null ? P.Color : SystemColors.ControlDark); } set { color = value; _owner.Define(StyleElementFlags.Border); } }
        public BorderStyleEnum Style { get { return style ?? (P != null ? P.Style : BorderStyleEnum.Flat); } set { style = value; _owner.Define(StyleElementFlags.Border); } }
        public BorderDirEnum Direction { get { return direction ?? (P != null ? P.Direction : BorderDirEnum.Both); } set { direction = value; _owner.Define(StyleElementFlags.Border); } }
        public int Width { get { return width ?? (P != null ? P.Width : 1); } set { width = value; _owner.Define(StyleElementFlags.Border); } }
    }

    public class CellStyle
    {
        Font _font; Color? _back, _fore; Margins _margins; TextAlignEnum? _align; TextDirectionEnum? _dir; TextEffectEnum? _effect;
        int? _spacing; StringTrimming? _trim; bool? _wrap; DisplayEnum? _display; string _format, _mask; ImageAlignEnum? _imageAlign;
        StyleElementFlags _defined;
        internal CellStyle Parent;
        internal string name;

        internal CellStyle(string name, CellStyle parent) { this.name = name; Parent = parent; Border = new CellBorder(this); }

        public string Name { get { return name; } }
        public CellBorder Border { get; private set; }
        internal void Define(StyleElementFlags f) { _defined |= f; }

        public StyleElementFlags DefinedElements
        {
            get { return _defined; }
            set
            {
                // Elements dropped from the set go back to the parent's values.
                StyleElementFlags off = _defined & ~value;
                if ((off & StyleElementFlags.Font) != 0) _font = null;
                if ((off & StyleElementFlags.BackColor) != 0) _back = null;
                if ((off & StyleElementFlags.ForeColor) != 0) _fore = null;
                if ((off & StyleElementFlags.Margins) != 0) _margins = null;
                if ((off & StyleElementFlags.TextAlign) != 0) _align = null;
                if ((off & StyleElementFlags.Border) != 0) { Border.color = null; Border.style = null; Border.direction = null; Border.width = null; }
                if ((off & StyleElementFlags.Format) != 0) _format = null;
                if ((off & StyleElementFlags.EditMask) != 0) _mask = null;
                if ((off & StyleElementFlags.TextDirection) != 0) _dir = null;
                if ((off & StyleElementFlags.TextEffect) != 0) _effect = null;
                if ((off & StyleElementFlags.ImageSpacing) != 0) _spacing = null;
                if ((off & StyleElementFlags.Trimming) != 0) _trim = null;
                if ((off & StyleElementFlags.WordWrap) != 0) _wrap = null;
                if ((off & StyleElementFlags.Display) != 0) _display = null;
                _defined = value;
            }
        }

        public Font Font { get { return _font ?? (Parent != null ? Parent.Font : Control_DefaultFont); } set { _font = value; Define(StyleElementFlags.Font); } }
        public Color BackColor { get { return _back ?? (Parent != null ? Parent.BackColor : SystemColors.Window); } set { _back = value; Define(StyleElementFlags.BackColor); } }
        public Color ForeColor { get { return _fore ?? (Parent != null ? Parent.ForeColor : SystemColors.WindowText); } set { _fore = value; Define(StyleElementFlags.ForeColor); } }
        public Margins Margins { get { return _margins ?? (Parent != null ? Parent.Margins : new Margins(2, 2, 1, 1)); } set { _margins = value; Define(StyleElementFlags.Margins); } }
        public TextAlignEnum TextAlign { get { return _align ?? (Parent != null ? Parent.TextAlign : TextAlignEnum.GeneralCenter); } set { _align = value; Define(StyleElementFlags.TextAlign); } }
        public TextDirectionEnum TextDirection { get { return _dir ?? (Parent != null ? Parent.TextDirection : TextDirectionEnum.Normal); } set { _dir = value; Define(StyleElementFlags.TextDirection); } }
        public TextEffectEnum TextEffect { get { return _effect ?? (Parent != null ? Parent.TextEffect : TextEffectEnum.Flat); } set { _effect = value; Define(StyleElementFlags.TextEffect); } }
        public int ImageSpacing { get { return _spacing ?? (Parent != null ? Parent.ImageSpacing : 2); } set { _spacing = value; Define(StyleElementFlags.ImageSpacing); } }
        public StringTrimming Trimming { get { return _trim ?? (Parent != null ? Parent.Trimming : StringTrimming.None); } set { _trim = value; Define(StyleElementFlags.Trimming); } }
        public bool WordWrap { get { return _wrap ?? (Parent != null && Parent.WordWrap); } set { _wrap = value; Define(StyleElementFlags.WordWrap); } }
        public DisplayEnum Display { get { return _display ?? (Parent != null ? Parent.Display : DisplayEnum.Overlay); } set { _display = value; Define(StyleElementFlags.Display); } }
        public string Format { get { return _format ?? (Parent != null ? Parent.Format : ""); } set { _format = value; Define(StyleElementFlags.Format); } }
        public string EditMask { get { return _mask ?? (Parent != null ? Parent.EditMask : ""); } set { _mask = value; Define(StyleElementFlags.EditMask); } }
        public ImageAlignEnum ImageAlign { get { return _imageAlign ?? (Parent != null ? Parent.ImageAlign : ImageAlignEnum.LeftCenter); } set { _imageAlign = value; Define(StyleElementFlags.ImageAlign); } }

        static Font _defaultFont;
        static Font Control_DefaultFont { get { return _defaultFont ?? (_defaultFont = System.Windows.Forms.Control.DefaultFont); } }

        public void Clear() { DefinedElements = StyleElementFlags.None; }

        /// <summary>Copies the defined elements of another style over this one.</summary>
        internal void MergeWith(CellStyle s)
        {
            if (s == null) return;
            StyleElementFlags d = s._defined;
            if ((d & StyleElementFlags.Font) != 0) Font = s.Font;
            if ((d & StyleElementFlags.BackColor) != 0) BackColor = s.BackColor;
            if ((d & StyleElementFlags.ForeColor) != 0) ForeColor = s.ForeColor;
            if ((d & StyleElementFlags.Margins) != 0) Margins = s.Margins;
            if ((d & StyleElementFlags.TextAlign) != 0) TextAlign = s.TextAlign;
            if ((d & StyleElementFlags.Border) != 0) { Border.Color = s.Border.Color; Border.Style = s.Border.Style; Border.Direction = s.Border.Direction; Border.Width = s.Border.Width; }
            if ((d & StyleElementFlags.Format) != 0) Format = s.Format;
            if ((d & StyleElementFlags.EditMask) != 0) EditMask = s.EditMask;
            if ((d & StyleElementFlags.TextDirection) != 0) TextDirection = s.TextDirection;
            if ((d & StyleElementFlags.TextEffect) != 0) TextEffect = s.TextEffect;
            if ((d & StyleElementFlags.ImageSpacing) != 0) ImageSpacing = s.ImageSpacing;
            if ((d & StyleElementFlags.Trimming) != 0) Trimming = s.Trimming;
            if ((d & StyleElementFlags.WordWrap) != 0) WordWrap = s.WordWrap;
            if ((d & StyleElementFlags.Display) != 0) Display = s.Display;
            if ((d & StyleElementFlags.ImageAlign) != 0) ImageAlign = s.ImageAlign;
        }

        internal CellStyle Flatten()
        {
            CellStyle c = new CellStyle(name, null);
            c.Font = Font; c.BackColor = BackColor; c.ForeColor = ForeColor; c.Margins = Margins; c.TextAlign = TextAlign;
            c.Border.Color = Border.Color; c.Border.Style = Border.Style; c.Border.Direction = Border.Direction; c.Border.Width = Border.Width;
            c.Format = Format; c.EditMask = EditMask; c.TextDirection = TextDirection; c.TextEffect = TextEffect;
            c.ImageSpacing = ImageSpacing; c.Trimming = Trimming; c.WordWrap = WordWrap; c.Display = Display; c.ImageAlign = ImageAlign;
            return c;
        }
    }

    public class CellStyleCollection : IEnumerable
    {
        readonly Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        public CellStyleCollection()
        {
            CellStyle normal = Make("Normal", null);
            Make("Alternate", normal); CellStyle fix = Make("Fixed", normal); Make("Highlight", normal); Make("Focus", normal);
            Make("Editor", normal); Make("Search", normal); Make("Frozen", normal); Make("FrozenAlternate", normal); Make("NewRow", normal);
            Make("EmptyArea", normal); Make("SelectedColumnHeader", fix); Make("SelectedRowHeader", fix); Make("GrandTotal", normal);
            for (int i = 0; i < 6; i++) Make("Subtotal" + i, normal);
            fix.BackColor = SystemColors.Control; fix.ForeColor = SystemColors.ControlText; fix.TextAlign = TextAlignEnum.CenterCenter;
            this["Highlight"].BackColor = SystemColors.Highlight; this["Highlight"].ForeColor = SystemColors.HighlightText;
            this["EmptyArea"].BackColor = SystemColors.AppWorkspace;
            this["GrandTotal"].BackColor = Color.Black; this["GrandTotal"].ForeColor = Color.White;
            this["Subtotal0"].BackColor = Color.DarkGray; this["Subtotal1"].BackColor = Color.LightGray; this["Subtotal2"].BackColor = Color.Gainsboro;
        }

        CellStyle Make(string name, CellStyle parent) { CellStyle s = new CellStyle(name, parent); _styles[name] = s; return s; }

        public CellStyle this[string name] { get { CellStyle s; return _styles.TryGetValue(name, out s) ? s : null; } }
        public CellStyle this[CellStyleEnum e] { get { return this[e.ToString()]; } }
        public CellStyle Normal { get { return this["Normal"]; } }
        public CellStyle Alternate { get { return this["Alternate"]; } }
        public CellStyle Fixed { get { return this["Fixed"]; } }
        public CellStyle Highlight { get { return this["Highlight"]; } }
        public CellStyle Focus { get { return this["Focus"]; } }
        public CellStyle Editor { get { return this["Editor"]; } }
        public CellStyle Frozen { get { return this["Frozen"]; } }
        public CellStyle EmptyArea { get { return this["EmptyArea"]; } }
        public CellStyle NewRow { get { return this["NewRow"]; } }
        public int Count { get { return _styles.Count; } }
        public bool Contains(string name) { return _styles.ContainsKey(name); }
        public CellStyle Add(string name) { return Add(name, Normal); }
        public CellStyle Add(string name, CellStyle basedOn)
        {
            CellStyle s;
            if (_styles.TryGetValue(name, out s)) return s;
            return Make(name, basedOn ?? Normal);
        }
        public void Remove(string name) { _styles.Remove(name); }
        public IEnumerator GetEnumerator() { return _styles.Values.GetEnumerator(); }
    }
}
