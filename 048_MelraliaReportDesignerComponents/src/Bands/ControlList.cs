/*
 * Holds one band's controls in an ArrayList whose order is also the drawing order, plus a list of
 * groups, each a list of control Ids. Add bumps the Z-order of every existing control before
 * appending, and InSequency renumbers Z-order from list position. Selection is a flag on each
 * control; GroupSelected also pushes the members of a group into the report template's shared
 * selection list. Clone copies the controls through Add but not the groups, which ClonePackingList
 * copies separately.
 */
namespace Melralia.ReportDesigner.Components.Bands
{
    using Melralia.ReportDesigner.Components.Controls;
    using Melralia.ReportDesigner.Components.Controls.CrossTab;
    using Melralia.ReportDesigner.Components.Controls.FixedTable;
    using Melralia.ReportDesigner.Components.Controls.Table;
    using Melralia.ReportDesigner.Components.Controls.DynamicTable;
    using Melralia.ReportDesigner.Components.Environment;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// The XmlInclude list names the concrete control types the XmlSerializer may meet when writing
    /// or reading this list.
    /// </summary>
    [XmlInclude(typeof(ControlChart)), XmlInclude(typeof(ControlImage)), XmlInclude(typeof(ControlTable)), XmlInclude(typeof(ControlLabel)), XmlInclude(typeof(ControlCircle)), XmlInclude(typeof(ControlRectangle)), XmlInclude(typeof(ControlLine)), XmlInclude(typeof(ControlArrow)), XmlInclude(typeof(ControlCheckBoxButton)), XmlInclude(typeof(ControlRadioButton)), XmlInclude(typeof(ControlDynamicTable)), XmlInclude(typeof(ControlRegion)), XmlInclude(typeof(ControlFixedTable)), XmlInclude(typeof(ControlCrossTabTable)), XmlRoot("ControlList")]
    public class ControlList : IEnumerable, ICloneable, IDisposable
    {
        /// <summary>
        /// Add accepts any object, but every loop here casts elements to ControlObject, so an
        /// element of another type makes enumeration throw InvalidCastException.
        /// </summary>
        private ArrayList _controlList;
        /// <summary>
        /// Each inner list is one group of control Ids. When groups are added through
        /// AddPakingList, a control belongs to at most one group.
        /// </summary>
        private List<List<string>> _packingControlList;
        private bool _disposed;

        public ControlList()
        {
            this._controlList = new ArrayList();
            this._packingControlList = new List<List<string>>();
        }

        /// <summary>
        /// Each control already present gets one ZorderPlus call before the new one is appended at
        /// the end. For example, adding a fourth control calls ZorderPlus on the three existing
        /// ones.
        /// </summary>
        public void Add(object controlObj)
        {
            foreach (ControlObject control in this._controlList)
            {
                control.ZorderPlus();
            }
            this._controlList.Add(controlObj);
        }

        /// <summary>
        /// First drops every group that contains any of the given controls, then stores their Ids
        /// as a single new group. For example, with groups {A,B} and {C,D}, packing [B,C] leaves
        /// only {B,C}, and A and D become ungrouped.
        /// </summary>
        public void AddPakingList(ArrayList pakingList)
        {
            List<string> ids = new List<string>();
            foreach (ControlObject control in pakingList)
            {
                this.UnPacking(control);
            }
            foreach (ControlObject control in pakingList)
            {
                ids.Add(control.Id);
            }
            this._packingControlList.Add(ids);
        }

        /// <summary>
        /// Unlike Add, this appends without touching any Z-order.
        /// </summary>
        public void AddRange(ICollection c)
        {
            this._controlList.AddRange(c);
        }

        /// <summary>
        /// Empties the controls only. The groups are kept.
        /// </summary>
        public void Clear()
        {
            this._controlList.Clear();
        }

        public object Clone()
        {
            ControlList list = new ControlList();
            foreach (ComponentsObject componentsObject in this._controlList)
            {
                list.Add(componentsObject.Clone());
            }
            return list;
        }

        /// <summary>
        /// Each inner list is copied, so callers can change the result without affecting this
        /// list's groups.
        /// </summary>
        public List<List<string>> ClonePackingList()
        {
            List<List<string>> list = new List<List<string>>();
            foreach (List<string> ids in this._packingControlList)
            {
                list.Add(new List<string>(ids.ToArray()));
            }
            return list;
        }

        /// <summary>
        /// Matches the exact runtime type. An instance of a subclass does not count.
        /// </summary>
        public bool ContainType(Type type)
        {
            bool contains = false;
            foreach (ControlObject control in this._controlList)
            {
                if (type == control.GetType())
                {
                    contains = true;
                    break;
                }
            }
            return contains;
        }

        public void DeleteLastAddedObject()
        {
            if (this._controlList.Count > 0)
            {
                // Removes the last item in the list, the one Add appended most recently.
                this._controlList.RemoveAt(this._controlList.Count - 1);
            }
        }

        public bool DeleteSelection()
        {
            bool deleted = false;
            int count = this._controlList.Count;
            // Walks backwards so that RemoveAt never shifts an index that has not been visited
            // yet.
            for (int i = count - 1; i >= 0; i--)
            {
                // A region first deletes the selection inside its active layer's bands, whether or
                // not the region itself is selected. That nested result is not added to the
                // returned flag.
                if (this._controlList[i] is ControlRegion)
                {
                    (this._controlList[i] as ControlRegion).Layers.ActiveLayer.Bands.DeleteSelection();
                }
                if (((ControlObject)this._controlList[i]).Selected)
                {
                    this._controlList.RemoveAt(i);
                    deleted = true;
                }
            }
            return deleted;
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Clears both lists once. Later calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._controlList.Clear();
                    this._packingControlList.Clear();
                }
                this._disposed = true;
            }
        }

        public void Draw(PaintEventArgs e)
        {
            RectangleF gRectangle;
            foreach (ControlObject control in this._controlList)
            {
                // The clip rectangle is recomputed for each control because Offset changes
                // gRectangle in place. The offset moves it into the control's coordinate space for
                // the intersection test.
                gRectangle = Common.GetGlovalReverseRectangleF(e.ClipRectangle);
                gRectangle.Offset(-control.AbsoluteOffset.X, -control.AbsoluteOffset.Y);
                if (gRectangle.IntersectsWith((RectangleF)control.Rectangle))
                {
                    control.Draw(e);
                }
            }
        }

        /// <summary>
        /// The index counts only selected controls, in list order. For example, with selection
        /// flags [no, yes, no, yes], index 1 returns the fourth control, and index 2 returns null.
        /// </summary>
        public ControlObject GetSelectedObject(int index)
        {
            int selectedIndex = -1;
            foreach (ControlObject control in this._controlList)
            {
                if (control.Selected)
                {
                    selectedIndex++;
                    if (selectedIndex == index)
                    {
                        return control;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// For each group holding obj's Id, removes every member from the shared selection list and
        /// then re-adds the matching controls with Selected set. This keeps each member in the list
        /// only once per pass.
        /// </summary>
        public void GroupSelected(ControlObject obj)
        {
            if (obj != null)
            {
                foreach (List<string> list in this._packingControlList)
                {
                    if (list.Contains(obj.Id))
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            Common.UxReport.ReportTemplate.SelectedObjectList.RemoveAll(elemen => elemen.Id == list[i]);
                            foreach (ControlObject control in this._controlList)
                            {
                                if (control.Id == list[i])
                                {
                                    control.Selected = true;
                                    Common.UxReport.ReportTemplate.SelectedObjectList.Add(control);
                                }
                            }
                        }
                    }
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (ControlObject control in this._controlList)
            {
                yield return control;
            }
        }

        /// <summary>
        /// Sets Z-order to the list position: the first control gets 0, the next 1, and so on.
        /// </summary>
        public void InSequency()
        {
            int zOrder = 0;
            foreach (ControlObject control in this._controlList)
            {
                control.ZOrder = zOrder;
                zOrder++;
            }
        }

        /// <summary>
        /// Does nothing when the control is not in the list. RemoveAt below throws
        /// ArgumentOutOfRangeException on a bad index instead.
        /// </summary>
        public void Remove(ControlObject cObj)
        {
            int index = this._controlList.IndexOf(cObj);
            if (index != -1)
            {
                this._controlList.RemoveAt(index);
            }
        }

        public void RemoveAt(int i)
        {
            this._controlList.RemoveAt(i);
        }

        /// <summary>
        /// Removes the item at presentPlaceIndex and puts cObject next to the control that shares
        /// its Z-order, or in its place if none matches. For example, with [A,B,C,D], index 1 and C
        /// matching: insert at 3 gives [A,B,C,X,D], and removing 1 gives [A,C,X,D]. When several
        /// controls match, the last one found decides. An out-of-range index changes nothing.
        /// </summary>
        public void Replace(int presentPlaceIndex, ComponentsObject cObject)
        {
            int removeIndex = presentPlaceIndex + 1;
            int insertIndex = presentPlaceIndex;
            if ((presentPlaceIndex >= 0) && (presentPlaceIndex < this._controlList.Count))
            {
                foreach (ControlObject control in this._controlList)
                {
                    if (control.ZOrder == cObject.ZOrder)
                    {
                        int sameOrderIndex = this._controlList.IndexOf(control);
                        if (sameOrderIndex > presentPlaceIndex)
                        {
                            removeIndex = presentPlaceIndex;
                            insertIndex = sameOrderIndex + 1;
                        }
                        else
                        {
                            removeIndex = presentPlaceIndex + 1;
                            insertIndex = sameOrderIndex;
                        }
                    }
                }
                this._controlList.Insert(insertIndex, cObject);
                this._controlList.RemoveAt(removeIndex);
            }
        }

        public void Reverse()
        {
            this._controlList.Reverse();
        }

        public void SelectAll()
        {
            foreach (ControlObject control in this._controlList)
            {
                control.Selected = true;
            }
        }

        /// <summary>
        /// Clears all selection first. A ControlTable that intersects is counted but not flagged,
        /// so the returned count can exceed SelectionCount.
        /// </summary>
        public int SelectInRectangle(RectangleF rectangle)
        {
            int count = 0;
            this.UnselectAll();
            foreach (ControlObject control in this._controlList)
            {
                if (control.IntersectsWith(rectangle))
                {
                    if (control is ControlTable)
                    {
                        count++;
                    }
                    else
                    {
                        control.Selected = true;
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Returns a snapshot, so changes to the array do not affect the list.
        /// </summary>
        public ControlObject[] ToArray()
        {
            List<ControlObject> controls = new List<ControlObject>();
            foreach (ControlObject control in this._controlList.ToArray())
            {
                controls.Add(control);
            }
            return controls.ToArray();
        }

        /// <summary>
        /// Removes every group that holds obj, leaving unrelated groups as they were.
        /// </summary>
        public void UnPacking(ControlObject obj)
        {
            this._packingControlList.RemoveAll(ids => ids.Contains(obj.Id));
        }

        public void UnselectAll()
        {
            foreach (ControlObject control in this._controlList)
            {
                control.Selected = false;
            }
        }

        /// <summary>
        /// Exposes the live ArrayList. Adding through it skips Add's Z-order step. It is not
        /// serialized.
        /// </summary>
        [XmlIgnore]
        public ArrayList Controls
        {
            get
            {
                return this._controlList;
            }
        }

        public int Count
        {
            get
            {
                return this._controlList.Count;
            }
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside the list.
        /// </summary>
        public ControlObject this[int index]
        {
            get
            {
                if ((index >= 0) && (index < this._controlList.Count))
                {
                    return (ControlObject)this._controlList[index];
                }
                return null;
            }
        }

        /// <summary>
        /// The setter replaces the group list by reference. The property is marked XmlIgnore.
        /// </summary>
        [XmlIgnore]
        public List<List<string>> PackingControlList
        {
            get
            {
                return this._packingControlList;
            }
            set
            {
                this._packingControlList = value;
            }
        }

        /// <summary>
        /// Rescans all controls on every read.
        /// </summary>
        public int SelectionCount
        {
            get
            {
                int count = 0;
                foreach (ControlObject control in this._controlList)
                {
                    if (control.Selected)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
    }
}
