/*
 * A borderless popup form that holds an owner-drawn list box and acts as a drop-down list for a
 * linked editor. Assigning Items fills the list with each setting's ItemValue, so a list row and a
 * collection entry share the same index. A selection change or Enter raises SelectedItem with the
 * key and value at that index and then hides the form. Escape only hides the form. A mouse click
 * sends the old and new keys to a linked text or numeric editor. Dispose removes the handlers that
 * ListboxInit attached and empties the collection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// Summary description for ListBoxBorder.
	/// </summary>
	internal class ListBoxBorder : System.Windows.Forms.Form
	{
		#region 필드
		private System.ComponentModel.IContainer components = null;
		private Melralia.Framework.Windows.UI.BaseUIElements.SpListBoxBase listBoxBase;
		private	System.Windows.Forms.Control linkControl;
		/// <summary>
		/// Only stored and returned through LocationStyle.
		/// </summary>
		private DzSpeLocationStyle locationStyle;
        private SpSettingCollection m_coll;

        /// <summary>
        /// -1 means no earlier selection; listBoxBase_MouseClick then sends the string "-1" in
        /// place of a key.
        /// </summary>
        private int m_oldIndex = -1;
        /// <summary>
        /// Only stored and returned through SetCurrentIndex.
        /// </summary>
        private int m_currentIndex = -1;
		#endregion

		#region protected override void Dispose( bool disposing)
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// Removes each handler added in ListboxInit, so the list box and the form stop calling
			// into this object after disposal.
			if( disposing )
			{
                // 컨트롤 이벤트
                this.Paint -= new System.Windows.Forms.PaintEventHandler(ListBoxBorder_Paint);

                // 변수
                if (m_coll != null)
                {
                    // The Items setter keeps the caller's own collection object, so this Clear
                    // call acts on that same object.
                    m_coll.Clear();
                    m_coll = null;
                }

                if (this.listBoxBase != null)
                {
                    this.listBoxBase.DrawItem -= new DrawItemEventHandler(listBoxBase_DrawItem);
                    this.listBoxBase.SelectedIndexChanged -= new EventHandler(listBoxBase_SelectedIndexChanged);
                    this.listBoxBase.KeyDown -= new KeyEventHandler(listBoxBase_KeyDown);
                    this.listBoxBase.MouseClick -= new MouseEventHandler(listBoxBase_MouseClick);
                    this.listBoxBase.Dispose();
                    this.listBoxBase = null;
                }
                // Inside the class, setting the field-like event to null drops every subscriber at
                // once.
                if (this.SelectedItem != null)
                {
                    this.SelectedItem = null;
                }
			}

			base.Dispose (disposing);
		}
		#endregion

		/// <summary>
		/// The 2-pixel form padding leaves a strip around the docked list box, and
		/// ListBoxBorder_Paint draws the border in that strip. ListboxInit later replaces the
		/// FixedSingle border style with None.
		/// </summary>
		private void InitializeComponent()
		{
            this.listBoxBase = new Melralia.Framework.Windows.UI.BaseUIElements.SpListBoxBase();
            this.SuspendLayout();
            // 
            // listBoxBase
            // 
            this.listBoxBase.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxBase.FormattingEnabled = true;
            this.listBoxBase.ItemHeight = 12;
            this.listBoxBase.Location = new System.Drawing.Point(2, 2);
            this.listBoxBase.Margin = new System.Windows.Forms.Padding(0);
            this.listBoxBase.Name = "listBoxBase";
            this.listBoxBase.Size = new System.Drawing.Size(96, 26);
            this.listBoxBase.TabIndex = 0;
            // 
            // ListBoxBorder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(100, 40);
            this.Controls.Add(this.listBoxBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ListBoxBorder";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ListBoxBorder";
            this.ResumeLayout(false);

		}


		#region 이벤트 : 항목 선택 시 발생 이벤트, SelectedItem
		/// <summary>
		/// 항목 선택 시 발생 이벤트 입니다.
		/// </summary>
		public event SydaZaSelectedItemEventHandler SelectedItem;
		#endregion

		#region 생성자 : ListBoxBorder()
        /// <summary>
        /// 생성자용 메소드 입니다.
        /// </summary>
        public ListBoxBorder()
        {
            // InitializeComponent must run first because ListboxInit uses the list box that it
            // creates.
            this.InitializeComponent();
            this.ListboxInit();

            m_coll = new SpSettingCollection();
        }
        #endregion

        #region private void ListboxInit()
        /// <summary>
        /// 리스트 박스를 초기화 합니다.
        /// </summary>
        private void ListboxInit()
        {
            this.listBoxBase.Font = MelraliaDesigns.GetControlDefaultFont();
            this.listBoxBase.BackColor = MelraliaDesigns.GetControlColor(ControlType.FixedSingleLineEditor, PropertyType.BackColor);
            // OwnerDrawFixed is what makes the list box raise DrawItem; without it
            // listBoxBase_DrawItem never runs.
            this.listBoxBase.DrawMode = DrawMode.OwnerDrawFixed;
            this.listBoxBase.BorderStyle = BorderStyle.None;
            this.listBoxBase.Dock = DockStyle.Fill;

            this.listBoxBase.DrawItem += new DrawItemEventHandler(listBoxBase_DrawItem);
            this.listBoxBase.SelectedIndexChanged += new EventHandler(listBoxBase_SelectedIndexChanged);
            this.listBoxBase.KeyDown += new KeyEventHandler(listBoxBase_KeyDown);
            this.listBoxBase.MouseClick += new MouseEventHandler(listBoxBase_MouseClick);
            this.Paint += new PaintEventHandler(ListBoxBorder_Paint);
        }
        #endregion


        #region public DzSpeLocationStyle LocationStyle
        /// <summary>
        /// 윈도우 창 위치를 설정 합니다.
        /// </summary>
        public DzSpeLocationStyle LocationStyle
        {
            get
            {
                return this.locationStyle;
            }
            set
            {
                this.locationStyle = value;
            }
        }
        #endregion

        #region public System.Windows.Forms.Control LinkControl
        /// <summary>
        /// 콤보 목록을 선택시 반환할 컨트롤
        /// </summary>
        public System.Windows.Forms.Control LinkControl
        {
            get
            {
                return this.linkControl;
            }
            set
            {
                this.linkControl = value;
            }
        }
        #endregion

        #region public SpSettingCollection Items
        /// <summary>
        /// 클래스가 가진 관리 컬렉션을 설정 합니다.
        /// </summary>
        public SpSettingCollection Items
        {
            get
            {
                return this.m_coll;
            }
            set
            {
                // Entries are added to whatever the list box already holds. Call ListItemClear
                // first, or the row indexes stop matching the collection indexes that the
                // selection handlers read keys from. A null value leaves the list box unchanged.
                this.m_coll = value;

                if (this.m_coll != null)
                {
                    for (int i = 0; i < this.m_coll.Count; i++)
                    {
                        this.listBoxBase.Items.Add(this.m_coll[i].ItemValue);
                    }
                }
            }
        }
        #endregion

        #region public int SetOldIndex
        /// <summary>
        /// 콤보에서 이전 선택 값을 저장 합니다. 현재 값과 비교위해 사용됩니다.
        /// </summary>
        public int SetOldIndex
        {
            get
            {
                return this.m_oldIndex;
            }
            set
            {
                this.m_oldIndex = value;
            }
        }
        #endregion

        #region public int SetCurrentIndex
        /// <summary>
        /// 콤보에서 현재 설정 값을 저장 합니다. 이전 값 비교위해 사용됩니다.
        /// </summary>
        public int SetCurrentIndex
        {
            get
            {
                return this.m_currentIndex;
            }
            set
            {
                this.m_currentIndex = value;
            }
        }
        #endregion


        #region public void ListItemClear()
        /// <summary>
        /// 리스트 박스의 item값을 초기화 합니다.
        /// </summary>
        public void ListItemClear()
        {
            // Clears only the displayed rows and leaves m_coll as it is.
            if (this.listBoxBase.Items != null && this.listBoxBase.Items.Count > 0)
                this.listBoxBase.Items.Clear();
        }
        #endregion

        #region public void SetIndex(int index)
        /// <summary>
        /// 리스트 박스의 SelectedIndex를 설정 합니다.
        /// </summary>
        /// <param name="index">지정할 Index값</param>
        public void SetIndex(int index)
        {
            // When this changes the selection to a real row, listBoxBase_SelectedIndexChanged
            // runs, raises SelectedItem and hides the form.
            this.listBoxBase.SelectedIndex = index;
        }
        #endregion

        #region public System.Drawing.Size SetSize
        /// <summary>
        /// 리스트 박스의 사이즈를 지정 합니다.
        /// </summary>
        public System.Drawing.Size SetSize
        {
            set
            {
                this.listBoxBase.Size = value;
            }
        }
        #endregion

        #region public System.Drawing.Size GetSize()
        /// <summary>
        /// 그려진 리스트 박스의 사이즈를 구합니다.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Size GetSize()
        {
            // Text is measured with the form's Font, not the list box font set in ListboxInit.
            System.Drawing.Graphics graphics = this.CreateGraphics();
            System.Drawing.Size size = new System.Drawing.Size();
            System.Drawing.SizeF sizef = new System.Drawing.SizeF();

            foreach (object objItem in this.listBoxBase.Items)
            {
                sizef = graphics.MeasureString(objItem.ToString(), this.Font);
                // The height is the row count times ItemHeight; for example, 3 rows of 12 give 36.
                size.Height += this.listBoxBase.ItemHeight;

                // The width follows the widest string plus 5. For example, strings measured at
                // 40.3 and 72.8 give 45 and then 77. The comparison uses the already padded width,
                // so a later string of 43 leaves the width at 45.
                if (size.Width < sizef.Width)
                    size.Width = (int)(sizef.Width) + 5;
            }

            // Returns 50 by 50 when the list is empty or when no measured width reached 1.
            if (this.listBoxBase.Items.Count == 0 || size.Width <= 5)
                return new Size(50, 50);
            else
                return size;
        }
        #endregion


        #region protected override void OnShown(EventArgs e)
        /// <summary>
        /// 폼을 연후 처리 입니다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }
        #endregion

        #region public void ListSmartHScroll(bool IsScroll)
        /// <summary>
        /// 리스트 박스 HScroll의 표시여부를 지정합니다.
        /// </summary>
        /// <param name="IsScroll"></param>
        public void ListSmartHScroll(bool IsScroll)
        {
            if (IsScroll)
            {
                listBoxBase.ScrollAlwaysVisible = true;
                listBoxBase.HorizontalScrollbar = true;
            }
            else
            {
                listBoxBase.ScrollAlwaysVisible = false;
                listBoxBase.HorizontalScrollbar = false;
            }
        }
        #endregion


        #region private void listBoxBase_SelectedIndexChanged(object sender, System.EventArgs e)
        /// <summary>
        /// 항목을 선택 하였을 때처리 합니다.
        /// 선택하면 윈도우를 숨김으로 닫기를 처리 합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxBase_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An index of -1, as after the list is cleared, raises nothing and keeps the form
            // visible.
            SpListBoxBase objListbox = sender as SpListBoxBase;

            if (objListbox != null && objListbox.SelectedIndex != -1)
            {
                if (this.SelectedItem != null)
                {
                    // The key and value come from m_coll at the list box index, so this depends on
                    // the list box and collection being filled in the same order.
                    this.SelectedItem(this,
                       new SydaZaSelectedItemEventArgs(this.m_coll.ItemKey(objListbox.SelectedIndex),
                                                     this.m_coll.ItemValue(objListbox.SelectedIndex)));
                }

                // The form is hidden, not closed, so the same popup and its list can be shown
                // again.
                this.Hide();
            }
        }
        #endregion

        #region private void listBoxBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        /// <summary>
        /// 항목을 키보드로 선택 하였을 때처리 합니다. 엔터와, 확장 키보드 엔터 키이며 esc키가 포함 됩니다.
        /// 선택하면 윈도우를 숨김으로 닫기를 처리 합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxBase_KeyDown(object sender, KeyEventArgs e)
        {
            SpListBoxBase objListbox = sender as SpListBoxBase;

            if (e.KeyCode == Keys.Enter && objListbox != null)
            {
                // Enter raises SelectedItem only when a row is selected, but it hides the form
                // either way.
                if (this.SelectedItem != null && objListbox.SelectedIndex != -1)
                    this.SelectedItem(this,
                       new SydaZaSelectedItemEventArgs(this.m_coll.ItemKey(objListbox.SelectedIndex),
                                                     this.m_coll.ItemValue(objListbox.SelectedIndex)));

                this.Hide();
            }
            else if (e.KeyCode == Keys.Escape && objListbox != null)
            {
                // Escape hides the form without raising any event.
                this.Hide();
            }
        }
        #endregion

        #region private void listBoxBase_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        /// <summary>
        /// 마우스 클릭 시 이전 선택값과 현재 선택 값을 받아 이벤트 핸들러에 값을 설정 합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxBase_MouseClick(object sender, MouseEventArgs e)
        {
            SpListBoxBase objListbox = sender as SpListBoxBase;

            if (objListbox != null)
            {
                // Only a SydaZaTextEditor or SydaZaNumericEditor linked control is notified, with
                // the text editor checked first. For any other control, a click does nothing here.
                // In both cases the edit arguments carry the old key and then the new key, as
                // strings.
                if (this.linkControl is SydaZaTextEditor)
                {
                    ((SydaZaTextEditor)this.linkControl).RaiseFinishEdit(new Melralia.Framework.Windows.Interfaces.DzEditEventArgs((m_oldIndex == -1) ? "-1" : this.m_coll.ItemKey(this.m_oldIndex).ToString(), objListbox.SelectedIndex == -1 ? "-1" : this.m_coll.ItemKey(objListbox.SelectedIndex).ToString()));
                }
                else if (this.linkControl is SydaZaNumericEditor)
                {
                    ((SydaZaNumericEditor)this.linkControl).RaiseFinishEdit(new Melralia.Framework.Windows.Interfaces.DzEditEventArgs((m_oldIndex == -1) ? "-1" : this.m_coll.ItemKey(this.m_oldIndex).ToString(), objListbox.SelectedIndex == -1 ? "-1" : this.m_coll.ItemKey(objListbox.SelectedIndex).ToString()));
                }
            }
        }
        #endregion

        #region private void listBoxBase_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        /// <summary>
        /// 항목 처리 시 디자인 처리 랜더링 입니다.
        /// </summary>
        /// <param name="sender">열거한 리스트 항목을 가진 컨트롤</param>
        /// <param name="e">이벤트 발생할 컨트롤 객체</param>
        private void listBoxBase_DrawItem(object sender, DrawItemEventArgs e)
        {
            SpListBoxBase objListbox = sender as SpListBoxBase;

            if (objListbox != null)
            {
                e.DrawBackground();
                Brush tempBackBrush;
                Brush tempBrush;

                // Selected rows use the alternate back color with highlight text. Other rows use
                // the normal back color with window text.
                if ((e.State & DrawItemState.Selected) != 0)
                {
                    tempBackBrush = new SolidBrush(MelraliaDesigns.GetControlColor(ControlType.FixedSingleLineEditor, PropertyType.BackColorAlter));
                    tempBrush = new SolidBrush(SystemColors.HighlightText);
                }
                else
                {
                    tempBackBrush = new SolidBrush(MelraliaDesigns.GetControlColor(ControlType.FixedSingleLineEditor, PropertyType.BackColor));
                    tempBrush = new SolidBrush(SystemColors.WindowText);
                }

                // Fills the row again over DrawBackground's default fill, using the editor
                // colours.
                e.Graphics.FillRectangle(tempBackBrush, e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

                // The text is drawn only when the list has entries.
                if (this.listBoxBase.Items.Count > 0)
                    e.Graphics.DrawString(this.listBoxBase.Items[e.Index].ToString(), e.Font, tempBrush, e.Bounds, StringFormat.GenericDefault);

                // New brushes are made for each row and disposed here, after drawing.
                tempBackBrush.Dispose();
                tempBackBrush = null;

                tempBrush.Dispose();
                tempBrush = null;
            }
        }
        #endregion

        #region private void ListBoxBorder_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        /// <summary>
        /// 폼 그림
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBoxBorder_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(MelraliaDesigns.GetControlColor(ControlType.FixedSingleLineEditor, PropertyType.BorderColor));
            // A 2-pixel pen centred on the client edge draws partly outside the form. The part
            // drawn inside falls in the padding strip, where the list box does not cover it.
            pen.Width = 2;
            e.Graphics.DrawRectangle(pen, this.ClientRectangle);
        }
        #endregion
	}
}
