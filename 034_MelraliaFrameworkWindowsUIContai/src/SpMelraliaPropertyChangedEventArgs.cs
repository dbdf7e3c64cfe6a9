/*
 * Extends the standard property-changed arguments with the old value, the new value, and an effect
 * category. The property name goes to the base class. The other three values have public setters,
 * so a handler can change them after construction.
 */
using System;
using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public class SpMelraliaPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        private SpPropertyChangeEffect propertyChangeType;
        /// <summary>
        /// Both values are typed as Object, so value types arrive boxed and handlers must cast
        /// them.
        /// </summary>
        private Object oldValue;
        private Object newValue;

        public SpPropertyChangeEffect PropertyChangeEffect
        {
            get
            {
                return this.propertyChangeType;
            }
            set
            {
                this.propertyChangeType = value;
            }
        }

        public Object OldValue
        {
            get
            {
                return this.oldValue;
            }
            set
            {
                this.oldValue = value;
            }
        }

        public Object NewValue
        {
            get
            {
                return this.newValue;
            }
            set
            {
                this.newValue = value;
            }
        }

        /// <summary>
        /// propertyChangeType fills the PropertyChangeEffect property, and propertyName is stored
        /// only by the base class.
        /// </summary>
        public SpMelraliaPropertyChangedEventArgs(SpPropertyChangeEffect propertyChangeType, String propertyName, Object oldValue, Object newValue)
            :base(propertyName)
        {
            this.propertyChangeType = propertyChangeType;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }
    }
}
