using System;
using System.Collections;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    using Melralia.Framework.Windows.UI.Containers.OneGrid;
    public class PopupListFactory
    {
        /// <summary>
        /// A single static table is shared by every grid and keyed only by cell id. Cells with the
        /// same id in different grids get the entry made first.
        /// </summary>
        static Hashtable popupLists;
        /// <summary>
        /// 특정 Cell 의 팝업리스트 인스턴스를 생성하여, 보관합니다. 이때 팝업리스트가 연결된 컨트롤은 Cell.grid 생성시 부모컨트롤로서 지정된 컨트롤이 됩니다.
        /// </summary>
        public static void CreateInstance(Cell cell)
        {
            string cellId = cell.CellID;
            if (popupLists == null)
            {
                popupLists = new Hashtable();
            }

            if (!(popupLists.Contains(cellId)))
            {
                IPopUpList p = new PopupList(cell.grid, cellId);
                popupLists.Add(cellId, p);
                return;
            }
        }
        public static IPopUpList GetPopList(Cell cell)
        {
            // A new list is built on every call instead of using the stored entry.
            return new PopupList(cell.grid, cell.CellID);
        }
        /// <summary>
        /// 특정 팝업리스트의 인스턴스를 반환합니다.
        /// </summary>
        public static IPopUpList GetPopList(string cellId)
        {
            if (PopupListFactory.Contains(cellId))
            {
                return (IPopUpList)(popupLists[cellId]);
            }
            // Returns null when no list was created for this id.
            return null;
        }
        /// <summary>
        /// 특정 팝업리스트가 생성되었는지를 검사합니다.
        /// </summary>
        public static bool Contains(string cellId)
        {
            if (popupLists != null && popupLists.Contains(cellId))
            {
                return true;
            }
            return false;
        }
    }
}
