using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Windows.UI.CompositeUI;

namespace Melralia.SPlus.Dev3.Business.BpControls
{
    /// <summary>A composite's move-cell, raised before and after the control's own work.</summary>
    public delegate void BpCompositeMoveCell(object sender, BpMoveFocusEvents e);

    /// <summary>A composite's code help or code search, raised before and after the lookup.</summary>
    public delegate void BpHelpRequest(object sender, BpCodeHelpEventArgs e);

    /// <summary>
    /// Base of the condition controls (L_Date, L_DateFromTo, L_TextButtonLabelFromTo): a composite
    /// control whose inner editors are cleared by ClearConditions.
    /// </summary>
    public class L_Base : SydaZaCompositeControl, ISupportInitialize
    {
        [Category("_BpControls")]
        public event BpCompositeMoveCell OnBpCompositeMoveCell;

        [Category("_BpControls")]
        public event BpHelpRequest OnBpHelpRequest;

        /// <summary>Whether leaving an inner editor empty is refused.</summary>
        [Category("_BpControls"), DefaultValue(false)]
        public bool RequireInput { get; set; }

        /// <summary>The workspace the code lookups run in (set by the screen that holds the control).</summary>
        [Browsable(false)]
        public object WorkspaceContext { get; set; }

        /// <summary>The last inner control that can take the focus; leaving it moves to the next composite.</summary>
        [Browsable(false)]
        public Control EnabledLastControl
        {
            get
            {
                for (int i = this.InnerControl.Count - 1; i >= 0; i--)
                {
                    IControlBase control = this.InnerControl[i] as IControlBase;
                    if (control != null && control.CanFocusing())
                        return this.InnerControl[i];
                }
                return null;
            }
        }

        /// <summary>The inner control after c that can take the focus, or null.</summary>
        public Control GetNextEnabledControl(Control c)
        {
            return this.GetNextFocusControl(c, DirectionEnum.Next);
        }

        /// <summary>Empties every inner editor.</summary>
        public virtual void ClearConditions()
        {
            this.Clear();
        }

        public void BeginInit()
        {
            this.SuspendLayout();
        }

        public void EndInit()
        {
            this.ResumeLayout(true);
        }
    }
}
