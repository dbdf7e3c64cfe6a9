/*
 * Provides a base dialog that derives from the framework's dialog base. On first use it loads a
 * business process layer object through the framework loader and caches it. It opens a tester form
 * on Ctrl+Shift+O and then passes every key on to the base class. Most of the class is a set of
 * data-access and parameter helpers marked Obsolete with error set to true, so derived dialogs
 * that call them with those parameter lists fail to build instead of running bodies that return
 * null, -1 or nothing. Loading takes a module path from the calling assembly and falls back to a
 * DLL name built from the business ID when that step throws.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonMethod = Melralia.BravoVex.SmartA.ExpansionPack.CommonMethods;
using Melralia.Common.BpControls;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using System.Data.OleDb;
using System.Data;
using Melralia.Fuzzy.Framework;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    /// <summary>
    /// Meant to be inherited; all its state is per instance (the business-layer cache and the
    /// designer container), so each dialog loads its own business layer on first access.
    /// </summary>
    public class SBDialog : Melralia.BravoVex.SuperBook.Business.Views.SuperBookDialogBase
    {
        /// <summary>
        /// Cache for the loaded layer; null means not loaded yet or cleared through the setter, and
        /// the getter tries to load again every time it finds null outside design mode.
        /// </summary>
        private BusinessProcessLayerBase businessProcessLayerBase;
        /// <summary>
        /// Designer container created by InitializeComponent and released in Dispose; it stays null
        /// when InitializeComponent has not run, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lazily loads and returns the business process layer; once a non-null result is cached,
        /// every later get returns it without touching the loader.
        /// </summary>
        public BusinessProcessLayerBase BusinessProcessLayer
        {
            get
            {
                // At design time nothing is loaded or cached, so the designer sees null while a
                // later runtime get still performs the load.
                if (this.DesignMode)
                    return null;

                // Only a null cache triggers loading. Both branches below request the type
                // "SUPERBOOK." + BusinessID + ".Logics.BusinessProcessLayer". With business ID
                // "K1" that is "SUPERBOOK.K1.Logics.BusinessProcessLayer". The loader's Item is
                // cast to BusinessProcessLayerBase, so a non-null Item of another type throws
                // InvalidCastException, and a null Item leaves the cache null.
                if (this.businessProcessLayerBase == null)
                {
                    // Stays empty if reading the calling assembly throws, and is then passed as-is
                    // to the load in the finally block when the catch-block load left the field
                    // null.
                    string nameSpace = string.Empty;
                    try
                    {
                        // GetCallingAssembly returns the assembly of the method that invoked this
                        // getter, so the module path comes from the caller's assembly rather than
                        // from the one declaring this class.
                        System.Reflection.Assembly asm = System.Reflection.Assembly.GetCallingAssembly();
                        // The manifest module's string form becomes the module path unless the
                        // rewrite below applies.
                        nameSpace = asm.ManifestModule.ToString();

                        // The rewrite needs an underscore and, ignoring case, the text FORM. It
                        // then prefixes "20", the two characters after the first underscore, and a
                        // backslash. For example, "Ab_X9Form.dll" has its underscore at index 2,
                        // so Substring(3, 2) gives "X9" and the path becomes "20X9\Ab_X9Form.dll".
                        // If fewer than two characters follow the underscore, Substring throws and
                        // control moves to the catch block.
                        if (nameSpace.Contains("_") && nameSpace.ToUpper().Contains("FORM"))
                            nameSpace = "20" + nameSpace.Substring(nameSpace.IndexOf("_") + 1, 2) + "\\" + nameSpace;
                    }
                    catch (Exception)
                    {
                        // This load uses "SUPERBOOK.<BusinessID>.dll" as the module path. The
                        // finally block still runs afterwards and loads only when this load left
                        // the field empty.
                        this.businessProcessLayerBase = (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.LoadDirectly(this, "SUPERBOOK." + base.WorkspaceContext.Business.BusinessID + "." + "Logics" + "." + "BusinessProcessLayer", base.WorkspaceContext, "SUPERBOOK." + base.WorkspaceContext.Business.BusinessID + "." + "dll").Item;
                    }
                    finally
                    {
                        // Runs whether or not the try threw. After a try without an exception the
                        // field is still null, because the try assigns only nameSpace, so this is
                        // the usual load and it uses the computed path. After an exception it
                        // loads only if the catch-block load produced null, using whatever
                        // nameSpace held, possibly empty. If this load throws, the getter exits
                        // with the field still null, so the next get tries again.
                        if (this.businessProcessLayerBase == null)
                            this.businessProcessLayerBase = (BusinessProcessLayerBase)FuzzyFramework.Loader.BusinessLoader.LoadDirectly(this, "SUPERBOOK." + base.WorkspaceContext.Business.BusinessID + "." + "Logics" + "." + "BusinessProcessLayer", base.WorkspaceContext, nameSpace).Item;
                    }
                }

                // Can still be null when the loader returned a null Item, so code using this
                // property has to allow for null.
                return this.businessProcessLayerBase;
            }
            set
            {
                // Replaces the cache without checks; assigning null makes the next runtime get
                // load again, and assigning an object means the loader is never called while it
                // stays set.
                this.businessProcessLayerBase = value;
            }
        }

        /// <summary>
        /// All setup comes from the base dialog's constructor; the business layer is not loaded
        /// here but on first access to BusinessProcessLayer.
        /// </summary>
        public SBDialog()
        {
        }

        #region Smart A - Framewok 버전에서 지원하는 메서드
        #region 데이타 조회 공통 메소드
        /// <summary>
        /// Every overload carrying Obsolete with error set to true turns any call that resolves to
        /// it into a compile error, and its body runs only if reached through reflection. C#
        /// overload resolution prefers applicable methods declared in the most derived class. As a
        /// result, a derived dialog's call that matches one of these parameter lists binds here and
        /// fails to build, rather than reaching a same-named method further up the hierarchy.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        /// <summary>
        /// The refProcedure overloads add a string array to the same parameters and are blocked in
        /// the same way, with the same null body.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// Overloads that take an IWorkspaceContext first are blocked too, so passing another
        /// workspace context does not give a callable variant.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteSelectCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion 데이타 조회 공통 메소드
        #region 스칼라 실행 공통 메소드
        /// <summary>
        /// Scalar helpers return object, and their bodies give null; because of the error-level
        /// attribute no compiled caller ever receives that value.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// String-command overloads take commandText plus an object array of values instead of a
        /// prepared OleDbCommand; both shapes are blocked.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion 스칼라 실행 공통 메소드
        #region 데이타 변경(Insert/Delete/Update) 공통 메소드
        /// <summary>
        /// This group returns int, so the bodies give -1 rather than null; a caller reaching them
        /// by reflection sees -1, not a count of zero.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }

        /// <summary>
        /// None of these bodies read their arguments, so a null commandText, null values or an
        /// empty refProcedure make no difference to the result.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }

        /// <summary>
        /// ExecuteNonQueryCommand returns an IDataResult rather than a count, and all of its
        /// overloads but one are blocked.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// This overload has no Obsolete attribute, so calls with (eType, commandText, values)
        /// compile, bind here and receive null; callers must handle that null. The new modifier
        /// marks it as hiding any inherited member with this signature, so a call through a
        /// reference typed as an ancestor class does not reach this body.
        /// </summary>
        protected new Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteNonQueryCommand(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion 데이타 변경(Insert/Delete/Update) 공통 메소드

        #region 데이타조회(DataSet 반환) 공통 메소드
        /// <summary>
        /// The DataSet-returning helpers follow the same pattern, so no DataSet is created here and
        /// nothing here needs disposing.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, System.Data.OleDb.OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.DataSet ExecuteQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }
        #endregion 데이타조회(DataSet 반환) 공통 메소드

        #region Batch 조회 및 변경 공통 메소드
        /// <summary>
        /// Batch overloads accept rows either as a DataTable or as a jagged object array; both
        /// forms are blocked, and neither argument is read.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult ExecuteBatchNonQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// ExecuteBatchQuery returns an array of IDataResult, but the body returns null rather than
        /// an empty array, so a reflective caller that loops over the result throws
        /// NullReferenceException.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, System.Data.DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected Melralia.Interface.Data.IDataResult[] ExecuteBatchQuery(Melralia.Interface.Business.IWorkspaceContext context, Melralia.Interface.Business.DB.DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }
        #endregion Batch 조회 및 변경 공통 메소드

        #region Parameter 공통 메서드
        /// <summary>
        /// The AddParameter bodies are empty: the command passed in is left unchanged, no parameter
        /// is added and no argument is checked, including a null cmd.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, System.Data.OleDb.OleDbParameter param)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, object objValue)
        {

        }

        /// <summary>
        /// The overloads come in parallel pairs, one taking DzDataType and one taking OleDbType,
        /// and each pair widens with size, scale and direction; all of them are blocked.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, Melralia.Interface.Data.DB.DzDataType paramType, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, System.Data.OleDb.OleDbType paramType, object objValue)
        {

        }

        /// <summary>
        /// The domain-type forms also take the database type; they are blocked like the rest and
        /// ignore both enums.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, Melralia.Interface.Data.DB.DzDomainType domainType, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, Melralia.Interface.Data.DB.DzDataType paramType, Int32 size, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, System.Data.OleDb.OleDbType paramType, Int32 size, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, Melralia.Interface.Data.DB.DzDomainType domainType, System.Data.ParameterDirection paramDirection, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, Melralia.Interface.Data.DB.DzDataType paramType, Int32 paramLength, int paramScale, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, System.Data.OleDb.OleDbType paramType, Int32 paramLength, int paramScale, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, Melralia.Interface.Data.DB.DzDataType paramType, System.Data.ParameterDirection paramDirection, Int32 paramLength, int paramScale, object objValue)
        {

        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(System.Data.OleDb.OleDbCommand cmd, string paramName, System.Data.OleDb.OleDbType paramType, System.Data.ParameterDirection paramDirection, Int32 paramLength, int paramScale, object objValue)
        {

        }

        /// <summary>
        /// CreateOleDbCommand returns null, so no OleDbCommand is ever created by this class.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbCommand CreateOleDbCommand(System.Data.CommandType cmdType, string cmdText)
        {
            return null;
        }

        /// <summary>
        /// CreateOleDbParameter mirrors the AddParameter set but returns a parameter instead of
        /// attaching one; each overload returns null.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter()
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Data.DB.DzDataType paramType, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, System.Data.OleDb.OleDbType paramType, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, Melralia.Interface.Data.DB.DzDomainType domainType, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Data.DB.DzDataType paramType, Int32 size, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, System.Data.OleDb.OleDbType paramType, Int32 size, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Business.DB.DatabaseTypeEnum dbType, Melralia.Interface.Data.DB.DzDomainType domainType, System.Data.ParameterDirection paramDirection, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Data.DB.DzDataType paramType, Int32 paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, System.Data.OleDb.OleDbType paramType, Int32 paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, Melralia.Interface.Data.DB.DzDataType paramType, System.Data.ParameterDirection paramDirection, Int32 paramLength, int paramScale, object objValue)
        {
            return null;
        }

        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected System.Data.OleDb.OleDbParameter CreateOleDbParameter(string paramName, System.Data.OleDb.OleDbType paramType, System.Data.ParameterDirection paramDirection, Int32 paramLength, int paramScale, object objValue)
        {
            return null;
        }
        #endregion Parameter 공통 메서드
        #endregion Smart A - Framewok 버전에서 지원하는 메서드

        /// <summary>
        /// Ignores sender and eventArgs and throws the given exception from here, so it surfaces
        /// wherever ReportException is called; a null exception argument makes the throw raise
        /// NullReferenceException instead.
        /// </summary>
        protected void ReportException(object sender, EventArgs eventArgs, Exception exception)
        {
            throw exception;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData must equal O with exactly Control and Shift, so adding Alt, or pressing O
            // with only Control, does not match.
            if(e.KeyData == (Keys.O | Keys.Control | Keys.Shift))
            {
                Melralia.BravoVex.SmartA.ExpansionPack.CommonMethods.TesterFormShow();
            }

            // Runs for every key, this combination included, so the base KeyDown handling and
            // event still happen after the tester form is opened.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Releases the designer container only when disposing is true; with disposing false only
        /// the base form's cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases, sets font-based auto scaling and sets the
        /// caption text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SBDialog";
        }
    }
}
