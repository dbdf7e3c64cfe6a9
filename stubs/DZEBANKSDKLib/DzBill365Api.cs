// Stand-in for the e-bank / e-invoice SDK (DZEBANKSDKLib, a Windows COM server created by CLSID):
// the members 053 calls. Its web service is a sign-in service that can't be had here: every
// sign-in and list request is refused with a non-"00000" result.
using System.Collections;
using System.Collections.Generic;

namespace DZEBANKSDKLib
{
    /// <summary>A named value that may hold named children (the SDK's result tree).</summary>
    public class DzDataItem
    {
        private readonly Dictionary<string, DzDataItem> m_Items = new Dictionary<string, DzDataItem>();

        public DzDataItem(string value) { Value = value; }

        public string Value { get; set; }

        public DzDataItem GetDzItem(string name)
        {
            DzDataItem item;
            if (!m_Items.TryGetValue(name, out item))
                m_Items[name] = item = new DzDataItem(string.Empty);
            return item;
        }
    }

    /// <summary>A request or result row: named values.</summary>
    public class DzDataRow : DzDataItem
    {
        public DzDataRow() : base(string.Empty) { }

        public void AddNew(string name, string value)
        {
            GetDzItem(name).Value = value;
        }
    }

    /// <summary>A result: a tree of items plus the rows it lists.</summary>
    public class DzDataSet : DzDataItem, IEnumerable
    {
        private readonly List<DzDataRow> m_Rows = new List<DzDataRow>();

        public DzDataSet() : base(string.Empty) { }

        public void Clear() { m_Rows.Clear(); }

        public IEnumerator GetEnumerator() { return m_Rows.GetEnumerator(); }
    }

    public class DzBill365Api
    {
        public int EnableTrayIcon { get; set; }
        public int EnableUnique_NO_SENDER_PK { get; set; }
        public string ConnectionURL { get; set; }

        /// <summary>1: the API object is ready (nothing is contacted yet).</summary>
        public int InitApi() { return 1; }

        public void ClearApi() { }

        public DzDataSet Login(DzDataRow row) { return Refused("sign-in refused: " + row.GetDzItem("ID").Value); }

        public DzDataSet GetCustomerList() { return Refused("not signed in"); }

        private static DzDataSet Refused(string message)
        {
            DzDataSet set = new DzDataSet();
            set.GetDzItem("Result").GetDzItem("Header").GetDzItem("RESULT").Value = "99999";
            set.GetDzItem("Result").GetDzItem("Header").GetDzItem("MESSAGE").Value = message;
            return set;
        }
    }
}
