/*
 * Implements a leaf node of the tree table that holds one value, counts as exactly one entry and
 * uses its value as both sort key and minimum. Disposing the entry also disposes its value when
 * that value is IDisposable.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class SpTreeTableEntry : SpTreeTableNode, ITreeTableEntry, IDisposable
    {
        #region members

        private object _value;
        
        #endregion

        #region ctor methods

        public SpTreeTableEntry()
        {
        }

        #endregion

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The entry disposes its value along with itself, then drops the reference.
                if (_value is IDisposable)
                {
                    ((IDisposable)_value).Dispose();
                }
                _value = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region ITreeTableEntry

        /// <summary>
        /// The value.
        /// </summary>
        public virtual object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion

        #region overrides

        /// <summary>
        /// Returns this.Value.
        /// </summary>
        public virtual object GetSortKey()
        {
            // GetSortKey is virtual, so a subclass can supply another key, and GetMinimum follows
            // whatever it returns.
            return this.Value;
        }

        public override object GetMinimum()
        {
            return this.GetSortKey();
        }

        /// <summary>
        /// Returns exactly 1.
        /// </summary>

        public override int GetCount()
        {
            return 1;
        }

        public virtual ITreeTableBranch CreateBranch(SpTreeTable tree)
        {
            // Factory for a branch bound to the given tree; a subclass can override it to return
            // another branch type.
            return new SpTreeTableBranch(tree);
        }
        public override string GetNodeInfo()
        {
            // Appends the value's text, or "null" when there is no value.
            return base.GetNodeInfo() + ", " + (this.Value != null ? this.Value.ToString() : "null");
        }

        public override bool IsEntry()
        {
            return true;
        } 

        #endregion

    }
}
