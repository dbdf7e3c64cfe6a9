using System;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    // Sp names of the grid's event data and menu, as the Sp pieces and the screens name them.

    public class SpMelraliaCodeHelpEventArgs : MelraliaCodeHelpEventArgs
    {
        public SpMelraliaCodeHelpEventArgs(CodeHelpActionEnum action, string cellId, int row, int col, string helpId, string value)
            : base(action, cellId, row, col, helpId, value) { }

        public new SpCodeHelpActionEnum HelpAction { get { return (SpCodeHelpActionEnum)base.HelpAction; } }
    }

    public class SpMelraliaCellMoveEventArgs : MelraliaCellMoveEventArgs
    {
        public SpMelraliaCellMoveEventArgs(DirectionType direction, CellRange oldRange, CellRange newRange, string oldCellId, string newCellId)
            : base(direction, oldRange, newRange, oldCellId, newCellId) { }

        public new SpDirectionType Direction { get { return (SpDirectionType)base.Direction; } }
    }

    public class SpContextMenuStripExt : ContextMenuStripExt
    {
        public SpContextMenuStripExt(OneGridControlBase grid) : base(grid) { }
    }
}
