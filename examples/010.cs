using System;
using System.Collections.Generic;
using System.Data;
using Zalvinor.Quamevel.Rest.Extension.Master;
using Zalvinor.Quamevel.Rest.Extension.Master.SmartA;

namespace Examples
{
    // 010: the master client objects: each Master_* is the receiver of its 009 calls, and
    // Master_Entire gives the company record as a table.  Examples.exe 010 [http://127.0.0.1:port/]
    public static class Example010
    {
        public static int Run(string[] args)
        {
            string cno = Example007.Cno;
            using (Example007.Connect(args))
            {
                Example007.Print("Master_Entire.GetCompanyInfoS", (DataTable)new Master_Entire().GetCompanyInfoS(cno, new Dictionary<string, object>()).resultData);
                Example007.Print("Master_Field.PostField", (DataTable)new Master_Field().PostField(cno, new Dictionary<string, object> { { "cd_field", "F-09" }, { "nm_field", "세종 현장" } }).resultData);
            }
            return 0;
        }
    }
}
