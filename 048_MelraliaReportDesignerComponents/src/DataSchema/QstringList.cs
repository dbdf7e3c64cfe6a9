/*
 * Wraps a public string list behind an int indexer. The indexer reads and writes filterList
 * directly, so any index outside 0..Count-1 throws ArgumentOutOfRangeException.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melralia.ReportDesigner.Components.DataSchema
{
    /// <summary>
    /// 쿼리 문자열을 저장하는 리스트
    /// </summary>
    public class QstringList
    {
        public List<string> filterList = new List<string>();
        public string this[int index]
        {
            get
            {
                return filterList[index];
            }
            set
            {
                filterList[index] = value;
            }
        }
    }
}
