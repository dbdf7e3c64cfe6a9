/*
 * Plain argument holders: both classes carry the same three string keys, and the delete form adds
 * a list of Data entries, each wrapping one string.
 */
using System.Collections.Generic;

namespace Melralia.BravoVex.SmartA.ExpansionPack.SmartFax
{
    /// <summary>
    /// 1-5(2).전송결과 조회 enveloper
    /// </summary>
    internal class CallBackCelArgument
    {
        public string FName { get; set; }
        public string PKey { get; set; }
        public string BizNo { get; set; }
    }

    internal class DeleteCallBackCelArgument
    {
        public string FName { get; set; }
        public string PKey { get; set; }
        public string BizNo { get; set; }

        public List<Data> Body { get; set; }
    }

    internal class Data
    {
        /// <summary>
        /// This is the only constructor, so every Data gets its CNo value when it is created.
        /// </summary>
        public Data(string d)
        {
            CNo = d;
        }

        public string CNo
        {
            get; set;
        }
    }
}
