/*
 * Steps through the values of one grouping field. groupIndex starts at -1, MoveNext advances it
 * and reports whether a value exists there, and CurrentGroup reads the value at the cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melralia.ReportDesigner.Components.Drawing
{   
    public class groupclass
    {
        public string GroupName;
        
        public List<string> groupList = new List<string>();

        public int groupIndex = -1;
        public int groupIndexStartPage = -1;

        public bool MoveNext()
        {
            this.groupIndex += 1;
            if (groupList.Count <= groupIndex)
                return false;
            else
                return true;
        }

        public void Reset()
        {
            groupIndex = -1;
        }

        public string CurrentGroup
        {
            // Valid only after MoveNext has returned true. At -1, or past the end of a non-empty
            // list, the indexer throws, while an empty list gives "".
            get { return groupList.Count == 0 ? "" : groupList[groupIndex]; }
        }

        /// <summary>
        /// The copy gets its own cursor but shares groupList with the source.
        /// </summary>
        public groupclass Clone()
        {
           return new groupclass()
           {
                groupList = this.groupList
                , GroupName = this.GroupName
                , groupIndex = this.groupIndex
                , groupIndexStartPage = this.groupIndexStartPage
           };
        }
    }
}
