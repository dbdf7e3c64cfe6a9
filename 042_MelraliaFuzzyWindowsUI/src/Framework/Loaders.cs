using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Melralia.Framework.Business.Impl.View;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;

namespace Melralia.Fuzzy.Framework.Loaders
{
    public partial class FrameworkLoader
    {
        private readonly BusinessFormLoader businessFormLoader = new BusinessFormLoader();
        private readonly BusinessLoader businessLoader = new BusinessLoader();
        private readonly BusinessObjectLoader businessObjectLoader = new BusinessObjectLoader();
        private readonly StoredProcedureLoader storedProcedureLoader = new StoredProcedureLoader();
        private readonly BusinessCodeHelpLoader businessCodeHelpLoader = new BusinessCodeHelpLoader();

        public BusinessFormLoader BusinessFormLoader { get { return businessFormLoader; } }
        public BusinessLoader BusinessLoader { get { return businessLoader; } }
        public BusinessObjectLoader BusinessObjectLoader { get { return businessObjectLoader; } }
        public StoredProcedureLoader StoredProcedureLoader { get { return storedProcedureLoader; } }
        public BusinessCodeHelpLoader BusinessCodeHelpLoader { get { return businessCodeHelpLoader; } }

        /// <summary>
        /// 항목을 만들고 작업공간과 상위 항목(owner)을 넘긴다.
        /// </summary>
        internal static object Load(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            if (classID.StartsWith("SP.", StringComparison.OrdinalIgnoreCase)) return new StoredProcedureLogic(classID, context);
            object item = CreateItem(classID, context, assemblyName);
            IBusinessItem parent = owner as IBusinessItem;
            if (item is BusinessFormBase) ((BusinessFormBase)item).ParentBusinessItem = parent;
            else if (item is BusinessObjectBase) ((BusinessObjectBase)item).ParentBusinessItem = parent;
            else if (item is BusinessUserControlBase) ((BusinessUserControlBase)item).ParentBusinessItem = parent;
            return item;
        }
    }

    /// <summary>
    /// 업무 화면 로더("클래스ID", 어셈블리 파일).
    /// </summary>
    public class BusinessFormLoader
    {
        public IBusinessForm LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return (IBusinessForm)FrameworkLoader.Load(owner, classID, context, assemblyName);
        }
    }

    /// <summary>
    /// 업무 처리 계층(로직) 로더.
    /// </summary>
    public class BusinessLoader
    {
        public BusinessLoadedItem LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return new BusinessLoadedItem(FrameworkLoader.Load(owner, classID, context, assemblyName));
        }
    }

    /// <summary>
    /// BusinessLoader가 읽어 들인 업무 처리 계층. Item이 만들어진 개체입니다.
    /// </summary>
    public class BusinessLoadedItem
    {
        public BusinessLoadedItem(object item) { Item = item; }

        public object Item { get; private set; }
    }

    /// <summary>
    /// 업무 객체(회사, 환경설정 ...) 로더.
    /// </summary>
    public class BusinessObjectLoader
    {
        public object LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return FrameworkLoader.Load(owner, classID, context, assemblyName);
        }
    }

    /// <summary>
    /// 저장 프로시저 로직 로더: 로직 ID("SP.프로시저명[@...]")의 프로시저를 작업공간의 업무 DB에서 실행하는 로직.
    /// </summary>
    public class StoredProcedureLoader
    {
        public ILogic LoadDirectly(object owner, string classID, IWorkspaceContext context)
        {
            return new StoredProcedureLogic(classID, context);
        }
    }

    /// <summary>
    /// 저장 프로시저 하나를 실행하는 로직. 값은 차례로 매개변수가 되고(DataRow/DataTable은 열 이름으로),
    /// 실패하면 Result가 false인 결과를 돌려준다.
    /// </summary>
    public class StoredProcedureLogic : ILogic
    {
        private readonly string procedure;
        private readonly IWorkspaceContext context;

        public StoredProcedureLogic(string logicID, IWorkspaceContext context)
        {
            string name = logicID.Split('@')[0];
            procedure = name.StartsWith("SP.", StringComparison.OrdinalIgnoreCase) ? name.Substring(3) : name;
            this.context = context;
        }

        public IDataResult Execute() { return Run(new KeyValuePair<string, object>[0]); }
        public IDataResult Execute(params object[] parameters) { return Run(Array.ConvertAll(parameters, v => new KeyValuePair<string, object>(null, v))); }
        public IDataResult Execute(params IDataParameter[] parameters) { return Run(Array.ConvertAll(parameters, p => new KeyValuePair<string, object>(p.ParameterName, p.Value))); }
        public IDataResult Execute(DataTable table) { return table.Rows.Count > 0 ? Execute(table.Rows[0]) : Execute(); }

        public IDataResult Execute(DataRow row)
        {
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            foreach (DataColumn column in row.Table.Columns) list.Add(new KeyValuePair<string, object>("@" + column.ColumnName, row[column]));
            return Run(list.ToArray());
        }

        private IDataResult Run(KeyValuePair<string, object>[] parameters)
        {
            try
            {
                DzDirectCommand command = new DzDirectCommand(context);
                OleDbCommand cmd = command.CreateOleDbCommand(CommandType.StoredProcedure, procedure);
                foreach (KeyValuePair<string, object> p in parameters) command.AddParameter(cmd, p.Key, p.Value);
                return command.ExecuteSelectCommand(DatabaseTypeEnum.Business, cmd);
            }
            catch (Exception)
            {
                return new DataResultEx((DataSet)null);
            }
        }
    }

    /// <summary>
    /// 업무 코드도움 로더.
    /// </summary>
    public class BusinessCodeHelpLoader
    {
        public IBusinessCodeHelp LoadDirectly(object owner, string classID, IWorkspaceContext context, string assemblyName)
        {
            return (IBusinessCodeHelp)FrameworkLoader.Load(owner, classID, context, assemblyName);
        }
    }
}
