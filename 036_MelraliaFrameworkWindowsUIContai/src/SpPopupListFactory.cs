using System;
using System.Collections;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// <see cref="IPopUpList">IPopList</see> 주문된 기능을 제공하기 위하여 비동기 호출 메서드들을 관리한다.
	/// </summary>
	public class SpPopupListFactory
	{
		// IPopUpList 객체들을 관리한다.
		private static Hashtable popupLists;
	
		/// <summary>
		/// <para>Row에 해당된 각 Cell들을 캐싱하기 위해 cellId 별로 필요한 comboBox, popList등을 생성한다.</para>
		/// </summary>
		/// <param name="cell"></param>
		public static void CreateInstance(SpCell cell) 
		{
			string cellId = cell.CellID;
			
			// The table is static, so every grid in the process shares it. It is created on first
			// use, and Destroy sets it back to null.
			if ( popupLists == null ) 
			{
				popupLists = new Hashtable();
			}
		
			// There is one list per cell id. Later calls with the same id keep the first instance.
			if ( !popupLists.Contains(cellId) )
			{
				IPopUpList popList = new SpPopupList((Control)cell.grid, cellId);
				popupLists.Add(cellId, popList);
			}
		}
		
		public static IPopUpList GetPopList(SpCell cell) 
		{
			// Builds a new list on every call without caching it, so Destroy never disposes these.
			return new SpPopupList((Control)cell.grid, cell.CellID);
		}
		
		public static IPopUpList GetPopList(string cellId) 
		{
			if ( Contains(cellId) ) 
			{
				return (IPopUpList)popupLists[cellId];
			}
			else 
			{
				// Also null before the first CreateInstance and after Destroy.
				return null;
			}
		}
		
		public static bool Contains(string cellId)
		{
			if ( popupLists != null && popupLists.Contains(cellId) )
			{
				return true;
			}
			return false;
		}
		
		public static void Destroy() 
		{
			if ( popupLists != null ) 
			{
				SpPopupList popList = null;
				foreach ( object obj in popupLists.Values )
				{
					popList = obj as SpPopupList;
					if ( popList != null ) 
					{
						popList.Dispose();
						popList = null;
					}
				}
				popupLists.Clear();
				popupLists = null;
			}
		}
	}
	
}
