// Stand-in for the outside UI suite's skinning core: named skins holding elements (glyph, image, minimum
// size), skin painters that size an object from its element, and the form caption buttons. Called
// members only.
using System.Collections.Generic;
using System.Drawing;

namespace Melralia.Utils.Drawing
{
    public enum ObjectState { Normal, Hot, Pressed, Disabled }

    /// <summary>What a painter draws: its bounds and state.</summary>
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }
}

namespace Melralia.Skins
{
    using Melralia.Utils.Drawing;

    public enum SkinImageStretch { NoResize, Stretch, Tile }

    public class SkinImage
    {
        public Image Image { get; set; }
        public SkinImageStretch Stretch { get; set; }
        /// <summary>How many state images the picture holds, one above the other.</summary>
        public int ImageCount { get; set; } = 1;

        public Size GetImageSize()
        {
            return Image == null ? Size.Empty : new Size(Image.Width, Image.Height / ImageCount);
        }
    }

    public class SkinSize
    {
        public Size MinSize { get; set; }
    }

    public class SkinElement
    {
        public SkinElement(string name) { Name = name; }
        public string Name { get; private set; }
        public SkinImage Glyph { get; set; }
        public SkinImage Image { get; set; }
        public SkinSize Size { get; } = new SkinSize();
    }

    /// <summary>A named skin: its elements by name (an element not set yet is made empty on first use).</summary>
    public class Skin
    {
        private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

        public SkinElement this[string name]
        {
            get
            {
                SkinElement element;
                if (!elements.TryGetValue(name, out element)) elements[name] = element = new SkinElement(name);
                return element;
            }
        }
    }

    public interface ISkinProvider
    {
        string SkinName { get; }
    }

    public class SkinElementInfo : ObjectInfoArgs
    {
        public SkinElementInfo(SkinElement element, Rectangle bounds)
        {
            Element = element;
            Bounds = bounds;
        }

        public SkinElement Element { get; private set; }
        public int ImageIndex { get; set; }
    }

    /// <summary>Paints an object through the skin element picked for it.</summary>
    public abstract class SkinCustomPainter
    {
        protected SkinCustomPainter(ISkinProvider provider) { Provider = provider; }

        public ISkinProvider Provider { get; private set; }

        protected abstract SkinElementInfo CreateInfo(ObjectInfoArgs e);

        public SkinElementInfo GetInfo(ObjectInfoArgs e) { return CreateInfo(e); }

        public virtual Rectangle CalcObjectMinBounds(ObjectInfoArgs e) { return Rectangle.Empty; }

        /// <summary>The object's bounds for a client rectangle: no borders in this stand-in.</summary>
        public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client) { return client; }
    }

    /// <summary>The form skins' element names, and the skins by name.</summary>
    public static class FormSkins
    {
        public const string SkinFormButtonClose = "FormButtonClose";
        public const string SkinFormButtonMinimize = "FormButtonMinimize";
        public const string SkinFormButtonMaximize = "FormButtonMaximize";
        public const string SkinFormButtonRestore = "FormButtonRestore";
        public const string SkinFormButtonHelp = "FormButtonHelp";
        public const string SkinFormButtonMdiClose = "FormButtonMdiClose";
        public const string SkinFormButtonMdiMinimize = "FormButtonMdiMinimize";
        public const string SkinFormButtonMdiRestore = "FormButtonMdiRestore";

        private static readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();

        public static Skin GetSkin(ISkinProvider provider)
        {
            string name = provider == null ? string.Empty : provider.SkinName ?? string.Empty;
            Skin skin;
            if (!skins.TryGetValue(name, out skin)) skins[name] = skin = new Skin();
            return skin;
        }
    }
}

namespace Melralia.Skins.XtraForm
{
    using Melralia.Utils.Drawing;

    public enum FormCaptionButtonKind { Close, Minimize, Maximize, Help, MdiClose, MdiMinimize, MdiRestore }

    public enum FormCaptionButtonAction { None, Close, Minimize, Maximize, Restore, Help, MdiClose, MdiMinimize, MdiRestore }

    public class FormCaptionButton : ObjectInfoArgs
    {
        public FormCaptionButton(FormCaptionButtonKind kind, FormCaptionButtonAction action)
        {
            Kind = kind;
            Action = action;
        }

        public FormCaptionButtonKind Kind { get; private set; }
        public FormCaptionButtonAction Action { get; set; }
        public bool Inactive { get; set; }
    }

    /// <summary>Paints a skinned form's frame; tool windows use the small caption buttons.</summary>
    public class FormPainter : ISkinProvider
    {
        public FormPainter(string skinName) { SkinName = skinName; }

        public string SkinName { get; private set; }
        public bool IsToolWindow { get; set; }
        public bool ShouldUseSmallButtons { get; set; }
    }
}
