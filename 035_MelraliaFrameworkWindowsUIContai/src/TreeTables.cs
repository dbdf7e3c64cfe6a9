using System;
using System.Collections;
using System.Collections.Generic;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    // The ordered collections the grid keeps its row visibility in: entries in order, each with a
    // counter (how many visible rows it stands for), looked up by index or by counter position.

    public interface ITreeTableNode
    {
        ITreeTableBranch Parent { get; set; }
        int GetCount();
        object GetMinimum();
        bool IsEntry();
    }

    public interface ITreeTableBranch : ITreeTableNode
    {
        void InvalidateCountBottomUp();
        void InvalidateMinimumBottomUp();
        void InvalidateCountTopDown();
        void InvalidateMinimumTopDown();
    }

    public interface ITreeTableEntry : ITreeTableNode
    {
        object Value { get; set; }
    }

    public class TreeTableEntry
    {
        internal TreeTable _tree;
        public virtual object Value { get; set; }
        public TreeTable Tree { get { return _tree; } set { _tree = value; } }
    }

    public class TreeTableWithSummaryEntry : TreeTableEntry { }

    public class TreeTable : IEnumerable
    {
        protected readonly List<TreeTableEntry> _entries = new List<TreeTableEntry>();
        private bool _sorted;
        private int _initializing;

        public TreeTable(bool sorted) { _sorted = sorted; }

        public bool Sorted { get { return _sorted; } }
        public bool IsInitializing { get { return _initializing > 0; } }
        public void BeginInit() { _initializing++; }
        public void EndInit() { if (_initializing > 0) _initializing--; }

        public int Count { get { return _entries.Count; } }
        public int GetCount() { return _entries.Count; }
        public TreeTableEntry this[int index] { get { return _entries[index]; } }
        public int IndexOf(TreeTableEntry entry) { return _entries.IndexOf(entry); }

        public virtual int Add(TreeTableEntry entry)
        {
            entry._tree = this;
            _entries.Add(entry);
            return _entries.Count - 1;
        }

        public void Insert(int index, TreeTableEntry entry) { entry._tree = this; _entries.Insert(index, entry); }
        public void RemoveAt(int index) { _entries.RemoveAt(index); }
        public void Clear() { _entries.Clear(); }

        public IEnumerator GetEnumerator() { return new TreeTableEnumerator(this); }
    }

    public class TreeTableEnumerator : IEnumerator
    {
        private readonly TreeTable _tree;
        private int _index = -1;

        public TreeTableEnumerator(TreeTable tree) { _tree = tree; }

        public TreeTableEntry Current { get { return _tree[_index]; } }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { return ++_index < _tree.Count; }
        public void Reset() { _index = -1; }
    }

    /// <summary>
    /// A count of visible rows.
    /// </summary>
    public class TreeTableVisibleCounter
    {
        private readonly long _visible;
        public TreeTableVisibleCounter(long visibleCount) { _visible = visibleCount; }
        public long GetVisibleCount() { return _visible; }
        public TreeTableVisibleCounter Combine(TreeTableVisibleCounter other) { return new TreeTableVisibleCounter(_visible + other._visible); }
    }

    /// <summary>
    /// The value of an entry: how many visible rows it stands for.
    /// </summary>
    public class TreeTableVisibleCounterSource
    {
        private readonly long _visible;
        public TreeTableVisibleCounterSource(double visibleCount) { _visible = (long)visibleCount; }
        public TreeTableVisibleCounter GetCounter() { return new TreeTableVisibleCounter(_visible); }
    }

    public class TreeTableWithCounterEntry : TreeTableEntry
    {
        /// <summary>
        /// Totals are summed when asked for, so there is nothing cached to drop.
        /// </summary>
        public void InvalidateCounterBottomUp(bool notifyCounterSource) { }

        public TreeTableVisibleCounter GetCounterTotal()
        {
            TreeTableVisibleCounterSource source = Value as TreeTableVisibleCounterSource;
            return source != null ? source.GetCounter() : new TreeTableVisibleCounter(0);
        }

        /// <summary>
        /// The visible rows of all entries before this one.
        /// </summary>
        public TreeTableVisibleCounter GetCounterPosition()
        {
            return ((TreeTableWithCounter)_tree).CounterBefore(_tree.IndexOf(this));
        }
    }

    public class TreeTableWithCounter : TreeTable
    {
        private readonly TreeTableVisibleCounter _start;

        public TreeTableWithCounter(TreeTableVisibleCounter startCounter, bool sorted) : base(sorted) { _start = startCounter; }

        public new TreeTableWithCounterEntry this[int index] { get { return (TreeTableWithCounterEntry)_entries[index]; } }

        internal TreeTableVisibleCounter CounterBefore(int index)
        {
            TreeTableVisibleCounter c = _start;
            for (int i = 0; i < index; i++) c = c.Combine(this[i].GetCounterTotal());
            return c;
        }

        public TreeTableVisibleCounter GetCounterTotal() { return CounterBefore(Count); }

        /// <summary>
        /// The entry that holds the given visible position (the first that does, or, with
        /// preferLeftMost off, the last entry when the position lies at or past the end).
        /// </summary>
        public TreeTableEntry GetEntryAtCounterPosition(TreeTableVisibleCounter position, int cookie, bool preferLeftMost)
        {
            long pos = position.GetVisibleCount(), at = _start.GetVisibleCount();
            for (int i = 0; i < Count; i++)
            {
                long n = this[i].GetCounterTotal().GetVisibleCount();
                if (n > 0 && pos < at + n) return this[i];
                at += n;
            }
            return Count > 0 ? this[Count - 1] : null;
        }
    }

    // The Sp tree nodes' base and tree.

    public abstract class SpTreeTableNode : ITreeTableNode, IDisposable
    {
        internal static readonly object emptyMin = new object();
        protected SpTreeTable _tree;

        public ITreeTableBranch Parent { get; set; }
        public SpTreeTable Tree { get { return _tree; } set { _tree = value; } }

        public abstract int GetCount();
        public abstract object GetMinimum();
        public abstract bool IsEntry();
        public virtual string GetNodeInfo() { return GetType().Name + " count " + GetCount(); }

        /// <summary>
        /// The index of this node's first entry in the tree.
        /// </summary>
        public int GetPosition()
        {
            SpTreeTableBranch parent = Parent as SpTreeTableBranch;
            return parent == null ? 0 : parent.GetEntryPositionOfChild(this);
        }

        /// <summary>
        /// Counters and summaries are not cached by these nodes.
        /// </summary>
        public virtual void InvalidateCounterBottomUp(bool notifyCounterSource) { }
        public virtual void InvalidateSummariesBottomUp(bool notifySummariesSource) { }

        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public class SpTreeTable
    {
        private int _initializing;
        public SpTreeTable(bool sorted) { Sorted = sorted; }
        public bool Sorted { get; private set; }
        public bool IsInitializing { get { return _initializing > 0; } }
        public void BeginInit() { _initializing++; }
        public void EndInit() { if (_initializing > 0) _initializing--; }
    }
}
