/*
 * A serializable type with no fields of its own; Clone returns a shallow member-wise copy.
 */
using System;

namespace Melralia.ReportDesigner.Components
{
    [System.Serializable]
    public class DzPrameterValueSet : ICloneable
    {
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
