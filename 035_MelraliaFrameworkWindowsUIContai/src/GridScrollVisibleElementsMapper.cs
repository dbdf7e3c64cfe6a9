using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// V2 그리드 마우스 스크롤 시 실제 row 위치와 보여지는 row 위치의 매핑 처리를 위한 클래스
	/// </summary>
	internal class GridScrollVisibleElementsMapper
	{
		#region Private Fields

		/// <summary>
		/// Each tree entry holds a visible count of 1 (shown) or 0 (hidden), so the tree total is
		/// the number of visible rows.
		/// </summary>
		private TreeTableWithCounter rbTree;
		private int count;

		#endregion Private Fields

		#region Constructors

		public GridScrollVisibleElementsMapper()
		{
			TreeTableVisibleCounter counter = new TreeTableVisibleCounter(0);
			this.rbTree = new TreeTableWithCounter(counter, false);
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// 보여지는 row 전체수까지 포함한 row 총 수
		/// </summary>
		public int Count
		{
			// Count is stored separately and never resizes the tree; rows at or past the tree size
			// are treated as visible.
			get { return this.count; }
			set { this.count = value; }
		}

		/// <summary>
		/// 실제 row 배열상 보여지고 있는 row 개수
		/// </summary>
		public int VisibleCount
		{
			get
			{
				// 아직 rbTree의 크기가 초기화되지 않았다면 this.InternalCount는 Count보다 작다.
				// this.InternalCount=0, this.count=10;
				int nCountDiff = this.Count - this.InternalCount;

				// For example, with a tree of 8 entries (2 hidden) and Count 10, the result is 6 +
				// 2 = 8.
				return this.InternalVisibleCount + nCountDiff;
			}
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// 주어진 범위 내의 항목을 숨긴다.
		/// </summary>
		public void HideRange(int from, int to)
		{
			// Grows the tree so that index 'to' exists; appended entries start visible.
			this.EnsureTreeCount(to + 1);

			for (int i = from; i <= to; ++i)
			{
				TreeTableWithCounterEntry entry = this.rbTree[i];
				TreeTableVisibleCounter lastCounter = (TreeTableVisibleCounter)this.rbTree[i].GetCounterTotal();
				// Only entries whose state changes are rewritten, and InvalidateCounterBottomUp
				// then refreshes the totals up to the root.
				if (lastCounter.GetVisibleCount() != 0)
				{
					entry.Value = new TreeTableVisibleCounterSource(0);
					entry.InvalidateCounterBottomUp(false);
				}
			}
		}

		/// <summary>
		/// 주어진 범위 내의 항목을 보이게 한다.
		/// </summary>
		public void ShowRange(int from, int to)
		{
			this.EnsureTreeCount(to + 1);

			for (int i = from; i <= to; ++i)
			{
				TreeTableWithCounterEntry entry = this.rbTree[i];
				TreeTableVisibleCounter lastCounter = (TreeTableVisibleCounter)this.rbTree[i].GetCounterTotal();
				if (lastCounter.GetVisibleCount() != 1)
				{
					entry.Value = new TreeTableVisibleCounterSource(1);
					entry.InvalidateCounterBottomUp(false);
				}
			}
		}

		/// <summary>
		/// 주어진 index의 항목은 보여지는 항목인가?
		/// </summary>
		/// <returns><c>true</c> 보여짐, <c>false</c> 숨겨짐</returns>
		public bool this[int pos]
		{
			get
			{
				// Reading past the tree never grows it; such rows count as visible.
				if (pos >= this.InternalCount)
				{
					return true;
				}

				TreeTableWithCounterEntry entry = this.rbTree[pos];
				TreeTableVisibleCounter counter = (TreeTableVisibleCounter)this.rbTree[pos].GetCounterTotal();

				return counter.GetVisibleCount() == 1;
			}
			set
			{
				// Writing past the tree grows it first, so the entry exists before it is updated.
				if (pos >= this.InternalCount)
					this.EnsureTreeCount(pos + 1);

				double newCount = (value ? 1 : 0);

				TreeTableWithCounterEntry entry = this.rbTree[pos];
				TreeTableVisibleCounter lastCounter = (TreeTableVisibleCounter)this.rbTree[pos].GetCounterTotal();
				if (lastCounter.GetVisibleCount() != newCount)
				{
					entry.Value = new TreeTableVisibleCounterSource(newCount);
					entry.InvalidateCounterBottomUp(false);
				}
			}
		}

		#endregion Public Methods

		/// <summary>
		/// 보여지는 index가 실제 배열상 어느 위치인지 리턴
		/// </summary>
		/// <param name="pos">보여지는 index</param>
		/// <returns>배열에서의 실제 index</returns>
		public int GetOriginalPositionAtVisiblePosition(int pos)
		{
			if (this.InternalCount == 0)
			{
				return pos;
			}

			int countDiff = 0;
			// 아직 rbTree의 크기가 초기화되지 않았다면 this.InternalVisibleCount는 pos보다 작다.
			// this.InternalVisibleCount=0, pos=10;
			// GetEntryAtCounterPosition를 호출하면 오류가 발생한다.
			int visibleCount = this.InternalVisibleCount;
			if (pos >= visibleCount)
			{
				// The lookup is clamped to the visible total and the excess is added back, e.g.
				// visibleCount 6, pos 8: lookup at 6, countDiff 3.
				countDiff = pos - visibleCount + 1;
				pos = visibleCount;
			}

			TreeTableEntry result = this.rbTree.GetEntryAtCounterPosition(
							new TreeTableVisibleCounter(pos),
							32768,
							false);
			return this.rbTree.IndexOf(result) + countDiff;
		}

		/// <summary>
		/// 배열상 실제 index가 보여지는 index 상 어느 위치인지 리턴.
		/// </summary>
		/// <param name="pos">배열상 실제 index</param>
		/// <returns>화면상 index</returns>
		public int GetVisiblePositionForOriginalPosition(int pos)
		{
			int countDiff = 0;			
			// 아직 rbTree의 크기가 초기화되지 않았다면 this.InternalCount는 pos보다 작다.
			int internalCount = this.InternalCount;

			if (internalCount == 0)
			{
				return pos;
			}

			TreeTableVisibleCounter counter;
			if (pos >= internalCount)
			{
				// Rows past the tree are all visible, e.g. 10 entries with 3 hidden and pos 12: 7
				// + 2 = 9.
				countDiff = pos - internalCount;
				counter = (TreeTableVisibleCounter)this.rbTree.GetCounterTotal();
			}
			else
			{
				// Uses the entry's counter position, the visible count accumulated up to that
				// entry.
				counter = (TreeTableVisibleCounter)this.rbTree[pos].GetCounterPosition();
			}

			return (int)counter.GetVisibleCount() + countDiff;
		}

		/// <summary>
		/// 해당 ROW가 숨겨지는 ROW인가를 리턴(TRUE : 숨겨지는 ROW, FALSE : 보여지는 ROW)
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public bool IsColumnHidden(int pos)
		{
			// Same lookup as the indexer, so rows past the tree report false.
			return !this[pos];
		}

		/// <summary>
		/// Ensures that the underlying tree has at least 'count' items.
		/// </summary>
		/// <param name="count"></param>
		private void EnsureTreeCount(int count)
		{
			int treeOperationsCount = rbTree.GetCount();

			// An empty tree is filled inside BeginInit/EndInit as one bulk load; a non-empty tree
			// is appended to one entry at a time. The tree never shrinks.
			if (treeOperationsCount == 0)
			{
				this.rbTree.BeginInit();
				for (int i = 0; i < count; i++)
				{
					TreeTableWithCounterEntry entry = new TreeTableWithCounterEntry();
					entry.Value = new TreeTableVisibleCounterSource(1);
					entry.Tree = this.rbTree;
					this.rbTree.Add(entry);
				}
				this.rbTree.EndInit();
			}
			else
			{
				if (treeOperationsCount < count)
				{
					for (int i = treeOperationsCount; i < count; i++)
					{
						TreeTableWithCounterEntry entry = new TreeTableWithCounterEntry();
						entry.Value = new TreeTableVisibleCounterSource(1);
						entry.Tree = this.rbTree;
						this.rbTree.Add(entry);
					}
				}
			}
		}

		#region Private Properties

		/// <summary>
		/// 실제 erp grid내부 array count를 반환
		/// </summary>
		private int InternalCount
		{
			get { return this.rbTree.GetCount(); }
			set
			{
				// Only growth is applied; a smaller value is ignored.
				if (value >= this.InternalCount)
					this.EnsureTreeCount(value);
			}
		}

		/// <summary>
		/// 실제 erp grid내부 array에 보여지는 item 개수를 반환
		/// </summary>
		private int InternalVisibleCount
		{
			get
			{
				int internalCount = this.InternalCount;
				if (internalCount == 0)
				{
					return 0;
				}

				TreeTableVisibleCounter counter = (TreeTableVisibleCounter)this.rbTree.GetCounterTotal();

				return (int)counter.GetVisibleCount();
			}
		}

		#endregion Private Properties

		#region Debug stuff

		private void CheckRange(string paramName, int from, int to, int actualValue)
		{
		}
		#endregion
	}
}
