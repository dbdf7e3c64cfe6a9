/*
 * Shows a one-item context menu for a custom tool button. When that item is clicked, it flips the
 * button's HasDzButton flag and reports the button's state to subscribers of
 * FuncButtonOptionClick. ShowWithChangeText stores the target button, sets the item's caption and
 * opens the menu at the given control and point. The click handler then reads that stored button,
 * so the menu must be opened through this method before its item is clicked. Handlers are added
 * and removed through lock-free accessors on a private delegate field, and the strip switches to
 * its own grid renderer the first time it paints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.Drawing;
using System.Drawing;
using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    public class SydaZaCustomToolButtonOption : SpContextMenuStripBase
    {
        /// <summary>
        /// Button the menu acts on; it is null until ShowWithChangeText supplies one and is
        /// replaced on each later call.
        /// </summary>
        SydaZaCustomToolButton _buttonEvent;
        public delegate void eventDelegate(SydaZaCustomToolButtonEventArgs s);
        private eventDelegate funcButtonOptionClickEvent;
        public event eventDelegate FuncButtonOptionClick
        {
            add
            {
                eventDelegate eventTemp = funcButtonOptionClickEvent;
                eventDelegate eventOld;

                // The add and remove accessors retry the CompareExchange until no other thread has
                // replaced funcButtonOptionClickEvent in the meantime, so a concurrent subscription is not lost.
                do
                {
                    eventOld = eventTemp;
                    // Delegate.Combine builds a new invocation list and leaves eventOld as it was,
                    // so the exchange can still compare against it.
                    eventDelegate eventNew = (eventDelegate)Delegate.Combine(eventOld, value);
                    eventTemp = System.Threading.Interlocked.CompareExchange<eventDelegate>(ref funcButtonOptionClickEvent, eventNew, eventOld);
                } while (eventTemp != eventOld);
            }
            remove
            {
                eventDelegate eventTemp = funcButtonOptionClickEvent;
                eventDelegate eventOld;

                do
                {
                    eventOld = eventTemp;
                    // Delegate.Remove returns the list unchanged when value is not subscribed, so
                    // the loop still ends after one successful exchange.
                    eventDelegate eventNew = (eventDelegate)Delegate.Remove(eventOld, value);
                    eventTemp = System.Threading.Interlocked.CompareExchange<eventDelegate>(ref funcButtonOptionClickEvent, eventNew, eventOld);
                } while (eventTemp != eventOld);
            }
        }
        #region private fields

        /// <summary>
        /// 컨트롤의 소유자
        /// </summary>
        private Control _owner;
        /// <summary>
        /// The menu's only item; each ShowWithChangeText call overwrites its caption.
        /// </summary>
        private SydaZaToolStripMenuItem _menuItem;
        #endregion private fields

        #region properties

        /// <summary>
        /// Hidden from the property grid and not serialized, so the font set in the constructor is
        /// not written into designer code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
            }
        }
        #endregion properties

        # region Initial
        #region constructor
        public SydaZaCustomToolButtonOption()
        {
            _buttonEvent = null;
            _menuItem = new SydaZaToolStripMenuItem();
            _menuItem.Text = "TEST";
            Items.Add(_menuItem);
            _menuItem.Click += new EventHandler(_menuItem_Click);
            Font = MelraliaDesigns.GetControlDefaultFont();
            ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
        }

        #endregion constructor

        #endregion Initial

        #region base override methods

        bool bFirstTime = false;
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The renderer is assigned once, on the first paint rather than in the constructor,
            // and the flag keeps later paints from creating another one.
            if (!bFirstTime)
            {
                Renderer = new Melralia.Fuzzy.Windows.UI.UIElements.SpGridStripRenderer();
                bFirstTime = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_owner != null)
                {
                    _owner = null;
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Copies the stored button's visibility, enabled state, name, category and text into new
        /// arguments and raises FuncButtonOptionClick. With no subscribers nothing is read or
        /// changed, HasDzButton included.
        /// </summary>
        private void _menuItem_Click(object sender, System.EventArgs e)
        {
            SydaZaCustomToolButtonEventArgs temp;

            if (funcButtonOptionClickEvent != null)
            {
                temp = new SydaZaCustomToolButtonEventArgs();
                temp.Visible = _buttonEvent.Visible;
                temp.Enable = _buttonEvent.Enabled;
                temp.ControlName = _buttonEvent.ControlName;
                temp.ResultCategory = _buttonEvent.Category;
                temp.BottonText = _buttonEvent.DisplayName;
                // The flag is toggled on the button itself before it is copied, so the arguments
                // carry the new value. A button holding true reports false and keeps false.
                if (_buttonEvent.HasDzButton == true)
                {
                    _buttonEvent.HasDzButton = false;
                }
                else
                {
                    _buttonEvent.HasDzButton = true;
                }

                temp.HasdzButton = _buttonEvent.HasDzButton;

                funcButtonOptionClickEvent.Invoke(temp);
            }
        }

        #endregion base override methods

        #region Public Method
        /// <summary>
        /// Remembers e for the click handler, relabels the item with str, then shows the menu at pt
        /// relative to con.
        /// </summary>
        public void ShowWithChangeText(Control con, Point pt, string str, SydaZaCustomToolButton e)
        {
            _buttonEvent = e;
            _menuItem.Text = str;
            base.Show(con, pt);
        }
        #endregion Public Method
    }
}
