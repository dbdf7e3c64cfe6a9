/*
 * A ToolStripMenuItem kept out of the designer toolbox. The OnClick and DisplayStyle overrides
 * only forward to the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// MenuItem을 개선 한 것이다.
    /// </summary>
    [ToolboxItem(false)]
    public class ToolStripMenuItemExt : ToolStripMenuItem
    {
        private bool bHover = false;
        
        public ToolStripMenuItemExt()
            : base()
        {
            // Forces black text for items created without text.
            this.ForeColor = Color.Black;
        }


        /// <summary>
        /// Unlike the parameterless constructor, keeps the inherited ForeColor.
        /// </summary>
        public ToolStripMenuItemExt(string text)
            : base(text)
        { 

        }
        
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        public override ToolStripItemDisplayStyle DisplayStyle
        {
            get
            {
                return base.DisplayStyle;
            }
            set
            {
                base.DisplayStyle = value;
            }
        }
    }
}
