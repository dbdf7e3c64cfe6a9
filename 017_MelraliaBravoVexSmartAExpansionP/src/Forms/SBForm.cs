/*
 * Provides a Windows Forms base view, derived from SuperBookViewBase2, that lazily loads a
 * business process layer object through the framework's BusinessLoader and caches it in a private
 * field. The loader gets a type name built from the workspace's BusinessID and an assembly path
 * derived from the name of the module that called the property getter. If deriving that path
 * throws, a fixed DLL name is used instead. The many protected database helpers keep OleDb-style
 * signatures, but each body only returns null or -1, or does nothing. All of these helpers except
 * one carry an Obsolete attribute with its error flag set, so derived forms cannot compile calls
 * to them. The form also reacts to Ctrl+Shift+O and disposes its component container.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using Melralia.BravoVex.SuperBook.Business.NewDesign;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;
using System.Data.OleDb;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    /// <summary>
    /// Derived forms inherit the lazily loaded BusinessProcessLayer and the key handling.
    /// WorkspaceContext comes from the base class, and its Business must be set before the property
    /// is first read outside design mode. Otherwise building the type name dereferences null.
    /// </summary>
    public class SBForm : SuperBookViewBase2
    {
        #region Fields

        /// <summary>
        /// Cache behind BusinessProcessLayer. While it is null, every read outside design mode
        /// attempts a new load, until a load yields a non-null item or the setter assigns a value.
        /// </summary>
        private BusinessProcessLayerBase businessProcessLayerBase;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose(bool) only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and Destructor

        public SBForm()
        {
            // Must run here so that components exists before Dispose can ever be reached.
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the business process layer for this form, loading it on first use. Loading can
        /// run the loader once or twice, depending on whether resolving the calling module's name
        /// succeeds.
        /// </summary>
        public BusinessProcessLayerBase BusinessProcessLayer
        {
            get
            {
                // In the designer the getter returns null without touching the cache or
                // WorkspaceContext, so opening the form in the designer never triggers a load.
                if (base.DesignMode)
                {
                    return null;
                }
                else
                {
                    // A cached instance is returned as is. Only a null cache leads into the load
                    // sequence below.
                    if (this.businessProcessLayerBase == null)
                    {
                        // Stays empty if the assembly lookup throws before assigning. The finally
                        // block can then call the loader with an empty path.
                        var currentAssemblyName = string.Empty;
                        try
                        {
                            // GetCallingAssembly gives the assembly of the method that invoked
                            // this getter, not this class's assembly. The resulting path therefore
                            // depends on which form's code reads the property.
                            var asm = System.Reflection.Assembly.GetCallingAssembly();
                            // Module.ToString yields the module's name, which is the value tested
                            // and possibly prefixed below.
                            currentAssemblyName = asm.ManifestModule.ToString();
                            // Both checks must pass: at least one underscore, and "FORM" in any
                            // letter case, because the comparison uses the upper-cased copy. A
                            // name like "Main.dll" skips the prefix and is passed on unchanged.
                            if (currentAssemblyName.Contains("_") && currentAssemblyName.ToUpper().Contains("FORM"))
                            {
                                // Takes the two characters after the first underscore. For a
                                // module named "AB_19Forms.dll", IndexOf returns 2 and
                                // Substring(3, 2) gives "19", so the path becomes
                                // "2019\AB_19Forms.dll". If fewer than two characters follow the
                                // underscore, Substring throws ArgumentOutOfRangeException and
                                // control passes to the catch.
                                currentAssemblyName = "20" + currentAssemblyName.Substring(currentAssemblyName.IndexOf("_") + 1, 2) + "\\" + currentAssemblyName;
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception from the name lookup lands here, and the layer is
                            // loaded from the fixed "SUPERBOOK.<BusinessID>.dll". If this load
                            // itself throws, the finally block still attempts a load with
                            // currentAssemblyName. That exception still reaches the caller
                            // afterwards, even when the finally load has already filled the cache.
                            this.businessProcessLayerBase = (BusinessProcessLayerBase)Melralia.Fuzzy.Framework.FuzzyFramework.Loader.BusinessLoader.LoadDirectly(
                                                 this,
                                                 "SUPERBOOK." + this.WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer",
                                                 this.WorkspaceContext,
                                                 "SUPERBOOK." + this.WorkspaceContext.Business.BusinessID + ".dll").Item;
                        }
                        finally
                        {
                            // A finally block runs on every path, including after the catch above.
                            // Unless the catch already loaded the layer, this load runs with whatever
                            // currentAssemblyName holds at that point: the prefixed path, the plain
                            // module name, or an empty string if the assembly lookup itself threw.
                            // An exception thrown here goes to the caller.
                            if (this.businessProcessLayerBase == null)
                                this.businessProcessLayerBase = (BusinessProcessLayerBase)Melralia.Fuzzy.Framework.FuzzyFramework.Loader.BusinessLoader.LoadDirectly(
                                                    this,
                                                    "SUPERBOOK." + this.WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer",
                                                    this.WorkspaceContext,
                                                    currentAssemblyName).Item;
                        }
                    }
                    // The cast of Item gives null when the loader's Item is null, which leaves the
                    // cache empty so the next read retries. An Item of any other type makes the
                    // cast throw InvalidCastException.
                    return this.businessProcessLayerBase;
                }
            }

            // Assigning an instance bypasses loading entirely. Assigning null clears the cache, so
            // the next read outside design mode loads again.
            set { this.businessProcessLayerBase = value; }
        }
        #endregion

        #region Methods

        #region Execute-Methods

        #region Public-Methods
        /// <param name="eType">데이터베이스 타입</param>
        /// <param name="cmd">쿼리가 포함된 OleDbCommand</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // The Obsolete attribute's second argument is true, so any call to this overload is a
            // compile-time error rather than a warning. The body does no database work and returns
            // null.
            return null;
        }
        /// <param name="eType">데이터베이스 타입</param>
        /// <param name="cmd">쿼리가 포함된 OleDbCommand</param>
        /// <param name="refProcedure">프로시져명</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <param name="eType">데이터베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="values">쿼리문에 담긴 Parameter의 값(구분자: ?)</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }
        /// <summary>
        /// The overloads taking an IWorkspaceContext behave the same as those without one: the
        /// context is never read, and null is returned.
        /// </summary>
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
        #endregion

        #region Execute-Scalar
        #region Public-Methods
        /// <summary>
        /// ExecuteScalar overloads follow the same pattern. Calls fail to compile, and the body
        /// returns null instead of a scalar value.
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
        #endregion
        #endregion

        #region Execute-NonQuery
        #region Public-Methods
        #region Execute-NonQuery
        /// <summary>
        /// ExecuteNonQuery overloads return -1 rather than an affected-row count. Because of the
        /// error-flagged Obsolete attribute, no caller can compile against them.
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
        #endregion

        /// <summary>
        /// Declared outside the inner region but treated the same way: the attribute blocks calls,
        /// and -1 is returned.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }

        /// <summary>
        /// The widest ExecuteNonQuery overload also ignores every argument and returns -1.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }


        #region Execute-NonQuery-Command

        /// <summary>
        /// ExecuteNonQueryCommand overloads return null as their IDataResult. Apart from the one at
        /// the commandText/values signature, the error-flagged attribute blocks calls.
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
        /// This overload has no Obsolete attribute, so derived forms can compile calls to it. Every
        /// such call gets null back without any command being run, and callers that read the result
        /// without a null check will throw NullReferenceException.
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
        #endregion
        #endregion
        #region Execute-Query
        #region Public-Methods
        /// <summary>
        /// ExecuteQuery overloads return null instead of a DataSet, so even through reflection a
        /// caller never receives tables.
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
        #endregion
        #endregion
        #region Execute-BatchNonQuery

        #region Public-Methods
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="dtValue">쿼리문에 담긴 Parameter의 값 DataTable</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            // ExecuteBatchNonQuery overloads accept parameter rows as either a DataTable or a
            // jagged object array. Neither is read, and null is returned.
            return null;
        }
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="values">쿼리문에 담긴 Parameter의 값 Object[][]</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="dtValue">쿼리문에 담긴 Parameter의 값 DataTable</param>
        /// <param name="refProcedure">프로시져명</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]

        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="values">쿼리문에 담긴 Parameter의 값 Object[][]</param>
        /// <param name="refProcedure">프로시져</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]

        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            // The context-taking batch overloads ignore the context as well and return null.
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
        #endregion
        #endregion

        #region Execute-BatchQuery
        #region Public-Methods
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="dtValue">쿼리문에 담긴 Parameter의 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            // ExecuteBatchQuery overloads return a null array, not an empty one. Code reached by
            // reflection must check for null before indexing or reading Length.
            return null;
        }
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="values">쿼리문에 담긴 Parameter의 값</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="dtValue">쿼리문에 담긴 Parameter의 값</param>
        /// <param name="refProcedure">프로시져명</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }
        /// <param name="eType">데이터 베이스 타입</param>
        /// <param name="commandText">쿼리문</param>
        /// <param name="values">쿼리문에 담긴 Parameter의 값</param>
        /// <param name="refProcedure">프로시져명</param>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            // Same null result for the context-taking batch query overloads.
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
        #endregion
        #endregion
        #endregion
        #endregion

        #region Create-OleDbCommand-Methods
        /// <summary>
        /// The AddParameter overloads have empty bodies, so the passed OleDbCommand's parameter
        /// collection is left unchanged. The attribute blocks calls at compile time.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, OleDbParameter param)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, Object objValue)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, DzDataType paramType, Object objValue)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, OleDbType paramType, Object objValue)
        {
        }
        /// <summary>
        /// Overloads taking a DatabaseTypeEnum and DzDomainType do nothing with them either, and no
        /// parameter is added.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, DatabaseTypeEnum dbType, DzDomainType domainType, Object objValue)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, DzDataType paramType, int size, Object objValue)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, OleDbType paramType, int size, Object objValue)
        {
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, Object objValue)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, DzDataType paramType, int paramLength, int paramScale, Object objValue)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, OleDbType paramType, int paramLength, int paramScale, Object objValue)
        {
        }
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, Object objValue)
        {
        }
        /// <summary>
        /// The widest AddParameter overload, with direction, length and scale, is equally empty.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, String paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, Object objValue)
        {

        }

        /// <summary>
        /// Returns null instead of a command, so no OleDbCommand object is created here.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbCommand CreateOleDbCommand(System.Data.CommandType cmdType, string cmdText)
        {
            return null;
        }
        /// <summary>
        /// The CreateOleDbParameter overloads all return null, whatever name, type, size, direction
        /// or value is supplied.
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
        /// <summary>
        /// The direction-taking overloads do not apply ParameterDirection to anything; null is
        /// still the result.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, Object objValue)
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
        #endregion


        /// <summary>
        /// Only exception affects the outcome; sender and eventArgs are not read. The method never
        /// returns normally.
        /// </summary>
        protected void ReportException(object sender, EventArgs eventArgs, Exception exception)
        {
            // Rethrowing with "throw exception;" restarts the stack trace at this line. If
            // exception is null, the runtime throws NullReferenceException instead.
            throw exception;
        }

        #endregion

        #region Public-Method
        /// <summary>
        /// The body is empty, so any message passed here is discarded and nothing is written to a
        /// trace listener.
        /// </summary>
        public void Trace(string message)
        {
        }
        #endregion

        #region Event-Methods

        /// <summary>
        /// Intercepts key presses at the form level before passing them on to the base handling.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData holds the key plus all modifiers, so this matches only Ctrl+Shift+O exactly.
            // Adding Alt, for example, changes KeyData and the branch is skipped.
            if (e.KeyData == (Keys.O | Keys.Shift | Keys.Control))
            {
                // Runs synchronously inside the key handler, so whatever TesterFormShow does
                // happens before base processing continues.
                CommonMethods.TesterFormShow();
            }

            // Runs for every key, including the shortcut, so KeyDown subscribers still see
            // Ctrl+Shift+O after the tester call.
            base.OnKeyDown(e);
        }
        /// <summary>
        /// Follows the standard dispose pattern. Components are released only when disposing is
        /// true, not on the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose InitializeComponent never ran or failed before
            // creating the container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Base disposal runs last, after this class's own resources are released, and on both
            // dispose paths.
            base.Dispose(disposing);
        }

        #endregion

        #region Init Screen

        /// <summary>
        /// Sets up the component container first, then font-based scaling and the window caption.
        /// The constructor relies on this order so that components exists before the form can be
        /// disposed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "SBForm";
        }

        #endregion

    }


}
