using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// The OneGrid that screens put on their forms: OneGridControlBase with a frame, a guide key,
    /// and its edit, lookup, move and drawing events under the Sp names the screens handle.
    /// </summary>
    [ToolboxItem(true)]
    public class SpOneGrid : OneGridControlBase
    {
        private SpBorderStyleEnum _borderStyle = SpBorderStyleEnum.FixedSingle;

        public new event SpMelraliaFinishEditEventHandler FinishEdit;
        public new event SpMelraliaCodeHelpEventHandler CodeHelp;
        public new event SpMelraliaCellMoveEventHandler CellMove;
        public new event SpMelraliaOwnerDrawCellEventHandler OwnerDrawCell;

        [DefaultValue(SpBorderStyleEnum.FixedSingle)]
        public new SpBorderStyleEnum BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; Invalidate(); }
        }

        [DefaultValue(null)]
        public object GuideKey { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_borderStyle == SpBorderStyleEnum.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, GridColors.BorderColor, ButtonBorderStyle.Solid);
            else if (_borderStyle == SpBorderStyleEnum.Fixed3D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
        }

        protected override void OnFinishEdit(MelraliaFinishEditEventArgs args)
        {
            base.OnFinishEdit(args);
            if (FinishEdit == null) return;
            SpMelraliaFinishEditEventArgs sp = new SpMelraliaFinishEditEventArgs(args.CellID, args.Row, args.Col, args.NewData, args.OldData);
            sp.Cancel = args.Cancel;
            FinishEdit(this, sp);
            args.Cancel = sp.Cancel;
            args.NewData = sp.NewData;
        }

        protected override void OnCodeHelp(MelraliaCodeHelpEventArgs args)
        {
            base.OnCodeHelp(args);
            if (CodeHelp == null) return;
            SpMelraliaCodeHelpEventArgs sp = new SpMelraliaCodeHelpEventArgs(((MelraliaCodeHelpEventArgs)args).HelpAction, args.CellID, args.Row, args.Col, args.HelpID, args.InputData);
            sp.Cancel = args.Cancel;
            CodeHelp(this, sp);
            args.Cancel = sp.Cancel;
        }

        protected override void OnCellMove(MelraliaCellMoveEventArgs args)
        {
            base.OnCellMove(args);
            if (CellMove == null) return;
            SpMelraliaCellMoveEventArgs sp = new SpMelraliaCellMoveEventArgs(((MelraliaCellMoveEventArgs)args).Direction, args.OldRange, args.NewRange, args.OldCellID, args.NewCellID);
            sp.Cancel = args.Cancel;
            CellMove(this, sp);
            args.Cancel = sp.Cancel;
        }

        public override void OnOwnerDrawCell(MelraliaOwnerDrawCellEventArgs args)
        {
            base.OnOwnerDrawCell(args);
            if (OwnerDrawCell == null) return;
            SpCellStyle style = SpCellStyle.From(args.Style);
            SpMelraliaOwnerDrawCellEventArgs sp = new SpMelraliaOwnerDrawCellEventArgs(args.CellID, args.Row, args.Col, args.Graphics, args.Bounds, args.Text, style);
            sp.Handled = args.Handled;
            OwnerDrawCell(this, sp);
            args.Handled = sp.Handled;
            args.Text = sp.Text;
            if (args.Style != null && style != null && !object.ReferenceEquals(style, args.Style)) args.Style.items = style.items;
        }
    }
}
