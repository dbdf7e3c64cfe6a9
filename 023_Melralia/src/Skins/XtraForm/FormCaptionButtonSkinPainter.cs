/*
 * Paints form caption buttons from skin elements. Each button's action picks a named element,
 * which gets a "Small" prefix when the button is not on the MDI bar and the owning form painter is
 * a tool window or asks for small buttons. CreateInfo pairs that element with the button's bounds
 * and state. CalcObjectMinBounds sizes the button from the element's glyph or unstretched image,
 * but never smaller than the element's minimum size.
 */
namespace Melralia.Skins.XtraForm
{
    public class FormCaptionButtonSkinPainter : SkinCustomPainter
    {
        /// <summary>
        /// Stays null when the provider is not a FormPainter; GetSkinElement then skips the
        /// small-button prefix.
        /// </summary>
        private FormPainter owner;

        public FormCaptionButtonSkinPainter(ISkinProvider owner) : base(owner)
        {
            this.owner = owner as FormPainter;
        }

        protected override SkinElementInfo CreateInfo(Melralia.Utils.Drawing.ObjectInfoArgs e)
        {
            FormCaptionButton button = e as FormCaptionButton;
            SkinElementInfo info = new SkinElementInfo(GetSkinElement(e), e.Bounds);
            info.State = e.State;
            info.ImageIndex = -1;
            // Inactive buttons always draw with image index 4 in Normal state, whatever their
            // hover or pressed state is; active buttons keep their own state and index -1.
            if (button.Inactive)
            {
                info.ImageIndex = 4;
                info.State = Melralia.Utils.Drawing.ObjectState.Normal;
            }

            return info;
        }

        protected virtual SkinElement GetSkinElement(Melralia.Utils.Drawing.ObjectInfoArgs e)
        {
            FormCaptionButton button = e as FormCaptionButton;
            string elementName = null;
            switch (button.Action)
            {
                case FormCaptionButtonAction.MdiClose:
                    elementName = FormSkins.SkinFormButtonMdiClose;
                    break;
                case FormCaptionButtonAction.MdiMinimize:
                    elementName = FormSkins.SkinFormButtonMdiMinimize;
                    break;
                case FormCaptionButtonAction.MdiRestore:
                    elementName = FormSkins.SkinFormButtonMdiRestore;
                    break;
                case FormCaptionButtonAction.Close:
                    elementName = FormSkins.SkinFormButtonClose;
                    break;
                case FormCaptionButtonAction.Help:
                    elementName = FormSkins.SkinFormButtonHelp;
                    break;
                // Any action not listed here, such as Maximize, falls to the maximize element; in
                // C# the position of the default among the cases does not change the result.
                default:
                    elementName = FormSkins.SkinFormButtonMaximize;
                    break;
                case FormCaptionButtonAction.Minimize:
                    elementName = FormSkins.SkinFormButtonMinimize;
                    break;
                case FormCaptionButtonAction.Restore:
                    elementName = FormSkins.SkinFormButtonRestore;
                    break;
            }

            // MDI bar buttons always keep their full-size elements, whatever the owner form is.
            if (!IsMdiBarButton(button) && owner != null)
            {
                if (owner.IsToolWindow || owner.ShouldUseSmallButtons)
                {
                    elementName = "Small" + elementName;
                }
            }

            return FormSkins.GetSkin(Provider)[elementName];
        }

        public override System.Drawing.Rectangle CalcObjectMinBounds(Melralia.Utils.Drawing.ObjectInfoArgs e)
        {
            SkinElement element = this.GetSkinElement(e);
            System.Drawing.Size imageSize = element.Glyph != null ? element.Glyph.GetImageSize() : System.Drawing.Size.Empty;
            // An image with NoResize stretch replaces the glyph size, because it is drawn at its
            // own size.
            if (element.Image != null && element.Image.Stretch == SkinImageStretch.NoResize)
            {
                imageSize = element.Image.GetImageSize();
            }

            System.Drawing.Rectangle result = this.CalcBoundsByClientRectangle(e, new System.Drawing.Rectangle(System.Drawing.Point.Empty, imageSize));
            System.Drawing.Size minSize = element.Size.MinSize;
            // Width and height are clamped separately: if the bounds come to 15x13 and MinSize is
            // 16x12, the result is 16x13.
            result.Size = new System.Drawing.Size(System.Math.Max(minSize.Width, result.Width), System.Math.Max(minSize.Height, result.Height));
            return result;
        }

        /// <summary>
        /// Checks the button's Kind, not its Action, so a button's MDI-bar status comes from Kind
        /// alone.
        /// </summary>
        protected bool IsMdiBarButton(FormCaptionButton button)
        {
            return button.Kind == FormCaptionButtonKind.MdiClose ||
                button.Kind == FormCaptionButtonKind.MdiMinimize || button.Kind == FormCaptionButtonKind.MdiRestore;
        }
    }
}
