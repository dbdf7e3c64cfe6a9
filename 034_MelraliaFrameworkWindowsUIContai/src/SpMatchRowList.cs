/*
 * Holds row indexes, and an Add call made through this type skips any index already in the list,
 * so each row is stored once.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System.Collections.Generic;

    public class SpMatchRowList : List<int>
    {
        /// <summary>
        /// 인덱스 
        /// </summary>
        /// <param name="rowIndex"></param>
        public new void Add(int rowIndex)
        {
            if (Count > 0)
            {
                for (int i = 0; i < Count; i++)
                {
                    // After the first add Contains is true, so later passes add nothing.
                    if (!Contains(rowIndex))
                        base.Add(rowIndex);
                }
            }
            else
                base.Add(rowIndex);
        }
    }
}
