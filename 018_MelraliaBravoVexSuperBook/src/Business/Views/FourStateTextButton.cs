/*
 * Stores images for a button in four states: normal, hover, click and disable. Each state has
 * three pieces, labelled left, center and right. Every public property is a plain get/set over its
 * field. Nothing here draws the images or picks a state, and setting one neither resizes nor
 * repaints the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    public class FourStateTextButton : System.Windows.Forms.Control
    {
        /// <summary>
        /// These three fields sit apart from the four per-state groups and have no public property.
        /// </summary>
        private Image imageLeftCurrentImage;
        private Image imageCenterCurrentImage;
        private Image imageRightCurrentImage;

        /// <summary>
        /// The normal-state set of left, center and right pieces.
        /// </summary>
        private Image imageLeftNormalImage;
        private Image imageCenterNormalImage;
        private Image imageRightNormalImage;

        /// <summary>
        /// The hover-state set of left, center and right pieces.
        /// </summary>
        private Image imageLeftHoverImage;
        private Image imageCenterHoverImage;
        private Image imageRightHoverImage;

        /// <summary>
        /// The click-state set of left, center and right pieces.
        /// </summary>
        private Image imageLeftClickImage;
        private Image imageCenterClickImage;
        private Image imageRightClickImage;

        /// <summary>
        /// The disable-state set of left, center and right pieces.
        /// </summary>
        private Image imageLeftDisableImage;
        private Image imageCenterDisableImage;
        private Image imageRightDisableImage;

        /// <summary>
        /// Unlike CheckBoxButton's image properties, these setters only store the reference. Any
        /// resizing or invalidation after changing an image is left to the caller.
        /// </summary>
        public Image ImageLeftNormalImage
        {
            get { return imageLeftNormalImage; }
            set { imageLeftNormalImage = value; }
        }

        public Image ImageCenterNormalImage
        {
            get { return imageCenterNormalImage; }
            set { imageCenterNormalImage = value; }
        }

        public Image ImageRightNormalImage
        {
            get { return imageRightNormalImage; }
            set { imageRightNormalImage = value; }
        }

        public Image ImageLeftHoverImage
        {
            get { return imageLeftHoverImage; }
            set { imageLeftHoverImage = value; }
        }

        public Image ImageCenterHoverImage
        {
            get { return imageCenterHoverImage; }
            set { imageCenterHoverImage = value; }
        }

        public Image ImageRightHoverImage
        {
            get { return imageRightHoverImage; }
            set { imageRightHoverImage = value; }
        }

        public Image ImageLeftClickImage
        {
            get { return imageLeftClickImage; }
            set { imageLeftClickImage = value; }
        }

        public Image ImageCenterClickImage
        {
            get { return imageCenterClickImage; }
            set { imageCenterClickImage = value; }
        }

        public Image ImageRightClickImage
        {
            get { return imageRightClickImage; }
            set { imageRightClickImage = value; }
        }

        public Image ImageLeftDisableImage
        {
            get { return imageLeftDisableImage; }
            set { imageLeftDisableImage = value; }
        }

        public Image ImageCenterDisableImage
        {
            get { return imageCenterDisableImage; }
            set { imageCenterDisableImage = value; }
        }

        /// <summary>
        /// The setter accepts null like every other image property here; no check is made at
        /// assignment.
        /// </summary>
        public Image ImageRightDisableImage
        {
            get { return imageRightDisableImage; }
            set { imageRightDisableImage = value; }
        }
    }
}
