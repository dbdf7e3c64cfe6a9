/*
 * Handles the lookup events of a quick-search header with up to four rows of code editors, each
 * row holding two code/name editor pairs and two lookup buttons. A lookup dialog or a typed search
 * resolves a code, and the first result row's code and name columns are written into the paired
 * editors. Which columns are read depends on the row, through the m_QS_Fir, m_QS_Sec, m_QS_3rd and
 * m_QS_4rd settings. When the last editor of the last shown row is filled or left with Enter, and
 * the date and quick-search checks pass, m_LatestFinishType is recorded, OnFinish is raised and
 * focus moves to m_FinishNextCtl. m_QS_ShowType names the row that ends the header, though the
 * fourth row's lookup tries to finish in every mode, and m_IsShowEndYMD picks the start or the end
 * date finish type.
 */
#region System namespace
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
#endregion

#region Enterprise Framework
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Framework.Windows.UI.Containers;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Framework.Windows.UI.Containers.OneGrid;
using Melralia.Interface;
using Melralia.Interface.Business;
using Melralia.Interface.Business.View;
using Melralia.Interface.Data;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI;

using Melralia.Framework.Win32;
#endregion

#region FTBiz namespace
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Data;
using Melralia.Fuzzy.Data.OleDb;
#endregion

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    public partial class SydaZaQuickHeader : Melralia.Framework.Business.Impl.View.BusinessUserControlBase
    {
        /// <summary>
        /// Opens a lookup dialog for whichever quick-search control raised the event and copies the
        /// chosen code and name back. Senders are matched by reference in four groups, one per row,
        /// and a sender outside all groups is ignored. If the row's input map is empty, the
        /// container's own e.CodeHelp is shown. Otherwise a new FIND lookup is built from the row's
        /// code help ID, class ID and assembly path, given the map entries as inputs, and shown
        /// instead. The result is later read from the same object that was shown.
        /// </summary>
        private void dzContainer2_CodeHelp(object sender, DzCodeHelpEventArgs e)
        {
            // Holds the lookup built from the row settings; it stays null when the row's input map
            // is empty, because then only e.CodeHelp is used.
            SpCodeHelpEventArgs ce = null;

            // Rows selected in the lookup; only the first one is read.
            DataRow[] dr = null;
            // None means no dialog was shown or showing it failed; only OK fills the editors.
            DialogResult result = DialogResult.None;

            // First row: dzButton4 and dzTextEditor7 fill dzTextEditor7 and 8, while dzButton5 and
            // dzTextEditor9 fill dzTextEditor9 and 10.
            if (sender == dzButton4 || sender == dzButton5 || sender == dzTextEditor7 || sender == dzTextEditor9)
            {
                // A non-empty m_QS_FirInput means the lookup is given extra inputs, so a separate
                // lookup object is built for it.
                if (m_QS_FirInput.Count != 0)
                {
                    try
                    {
                        // Only FLAT and N_LAYER build a lookup; for any other mode ce stays null,
                        // reading ce.Instance throws, and the catch below returns.
                        switch (m_UIMode)
                        {
                            // FLAT mode also passes the workspace context registered under this
                            // code help ID on the parent business item, so the parent must be an
                            // IBusinessItemContainer, else the cast throws and the handler
                            // returns.
                            case UIModeEnum.FLAT:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_FirCodeHelpID,   // 코드도움ID
                                    m_QS_FirCodeHelpClsID,
                                    m_QS_FirCodeHelpAssemblyPath,
                                    ((IBusinessItemContainer)this.ParentBusinessItem).BusinessCodeHelps[m_QS_FirCodeHelpID].WorkspaceContext);
                                break;
                            // N_LAYER mode builds the same lookup without a workspace context.
                            case UIModeEnum.N_LAYER:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_FirCodeHelpID,   // 코드도움ID
                                    m_QS_FirCodeHelpClsID,
                                    m_QS_FirCodeHelpAssemblyPath);
                                break;
                        }

                        // Each key and integer value of the row's map is passed to the lookup as a
                        // named input before it is shown.
                        foreach (KeyValuePair<string, int> kvp in m_QS_FirInput)
                        {
                            ce.Instance.Inputs.Add(kvp.Key, kvp.Value);
                        }

                        result = ce.Instance.Show(false);
                    }
                    catch
                    {
                        // In the first row, any failure while building or showing the lookup ends
                        // the handler without touching an editor.
                        return;
                    }
                }
                else
                    result = e.CodeHelp.Show(false);

                // Cancel or any other dialog result leaves every editor as it was.
                if (result == DialogResult.OK)
                {
                    // The result must come from the object that was actually shown: ce when the
                    // row has inputs, else e.CodeHelp.
                    if (m_QS_FirInput.Count != 0)
                        dr = ce.Instance.Result;
                    else
                        dr = e.CodeHelp.Result;

                    // Only the first selected row is used. For example, with m_QS_FirCodeColName
                    // "CD" and m_QS_FirCodeRstColName "NM", a row with CD 10 and NM "A" gives cd
                    // "10" and nm "A".
                    string cd = dr[0][m_QS_FirCodeColName].ToString();
                    string nm = dr[0][m_QS_FirCodeRstColName].ToString();

                    // The first pair of the row is filled, then focus moves on to the row's second
                    // code editor with FocusPositionEnum.ALL.
                    if (sender == dzButton4 || sender == dzTextEditor7)
                    {
                        this.dzTextEditor7.Text = cd;
                        this.dzTextEditor8.Text = nm;
                        this.dzTextEditor9.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.ALL);
                    }
                    else if (sender == dzButton5 || sender == dzTextEditor9)
                    {
                        // The second pair of the first row is filled the same way, but what
                        // follows depends on how many rows are shown.
                        this.dzTextEditor9.Text = cd;
                        this.dzTextEditor10.Text = nm;

                        // Only when a single row is shown does filling this pair finish the
                        // header; in any other mode focus moves to the second row's first code
                        // editor.
                        if (m_QS_ShowType == SpQSShowTypeEnum.SINGLE)
                        {
                            // Finishing needs an OnFinish subscriber and both completeness checks;
                            // if any of them fails, this handler makes no further change and moves
                            // no focus.
                            if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                            {
                                // m_LatestFinishType is assigned before OnFinish is raised, so it
                                // already holds the new value while the event's handlers run.
                                if (m_IsShowEndYMD == false)
                                {
                                    m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                    OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                                }
                                else
                                {
                                    m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                    OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                                }

                                // e.Cancel is set only after a finish has been raised; with no
                                // finish it keeps the value the container passed in.
                                e.Cancel = true;

                                // Focus moves to m_FinishNextCtl only if one has been set.
                                if (m_FinishNextCtl != null)
                                {
                                    m_FinishNextCtl.Focus();
                                }
                            }
                        }
                        else
                        {
                            // In DOUBLE, TRIPLE or FOURTH mode the second row's first code editor
                            // receives focus next.
                            this.dzTextEditor11.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.ALL);
                        }
                    }
                }
            }
            else if (sender == dzButton6 || sender == dzButton7 || sender == dzTextEditor11 || sender == dzTextEditor13)
            {
                // The second row mirrors the first, using the m_QS_Sec settings and editors 11 to
                // 14.
                if (m_QS_SecInput.Count != 0)
                {
                    try
                    {
                        switch (m_UIMode)
                        {
                            case UIModeEnum.FLAT:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_SecCodeHelpID,   // 코드도움ID
                                    m_QS_SecCodeHelpClsID,
                                    m_QS_SecCodeHelpAssemblyPath,
                                    ((IBusinessItemContainer)this.ParentBusinessItem).BusinessCodeHelps[m_QS_SecCodeHelpID].WorkspaceContext);
                                break;
                            case UIModeEnum.N_LAYER:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_SecCodeHelpID,   // 코드도움ID
                                    m_QS_SecCodeHelpClsID,
                                    m_QS_SecCodeHelpAssemblyPath);
                                break;
                        }

                        foreach (KeyValuePair<string, int> kvp in m_QS_SecInput)
                        {
                            ce.Instance.Inputs.Add(kvp.Key, kvp.Value);
                        }

                        // Unlike the first row, a failure here is swallowed. If Show or an earlier
                        // step throws, result keeps None from its declaration, so the OK branch
                        // below is skipped and the handler ends normally.
                        result = ce.Instance.Show(false);
                    }
                    catch
                    {
                    }
                }
                else
                    result = e.CodeHelp.Show(false);

                if (result == DialogResult.OK)
                {
                    if (m_QS_SecInput.Count != 0)
                        dr = ce.Instance.Result;
                    else
                        dr = e.CodeHelp.Result;

                    string cd = dr[0][m_QS_SecCodeColName].ToString();
                    string nm = dr[0][m_QS_SecCodeRstColName].ToString();

                    if (sender == dzButton6 || sender == dzTextEditor11)
                    {
                        this.dzTextEditor11.Text = cd;
                        this.dzTextEditor12.Text = nm;
                        this.dzTextEditor13.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.ALL);
                    }
                    else if (sender == dzButton7 || sender == dzTextEditor13)
                    {
                        this.dzTextEditor13.Text = cd;
                        this.dzTextEditor14.Text = nm;

                        // Filling row two's second pair finishes only when exactly two rows are
                        // shown; in any other mode focus moves to dzTextEditor15 on the third row.
                        if (m_QS_ShowType == SpQSShowTypeEnum.DOUBLE)
                        {
                            if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                            {
                                if (m_IsShowEndYMD == false)
                                {
                                    m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                    OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                                }
                                else
                                {
                                    m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                    OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                                }

                                e.Cancel = true;

                                if (m_FinishNextCtl != null)
                                {
                                    m_FinishNextCtl.Focus();
                                }
                            }
                        }
                        else
                        {
                            this.dzTextEditor15.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.ALL);
                        }
                    }
                }
            }
            else if (sender == dzButton8 || sender == dzButton9 || sender == dzTextEditor15 || sender == dzTextEditor17)
            {
                // The third row uses the m_QS_3rd settings and editors 15 to 18, with the same
                // failure handling as row two.
                if (m_QS_3rdInput.Count != 0)
                {
                    try
                    {
                        switch (m_UIMode)
                        {
                            case UIModeEnum.FLAT:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_3rdCodeHelpID,   // 코드도움ID
                                    m_QS_3rdCodeHelpClsID,
                                    m_QS_3rdCodeHelpAssemblyPath,
                                    ((IBusinessItemContainer)this.ParentBusinessItem).BusinessCodeHelps[m_QS_3rdCodeHelpID].WorkspaceContext);
                                break;
                            case UIModeEnum.N_LAYER:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_3rdCodeHelpID,   // 코드도움ID
                                    m_QS_3rdCodeHelpClsID,
                                    m_QS_3rdCodeHelpAssemblyPath);
                                break;
                        }

                        foreach (KeyValuePair<string, int> kvp in m_QS_3rdInput)
                        {
                            ce.Instance.Inputs.Add(kvp.Key, kvp.Value);
                        }

                        result = ce.Instance.Show(false);
                    }
                    catch
                    {
                    }
                }
                else
                    result = e.CodeHelp.Show(false);

                if (result == DialogResult.OK)
                {
                    if (m_QS_3rdInput.Count != 0)
                        dr = ce.Instance.Result;
                    else
                        dr = e.CodeHelp.Result;

                    string cd = dr[0][m_QS_3rdCodeColName].ToString();
                    string nm = dr[0][m_QS_3rdCodeRstColName].ToString();

                    if (sender == dzButton8 || sender == dzTextEditor15)
                    {
                        this.dzTextEditor15.Text = cd;
                        this.dzTextEditor16.Text = nm;
                        this.dzTextEditor17.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.ALL);
                    }
                    else if (sender == dzButton9 || sender == dzTextEditor17)
                    {
                        this.dzTextEditor17.Text = cd;
                        this.dzTextEditor18.Text = nm;

                        // TRIPLE mode finishes here; in any other mode focus goes to
                        // dzTextEditor19 on the fourth row.
                        if (m_QS_ShowType == SpQSShowTypeEnum.TRIPLE)
                        {
                            if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                            {
                                if (m_IsShowEndYMD == false)
                                {
                                    m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                    OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                                }
                                else
                                {
                                    m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                    OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                                }

                                e.Cancel = true;

                                if (m_FinishNextCtl != null)
                                {
                                    m_FinishNextCtl.Focus();
                                }
                            }
                        }
                        else
                        {
                            this.dzTextEditor19.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.ALL);
                        }
                    }
                }
            }
            else if (sender == dzButton10 || sender == dzButton11 || sender == dzTextEditor19 || sender == dzTextEditor21)
            {
                // The fourth row uses the m_QS_4rd settings and editors 19 to 22.
                if (m_QS_4rdInput.Count != 0)
                {
                    try
                    {
                        switch (m_UIMode)
                        {
                            case UIModeEnum.FLAT:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_4rdCodeHelpID,   // 코드도움ID
                                    m_QS_4rdCodeHelpClsID,
                                    m_QS_4rdCodeHelpAssemblyPath,
                                    ((IBusinessItemContainer)this.ParentBusinessItem).BusinessCodeHelps[m_QS_4rdCodeHelpID].WorkspaceContext);
                                break;
                            case UIModeEnum.N_LAYER:
                                ce = new SpCodeHelpEventArgs(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpCodeHelpActionEnum.FIND, 0, 0,
                                    m_QS_4rdCodeHelpID,   // 코드도움ID
                                    m_QS_4rdCodeHelpClsID,
                                    m_QS_4rdCodeHelpAssemblyPath);
                                break;
                        }

                        foreach (KeyValuePair<string, int> kvp in m_QS_4rdInput)
                        {
                            ce.Instance.Inputs.Add(kvp.Key, kvp.Value);
                        }

                        result = ce.Instance.Show(false);
                    }
                    catch
                    {
                    }
                }
                else
                    result = e.CodeHelp.Show(false);

                if (result == DialogResult.OK)
                {
                    if (m_QS_4rdInput.Count != 0)
                        dr = ce.Instance.Result;
                    else
                        dr = e.CodeHelp.Result;

                    string cd = dr[0][m_QS_4rdCodeColName].ToString();
                    string nm = dr[0][m_QS_4rdCodeRstColName].ToString();

                    if (sender == dzButton10 || sender == dzTextEditor19)
                    {
                        this.dzTextEditor19.Text = cd;
                        this.dzTextEditor20.Text = nm;
                        this.dzTextEditor21.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.ALL);
                    }
                    else if (sender == dzButton11 || sender == dzTextEditor21)
                    {
                        this.dzTextEditor21.Text = cd;
                        this.dzTextEditor22.Text = nm;

                        // As the last possible row, filling its second pair tries to finish
                        // whatever m_QS_ShowType is.
                        if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                        {
                            if (m_IsShowEndYMD == false)
                            {
                                m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                            }
                            else
                            {
                                m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                            }

                            e.Cancel = true;

                            if (m_FinishNextCtl != null)
                            {
                                m_FinishNextCtl.Focus();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a code typed straight into one of the eight code editors, without opening a
        /// dialog. It always uses the container's e.CodeHelp, passing "S" and the search text, and
        /// on a match writes the first result row's code and name into the sender and its name
        /// editor. A miss sets e.Cancel. Unlike the lookup handler, this handler neither moves
        /// focus nor raises OnFinish, and buttons are not matched here.
        /// </summary>
        private void dzContainer2_CodeSearch(object sender, DzCodeHelpEventArgs e)
        {
            DataRow[] dr = null;

            // Empty search text ends the handler with no lookup and no change to e.Cancel.
            if (string.IsNullOrEmpty(e.SearchData.ToString()) == true)
                return;

            string search_data = null;
            string cd = string.Empty;
            string nm = string.Empty;

            if (sender == dzTextEditor7 || sender == dzTextEditor9)
            {
                search_data = e.SearchData;

                // For the FTB_TRADE and FTB_TRADEII lookups the code is left-padded with zeros to
                // five characters, so "42" becomes "00042"; text of five or more characters is
                // left as it is.
                if (m_QS_FirCodeHelpID == "FTB_TRADE" || m_QS_FirCodeHelpID == "FTB_TRADEII")
                    search_data = search_data.PadLeft(5, '0');

                // The lookup receives a two-element parameter array: the literal "S" followed by
                // the possibly padded search text.
                e.CodeHelp.Parameters = new object[] { "S", search_data };
                
                if (e.CodeHelp.Search() == true)
                {
                    // A successful search is read like a dialog result: first row, with the row's
                    // configured code and name columns.
                    dr = e.CodeHelp.Result;

                    cd = dr[0][m_QS_FirCodeColName].ToString();
                    nm = dr[0][m_QS_FirCodeRstColName].ToString();

                    // One row lookup serves both code editors of the row; the sender decides which
                    // code/name pair is written.
                    if (sender == dzTextEditor7)
                    {
                        this.dzTextEditor7.Text = cd;
                        this.dzTextEditor8.Text = nm;
                    }
                    else if (sender == dzTextEditor9)
                    {
                        this.dzTextEditor9.Text = cd;
                        this.dzTextEditor10.Text = nm;
                    }
                }
                else
                {
                    // A failed search sets e.Cancel and leaves every editor unchanged.
                    e.Cancel = true;
                }
            }
            else if (sender == dzTextEditor11 || sender == dzTextEditor13)
            {
                // Rows two to four repeat the same steps with their own code help ID and column
                // names.
                search_data = e.SearchData;

                if (m_QS_SecCodeHelpID == "FTB_TRADE" || m_QS_SecCodeHelpID == "FTB_TRADEII")
                    search_data = search_data.PadLeft(5, '0');

                e.CodeHelp.Parameters = new object[] { "S", search_data };

                if (e.CodeHelp.Search() == true)
                {
                    dr = e.CodeHelp.Result;

                    cd = dr[0][m_QS_SecCodeColName].ToString();
                    nm = dr[0][m_QS_SecCodeRstColName].ToString();

                    if (sender == dzTextEditor11)
                    {
                        this.dzTextEditor11.Text = cd;
                        this.dzTextEditor12.Text = nm;
                    }
                    else if (sender == dzTextEditor13)
                    {
                        this.dzTextEditor13.Text = cd;
                        this.dzTextEditor14.Text = nm;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (sender == dzTextEditor15 || sender == dzTextEditor17)
            {
                search_data = e.SearchData;

                if (m_QS_3rdCodeHelpID == "FTB_TRADE" || m_QS_3rdCodeHelpID == "FTB_TRADEII")
                    search_data = search_data.PadLeft(5, '0');

                e.CodeHelp.Parameters = new object[] { "S", search_data };

                if (e.CodeHelp.Search() == true)
                {
                    dr = e.CodeHelp.Result;

                    cd = dr[0][m_QS_3rdCodeColName].ToString();
                    nm = dr[0][m_QS_3rdCodeRstColName].ToString();

                    if (sender == dzTextEditor15)
                    {
                        this.dzTextEditor15.Text = cd;
                        this.dzTextEditor16.Text = nm;
                    }
                    else if (sender == dzTextEditor17)
                    {
                        this.dzTextEditor17.Text = cd;
                        this.dzTextEditor18.Text = nm;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (sender == dzTextEditor19 || sender == dzTextEditor21)
            {
                search_data = e.SearchData;

                if (m_QS_4rdCodeHelpID == "FTB_TRADE" || m_QS_4rdCodeHelpID == "FTB_TRADEII")
                    search_data = search_data.PadLeft(5, '0');

                e.CodeHelp.Parameters = new object[] { "S", search_data };

                if (e.CodeHelp.Search() == true)
                {
                    dr = e.CodeHelp.Result;

                    cd = dr[0][m_QS_4rdCodeColName].ToString();
                    nm = dr[0][m_QS_4rdCodeRstColName].ToString();

                    if (sender == dzTextEditor19)
                    {
                        this.dzTextEditor19.Text = cd;
                        this.dzTextEditor20.Text = nm;
                    }
                    else if (sender == dzTextEditor21)
                    {
                        this.dzTextEditor21.Text = cd;
                        this.dzTextEditor22.Text = nm;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs when focus moves between controls of the container. It records the control gaining
        /// focus in m_FOCUS_CONTROL and then reacts only to Enter. On Enter, a cleared code editor
        /// has its name editor reset to m_QS_DefaultText. Leaving the second code editor of the
        /// last shown row either finishes the header or, if finishing is not possible, sends focus
        /// back to the first position of dzContainer1.
        /// </summary>
        private void dzContainer2_MoveCell(object sender, DzMoveFocusEventArgs e)
        {
            // This is recorded before the null check below, so it is updated even when no control
            // is losing focus; the as cast stores null for a control that is not an IDzControl.
            m_FOCUS_CONTROL = e.FocusControl as IDzControl;

            // With no control losing focus there is nothing to reset or finish.
            if (e.KillControl == null) return;

            // Only Enter triggers the reset and the finish; with other keys only m_FOCUS_CONTROL
            // is updated.
            if (e.Keyboard == Keys.Return)
            {
                // An emptied code should not keep the name from the earlier lookup, so the paired
                // name editor gets the default text.
                if (string.IsNullOrEmpty(e.KillControl.Text))                    // 입력값이 지워진 경우
                {
                    // Only an enabled SydaZaTextEditor is reset; a disabled editor keeps its name
                    // text.
                    if (e.KillControl as SydaZaTextEditor != null && e.KillControl.Enabled == true)
                    {
                        // Each code editor maps to the editor numbered one higher; for example,
                        // clearing dzTextEditor13 resets dzTextEditor14.
                        if (e.KillControl == dzTextEditor7)
                        {
                            this.dzTextEditor8.Text = m_QS_DefaultText;
                        }
                        else if (e.KillControl == dzTextEditor9)
                        {
                            this.dzTextEditor10.Text = m_QS_DefaultText;
                        }
                        else if (e.KillControl == dzTextEditor11)
                        {
                            this.dzTextEditor12.Text = m_QS_DefaultText;
                        }
                        else if (e.KillControl == dzTextEditor13)
                        {
                            this.dzTextEditor14.Text = m_QS_DefaultText;
                        }
                        else if (e.KillControl == dzTextEditor15)
                        {
                            this.dzTextEditor16.Text = m_QS_DefaultText;
                        }
                        else if (e.KillControl == dzTextEditor17)
                        {
                            this.dzTextEditor18.Text = m_QS_DefaultText;
                        }
                        else if (e.KillControl == dzTextEditor19)
                        {
                            this.dzTextEditor20.Text = m_QS_DefaultText;
                        }
                        else if (e.KillControl == dzTextEditor21)
                        {
                            this.dzTextEditor22.Text = m_QS_DefaultText;
                        }
                    }
                }

                // The number of shown rows picks which editor ends the header: dzTextEditor9 for
                // SINGLE, 13 for DOUBLE, 17 for TRIPLE and 21 for FOURTH. Leaving any other
                // control with Enter only does the reset above.
                if (m_QS_ShowType == SpQSShowTypeEnum.SINGLE)
                {
                    if (e.KillControl == dzTextEditor9)
                    {
                        // Same finish sequence as in the lookup handler: record the finish type,
                        // raise OnFinish, set e.Cancel, then focus m_FinishNextCtl if one is set.
                        if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                        {
                            if (m_IsShowEndYMD == false)
                            {
                                m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                            }
                            else
                            {
                                m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                            }

                            e.Cancel = true;

                            if (m_FinishNextCtl != null)
                            {
                                m_FinishNextCtl.Focus();
                            }
                        }
                        else
                        {
                            // Unlike the lookup handler, an incomplete header here also sets
                            // e.Cancel and sends focus to the first position of dzContainer1; this
                            // includes the case where OnFinish has no subscriber.
                            e.Cancel = true;
                            this.dzContainer1.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.FIRST);
                        }
                    }
                }
                else if (m_QS_ShowType == SpQSShowTypeEnum.DOUBLE)
                {
                    // In DOUBLE mode the second row's second code editor ends the header, with the
                    // same choice between finishing and returning to dzContainer1.
                    if (e.KillControl == dzTextEditor13)
                    {
                        if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                        {
                            if (m_IsShowEndYMD == false)
                            {
                                m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                            }
                            else
                            {
                                m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                            }

                            e.Cancel = true;

                            if (m_FinishNextCtl != null)
                            {
                                m_FinishNextCtl.Focus();
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                            this.dzContainer1.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.FIRST);
                        }
                    }
                }
                else if (m_QS_ShowType == SpQSShowTypeEnum.TRIPLE)
                {
                    // In TRIPLE mode the third row's second code editor ends the header.
                    if (e.KillControl == dzTextEditor17)
                    {
                        if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                        {
                            if (m_IsShowEndYMD == false)
                            {
                                m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                            }
                            else
                            {
                                m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                            }

                            e.Cancel = true;

                            if (m_FinishNextCtl != null)
                            {
                                m_FinishNextCtl.Focus();
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                            this.dzContainer1.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.FIRST);
                        }
                    }
                }
                else if (m_QS_ShowType == SpQSShowTypeEnum.FOURTH)
                {
                    // In FOURTH mode the fourth row's second code editor ends the header.
                    if (e.KillControl == dzTextEditor21)
                    {
                        if (OnFinish != null && isDateCompleteData() == true && isQSCompleteData() == true)
                        {
                            if (m_IsShowEndYMD == false)
                            {
                                m_LatestFinishType = SpFinishTypeEnum.StartYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.StartYMD_QuickSearch);
                            }
                            else
                            {
                                m_LatestFinishType = SpFinishTypeEnum.EndYMD_QuickSearch;
                                OnFinish(SpFinishTypeEnum.EndYMD_QuickSearch);
                            }

                            e.Cancel = true;

                            if (m_FinishNextCtl != null)
                            {
                                m_FinishNextCtl.Focus();
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                            this.dzContainer1.SetFocus(Melralia.Framework.Windows.Interfaces.FocusPositionEnum.FIRST);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles Tab and Escape on the container; no other key gets any action here.
        /// </summary>
        private void dzContainer2_KeyDown(object sender, DzKeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Tab moves focus to m_LinkControl when one is set; with none, this handler does
                // nothing for Tab.
                case Keys.Tab:
                    {
                        if (m_LinkControl != null)
                        {
                            m_LinkControl.Focus();
                        }
                    }
                    break;
                // Escape closes the parent form, and any exception thrown while closing is
                // ignored.
                case Keys.Escape:
                    {
                        try
                        {
                            ParentForm.Close();
                        }
                        catch  
                        {
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Resizing dzLabel13 and resizing dzComboBox1 both run ResetCompositeCtl, so either size
        /// change goes through the same call.
        /// </summary>
        private void dzLabel13_Resize(object sender, EventArgs e)
        {
            ResetCompositeCtl();
        }

        private void dzComboBox1_Resize(object sender, EventArgs e)
        {
            ResetCompositeCtl();
        }
    }
}
