/*
 * Keeps an ordered list of MaskedEditDataGroupInfo items for a MaskedEditor. Every item that is
 * added or inserted gets its dataGroups field pointed back at this collection. When the owner has
 * a Parent with a Container, items are also added to or removed from that container. Values are
 * read by asking the owner for the value at an item's list index.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Mask 편집시에 름해 둔 형태로 요청된 한글자씩 데이터를 리턴하기 위한 컬렉션
	/// 데이터 유지는 Mask에서의 위치에 따른 방식으로 관리 됨.
	/// </summary>
	[Serializable]
	public class MaskedEditDataGroupInfoCollection : CollectionBase
	{
		private MaskedEditor owner;

		#region Properties
		public MaskedEditor Owner
		{
			get { return owner; }
			set { owner = value; }
		}

		/// <summary>
		/// Index로 컬렉션에 담긴 객체에 Access하기 위한 Indexer
		/// </summary>
		public MaskedEditDataGroupInfo this[int index]
		{
			get{ return (MaskedEditDataGroupInfo)List[index];}
			// Assigning inserts at index and shifts later items up instead of replacing the item
			// there.
			set{ Insert(index, value);}
		}

		/// <summary>
		/// DataGroup의 Name으로 컬렉션에 담긴 객체에 Access하기 위한 Indexer
		/// </summary>
		public MaskedEditDataGroupInfo this[string dataGroupName]
		{
			get
			{ 
				int NIndex = 0;
				NIndex = GetIndexByName(dataGroupName);

				if(NIndex != -1) return (MaskedEditDataGroupInfo)List[NIndex];
				
				// An unknown name yields a fresh empty item that is not added to the collection.
				return new MaskedEditDataGroupInfo();
			}
			set
			{
				int NIndex = 0;
				NIndex = GetIndexByName(dataGroupName);

				// Inserts before the named item; an unknown name is ignored.
				if(NIndex != -1) Insert(NIndex, value);
			}
		}

		/// <summary>
		/// DataGruopName으로 Index를 구함
		/// </summary>
		private int GetIndexByName(string groupName)
		{
			foreach(MaskedEditDataGroupInfo dataGroup in this.List)
			{
				if(dataGroup.DataGroupName == groupName)
				{
					return this.List.IndexOf(dataGroup);
				}
			}
			return -1;
		}
		#endregion

		#region 메소드
		public void Insert(int index, MaskedEditDataGroupInfo item)
		{
			List.Insert( index, item );
		}

		protected override void OnInsert(int index, object value)
		{
			base.OnInsert(index, value);
		}

		protected override void OnInsertComplete( int index, object value )
		{ 
			base.OnInsertComplete( index, value );
			
			MaskedEditDataGroupInfo item = value as MaskedEditDataGroupInfo;
			// Runs for Add as well as Insert, since CollectionBase routes both through
			// OnInsertComplete.
			item.dataGroups = this;
			//Designtime시에 추가 작업이 필요하기 때문에
			if(owner != null && owner.Parent != null && owner.Parent.Container != null) 
				owner.Parent.Container.Add(item);
		}
		#endregion

		#region [constructor]
		public MaskedEditDataGroupInfoCollection(MaskedEditor maskedEdit):base()
		{
			this.owner = maskedEdit;
		}

		/// <summary>
		/// Leaves owner null, so container updates are skipped and GetDataGroupValue returns an
		/// empty string until Owner is set.
		/// </summary>
		public MaskedEditDataGroupInfoCollection()
		{
		}
		#endregion

		#region [public method]
		public int Add(MaskedEditDataGroupInfo dataGroup)
		{
			if(dataGroup != null)
			{
				dataGroup.dataGroups = this;
				return List.Add(dataGroup);
			}
			// Null is not stored and gives -1; otherwise the result is the new item's index.
			return -1;
		}

		public void Remove(MaskedEditDataGroupInfo dataGroup)
		{
			if(List.Contains(dataGroup))
			{
				List.Remove(dataGroup);
				if(owner != null && owner.Parent != null && owner.Parent.Container != null) 
					owner.Parent.Container.Remove(dataGroup);
				// The back-link is cleared only after removal, and only for items that were
				// present.
				dataGroup.dataGroups = null;
			}
		}

		public bool Contains(MaskedEditDataGroupInfo dataGroup)
		{
			return List.Contains(dataGroup);
		}

		public void CopyTo(MaskedEditDataGroupInfo[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public string GetDataGroupValue(MaskedEditDataGroupInfo val)
		{
			if (owner == null)
				return "";

			// An item not in the list is passed on as index -1.
			return owner.GetDataGroupValue(this,List.IndexOf(val));
		}
		#endregion
	}
}
