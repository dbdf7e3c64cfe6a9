/*
 * Implements a code-help dialog that stores caller parameters and selected rows and runs its
 * lookup through OnRequest in one of two modes. Search runs it in single-select, non-visible mode
 * and reports success only by whether Result ends up non-null. Show runs it with the caller's
 * multi-select choice in visible mode and returns the dialog result. Both set the shared mode
 * flags before calling OnRequest, and derived code can read them through the protected MultiSelect
 * and Visible properties. New loads a fresh code help for the same ViewID under another workspace
 * context and rebinds its logic entry for LogicID to a stored-procedure logic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Melralia.Digital.Diagnostics;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Framework.Loaders;
using Melralia.Interface;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.Object;
using Melralia.Interface.Business.View;
using Melralia.Exceptions;
using System.Data;

namespace Melralia.BravoVex.SuperBook.Business.Views {

    /// <summary>
	/// 코드도움의 기본화면 클래스입니다.
	/// </summary>
    public class DzCodeHelp : SuperBookDialogBase, IBusinessCodeHelp {
        /// <summary>
        /// 코드도움 템플릿 ID
        /// </summary>
        private const string TEMPLATE_CODEHELP = "CodeHelp.TemplateCodeHelp";
        /// <summary>
        /// 코드도움의 컨테이너에 대한 ID값입니다.
        /// </summary>
        private const string CONTAINER_ID = "BICT0003";
        // 파라미터
        private object[] m_Parameters = null;
        // 결과값
        private DataRow[] m_Result = null;
        // 화면 설정값 : 멀티선택
        private bool m_bMultiSelect;
        // 화면 설정값 : Visible
        private bool m_bVisible;
        // 화면 설정값 : 코드도움ID
        private string m_strViewID;
        // 화면 설정값 : 코드도움 LogicID
        private string m_strLogicID;

        public DzCodeHelp() {
            // The container ID is fixed at construction, inside a diagnostic scope named after the
            // class.
            using (Scope oScope = Scope.New("DzCodeHelp")) {
                this.BusinessItemContainer.ID = CONTAINER_ID;
            }
        }

        /// <summary>
        /// 코드도움을 식별할 수 있는 문자열을 반환합니다.
        /// </summary>
        /// <returns>코드도움을 식별할 수 있는 문자열</returns>
        public override string ToString() {
            // Joins ID, view ID and workspace ID with '|'; with no workspace context the last part
            // is empty, so ID "A" and view "V" give "A|V|".
            return this.ID + "|" + this.m_strViewID + "|" + ((this.WorkspaceContext != null) ? this.WorkspaceContext.ID : string.Empty);
        }

        #region CodeHelp Methods

        protected bool MultiSelect {
            get {
                return this.m_bMultiSelect;
            }
        }

        /// <summary>
        /// The protected setter lets derived code change the visibility flag after Search or Show
        /// has set it.
        /// </summary>
        protected bool Visible {
            get {
                return this.m_bVisible;
            }
            set {
                m_bVisible = value;
            }
        }

        protected override void OnLoad(EventArgs e) {
            using (Scope oScope = Scope.New("DzCodeHelp")) {
                base.OnLoad(e);
            }
        }

        #endregion
        #region IBusinessCodeHelp Methods

        /// <summary>
        /// 코드도움에 대한 입력값을 가져오거나 설정합니다.
        /// 멤버 순서가 중요합니다.
        /// </summary>
        public object[] Parameters {
            get {
                return this.m_Parameters;
            }
            set {
                this.m_Parameters = value;
            }
        }

        /// <summary>
        /// 코드도움의 결과값을 가져오거나 설정합니다.
        /// </summary>
        public DataRow[] Result {
            get {
                return this.m_Result;
            }
            set {
                this.m_Result = value;
            }
        }

        /// <summary>
        /// 단일 선택 조건으로 코드도움 검색을 수행합니다.
        /// </summary>
        /// <returns>검색 성공 여부</returns>
        public bool Search() {
            // Single-select and hidden mode must be in place before OnRequest, which reads these
            // flags.
            this.m_bMultiSelect = false;
            this.m_bVisible = false;

            this.OnRequest();

            // Result is not cleared before OnRequest, so any non-null value present afterwards
            // makes this return true.
            if (this.Result != null) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 코드도움의 결과를 화면에 표시합니다.
        /// </summary>
        /// <param name="bMultiSelect">다중선택여부</param>
        public DialogResult Show(bool bMultiSelect) {
            // Show passes the caller's multi-select choice through the same OnRequest path as
            // Search, but always in visible mode.
            this.m_bMultiSelect = bMultiSelect;
            this.m_bVisible = true;

            this.OnRequest();

            // Returns whatever DialogResult the form holds once OnRequest returns.
            return this.DialogResult;
        }

        #endregion
        #region IBusinessQuery Members

        public string ViewID {
            get {
                return m_strViewID;
            }
            set {
                if(this.m_strViewID == value) return;
                
                m_strViewID = value;
            }
        }

        public string LogicID {
            get {
                return m_strLogicID;
            }
            set {
                if(this.m_strLogicID == value) return;

                m_strLogicID = value;
            }
        }
        #endregion
        #region IBusinessCodeHelp Members

        public IBusinessCodeHelp New(IWorkspaceContext newContext) {
            // The new instance is built from this one's ViewID and parent business item but bound
            // to newContext, so ViewID should be set before calling New.
            IBusinessCodeHelp newCodeHelp = FuzzyFramework.Loader.CodeHelpLoader.LoadDirectly(((IBusinessItem)base.ParentBusinessItem), this.m_strViewID, newContext, "CODEHELP.Template.SuperBook.dll");
           
            IDictionary<string, ILogic> logics = newCodeHelp.BusinessLogics;
            string logicID = newCodeHelp.LogicID;
            // LogicID is the key used to replace the logic entry below, so an empty value stops
            // the process with an exception.
            if (string.IsNullOrEmpty(logicID)) {
                throw new Melralia.Exceptions.ApplicationException("코드도움에 LogicID가 없습니다." + Environment.NewLine + "코드도움 구현시 LogicID를 설정하거나 New() 메소드를 재정의 하십시오.");
            }
            // Removing the key first means Add does not meet an existing entry for the same
            // LogicID.
            logics.Remove(logicID);
            logics.Add(logicID, FuzzyFramework.Loader.StoredProcedureLoader.LoadDirectly(newCodeHelp, logicID, newContext));

            return newCodeHelp;
        }

        #endregion
    }
}
