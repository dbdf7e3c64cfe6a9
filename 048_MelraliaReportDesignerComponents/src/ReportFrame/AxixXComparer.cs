/*
 * Sorts ComponentsObject instances by the X of their Rectangle, smallest first, for both generic
 * and non-generic sort calls.
 */
using System;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
    public class AxixXComparer : IComparer<ComponentsObject>, System.Collections.IComparer
    {
        #region IComparer<ComponentsObject> 멤버

        /// <summary>
        /// Uses float.CompareTo, so equal X values give 0 and a NaN X sorts before every number. A
        /// null argument throws when its Rectangle is read.
        /// </summary>
        public int Compare(ComponentsObject co1, ComponentsObject co2)
        {
            float p1 = co1.Rectangle.X;
            float p2 = co2.Rectangle.X;

            return p1.CompareTo(p2);
        }

        int System.Collections.IComparer.Compare(object x, object y)
        {
            // Anything that is not a ComponentsObject throws InvalidCastException here.
            return Compare((ComponentsObject)x, (ComponentsObject)y);
        }

        #endregion
    }
}
