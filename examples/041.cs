using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;

namespace Examples
{
    // 041: the Fuzzy UI contracts. Examples.exe 041 [layout.xml]
    // Saves a screen layout (grid columns, tab, composite visibility) as XML and reads it back; raises a code-help
    // request from a control inside a business screen, which loads the code help plug-in "class@assembly" for the
    // screen's workspace; and fills a module message and a bind-change event.
    public static class Example041
    {
        public static int Run(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example041.xml");
            Layout saved = new Layout();
            saved.Grid.Name = "grdMain";
            saved.Grid.GetColItem("CD_ACCT").Width = 80;
            DzGridColItem nm = saved.Grid.GetColItem("NM_ACCT");
            nm.Order = 1; nm.Visible = false;
            saved.Tab.Name = "tabMain"; saved.Tab.LastIndex = 2;
            saved.Container.DzCompositeItems.Add(new DzCompositeItem { Name = "pnlSearch", Visible = false });
            saved.Form.Name = "frmMain"; saved.Form.Data1 = "20240301";
            XmlSerializer serializer = new XmlSerializer(typeof(Layout));
            using (StreamWriter writer = new StreamWriter(path)) serializer.Serialize(writer, saved);
            Console.WriteLine(File.ReadAllText(path));
            Layout read;
            using (StreamReader reader = new StreamReader(path)) read = (Layout)serializer.Deserialize(reader);
            Console.WriteLine("read back: NM_ACCT visible={0} order={1}, CD_ACCT width={2}, has AMT={3}, tab {4}, pnlSearch visible={5}, Data1={6}",
                read.Grid.GetColItem("NM_ACCT").Visible, read.Grid.GetColItem("NM_ACCT").Order, read.Grid.GetColItem("CD_ACCT").Width,
                read.Grid.IsContainColItem("AMT"), read.Tab.LastIndex, read.Container.DzCompositeItems[0].Visible, read.Form.Data1);

            using (BusinessScreen screen = new BusinessScreen { WorkspaceContext = new HostWorkspace("1001") })
            {
                TextBox code = new TextBox();
                Panel panel = new Panel();
                panel.Controls.Add(code);
                screen.Controls.Add(panel);
                DzCodeHelpEventArgs e = new DzCodeHelpEventArgs("CH_ACCT", typeof(AccountCodeHelp).FullName, "Examples.dll", code);
                Console.WriteLine("code help {0} for company {1}: {2}", e.CodeHelpID, e.WorkspaceContext.Connection.회사, e.CodeHelp == null ? "none" : e.CodeHelp.GetType().Name);
                e.CodeHelp.Parameters = new object[] { "1" };
                if (e.CodeHelp.Search()) Console.WriteLine("search found {0} {1}", e.CodeHelp.Result[0][0], e.CodeHelp.Result[0][1]);
            }

            DzMessageEventArg message = new DzMessageEventArg(DzMessageEnum.DM_RUNMENU) { Bounds = DzMessageBoundEnum.MODULE_FAB, MenuName = "M_ACCT", Param1 = "FA" };
            Console.WriteLine("message {0} to {1} ({2}): {3}", message.Message, message.Bounds, (int)message.Bounds, message.MenuName);
            DzBindTextChangeEventArgs change = new DzBindTextChangeEventArgs("100", "200");
            Console.WriteLine("bind text {0} -> {1}, validation field {2}", change.OldBindText, change.NewBindText, ValidateionField.None);
            return 0;
        }

        /// <summary>The form-configuration document a screen saves: one item of each kind.</summary>
        public class Layout
        {
            public DzFormItem Form = new DzFormItem();
            public DzGridConfigurationItem Grid = new DzGridConfigurationItem();
            public DzTabConfigurationItem Tab = new DzTabConfigurationItem();
            public DzContainerConfigurationItem Container = new DzContainerConfigurationItem();
        }

        /// <summary>The host's part: a business screen that holds a workspace.</summary>
        public class BusinessScreen : Form, IBusinessItem, IWorkspaceContextContainer
        {
            public IWorkspaceContext WorkspaceContext { get; set; }
            public IBusinessItem ParentBusinessItem { get { return null; } }
        }

        /// <summary>The host's part: the workspace of one company, as the shell would open it.</summary>
        public class HostWorkspace : IWorkspaceContext, IWorkspaceConnection, IBusinessInfo
        {
            public HostWorkspace(string company) { 회사 = company; 년도 = "2024"; 기수 = "1"; }
            public string ID { get { return "WS1"; } }
            public IBusinessInfo Business { get { return this; } }
            public IWorkspaceConnection Connection { get { return this; } }
            public IBusinessItemContainer Container { get { return null; } }
            public string 제품코드 { get { return "1"; } }
            public string 키락ID { get { return ""; } }
            public string 사용자ID { get { return "USER"; } }
            public string 프로그램명 { get { return "Examples"; } }
            public IWorkspaceContext Clone() { return (IWorkspaceContext)MemberwiseClone(); }
            public Melralia.Interface.Business.DB.DatabaseTypeEnum DBType { get; set; }
            public string 서버IP { get; set; }
            public string 서버Port { get; set; }
            public string 회사 { get; set; }
            public string 년도 { get; set; }
            public string 기수 { get; set; }
            public IDictionary<string, string> Data { get; } = new Dictionary<string, string>();
            public string BusinessID { get; set; }
            public string BusinessName { get; set; }
            public string ModuleID { get; set; }
            public string ModuleName { get; set; }
            public BusinessTypeEnum BusinessType { get; set; }
        }

        /// <summary>A code help plug-in as a business assembly ships it: looks an account up by code.</summary>
        public class AccountCodeHelp : IBusinessCodeHelp, IWorkspaceContextContainer
        {
            public IWorkspaceContext WorkspaceContext { get; set; }
            public IBusinessItem ParentBusinessItem { get { return null; } }
            public string ViewID { get; set; }
            public string LogicID { get; set; }
            public object[] Parameters { get; set; }
            public DataRow[] Result { get; set; }
            public IDictionary<string, object> Inputs { get; } = new Dictionary<string, object>();
            public IDictionary<string, ILogic> BusinessLogics { get; } = new Dictionary<string, ILogic>();

            public bool Search()
            {
                DataTable accounts = new DataTable();
                accounts.Columns.Add("CD"); accounts.Columns.Add("NM");
                accounts.Rows.Add("1", "cash (" + WorkspaceContext.Connection.회사 + ")");
                accounts.Rows.Add("2", "bank");
                Result = accounts.Select("CD = '" + Parameters[0] + "'");
                return Result.Length > 0;
            }

            public DialogResult Show(bool bMultiSelect) { return Search() ? DialogResult.OK : DialogResult.Cancel; }
            public IBusinessCodeHelp New(IWorkspaceContext newContext) { return new AccountCodeHelp { WorkspaceContext = newContext }; }
        }
    }
}
