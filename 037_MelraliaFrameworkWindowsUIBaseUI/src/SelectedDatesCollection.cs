using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// Represents the dates selected in the Month Calendar.
    /// </summary>
    public class SelectedDatesCollection : System.Collections.ReadOnlyCollectionBase
    {
        // reference to the month calendar that owns this collection
        private SbMonthCalendarBase owner;

        /// <summary>
        /// Initializes a new instance of the <see 
        /// cref="SelectedDatesCollection"/> class for the specified month 
        /// calendar control. 
        /// </summary>
        /// <param name="owner"> 
        /// A <see cref="SbMonthCalendarBase"/> that represents 
        /// the month calendar that owns the <see 
        /// cref="SelectedDatesCollection"/>. 
        /// </param> 
        public SelectedDatesCollection(SbMonthCalendarBase owner)
        {
            // Null is rejected before the field is set, so owner is never null once construction
            // finishes.
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.owner = owner;
        }
        public SelectedDatesCollection(SbMonthCalendarBase owner, SelectedDatesCollection dates) : this(owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.owner = owner;

            // A null dates argument throws here, after owner is set. Dates already present are
            // replaced in place, so duplicates in the source are dropped.
            Add(dates);
        }

        /// <summary>
        /// Adds a date to the end of the <see 
        /// cref="SelectedDatesCollection"/>.
        /// </summary>
        /// <param name="value"> 
        /// The DateTime to be added to the <see 
        /// cref="SelectedDatesCollection"/>. 
        /// </param>
        public void Add(DateTime value)
        {
            // DateTime equality compares ticks only, not Kind, so a match found here is
            // overwritten by the new value. The collection keeps its position and count, and never
            // holds two equal dates.
            int pos = IndexOf(value);
            if (pos == -1)
            {
                InnerList.Add(value);
            }
            else
            {
                InnerList[pos] = value;
            }
        }

        /// <summary>
        /// Adds a range of dates to the end of the <see 
        /// cref="SelectedDatesCollection"/>.  This is shorthand for
        /// "Add"ing each date of a DateTime array.
        /// </summary>
        /// <param name="dates">
        /// An array of the <see cref="System.DateTime"/> to be added
        /// to the <see cref="SelectedDatesCollection"/>.
        /// </param>
        public void AddRange(DateTime[] dates)
        {
            // The null check runs before anything is added, so a null array leaves the collection
            // unchanged. An empty array adds nothing.
            if (dates == null)
            {
                throw new ArgumentNullException("dates");
            }
            // walk the array, adding each DateTime
            for (int i = 0; i < dates.Length; i++)
            {
                // Repeated dates in the array end up at the position of their first occurrence.
                Add(dates[i]);
            }
        }

        /// <summary>
        /// Adds a <see cref="SelectedDatesCollection"/> to the end 
        /// of the <see cref="SelectedDatesCollection"/>.
        /// </summary>
        /// <param name="dates">
        /// A <see cref="SelectedDatesCollection"/> containing the <see
        /// cref="System.DateTime"/> to be added to the collection.
        /// </param>
        public void Add(SelectedDatesCollection dates)
        {
            // Passing this collection to itself ends normally. Every date is already present, so
            // Add only overwrites in place and Count stays fixed during the loop.
            if (dates == null)
            {
                throw new ArgumentNullException("dates");
            }

            // walk the collection, adding each DateTime
            for (int i = 0; i < dates.Count; i++)
            {
                Add(dates[i]);
            }
        }

        /// <summary>
        /// Removes all items from the <see cref="SelectedDatesCollection"/>.
        /// </summary>
        public void Clear()
        {
            // Each removal goes through RemoveAt. An empty collection skips the loop.
            while (Count > 0)
            {
                RemoveAt(0);
            }
        }

        /// <summary>
        /// Returns a value indicating whether the specified <see 
        /// cref="System.DateTime"/> exists in the <see 
        /// cref="SelectedDatesCollection"/>.
        /// </summary>
        /// <param name="date"> 
        /// A <see cref="System.DateTime"/>. 
        /// </param> 
        /// <returns> 
        /// <c>true</c> if the specified <see cref="System.DateTime"/> was found in 
        /// the collection; otherwise, <c>false</c>. 
        /// </returns>
        public bool Contains(DateTime date)
        {
            return (IndexOf(date) != -1);
        }

        /// <summary>
        /// Returns the index within the <see 
        /// cref="SelectedDatesCollection"/> of the specified date.  If the date
        /// is not in the collection, -1 is returned.
        /// </summary>
        /// <param name="date">
        /// A <see cref="System.DateTime"/>.
        /// </param>
        /// <returns>
        /// An integer that represents the location within the <see
        /// cref="SelectedDatesCollection"/> of the <paramref name="date"/>. If the <paramref 
        /// name="date"/> is not in the <see cref="SelectedDatesCollection"/>, -1 is returned.
        /// </returns>
        public int IndexOf(DateTime date)
        {
            // This is a linear scan, so Add, Contains and Move each cost one pass over the list.
            for (int i = 0; i < Count; i++)
            {
                if (this[i] == date)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Removes a date from the <see cref="SelectedDatesCollection"/>
        /// </summary>
        /// <param name="value">The DateTime to be removed.</param>
        public void Remove(DateTime value)
        {
            // ArrayList.Remove does nothing when the value is absent. Since dates are unique, it
            // removes exactly one entry.
            InnerList.Remove(value);
        }

        /// <summary>
        /// Removes the <see cref="System.DateTime"/> at the specified index from the 
        /// <see cref="SelectedDatesCollection"/>.
        /// </summary>
        /// <param name="index">The index of the <see cref="System.DateTime"/> to
        /// remove.</param> 
        public void RemoveAt(int index)
        {
            // The indexer throws ArgumentOutOfRangeException for an index outside 0..Count-1,
            // before anything is removed.
            this.Remove(this[index]);
        }

        /// <summary>
        /// Moves a DateTime to the specified position.
        /// </summary>
        /// <param name="index"> The position the <see cref="System.DateTime"/>
        /// is moved to.  "Move" removes the <see cref="System.DateTime"/> from the 
        /// collection, and then inserts it back into the collection at the specified
        /// position.  The range of allowable index values is from zero to the number 
        /// of items in the collection.  Values outside of this
        /// range are adjusted to be inside the range.
        /// </param>
        /// <param name="value">
        /// <para>
        /// The <see cref="System.DateTime"/> to be moved.  If the <see 
        /// cref="System.DateTime"/> is not contained within the <see 
        /// cref="SelectedDatesCollection"/>, it will not be added or moved.
        /// </para> 
        /// <para>
        /// Use the <see cref="Add(System.DateTime)"/> or <see
        /// cref="Add(SelectedDatesCollection)"/> methods to add items to the <see
        /// cref="SelectedDatesCollection"/>.
        /// </para>              
        /// </param>
        public void Move(DateTime value, int index)
        {
            // valid index value between zero and the number of items 
            // in the collection 
            if (index < 0)
            {
                // The index is clamped, not rejected, so Move never throws for a bad index.
                index = 0;
            }
            else if (index > Count)
            {
                // The clamp uses Count before the removal below.
                index = Count;
            }

            // make sure the value is actually in the collection and 
            // that index != its current location, else just exit out 
            // because we have nothing to do
            //
            if ((!this.Contains(value)) || (IndexOf(value) == index))
            {
                // A date that is not in the collection is never added here.
                return;
            }

            // After this removal Count is one less, while index can still equal the old Count.
            InnerList.Remove(value);

            // if we need to move the element to the end
            if (index > Count)
            {
                InnerList.Add(value);
            }
            // move the element to the desired location and adjust the 
            // array indices appropriately 
            else
            {
                // index is at most Count here, so Insert may place the date at the very end.
                InnerList.Insert(index, value);
            }
        }

        /// <summary>
        /// Moves the <see cref="System.DateTime"/> to the front of the
        /// collection.
        /// </summary>
        /// <param name="value">
        /// <para>
        /// The <see cref="System.DateTime"/> to be moved.  If 
        /// the <see cref="System.DateTime"/> is not contained within the <see 
        /// cref="SelectedDatesCollection"/>, it will not be added or moved.
        /// </para> 
        /// <para>
        /// Use the <see cref="Add(System.DateTime)"/> or <see
        /// cref="Add(SelectedDatesCollection)"/> methods to add items to the <see
        /// cref="SelectedDatesCollection"/>.
        /// </para>              
        /// </param>
        public void MoveToTop(DateTime value)
        {
            Move(value, 0);
        }

        /// <summary> 
        /// Moves the <see cref="System.DateTime"/> to the bottom of the 
        /// collection. 
        /// </summary>
        /// <param name="value">
        /// <para>
        /// The <see cref="System.DateTime"/> to be moved.
        /// If the <see cref="System.DateTime"/> is not contained within the 
        /// <see cref="SelectedDatesCollection"/>, it will not be added or moved.
        /// </para> 
        /// <para>
        /// Use the <see cref="Add(System.DateTime)"/> or <see
        /// cref="Add(SelectedDatesCollection)"/> methods to add items to the <see
        /// cref="SelectedDatesCollection"/>.
        /// </para>              
        /// </param>
        public void MoveToBottom(DateTime value)
        {
            // Count is read before the removal inside Move, which sends the date down the append
            // path.
            Move(value, Count);
        }

        /// <summary> 
        /// Returns the <see 
        /// cref="System.DateTime"/> at the specified indexed location. 
        /// </summary>
        /// <param name="index">
        /// The zero-based index of the <see cref="System.DateTime"/> to be 
        /// retrieved from the collection. 
        /// </param>
        /// <returns> 
        /// A <see cref="System.DateTime"/> representing the item located 
        /// at the specified indexed location within the collection.
        /// </returns>
        public virtual DateTime this[int index]
        {
            get
            {
                // The cast holds because InnerList is only filled through Add(DateTime).
                return (DateTime)InnerList[index];
            }
        }
    }
}
