/*
 * Implements an inner node of a tree table that holds two child nodes and a red-black color, and
 * lazily caches the entry count of its subtree and the minimum sort key read from its left side.
 * Replacing a child through Left or Right rewires parent links and, outside add mode, clears
 * cached values up the parent chain so ancestors recompute on their next read. Stale caches are
 * marked by sentinels: -1 for the count and the shared emptyMin object for the minimum. While the
 * owning tree reports IsInitializing, GetCount returns 1 and the invalidation methods return at
 * once.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// A SpTreeTableBranch has two child nodes (Left and Right), a red-black
    /// color, and caches the entry count and minimum of its subtree.
    /// A similar class is SpTreeTableEntry.
    /// </summary>
    public class SpTreeTableBranch : SpTreeTableNode, ITreeTableBranch
    {
        #region members

        private ITreeTableNode _left;
        private ITreeTableNode _right;
        private SpTreeTableNodeColor _redBlack;
        /// <summary>
        /// A value of -1 marks the count as stale, and GetCount recomputes it on the next call;
        /// being internal, code elsewhere in the assembly can reset it directly.
        /// </summary>
        internal int _entryCount = -1;

        /// <summary>
        /// The shared emptyMin sentinel is compared by reference in GetMinimum to decide whether to
        /// recompute.
        /// </summary>
        private object _minimum = SpTreeTableNode.emptyMin;        

        #endregion

        #region ctor

        public SpTreeTableBranch(SpTreeTable tree)
        {
            _tree = tree;
        }

        #endregion

        #region overrides
        public override object GetMinimum()
        {
            if (object.ReferenceEquals(SpTreeTableNode.emptyMin, _minimum))
            {
                // The subtree minimum comes from the left child only, which holds when the
                // smallest keys sit on the left as in a sorted tree; the value is kept until
                // InvalidateMinimum resets it.
                _minimum = _left.GetMinimum();
            }

            return _minimum;
        }

        #endregion

        #region Red-Black properties

        public SpTreeTableNodeColor Color
        {
            get { return _redBlack; }
            set { _redBlack = value; }
        }

        public ITreeTableBranch GetLeftB()
        {
            // The cast throws if the child is an entry, so callers check IsEntry first, as
            // InvalidateCountTopDown does.
            return (ITreeTableBranch)Left;
        }

        public ITreeTableBranch GetRightB()
        {
            return (ITreeTableBranch)Right;
        }

        public ITreeTableNode Left
        {
            get { return _left; }
            // The setter always uses non-add mode, so assigning Left clears cached values, and it
            // clears the minimum only when the tree is sorted.
            set { SetLeft(value, false, _tree.Sorted); }
        }

        public virtual void SetLeft(ITreeTableNode value, 
            bool inAddMode, bool isSorted)
        {
            // Assigning the node already held does nothing, so no invalidation runs.
            if (false == object.ReferenceEquals(_left, value))
            {
                // set parent
                if (inAddMode)
                {
                    // The old child loses its parent link only if it still points here; if it was
                    // already attached elsewhere, that new parent is kept.
                    if (_left != null && _left.Parent == this)
                    {
                        _left.Parent = null;
                    }

                    _left = value;

                    if (_left != null)
                    {
                        _left.Parent = this;
                    }
                }
                else
                {
                    // Counts are taken before the swap so the count chain is walked only when the
                    // subtree size changes; replacing a 3-entry left child with another 3-entry
                    // child gives diff 0 and skips InvalidateCountBottomUp.
                    int oldCount = _left != null ? _left.GetCount() : 0;
                    int newCount = value != null ? value.GetCount() : 0;
                    int diff = newCount - oldCount;

                    if (_left != null && _left.Parent == this)
                    {
                        _left.Parent = null;
                    }

                    _left = value;

                    if (_left != null)
                    {
                        _left.Parent = this;
                    }

                    if (diff != 0)
                    {
                        this.InvalidateCountBottomUp();
                    }

                    if (isSorted)
                    {
                        // GetMinimum reads only the left side, so a new left child in a sorted
                        // tree makes this branch's minimum and every ancestor's stale.
                        this.InvalidateMinimumBottomUp();
                    }

                    // Counter and summary caches are cleared on every real change, whatever the
                    // count difference.
                    this.InvalidateCounterBottomUp(false);
                    this.InvalidateSummariesBottomUp(false);
                }
            }
        }

        public ITreeTableNode Right
        {
            get { return _right; }
            set { SetRight(value, false); }
        }

        public virtual void SetRight(ITreeTableNode value, bool inAddMode)
        {
            if (false == object.ReferenceEquals(_right, value))
            {
                // set parent
                if (inAddMode)
                {
                    if (_right != null && _right.Parent == this)
                    {
                        _right.Parent = null;
                    }

                    _right = value;

                    if (_right != null)
                    {
                        _right.Parent = this;
                    }
                }
                else
                {
                    // Same count-difference rule as SetLeft; the minimum is left alone because
                    // GetMinimum never reads the right child.
                    int oldCount = _right != null ? _right.GetCount() : 0;
                    int newCount = value != null ? value.GetCount() : 0;
                    int diff = newCount - oldCount;

                    if (_right != null && _right.Parent == this)
                    {
                        _right.Parent = null;
                    }

                    _right = value;

                    if (_right != null)
                    {
                        _right.Parent = this;
                    }

                    if (diff != 0)
                    {
                        InvalidateCountBottomUp();
                    }

                    InvalidateCounterBottomUp(false);
                    InvalidateSummariesBottomUp(false);
                }
            }
        }

        #endregion

        #region public

        /// <summary>
        /// The (uncorrected) 0-based index to least entry of a child that
        /// is an aggregate node with count of GetCount().
        /// </summary>
        /// <param name="node">a child node of this, i.e. either Left or Right</param>
        public virtual int GetEntryPositionOfChild(ITreeTableNode node)
        {
            // The left child starts at this branch's own position, and the right child starts
            // after all left entries: at position 10 with a left count of 4, the right child
            // starts at 14.
            int result = this.GetPosition();

            if (object.ReferenceEquals(node, Right))
            {
                result += Left.GetCount();
            }
            else if (false == object.ReferenceEquals(node, Left))
            {
                // Any node that is neither Left nor Right is rejected.
                throw new ArgumentException("must be a child node", "node");
            }

            return result;
        }

        /// <summary>
        /// Returns the number of entries below this branch, the sum of
        /// the counts of Left and Right.
        /// </summary>
        public override int GetCount()
        {
            if (_tree.IsInitializing)
            {
                // During initialization every branch reports 1 and caches nothing, so real counts
                // exist only after initializing ends.
                return 1;
            }

            if (_entryCount < 0)
            {
                // The sum recurses into child branches, each of which caches its own value, so
                // repeated reads are cheap until something invalidates them.
                _entryCount = Left.GetCount() + Right.GetCount();
            }

            return _entryCount;
        }

        public override bool IsEntry()
        {
            return false;
        }

        public virtual void InvalidateCountBottomUp()
        {
            // quick return useful while the tree is initializing

            if (_tree.IsInitializing)
            {
                return;
            }

            _entryCount = -1;

            // Guards against a parent that is its own parent, which would make the upward walk
            // recurse forever.
            if (this.Parent != null && Parent.Parent == Parent)
            {
                throw new InvalidOperationException();
            }

            if (this.Parent != null)
            {
                // Continues to the root, clearing each ancestor's cached count.
                Parent.InvalidateCountBottomUp();
            }
        }

        public virtual void InvalidateCountTopDown()
        {
            // quick return useful while the tree is initializing

            if (_tree.IsInitializing)
            {
                return;
            }

            // Clears this branch and then every branch below it; entries report a fixed count and
            // are skipped.
            _entryCount = -1;

            if (false == Left.IsEntry())
            {
                GetLeftB().InvalidateCountTopDown();
            }
            if (false == Right.IsEntry())
            {
                GetRightB().InvalidateCountTopDown();
            }
        }

        public virtual void InvalidateMinimumBottomUp()
        {
            // quick return useful while the tree is initializing

            if (_tree.IsInitializing)
            {
                return;
            }

            // Unlike InvalidateCountBottomUp, there is no self-parent check before walking up to
            // the root.
            _minimum = SpTreeTableNode.emptyMin;

            if (this.Parent != null)
            {
                Parent.InvalidateMinimumBottomUp();
            }
        }

        public virtual void InvalidateMinimumTopDown()
        {
            // quick return useful while the tree is initializing

            if (_tree.IsInitializing)
            {
                return;
            }

            if (false == Left.IsEntry())
            {
                ((ITreeTableBranch)Left).InvalidateMinimumTopDown();
            }
            if (false == Right.IsEntry())
            {
                ((ITreeTableBranch)Right).InvalidateMinimumTopDown();
            }

            // This node's minimum is reset after its children's, and nothing here reads it in
            // between.
            _minimum = SpTreeTableNode.emptyMin;
        }

        #endregion
    }
}
