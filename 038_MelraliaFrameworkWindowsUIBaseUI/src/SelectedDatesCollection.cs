using System;
using System.Collections;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	#region 클래스 보류 SelectedDates

	/// <summary>
	/// 날짜컨트롤의 선택된 날짜 목록
	/// </summary>
	public class SelectedDatesCollection : System.Collections.ReadOnlyCollectionBase
	{

		#region 데이타멤버

		/// <summary>
		/// 월 컨트롤의 핸들
		/// </summary>
		private SpMonthCalendarBase owner;
		
		#endregion
		
		#region 특성

		#region this(인덱스별 값얻기) 
		/// <summary>
		/// 인덱스에 의해 선택된 날짜 보관
		/// </summary>
		public virtual DateTime this[int index]
		{
			get 
			{
				// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the inner
				// list.
				return (DateTime) InnerList[index];
			}
		}
		#endregion

		#endregion

		#region 생성자
		public SelectedDatesCollection(SpMonthCalendarBase owner) 
		{
			if (owner == null) throw new ArgumentNullException("owner");
			this.owner = owner;
		}
		public SelectedDatesCollection(SpMonthCalendarBase owner, SelectedDatesCollection dates) : this(owner)
		{
			if (owner == null) throw new ArgumentNullException("owner");
			this.owner = owner;
			this.Add(dates);
		}
		#endregion

		#region 메서드

		#region Add
		/// <summary>
		/// 컬렉션에 날짜 추가
		/// </summary>
		public void Add(DateTime value) 
		{
			// Duplicates are never stored: an equal date replaces the existing entry and keeps its
			// position. DateTime equality compares ticks only, so dates that differ only in Kind
			// count as equal.
			int index = this.IndexOf(value);
			if (index == -1) this.InnerList.Add(value); else this.InnerList[index] = value; 
		}
		/// <summary>
		/// 컬렉션에 날짜 배열 추가
		/// </summary>
		public void AddRange(DateTime[] dates)
		{
			if (dates == null) throw new ArgumentNullException("dates");
			for(int i = 0; i < dates.Length; i++) this.Add(dates[i]);
		}
		/// <summary>
		/// 컬렉션에 다른 컬렉션 추가
		/// </summary>
		public void Add(SelectedDatesCollection dates) 
		{
			if (dates == null) throw new ArgumentNullException("dates");
			// Each date goes through Add, so dates already present are not doubled.
			for(int i = 0; i < dates.Count; i++) this.Add(dates[i]);
		}
		#endregion

		#region Clear
		/// <summary>
		/// 컬렉션의 데이터 제거
		/// </summary>
		public void Clear() 
		{
			while(this.Count > 0) this.RemoveAt(0);
		}
		#endregion

		#region Contains
		/// <summary>
		/// 컬렉션에 date가 포함되어 있는지 판단
		/// </summary>
		public bool Contains(DateTime date)
		{
			return (this.IndexOf(date) != -1);
		}
		#endregion

		#region Remove
		/// <summary>
		/// 컬렉션에서 항목 제거
		/// </summary>
		public void Remove(DateTime value) 
		{
			// Removes the first equal entry; a date not in the list is ignored.
			this.InnerList.Remove(value); 
		}
		/// <summary>
		/// 컬렉션에서 지정된 인덱스의 항목 제거
		/// </summary>
		public void RemoveAt(int index)
		{
			this.Remove((DateTime) this[index]);
		}
		#endregion

		#region Move
		public void Move(DateTime value, int index) 
		{
			// Clamps index into 0..Count, e.g. -2 becomes 0, and 9 with Count 3 becomes 3.
			index = (index >= 0) ? ((index > this.Count) ? this.Count : index) : 0;
			// A date not in the list, or one already at the target index, leaves the list
			// unchanged.
			if (!this.Contains(value) || this.IndexOf(value) == index) return;
			this.InnerList.Remove(value);
			// After the removal Count is one less, so an index equal to the old Count is now past
			// the end and the date is appended. Example: with three dates, MoveToBottom of the
			// first gives index 3, Count drops to 2, and the date ends up last.
			if (index > this.Count) this.InnerList.Add(value); else this.InnerList.Insert(index, value);
		}
		#endregion

		#region MoveToTop
		/// <summary>
		/// 날짜를 리스트 상단으로 이동
		/// </summary>
		public void MoveToTop(DateTime value) 
		{
			this.Move(value, 0);
		}
		#endregion

		#region MoveToBottom
		/// <summary>
		/// 날짜를 리스트 끝으로 이동
		/// </summary>
		public void MoveToBottom(DateTime value)
		{
			this.Move(value, this.Count);
		}
		#endregion
		
		#region IndexOf
		/// <summary>
		/// 날짜에 의해 항목의 인덱스를 얻음. 만약 항목이 없으면 -1이 반환됨.
		/// </summary>
		public int IndexOf(DateTime date)
		{
			for(int i=0; i<this.Count; i++) if (this[i] == date) return i;
			return -1;
		}
		#endregion

		#endregion

	}
	#endregion

	#region 이벤트 핸들러
	#region FooterPropertyEventArgs
	
	/// <summary>
	/// Event args for the footer property click event.
	/// </summary>
	public class FooterPropertyEventArgs : EventArgs
	{
		//=========================================================================
		#region Data Members

		/// <summary>
		/// Gets an <see cref="mcFooterProperty"/> enumeratio that indicates 
		/// the footer property clicked.
		/// </summary>
		private mcFooterProperty m_property;

		#endregion

		//=========================================================================
		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="FooterPropertyEventArgs"/> instance.
		/// </summary>
		public FooterPropertyEventArgs()
		{
			m_property = mcFooterProperty.Align;
		}

		/// <summary>
		/// Initializes a new <see cref="FooterPropertyEventArgs"/> instance.
		/// </summary>
		/// <param name="property">An <see cref="mcFooterProperty"/> enumeration value.</param>
		public FooterPropertyEventArgs(mcFooterProperty property)
		{
			m_property = property;
		}

		#endregion

		//=========================================================================
		#region Properties

		/// <summary>
		/// Gets an <see cref="mcFooterProperty"/> enumeratio that indicates 
		/// the footer property clicked.
		/// </summary>
		public mcFooterProperty Property
		{
			get { return m_property; }
		}

		#endregion

	}
	
	#endregion
	#endregion

}
