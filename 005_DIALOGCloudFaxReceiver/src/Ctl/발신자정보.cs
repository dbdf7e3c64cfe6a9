/*
 * Shows the sender's company, name and three-part phone number in one of two grids, picked by the
 * tax-agent flag, and fills that grid from the fax service or from a recent-sender XML file.
 * Callers set _세무대리여부, _OneShotAPI, _cno and _cno_세무대리 first and then call Initialize, because the
 * OneGrid property, the load path and the code help all read those fields. In tax-agent mode, a
 * code-help pick or a finished edit writes the grid back to the recent-sender file, and the next
 * tax-agent load reads it from there. Other code reads values through GetCellValue and moves focus
 * with Select.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.OneGrid;
using Melralia.BravoVex.SmartA.ExpansionPack;

namespace DIALOG.CloudFaxReceiver.Ctl
{
    public partial class 발신자정보 : UserControl
    {
        public 발신자정보()
        {
            InitializeComponent();

            // The designer places oneTax at (0,85). Moving it onto oneGeneral's spot means that
            // whichever grid Initialize shows sits in the same place.
            this.oneTax.Location = this.oneGeneral.Location;
        }

        /// <summary>
        /// Chooses the grid, the load path and whether edits are saved. It must be set before
        /// Initialize.
        /// </summary>
        public bool _세무대리여부 = false;
        
        public Melralia.BravoVex.SmartA.ExpansionPack.SmartFax.OneShotAPI _OneShotAPI = null;
        /// <summary>
        /// _cno is the company key for recent-sender rows and the target_company_no parameter.
        /// _cno_세무대리 replaces it for code help and registration only in tax-agent mode, and only
        /// when it is non-empty.
        /// </summary>
        public string _cno = "";
        public string _cno_세무대리 = "";
        
        /// <summary>
        /// Set only by the general-company load. The tax-agent load uses it as a COMP fallback only
        /// when it is non-null.
        /// </summary>
        private DataTable _Login_data = null;

        private Melralia.Interface.Business.IWorkspaceContext workspaceContext = null;

        // 현재 주체가 보이는 Grid
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        private SpOneGrid OneGrid
        {
            get
            {
                // Every read and write in this class goes through this property. Changing the flag
                // after Initialize therefore redirects all of them to the other grid.
                if (this._세무대리여부)
                    return this.oneTax;
                else
                    return this.oneGeneral;
            }
        }

        public void Initialize()
        {
            if (_세무대리여부)
            {
                this.oneGeneral.Visible = false;
                this.oneTax.Visible = true;
            }
            else
            {
                this.oneTax.Visible = false;
                this.oneGeneral.Visible = true;
                // In general mode the register button is disabled, so only tax-agent mode can open
                // the registration dialog.
                this.btnRegister.Enabled = false;
            }

            OneGrid.GetCell("0:TEL1").AutoSkip = true;
            OneGrid.GetCell("0:TEL2").AutoSkip = true;
            OneGrid.GetCell("0:TEL3").AutoSkip = true;

            // Code help is wired only when the active grid has a CODE cell. Without that cell, the
            // sender can only be typed in.
            if (OneGrid.GetCell("0:CODE") != null)
            {
                OneGrid.GetCell("0:CODE").AutoSkip = true;
                OneGrid.SetCodeHelp("0:CODE", "CUSTOM");
                OneGrid.CodeHelp += new SpMelraliaCodeHelpEventHandler(OneGrid_CodeHelp);
            }

            if (_세무대리여부) Load세무대리인발신자정보();
            else
            {
                Load일반업체발신자정보();
            }

            if (!_세무대리여부) this.btnRegister.Enabled = false;
        }


        private void Load일반업체발신자정보()
        {
            try
            {
                // If the returned table has no rows, Rows[0] throws IndexOutOfRangeException,
                // which is swallowed and leaves the grid as it was. Empty fields are skipped, so
                // they never blank a cell.
                _Login_data = this._OneShotAPI.GetFax_Basic(null);

                if (_Login_data != null)
                {
                    if (string.IsNullOrEmpty(_Login_data.Rows[0]["nm_krcom"].ToString()) == false) OneGrid.SetData("0:COMP", _Login_data.Rows[0]["nm_krcom"].ToString());
                    if (string.IsNullOrEmpty(_Login_data.Rows[0]["nm_dtem"].ToString()) == false) OneGrid.SetData("0:NAME", _Login_data.Rows[0]["nm_dtem"].ToString());
                    if (string.IsNullOrEmpty(_Login_data.Rows[0]["cel_dtem1"].ToString()) == false) OneGrid.SetData("0:TEL1", _Login_data.Rows[0]["cel_dtem1"].ToString());
                    if (string.IsNullOrEmpty(_Login_data.Rows[0]["cel_dtem2"].ToString()) == false) OneGrid.SetData("0:TEL2", _Login_data.Rows[0]["cel_dtem2"].ToString());
                    if (string.IsNullOrEmpty(_Login_data.Rows[0]["cel_dtem3"].ToString()) == false) OneGrid.SetData("0:TEL3", _Login_data.Rows[0]["cel_dtem3"].ToString());
                }
            }
            catch (IndexOutOfRangeException)
            { }
        }

        /// <summary>도움창의 선택 데이터를 셋팅한다.</summary>
        /// <param name="results"></param>
        private void CodeHelpDataMapping(DataRow[] results)
        {
            // Only the first row is used: str_1 to str_5 map to CODE, NAME, TEL1, TEL2 and TEL3. A
            // phone part that fails IsSafeValue is cleared, not left stale.
            OneGrid["0:CODE"] = results[0]["str_1"].ToString();
            OneGrid["0:NAME"] = results[0]["str_2"].ToString();
            if (Validator.IsSafeValue(results[0]["str_3"])) OneGrid["0:TEL1"] = results[0]["str_3"].ToString(); else OneGrid["0:TEL1"] = "";
            if (Validator.IsSafeValue(results[0]["str_4"])) OneGrid["0:TEL2"] = results[0]["str_4"].ToString(); else OneGrid["0:TEL2"] = "";
            if (Validator.IsSafeValue(results[0]["str_5"])) OneGrid["0:TEL3"] = results[0]["str_5"].ToString(); else OneGrid["0:TEL3"] = "";

            // In tax-agent mode a pick is persisted at once, so the next load restores it.
            if (_세무대리여부) Save발신자정보();
        }

        private void OneGrid_CodeHelp(object sender, SpMelraliaCodeHelpEventArgs e)
        {
            // Example: with the flag true, _cno "A" and _cno_세무대리 "" the lookup uses "A". With
            // _cno_세무대리 "B" it uses "B".
            string cno = _세무대리여부 && !string.IsNullOrEmpty(this._cno_세무대리) ? this._cno_세무대리 : this._cno;

            DIALOG.CloudFaxReceiver.Ch.발신담당자코드도움 단말CodeHelp = new DIALOG.CloudFaxReceiver.Ch.발신담당자코드도움(this._OneShotAPI, cno);

            if (e.HelpAction == SpCodeHelpActionEnum.Help)
            {
                if (단말CodeHelp.ShowDialog() == DialogResult.OK)
                {
                    // The grid changes only when the dialog returns OK and its first result row is
                    // non-null.
                    if (단말CodeHelp._dr_result[0] != null) CodeHelpDataMapping(단말CodeHelp._dr_result);
                }
            }
            else
            {
                // Typed input path. The full sender list is fetched on every entry, and all spaces
                // are stripped, so " 01 2 " becomes "012".
                DataTable help_result = this._OneShotAPI.Sender_Select();

                string val = e.InputData.ToString().Replace(" ", "");
                if (string.IsNullOrEmpty(e.InputData.ToString().Replace(" ", "")))
                {
                    // Blank input clears all five cells. Unlike a pick, this is not saved to the
                    // file.
                    OneGrid["0:CODE"] = "";
                    OneGrid["0:NAME"] = "";
                    OneGrid["0:TEL1"] = "";
                    OneGrid["0:TEL2"] = "";
                    OneGrid["0:TEL3"] = "";
                }
                else
                {
                    // Quotes are doubled for the filter expression, so O'K becomes 'O''K'. A match
                    // is mapped and the event cancelled. No match also cancels but leaves the
                    // cells untouched.
                    if (help_result.Select(string.Format(@"str_1 = '{0}'", val.Replace("'", "''"))).Length > 0)
                    {
                        DataRow[] drs = help_result.Select(string.Format(@"str_1 = '{0}'", val.Replace("'", "''")));
                        CodeHelpDataMapping(drs);
                        e.Cancel = true;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        public void Select(string cellId)
        {
            OneGrid.Select(cellId);
        }

        /// <summary>
        /// 데이터를 반환한다.
        /// </summary>
        /// <param name="cellId">[테이블별칭]필드명</param>
        /// <returns></returns>
        public string GetCellValue(string cellId)
        {
            // An unknown cell id returns an empty string instead of throwing.
            if (OneGrid.GetCell(cellId) != null)
                return CommonMethods.GetString(OneGrid[cellId]);
            else
                return string.Empty;
        }




        /// <summary>최근 선택 발신자 정보를 Load한다.</summary>
        private void Load세무대리인발신자정보()
        {
            bool 데이터있음 = false;
            // The first row flagged RECENT = 1 for the current _cno wins. COMP falls back to the
            // login data when the saved value fails IsSafeValue, and CODE is written only if the
            // grid has that cell.
            if (System.IO.File.Exists(CommonMethods.최근송수신자정보파일))
            {
                DataTable dt = new DataTable();
                dt.ReadXml(CommonMethods.최근송수신자정보파일);
                if (dt.Select(string.Format(@"RECENT = 1 AND CD_COM = '{0}'", _cno)).Length > 0)
                {
                    DataRow dr = dt.Select(string.Format(@"RECENT = 1 AND CD_COM = '{0}'", _cno))[0];

                    if (Validator.IsSafeValue(CommonMethods.GetString(dr["COMP"]))) OneGrid.SetData("0:COMP", CommonMethods.GetString(dr["COMP"]));
                    else if (_Login_data != null) OneGrid.SetData("0:COMP", _Login_data.Rows[0]["nm_krcom"].ToString());
                    if (OneGrid.GetCell("0:CODE") != null) OneGrid.SetData("0:CODE", CommonMethods.GetString(dr["CODE"]));
                    OneGrid.SetData("0:NAME", CommonMethods.GetString(dr["NAME"]));
                    OneGrid.SetData("0:TEL1", CommonMethods.GetString(dr["TEL1"]));
                    OneGrid.SetData("0:TEL2", CommonMethods.GetString(dr["TEL2"]));
                    OneGrid.SetData("0:TEL3", CommonMethods.GetString(dr["TEL3"]));
                    데이터있음 = true;
                }
            }

            // With no saved row, the service is asked for the target company's print info on
            // behalf of the tax agent's number. The grid is filled only at run time, not in the
            // designer.
            if (데이터있음 == false)
            {
                if (this.DesignMode == false)
                {
                    Dictionary<string, object> 파라미터 = new Dictionary<string, object>();
                    파라미터["target_company_no"] = this._cno;
                    파라미터["cno"] = this._cno_세무대리;
                    DataTable dt = this._OneShotAPI.GetFaxPrintInfoSemusa(파라미터);

                    // Example: _cno and _cno_세무대리 both "X" means the agent is sending for itself,
                    // so the agent's own basic info replaces the print info.
                    if (_세무대리여부 && _cno == _cno_세무대리) dt = this._OneShotAPI.GetFax_Basic(null);   // 세무대리인

                    // A null or empty result leaves the grid unchanged, and empty fields are
                    // skipped as in the general load.
                    if (dt != null && dt.Rows.Count > 0)
                    {

                        if (string.IsNullOrEmpty(dt.Rows[0]["nm_krcom"].ToString()) == false) OneGrid.SetData("0:COMP", dt.Rows[0]["nm_krcom"].ToString());
                        if (string.IsNullOrEmpty(dt.Rows[0]["nm_dtem"].ToString()) == false) OneGrid.SetData("0:NAME", dt.Rows[0]["nm_dtem"].ToString());
                        if (string.IsNullOrEmpty(dt.Rows[0]["cel_dtem1"].ToString()) == false) OneGrid.SetData("0:TEL1", dt.Rows[0]["cel_dtem1"].ToString());
                        if (string.IsNullOrEmpty(dt.Rows[0]["cel_dtem2"].ToString()) == false) OneGrid.SetData("0:TEL2", dt.Rows[0]["cel_dtem2"].ToString());
                        if (string.IsNullOrEmpty(dt.Rows[0]["cel_dtem3"].ToString()) == false) OneGrid.SetData("0:TEL3", dt.Rows[0]["cel_dtem3"].ToString());
                    }
                }
            }
        }

        private void OneGrid_FinishEdit(object sender, SpMelraliaFinishEditEventArgs e)
        {
            // The designer wires FinishEdit only to oneTax, and saving still happens only in
            // tax-agent mode.
            if (_세무대리여부) Save발신자정보();
        }


        /// <summary>최근 선택 발신자 정보를 저장한다.</summary>
        private void Save발신자정보()
        {
            // Data 없으면 생성
            DataTable dt = new DataTable();
            // The file is created first when absent, so ReadXml has columns to load into.
            if (!System.IO.File.Exists(CommonMethods.최근송수신자정보파일)) CommonMethods.Create최근송신정보파일();
            // 저장 파일 정보
            dt.ReadXml(CommonMethods.최근송수신자정보파일);

            DataRow dr = null;
            bool rowNew = false;
            // Only one row per company is kept as recent. An existing match is updated in place,
            // and rows of other companies are written back unchanged.
            DataRow[] drs = dt.Select(string.Format(@"RECENT = '1' AND CD_COM = '{0}'", this._cno));

            if (drs.Length > 0)
            {
                dr = drs[0];
                dr["CD_COM"] = this._cno;
            }

            if (dr == null)
            {
                dr = dt.NewRow();
                dr["CD_COM"] = this._cno;
                rowNew = true;
            }

            dr["COMP"] = CommonMethods.GetString(OneGrid.GetData("0:COMP"));
            dr["CODE"] = CommonMethods.GetString(OneGrid.GetData("0:CODE"));
            dr["NAME"] = CommonMethods.GetString(OneGrid.GetData("0:NAME"));
            dr["TEL1"] = CommonMethods.GetString(OneGrid.GetData("0:TEL1"));
            dr["TEL2"] = CommonMethods.GetString(OneGrid.GetData("0:TEL2"));
            dr["TEL3"] = CommonMethods.GetString(OneGrid.GetData("0:TEL3"));
            dr["RECENT"] = "1";

            if (rowNew) dt.Rows.Add(dr);

            // WriteSchema stores the column schema in the file, so the next ReadXml rebuilds the
            // same columns.
            dt.WriteXml(CommonMethods.최근송수신자정보파일, XmlWriteMode.WriteSchema);
        }
        
        // 등록화면 호출
        private void btnRegister_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            // Uses the same number choice as code help. The grid is not reloaded after the
            // registration dialog closes.
            string cno = this._세무대리여부 && !string.IsNullOrEmpty(this._cno_세무대리) ? this._cno_세무대리 : this._cno;
            DIALOG.CloudFaxReceiver.발신담당자등록 발신자 = new 발신담당자등록(this._OneShotAPI, cno);
            발신자.ShowDialog();
        }
    }
}
