/*
 * List of Row objects that adds a check for whether any row carries a given Index.
 */
using System;
using System.Collections.Generic;
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class RowCollection : List<Row>
    {  
        public RowCollection()
        {
        }     
        public bool ContainsRow(int idx)
        {
            bool retValue = false;
            
            // Scans in order and stops at the first match; empty lists return false.
            for (int i = 0; i < this.Count ; i++ )
            {
                if (this[i].Index == idx)
                {
                    retValue = true;
                    break;
                }
            }
            
            return retValue;
        }
    }  // end of RowCollection
}
