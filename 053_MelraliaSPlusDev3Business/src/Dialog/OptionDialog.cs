/*
 * Shows a modal list of options, one checkbox-and-label row per entry of a caller's dictionary,
 * and writes the user's choices straight back into that same dictionary. The constructor builds
 * the designer controls first, then sizes the form from the item count and text widths, builds the
 * rows, and only then attaches the handlers. Each row checkbox finds its entry through the key
 * kept in its Tag, and radio or checkbox sub-controls write into the item's SubDataValue list. A
 * header checkbox sets every enabled row at once, and Tab and Escape do the same as OK and Cancel.
 */
namespace Melralia.SPlus.Dev3.Business.Dialog
{
	public partial class OptionDialog : Melralia.Fuzzy.Windows.UI.Forms.SydaZaDialog
	{
		#region > 생성자 <
		// -----------------------------------------------------------------------------
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="items">옵션 항목</param>
		/// <param name="width">사용자 지정 넓이</param>
		// -----------------------------------------------------------------------------
		public OptionDialog(System.Collections.Generic.Dictionary<string, OptionItem> items, int width)
		{
			try
			{
				this.InitializeComponent();
				// Must be stored before SetSize and InitItems, since both read _items; a null
				// dictionary makes SetSize throw, and the constructor rethrows it.
				this._items					   = items;

				this.SetSize(width);
				this.InitItems();

				// Attached after InitItems, so when InitItems checks the header box, no handler
				// runs yet to push that state onto the rows.
				this._checkAll.CheckedChanged += new System.EventHandler(this._checkAll_CheckedChanged);
				this._btnOK.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this._btnOK_Click);
				this._btnCancel.Click	  += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this._btnCancel_Click);
				this.KeyUp += new System.Windows.Forms.KeyEventHandler(OptionDialog_KeyUp);
			}
			catch (System.Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		#region > Field <
		/// <summary>
		/// The caller's own dictionary, not a copy: row and sub-control edits change it as they
		/// happen, and closing with Cancel does not undo them.
		/// </summary>
		System.Collections.Generic.Dictionary<string, OptionItem> _items = null;
		/// <summary>
		/// Row checkboxes in dictionary order; only the select-all handler walks this list.
		/// </summary>
		System.Collections.Generic.List<Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox> _checkBoxes = null;
		#endregion

		#region > Properties <
		// -----------------------------------------------------------------------------
		/// <summary>
		/// 사용자 입력값
		/// </summary>
		// -----------------------------------------------------------------------------
		internal System.Collections.Generic.Dictionary<string, OptionItem> UserData
		{
			get
			{
				return this._items;
			}
		}
		#endregion

		#region > Method <
		/// <summary>
		/// 항목 수와 텍스트 길이에 맞춰서 size 설정
		/// </summary>
		/// <param name="userWidth">사용자 지정 넓이</param>
		private void SetSize(int userWidth)
		{
			try
			{
				// Each item adds 23 pixels to a base of 112, so 3 items give 181.
				this.Height = 112 + (this._items.Count * 23);
				int maxWidth = 0;

				// A width of 100 or less means the width is worked out from the text: the widest
				// item text plus 20, then plus 100, and at least 220. Example: widest text 60
				// gives 80, then 180, then 220; an empty dictionary also gives 220.
				if (userWidth <= 100)
				{
					using (System.Drawing.Graphics gra = this._tableOption.CreateGraphics())
					{
						foreach (System.Collections.Generic.KeyValuePair<string, OptionItem> item in this._items)
						{
							int width = (int)gra.MeasureString(item.Value.Text, this._tableOption.Font).Width + 20;
							if (width > maxWidth) maxWidth = width;
						}
					}
					maxWidth += 100;
					if (maxWidth < 220) maxWidth = 220;
					this.Width = maxWidth;
				}
				else
				{
					maxWidth = userWidth;
					this.Width = maxWidth;
				}	
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			
		}


		private void OptionDialog_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Null arguments are passed because the click handlers do not read them.
				if (e.KeyCode == System.Windows.Forms.Keys.Tab)
				{
					this._btnOK_Click(this._btnOK, null);
					e.Handled = true;
				}
				else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
				{
					this._btnCancel_Click(this._btnCancel, null);
					e.Handled = true;
				}
			}
			catch (System.Exception)
			{
			}
		}


		private void _btnCancel_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		private void _btnOK_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}


		/// <summary>
		/// Each assignment fires check_CheckedChanged for that row, which updates the dictionary;
		/// rows that are turned off keep their values.
		/// </summary>
		private void _checkAll_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				foreach (Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox check in this._checkBoxes)
				{
					if (check.Enabled == false) continue;
					check.Checked = this._checkAll.Checked;
				}
			}
			catch(System.Exception)
			{
			}
		}


		/// <summary>
		/// Tag holds the dictionary key set in InitItems, so the row maps back to its entry without
		/// a search.
		/// </summary>
		private void check_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox check = sender as Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox;
				string key = check.Tag as string;
				this._items[key].Checked = check.Checked;
			}
            catch (System.Exception ex)
			{
				throw ex;
			}
		}


		private void InitItems()
		{
			try
			{
				// Row 0 is the header row from the designer, which already has its 22-pixel style,
				// so the loop adds one 22-pixel style for each item, in rows 1 to Count.
				this._tableOption.RowCount = this._items.Count + 1;

				int rowCount = 0;
				int checkCount = 0;

				for (rowCount = 0; rowCount < this._items.Count; rowCount++)
				{
					this._tableOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22));
				}

				this._checkBoxes = new System.Collections.Generic.List<Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox>();

				rowCount = 1;
				foreach (System.Collections.Generic.KeyValuePair<string, OptionItem> item in this._items)
				{
					Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox checkBox = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox();
					checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
					checkBox.Dock = System.Windows.Forms.DockStyle.Fill;
					checkBox.Margin = new System.Windows.Forms.Padding(0);
					checkBox.UseVisualStyleBackColor = false;
					checkBox.Tag = item.Key;
					checkBox.Checked = item.Value.Checked;
					checkBox.Enabled = item.Value.Enabled;
					checkBox.BackColor = checkBox.Enabled ? System.Drawing.Color.Transparent : System.Drawing.Color.LightGray;
					checkBox.CheckedChanged += new System.EventHandler(check_CheckedChanged);

					this._tableOption.Controls.Add(checkBox, 0, rowCount);
					this._tableOption.Controls.Add(this.CreateLabelArea(item.Value), 1, rowCount);

					this._checkBoxes.Add(checkBox);
					if (checkBox.Checked)
					{
						checkCount += 1;
					}
					rowCount += 1;
				}
				// The header starts checked only when every row starts checked; rows that are
				// turned off count too. An empty dictionary gives 0 <= 0, so it starts checked.
				if (this._items.Count <= checkCount)
				{
					this._checkAll.Checked = true;
				}
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// With Subtype None, returns the plain label. Otherwise returns a composite with the label
		/// (if it has text) followed by one radio button or checkbox for each SubDataText entry,
		/// placed left to right.
		/// </summary>
		private System.Windows.Forms.Control CreateLabelArea(OptionItem item)
		{
			try
			{
				Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel label = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
				label.Dock = System.Windows.Forms.DockStyle.Fill;
				label.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.None;
				label.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.None;
				label.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				label.Font = this._labelTitle.Font;
				label.ForeColor = System.Drawing.Color.Black;
				label.LabelToolTip = false;
				label.Location = new System.Drawing.Point(24, 1);
				label.Text = item.Text;
				label.Enabled = item.Enabled;
				label.BackColor = item.Enabled ? System.Drawing.Color.Transparent : System.Drawing.Color.LightGray;
				label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				label.Margin = new System.Windows.Forms.Padding(0);
				if(item.Subtype == OptionItem.SubType.None) return label;


				Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl composite = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
				int nextX = 0;
				composite.AutoPosition = true;
				composite.Dock = System.Windows.Forms.DockStyle.Fill;
				composite.Enabled = item.Enabled;
				composite.BackColor = System.Drawing.Color.Transparent;
                
				if (label.Text.Trim().Length > 0)
				{
					// AutoSize at the origin makes the label's Width equal its text, so the first
					// sub-control starts right after it.
					label.Dock = System.Windows.Forms.DockStyle.None;
					label.AutoSize = true;
					label.Location = new System.Drawing.Point(0, 0); 
					composite.Controls.Add(label);
					nextX += label.Width;
				}

				// SubDataValue is indexed by the same loop, so it needs at least as many entries
				// as SubDataText.
				for (int loop = 0; loop < item.SubDataText.Count; loop++)
				{
					if(item.Subtype == OptionItem.SubType.Radio)
					{
						Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton radio = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
						radio.Text = item.SubDataText[loop];
						// The starting state comes from the SubDataRadio index, but changes go
						// into SubDataValue; when the selection moves, both the old and new radio
						// handlers run and update their own slots.
						radio.Checked = (item.SubDataRadio == loop);
						radio.Location = new System.Drawing.Point(nextX, 0);
						// Copy of the loop variable so that each handler keeps its own index
						// rather than sharing the single for-loop variable.
						int index = loop;
						radio.CheckedChanged += delegate(object s, System.EventArgs ev)
						{
							item.SubDataValue[index] = radio.Checked;
						};
						nextX += radio.Width;
						composite.Controls.Add(radio);
					}
					else
					{
						Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox check = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox();
						check.Text = item.SubDataText[loop];
						check.Checked = item.SubDataValue[loop];
						check.Location = new System.Drawing.Point(nextX, 0);
						int index = loop;
						check.CheckedChanged += delegate(object s, System.EventArgs ev)
						{
							item.SubDataValue[index] = check.Checked;
						};
						nextX += check.Width;
						composite.Controls.Add(check);
					}
				}
				
				composite.AutoPosition = true;

				return composite;
			}
            catch (System.Exception ex)
			{
				throw ex;
			}

		}
		#endregion
	}
}
