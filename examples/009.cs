using System;
using System.Collections.Generic;
using System.Data;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Rest.Extension.Base;
using Zalvinor.Quamevel.Rest.Extension.Master;
using Zalvinor.Quamevel.Rest.Extension.Master.SmartA;

namespace Examples
{
    // 009: master-data sync to the cloud stand-in. Each master record is created, changed and
    // deleted (and restored where the code offers it); then the environment grants and the
    // whole-company calls.  Examples.exe 009 [http://127.0.0.1:port/]
    public static class Example009
    {
        static Dictionary<string, object> P(params string[] pairs)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2) p[pairs[i]] = pairs[i + 1];
            return p;
        }

        static void Show(string title, ResponseResult r)
        {
            if (r.resultData is DataTable) Example007.Print(title, (DataTable)r.resultData);
            else Console.WriteLine("== " + title + ": " + r.resultCode + " " + r.resultMsg + " " + (r.resultData is Dictionary<string, object> d ? string.Join(", ", d) : r.resultData));
        }

        public static int Run(string[] args)
        {
            string cno = Example007.Cno;
            using (Example007.Connect(args))
            {
                Master_Acctit acctit = new Master_Acctit();
                Show("PostAcctit", acctit.PostAcctit(cno, P("cd_acctit", "10300", "nm_acctit", "보통예금")));
                Show("PutAcctit", acctit.PutAcctit(cno, P("cd_acctit", "10300", "nm_acctit", "보통예금(국민)")));
                Show("DeleteAcctit", acctit.DeleteAcctit(cno, P("cd_acctit", "10300")));
                Show("RestoreAcctit", acctit.RestoreAcctit(cno, P("cd_acctit", "10300")));

                Master_Dept dept = new Master_Dept();
                Show("PostDept_Insa", dept.PostDept_Insa(cno, P("cd_dept", "200", "nm_dept", "영업팀")));
                Show("PutDept_Insa", dept.PutDept_Insa(cno, P("cd_dept", "200", "nm_dept", "영업1팀")));
                Show("DeleteDept_Insa", dept.DeleteDept_Insa(cno, P("cd_dept", "200")));
                Show("RestoreDept_Insa", dept.RestoreDept_Insa(cno, P("cd_dept", "200")));

                Master_Emp emp = new Master_Emp();
                Show("PostEmp_Insa", emp.PostEmp_Insa(cno, P("no_emp", "20240301", "nm_emp", "박서준", "cd_dept", "200")));
                Show("PutEmp_Insa", emp.PutEmp_Insa(cno, P("no_emp", "20240301", "cd_dept", "100")));
                Show("DeleteEmp_Insa", emp.DeleteEmp_Insa(cno, P("no_emp", "20240301")));
                Show("RestoreEmp_Insa", emp.RestoreEmp_Insa(cno, P("no_emp", "20240301")));

                Master_Trade trade = new Master_Trade();
                Show("PostTrade", trade.PostTrade(cno, P("cd_trade", "00030", "nm_trade", "다솜상회", "no_biz", "1348156789")));
                Show("PutTrade", trade.PutTrade(cno, P("cd_trade", "00030", "nm_trade", "다솜상회(주)")));
                Show("DeleteTrade", trade.DeleteTrade(cno, P("cd_trade", "00030")));

                Master_Project project = new Master_Project();
                Show("PostProject", project.PostProject(cno, P("cd_pjt", "P-01", "nm_pjt", "물류센터 신축")));
                Show("PutProject", project.PutProject(cno, P("cd_pjt", "P-01", "dt_end", "20261231")));
                Show("DeleteProject", project.DeleteProject(cno, P("cd_pjt", "P-01")));
                Show("RestoreProject", project.RestoreProject(cno, P("cd_pjt", "P-01")));

                Master_Field field = new Master_Field();
                Show("PostField", field.PostField(cno, P("cd_field", "F-01", "nm_field", "평택 현장")));
                Show("PutField", field.PutField(cno, P("cd_field", "F-01", "nm_field", "평택 1공구")));
                Show("DeleteField", field.DeleteField(cno, P("cd_field", "F-01")));
                Show("RestoreField", field.RestoreField(cno, P("cd_field", "F-01")));

                Master_Remark remark = new Master_Remark();
                Show("PostRemark", remark.PostRemark(cno, P("cd_rmk", "R01", "cd_acctit", "10300", "nm_rmk", "급여 이체")));
                Show("PutRemark", remark.PutRemark(cno, P("cd_rmk", "R01", "nm_rmk", "급여 자동이체")));
                Show("DeleteRemark", remark.DeleteRemark(cno, P("cd_rmk", "R01")));

                Master_Environ environ = new Master_Environ();
                Show("PutEnviron_Acc cd_env 16", environ.PutEnviron_Acc(cno, P("cd_env", "16", "yn_use", "Y")));
                Show("PutEnviron_Acc cd_env 33 (not sent)", environ.PutEnviron_Acc(cno, P("cd_env", "33", "yn_use", "Y")));
                Show("PutEnviron_Insa cd_env 41", environ.PutEnviron_Insa(cno, P("cd_env", "41")));
                try { environ.PutEnviron_Insa(cno, P("cd_env", "42")); }
                catch (QuamevelServerException e) { Console.WriteLine("== PutEnviron_Insa cd_env 42: " + e.Message); }

                Master_Entire entire = new Master_Entire();
                Show("GetMappingKeys", entire.GetMappingKeys(cno, P()));
                ResponseResult bcb = entire.GetChangeBCB(cno, P("ty_menu", "0"));
                DataSet changes = (DataSet)bcb.resultData;
                foreach (DataTable t in changes.Tables) Example007.Print("GetChangeBCB table " + t.TableName, t);
                foreach (DataTable t in changes.Tables) foreach (DataRow row in t.Rows) row["yn_change"] = "N";
                Show("PutChangeBCB (all marked unchanged; last table's answer)", entire.PutChangeBCB(cno, new Dictionary<string, object> { { "json_set", changes } }));
                Show("GetAceModule", entire.GetAceModule(cno, P()));
                Show("GetCompanyInfo", entire.GetCompanyInfo(cno, P()));
                Show("PostGetHybridMsgBySd (unread)", entire.PostGetHybridMsgBySd(cno, P("yn_read", "N")));
                Show("PostReadHybridMsgBySd seq 1", entire.PostReadHybridMsgBySd(cno, P("seq", "1")));
                Show("PostGetHybridMsgBySd (unread)", entire.PostGetHybridMsgBySd(cno, P("yn_read", "N")));
                Show("PostCheckInitialState", entire.PostCheckInitialState(cno, P()));
                Show("PostsettingUserDeviceInfo", entire.PostsettingUserDeviceInfo(cno, P("push_token", "push-7f2a", "device_type", "windows")));
            }
            return 0;
        }
    }
}
