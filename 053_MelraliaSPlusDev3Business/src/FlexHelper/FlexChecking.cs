/*
 * Keeps the check column named S in a right grid in step with the checks in the same column of a
 * left grid. Both handlers lock the right S column, so it cannot be edited and its header cannot
 * be clicked, while more than one left row is checked, or while exactly one is checked and it is
 * not the row in focus; otherwise they unlock it. A check change on the left also sets every right
 * S cell to the new state. Each step is skipped when the right grid has no S column.
 */
using System;
using System.Linq;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using C1.Win.C1FlexGrid;

namespace Melralia.SPlus.Dev3.Business.FlexHelper
{
    /// <summary>
    /// 코자스에 대한 도우미
    /// </summary>
    public class FlexChecking
    {
        /// <summary>
        /// Only the left grid gets handlers; the right grid is only written to.
        /// </summary>
        private SpFlexGrid LFlex;
        private SpFlexGrid RFlex;
        /// <summary>
        /// 플렉스에 대한 선택에 대한 도우미를 생성 합니다.
        /// </summary>
        public FlexChecking(SpFlexGrid LeftFlex, SpFlexGrid RightFlex)
        {
            this.LFlex = LeftFlex;
            this.RFlex = RightFlex;
            // Removing each handler before adding it leaves one subscription per constructed
            // helper.
            LFlex.ChangedChecked -= new SpCheckedChangedEventHandler(LeftFlex_ChangedChecked);
            LFlex.ChangedChecked += new SpCheckedChangedEventHandler(LeftFlex_ChangedChecked);
            LFlex.AfterRowChange -= new RangeEventHandler(LeftFlex_AfterRowChange);
            LFlex.AfterRowChange += new RangeEventHandler(LeftFlex_AfterRowChange);
        }

        private void LeftFlex_AfterRowChange(object sender, RangeEventArgs e)
        {
            if (LFlex.GetCheckedRowCount("S") > 1)
            {
                if (RFlex.Cols.Contains("S"))
                {
                    RFlex.Cols["S"].EditSkip = true;
                    RFlex.Cols["S"].HeaderClickable = false;
                }
            }
            else
            {
                // With one checked row, moving to another row locks the right S column, and moving
                // onto the checked row unlocks it; with no checked rows it stays unlocked.
                if (LFlex.GetCellCheck(e.NewRange.r1, "S") != CheckEnum.Checked && LFlex.GetCheckedRowCount("S") == 1)
                {
                    if (RFlex.Cols.Contains("S"))
                    {
                        RFlex.Cols["S"].EditSkip = true;
                        RFlex.Cols["S"].HeaderClickable = false;
                    }
                }
                else
                {
                    if (RFlex.Cols.Contains("S"))
                    {
                        RFlex.Cols["S"].EditSkip = false;
                        RFlex.Cols["S"].HeaderClickable = true;
                    }
                }
            }
        }

        private void LeftFlex_ChangedChecked(object sender, SpCheckedChangedEventArgs e)
        {
            if (LFlex.GetCheckedRowCount("S") > 1)
            {
                if (RFlex.Cols.Contains("S"))
                {
                    RFlex.Cols["S"].EditSkip = true;
                    RFlex.Cols["S"].HeaderClickable = false;
                }
            }
            else
            {
                // Same rule as in AfterRowChange, but it tests the grid's current row instead of
                // the row just moved to.
                if (LFlex.GetCellCheck(LFlex.Row, "S") != CheckEnum.Checked && LFlex.GetCheckedRowCount("S") == 1)
                {
                    if (RFlex.Cols.Contains("S"))
                    {
                        RFlex.Cols["S"].EditSkip = true;
                        RFlex.Cols["S"].HeaderClickable = false;
                    }
                }
                else
                {
                    if (RFlex.Cols.Contains("S"))
                    {
                        RFlex.Cols["S"].EditSkip = false;
                        RFlex.Cols["S"].HeaderClickable = true;
                    }
                }
            }
            // States other than Checked or Unchecked leave the right grid's cells unchanged.
            if (e.Checked == CheckEnum.Checked)
            {
                if (RFlex.Cols.Contains("S"))
                {
                    RFlex.SetCellCheckAll("S", CheckEnum.Checked);
                }
            }
            else if (e.Checked == CheckEnum.Unchecked)
            {
                if (RFlex.Cols.Contains("S"))
                {
                    RFlex.SetCellCheckAll("S", CheckEnum.Unchecked);
                }
            }
        }
    }
}
