/*
 * Holds TotalDataStore entries as a list and looks one up by its basis column name and data value.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System.Collections.Generic;

    public class TotalDataStoreCollection : List<TotalDataStore>
    {
        public TotalDataStoreCollection() :
            base()
        {
        }

        /// <summary>
        /// 해당 조건에 맞는 TotalDataStore 찾기
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public TotalDataStore FindTotalDataStore(string columnName, object value)
        {
            TotalDataStore result = null;
            for (int i = 0; i < this.Count; i++)
            {
                TotalDataStore data = this[i];
                // Values are compared by their ToString text, so 5 and "5" match; a null value or
                // null Data never matches, and the first match in list order wins.
                if (data.BasisColumnName == columnName &&
                    data.Data != null && value != null &&
                    data.Data.ToString() == value.ToString())
                {
                    result = data;
                    break;
                }
            }
            return result;
        }

    }
}
