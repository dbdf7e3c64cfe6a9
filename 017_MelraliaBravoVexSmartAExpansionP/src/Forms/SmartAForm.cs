/*
 * Provides a Windows Forms base class for screens. It loads a per-screen business-logic object on
 * demand and tracks which screen's workspace context last had focus. Entering or activating any
 * form derived from it stores a clone of that form's WorkspaceContext in one static property
 * shared by every instance, so the most recent event wins. The business layer is found the first
 * time BusinessProcessLayer is read, and is then kept in a field until the setter replaces it.
 * Database helper overloads keep their signatures but do no work, and all but one are marked so
 * that calling them fails to compile.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

using Melralia.Interface.Business;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;
using Melralia.Interface.Business.DB;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Windows;
using System.Data.OleDb;
using System.Web.Services.Protocols;
using Melralia.Fuzzy.Framework;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using System.Diagnostics;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    /// <summary>
    /// 화면 Foundation
    /// </summary>
    public class SmartAForm : SydaZaForm
    {
        /// <summary>
        /// 화면 비즈니스 로직영역
        /// </summary>
        private BusinessProcessLayerBase businessProcessLayerBase;

        /// <summary>
        /// 포커스된 프로세스 정보
        /// </summary>
        public static IWorkspaceContext FocusedWorkspaceContext { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        public SmartAForm()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // A form without a workspace context stops right after the base handler has run. The
            // base call comes first so the control is fully created whichever way this method
            // exits.
            if (WorkspaceContext == null)
            {
                return;
            }
            var info = CompInfo;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // FocusedWorkspaceContext is static, so every SmartAForm writes the same slot, and
            // whichever form was entered or activated last sets the value. WorkspaceContext is
            // read here with no null check, unlike in OnCreateControl, so a form with no context
            // throws NullReferenceException on entry.
            FocusedWorkspaceContext = WorkspaceContext.Clone();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Activating the window repeats the same update. Switching between top-level windows
            // therefore refreshes the shared context, not only focus moving into this control.
            FocusedWorkspaceContext = WorkspaceContext.Clone();
        }

        protected bool IsExceptionalKeyLock
        {
            // 예외사항:키잠금기능 호출여부
            get
            {
                // Evaluated on every read against the form's current WorkspaceContext. Nothing is
                // cached, so a change to the context shows up on the next read.
                return ExceptionalKeyLock.IsExceptionalKeyLock(WorkspaceContext);
            }
        }

        // 예외사항:키잠금기능 호출여부 : 20220215 추가
        protected bool IsExceptionalKeyLockEU
        {
            get
            {
                // Same pattern as IsExceptionalKeyLock but calls the EU check. The two properties
                // are independent, and each read goes to ExceptionalKeyLock again with the current
                // context.
                return ExceptionalKeyLock.IsExceptionalKeyLockEU(WorkspaceContext);
            }
        }

        #region 비즈니스 로직 영역

        /// <summary>
        /// 화면 비즈니스 로직영역을 프로퍼티로. 런스텝 버전에서 사용하기 위해서
        /// </summary>
        public BusinessProcessLayerBase BusinessProcessLayer
        {
            get
            {
                // Returns null in the designer, so opening the form there never runs the assembly
                // lookup or either loader call below.
                if (DesignMode)
                {
                    return null;
                }

                // The load happens once. Later reads return the stored instance until the setter
                // replaces it, and setting null makes the next read load again.
                if (businessProcessLayerBase == null)
                {
                    // Declared outside the try block so that the finally block can read whatever
                    // value was reached before an exception, if one was thrown.
                    string filenameform = string.Empty;

                    try
                    {
                        //1) BY DIY 실행시 로그인된 QDB에서 보상 컴퍼넌트에 의해 DLL 파일 생성
                        Assembly a = Assembly.GetCallingAssembly();

                        // GetCallingAssembly gives the assembly whose code read this property.
                        // When a screen DLL reads BusinessProcessLayer from its own code, this
                        // yields that DLL's module name, for example ABC_24FORM.dll.
                        filenameform = a.ManifestModule.Name.ToString();

                        // Only names that contain an underscore and, ignoring case, the text FORM
                        // get a year folder. Any other name, such as Screen.dll, goes to the
                        // loader in the finally block unchanged.
                        if (filenameform.Contains("_") && filenameform.ToUpper().Contains("FORM"))
                        {
                            // The two characters after the first underscore become the last two
                            // digits of a year. For ABC_24FORM.dll, IndexOf gives 3, Substring(4,
                            // 2) gives 24, and the result is 2024\ABC_24FORM.dll. If fewer than
                            // two characters follow the underscore, Substring throws and control
                            // passes to the catch block, which loads FORM.<BusinessID>.dll. In
                            // that case filenameform still holds the plain module name.
                            filenameform = "20" + filenameform.Substring(filenameform.IndexOf("_") + 1, 2) + "\\" + filenameform;
                        }
                    }
                    catch
                    {
                        //2) GUID 기준 MES 실행시
                        businessProcessLayerBase = (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.
                            LoadDirectly(this, "FORM." + WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer", WorkspaceContext, "FORM." + WorkspaceContext.Business.BusinessID + ".dll").Item;
                    }
                    finally
                    {
                        // The finally block runs on every path, after the try block or after the
                        // catch block, and loads the layer only when the catch block has not
                        // already loaded one. The type name comes from the business ID, and the file is
                        // whatever filenameform holds at this point. That is the module name,
                        // possibly with a year folder in front, or the empty string if the lookup
                        // threw before filenameform was assigned.
                        if (businessProcessLayerBase == null)
                        {
                            // The cast throws InvalidCastException if the loaded Item is not a
                            // BusinessProcessLayerBase. If the load in the catch block itself
                            // threw, this second attempt still runs. A layer loaded here is stored
                            // in the field even though the earlier exception goes on propagating,
                            // so the next read returns it without loading again.
                            businessProcessLayerBase = (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.
                                LoadDirectly(this, "FORM." + WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer", WorkspaceContext, filenameform).Item;
                        }
                    }
                }

                return businessProcessLayerBase;
            }

            set
            {
                // Lets a caller supply a layer directly, bypassing the designer check and both
                // loader paths. The getter returns this value for as long as it is not null.
                businessProcessLayerBase = value;
            }
        }
        #endregion

        #region Protected: 데이타베이스 연동 관련

        /// <summary>
        /// Passing true to Obsolete makes any call to an overload marked this way a compile error.
        /// Code can only reach these bodies through reflection, where each one returns null,
        /// returns -1 or does nothing. The same attribute and message repeat on every overload in
        /// this region except one.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        /// <summary>
        /// The select overloads differ only in how the query is given: an OleDbCommand or command
        /// text with a values array, with or without an explicit context, and with or without a
        /// refProcedure list. None of these arguments is read.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// The scalar overloads follow the same eight combinations as the select ones and return
        /// null rather than a value read from a database.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// Non-query overloads return -1 rather than null because their return type is int. A
        /// reflective caller therefore sees -1 where an affected-row count would otherwise be
        /// expected.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }

        /// <summary>
        /// ExecuteNonQueryCommand returns an IDataResult rather than a count. Here that result is
        /// null for every overload.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// This overload carries no Obsolete attribute, so calls to it compile. At run time they
        /// receive null, and nothing is sent anywhere.
        /// </summary>
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// The query overloads declare a DataSet return type but produce null, so reading tables
        /// from the result through reflection would throw NullReferenceException.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// Batch overloads take their rows either as a DataTable or as a jagged object array, one
        /// inner array per row. Neither form is read.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// Batch queries declare an array of results but return a null array, not an empty one.
        /// Iterating or indexing the result therefore throws.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// The parameter helpers have empty bodies, so the command passed in is left unchanged and
        /// no parameter is added to it.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, OleDbParameter param)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int size, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int size, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
        }

        /// <summary>
        /// Returns null instead of a command, so any chain that builds a command here and then adds
        /// parameters has no object to work on.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbCommand CreateOleDbCommand(CommandType cmdType, string cmdText)
        {
            return null;
        }

        /// <summary>
        /// Each CreateOleDbParameter overload returns null whatever name, type, size, direction or
        /// value it is given.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter()
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int size, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int size, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            return null;
        }
        #endregion Protected: 데이타베이스 연동 관련

        /// <summary>
        /// Only forwards to the base handler, so Load behaves as in SydaZaForm. A derived form that
        /// overrides OnLoad should still call base so that this chain runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

        }

        protected void ReportException(object sender, EventArgs eventArgs, Exception exception)
        {
            // The given exception is thrown, not logged or shown, so it propagates out to whatever
            // invoked this method. The sender and eventArgs arguments are not read.
            throw exception;
        }

        /// <summary>
        /// Trace 메세지를 발생시킨다.
        /// </summary>
        /// <param name="message">Trace 메세지</param>
        public void Trace(string message)
        {
            // Asio 1.0 SP 에는 구현되어 있지 않다.
        }
    }
}
