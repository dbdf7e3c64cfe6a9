namespace Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk
{
    enum HttpMethod { GET, POST }

    /// <summary>Selects how a lookup's answer is read.</summary>
    enum ApiType { 회사조회, 부서조회, 직원조회 }

    /// <summary>One recipient: a person (user_no set) or a whole department (organization_no set).</summary>
    public class 전송정보
    {
        public string user_name;
        public string user_no;
        public string company_no;
        public string organization_name;
        public string organization_no;
    }

    /// <summary>One row of the company's organization list; level "0" is the company itself.</summary>
    public class 회사Infomation
    {
        public string company_no;
        public string organization_no;
        public string organization_parent_no;
        public string organization_name;
        public string organization_level;
    }

    /// <summary>One member of a department.</summary>
    public class 부서Infomation
    {
        public string company_no;
        public string organization_no;
        public string user_no;
        public string user_name;
        public string portal_id;
    }

    /// <summary>One employee found by name.</summary>
    public class 직원Infomation
    {
        public string company_no;
        public string organization_no;
        public string organization_name;
        public string user_no;
        public string user_name;
    }
}
