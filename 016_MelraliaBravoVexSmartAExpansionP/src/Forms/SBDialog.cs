using System;
using System.Data;
using System.Data.OleDb;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using Melralia.BravoVex.SuperBook.Business.Views;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;
using Melralia.Interface.Reporting;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Melralia.Fuzzy.Framework.FuzzyFramework;


namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    /// <summary>
    /// Base dialog for the accounting screens. It loads the business logic layer once per dialog
    /// and caches it. The old direct-database helpers remain only as stubs marked Obsolete with
    /// error set to true, so any call to them from source fails to compile and shows the
    /// attribute's message.
    /// </summary>
    public class SBDialog : SuperBookDialogBase
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cache behind BusinessProcessLayer. It stays null until the first get outside design mode
        /// or until something is assigned through the setter.
        /// </summary>
        private Melralia.BravoVex.SmartA.ExpansionPack.Objects.BusinessProcessLayerBase businessProcessLayerBase = null; // 비지니스 로직 인스턴스 - BusinessProcessLayerBase 인스턴스화 했을때 쓰는 변수.

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on the Dispose() path, not during finalization, and only
            // once InitializeComponent has created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in both cases so that the form's own resources are released as
            // well.
            base.Dispose(disposing);
        }




        #region 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SBDialog";
        }

        #endregion



        #region 비지니스 로직 인스턴스

        /// <summary>
        /// 비지니스 로직을 사용합니다. 전역 변수화 됩니다.
        /// </summary>
        public Melralia.BravoVex.SmartA.ExpansionPack.Objects.BusinessProcessLayerBase BusinessProcessLayer
        {
            // In design mode this returns null and caches nothing, so no business logic is loaded
            // while the form is open in the designer. Derived screens must accept a null here in
            // that case.
            get
            {
                // 설계 상태일 경우에는 비지니스 로직을 생성할 필요가 없다.
                if (this.DesignMode) { return null; }

                // 인스턴스화 되지 않은 상태이면 만들어준다.
                if (businessProcessLayerBase == null)
                {
                    string strAssemblyName = string.Empty;

                    // GetCallingAssembly gives the assembly whose code invoked this getter, so the
                    // first caller decides whether a year folder is used. After that, the cached
                    // instance goes to every caller, whatever assembly it comes from.
                    try
                    {
                        // 어셈블리 명을 가져온다.
                        Assembly objAssembly = Assembly.GetCallingAssembly();

                        //Hr_2009_Form.dll 이런 형태로 되어있음. 
                        //즉, 연도별 폴더를 찾으수 없을 경우 통합된 비지니스 로직을 불러오기때문에
                        //두번째 로딩할 때 assemblyNmae를 바꾸어주어 연도별 비지니스 체크를 할수있도록 한다.
                        strAssemblyName = objAssembly.ManifestModule.ToString();
                        // Only a module name that contains an underscore and the text FORM, in any
                        // letter case, is turned into a year folder path. Any other module name is
                        // passed unchanged as the last argument of LoadBusiness.
                        if ((strAssemblyName.Contains("_")) && (strAssemblyName.ToUpper().Contains("FORM")))
                        {
                            // Exactly two characters after the first underscore are taken as the
                            // year digits. For a module named Hr_09_Form.dll, IndexOf gives 2 and
                            // Substring(3, 2) gives "09". If fewer than two characters follow the
                            // first underscore, Substring throws ArgumentOutOfRangeException and
                            // control moves to the catch block.
                            string strYear = strAssemblyName.Substring(strAssemblyName.IndexOf("_") + 1, 2);
                            // Continuing the example, the name becomes 2009\Hr_09_Form.dll: the
                            // year folder, a backslash, then the module name. Because the prefix
                            // is always "20", the two digits must be the last two digits of the
                            // year.
                            strAssemblyName = "20" + strYear + "\\" + strAssemblyName;
                        }
                    }
                    catch (Exception) {
                        // 호출 어셈블리를 가져오지 못할 경우는 순정 로직을 구한다.
                        businessProcessLayerBase = (BusinessProcessLayerBase)(this.LoadBusiness(this, "SUPERBOOK." + this.WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer", this.WorkspaceContext, "SUPERBOOK." + this.WorkspaceContext.Business.BusinessID + ".dll"));

                        // 다시한번 확인하고, 끝낸다.
                    }
                    finally
                    {
                        // The finally block runs on every path out of the try, including after the
                        // catch block, and loads only when the catch block has not already filled
                        // the field. Both loads use the same type name and differ only in the
                        // last argument. The cast throws InvalidCastException if LoadBusiness
                        // returns an object of another type; a null result passes through the cast
                        // and is stored.
                        if (businessProcessLayerBase == null)
                            businessProcessLayerBase = (BusinessProcessLayerBase)(this.LoadBusiness(this, "SUPERBOOK." + this.WorkspaceContext.Business.BusinessID + ".Logics.BusinessProcessLayer", this.WorkspaceContext, strAssemblyName));
                    }
                }
                // Once the field is non-null it is returned on every later get without reloading,
                // even if WorkspaceContext.Business has changed since.
                return businessProcessLayerBase;
            }
            // Assigning here replaces the cached instance. Assigning null makes the next get
            // outside design mode load it again.
            set
            {
                businessProcessLayerBase = value;
            }
        }

        #endregion



        #region BDO 로우 레벨 메서드

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // With Obsolete error set to true, every call from source is a compile error, so this
            // body runs only if invoked through reflection, and then it returns null. The same
            // holds for every ExecuteSelectCommand overload below.
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType,
            string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 논문 등과 같은 스키마 정보에 대해서 조회할 수 있습니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, 
            string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // Reached only through reflection, like the other stubs; every ExecuteScalar overload
            // returns null.
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType,
            string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(DatabaseTypeEnum eType,
            string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, 
            OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType,
            string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에서 조회 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다.
        /// 반환형태가 IDataResult로 처리됩니다.
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, 
            string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // The ExecuteNonQuery stubs return -1 rather than 0, so a reflective caller never gets
            // a row count that looks real.
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType,
            OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType,
            string commandText, object[] values)
        {
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context,
            DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(DatabaseTypeEnum eType,
            string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType,
            OleDbCommand cmd, string[] refProcedure)
        {
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, 
            DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType,
            string commandText, object[] values, string[] refProcedure)
        {
            return -1;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // Every ExecuteNonQueryCommand overload here returns null rather than an empty result
            // object.
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType,
            OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, 
            string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context,
            DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, 
            string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context,
            DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context,
            DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// 데이터베이스에 Command 객체로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// RecordSet변수 타입만 통일 시킨 것
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, 
            DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            // Every ExecuteQuery overload returns null rather than an empty DataSet.
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType,
            OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, 
            string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context,
            DatabaseTypeEnum eType, OleDbCommand cmd)
        {
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(DatabaseTypeEnum eType, 
            string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, 
            OleDbCommand cmd, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context,
            DatabaseTypeEnum eType, string commandText, object[] values)
        {
            return null;
        }

        /// <summary>
        /// Ado.net에 대한 Query Method
        /// </summary>      
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected DataSet ExecuteQuery(IWorkspaceContext context, 
            DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType,
            string commandText, DataTable dtValue)
        {
            // Every ExecuteBatchNonQuery overload returns null, whether it is given a DataTable or
            // an object[][] of values.
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType,
            string commandText, object[][] values)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType,
            string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType,
            string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context,
            DatabaseTypeEnum eType, string commandText, DataTable dtValue)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context,
            DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context,
            DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 일괄로 수정/추가/삭제 위주로 질의를 수행하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult ExecuteBatchNonQuery(IWorkspaceContext context,
            DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, 
            string commandText, DataTable dtValue)
        {
            // Every ExecuteBatchQuery overload returns a null array, not an empty one.
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType,
            string commandText, object[][] values)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType,
            string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType,
            string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType,
            string commandText, DataTable dtValue)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType,
            string commandText, object[][] values)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType,
            string commandText, DataTable dtValue, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// 다수개의 Command를 배열된 일괄로 질의하거나,
        /// Procedure를 단순 실행하는 공통 메서드입니다. 
        /// 배열되어 있는 개별적인 파라메터값으로 질의하는 형태입니다.
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="commandText"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, 
            string commandText, object[][] values, string[] refProcedure)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, OleDbParameter param)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, string paramName, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, DzDataType paramType, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd,
            string paramName, OleDbType paramType, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, DzDataType paramType, int size, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, OleDbType paramType, int size, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, 
            ParameterDirection paramDirection, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, DzDataType paramType, 
            ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected void AddParameter(OleDbCommand cmd, 
            string paramName, OleDbType paramType, ParameterDirection paramDirection, 
            int paramLength, int paramScale, object objValue)
        {
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbCommand CreateOleDbCommand(CommandType cmdType, string cmdText)
        {
            // Returns no command. The AddParameter stubs above have empty bodies and leave cmd
            // untouched.
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter()
        {
            // Every CreateOleDbParameter overload returns null, so nothing is ever added to a
            // command through these helpers.
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            DzDataType paramType, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            OleDbType paramType, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            DatabaseTypeEnum dbType, DzDomainType domainType, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            DzDataType paramType, int size, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            OleDbType paramType, int size, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            DatabaseTypeEnum dbType, DzDomainType domainType, 
            ParameterDirection paramDirection, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            DzDataType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            OleDbType paramType, int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            DzDataType paramType, ParameterDirection paramDirection, 
            int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        /// <summary>
        /// ADO.NET 개체에 대해 DB Command 객체를 구현합니다.
        /// </summary>
        [Obsolete("본 메서드는 Smart A - SDB 버전에서는 지원하지 않습니다.", true)]
        protected OleDbParameter CreateOleDbParameter(string paramName, 
            OleDbType paramType, ParameterDirection paramDirection, 
            int paramLength, int paramScale, object objValue)
        {
            return null;
        }

        #endregion



        #region BDO 에러 메서드

        /// <summary>
        /// This method reports nothing itself; it hands the given exception straight back to the
        /// caller as a throw. sender and eventArgs are not read.
        /// </summary>
        protected void ReportException(object sender, EventArgs eventArgs, Exception exception)
        {
            // Rethrowing with throw exception resets the exception's stack trace so that it starts
            // at this method, and the original throw point no longer shows in StackTrace. If
            // exception is null, the throw statement raises NullReferenceException instead.
            throw exception;
        }


        #endregion



        /// <summary>
        /// Ctrl + Shift + O 키 입력 시 테스터 화면을 띄웁니다.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData holds the key together with every modifier pressed, so this matches
            // Ctrl+Shift+O exactly. Adding Alt or any other modifier does not open the tester. The
            // form gets the key only when it has focus itself or KeyPreview is on.
            if (e.KeyData == (Keys.O | Keys.Shift | Keys.Control))
            {
                // The tester window opens before any KeyDown subscriber sees the key, so a
                // subscriber marking it handled cannot stop it.
                CommonMethods.TesterFormShow();
            }
            // base.OnKeyDown still runs for the shortcut, so KeyDown subscribers also receive
            // Ctrl+Shift+O, but only after the tester window has been opened.
            base.OnKeyDown(e);
        }
    }
}
