/*
 * Shows the caption kept in SourceText either whole or cut with a trailing ".." to fit the button
 * width, and keeps a tooltip with the full caption plus any hot key in parentheses. The tooltip is
 * created with ShowAlways in the constructor and released in Dispose. SetSourceText shows the
 * caption uncut, while SetText measures it with the button's font first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;
namespace Melralia.Fuzzy.Windows.UI.Forms
{
	/// <summary>
	/// Summary description for SydaZaCustomToolDzButton.
	/// </summary>
	public class SydaZaCustomToolDzButton : SydaZaButton
	{
		/// <summary>
		/// The numeric values are fixed by the int base type; new buttons default to SydaZaButton,
		/// not Normal.
		/// </summary>
		public enum CustomToolDzButtonType:int
		{
			Normal		= 0,
            SydaZaButton = 1
		}

		private string _sourceText;
		private string _hotKey;
		private CustomToolButtonCategory	_category;
		private SydaZaToolTip					_toolTip;
		private CustomToolDzButtonType		_customToolButtonType;

		public string SourceText
		{
			get	{ return _sourceText;}
			set	{ _sourceText = value;}
		}

		public string HotKey
		{
			get { return _hotKey; }
			set	{ _hotKey = value; }
		}

		public CustomToolButtonCategory Category
		{
			get{return _category;}
			set{_category = value;}
		}

		public CustomToolDzButtonType CustomToolButtonType
		{
			get { return _customToolButtonType; }
			set { _customToolButtonType = value; }
		}

		public SydaZaCustomToolDzButton() : base()
		{
			_sourceText = string.Empty;
			_hotKey		= string.Empty;
			_customToolButtonType = CustomToolDzButtonType.SydaZaButton;
			_toolTip	= new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolTip();
			_toolTip.ShowAlways		=true;
		}

		public void SetSourceText()
		{
			Text = SourceText;

			// With hot key "Ctrl + S" and caption "Save", spaces are stripped and the tooltip
			// reads "Save(Ctrl+S)".
			if (_hotKey != string.Empty)
				_toolTip.SetToolTip(this, SourceText+"("+_hotKey.Replace(" ", "")+")");
			else
				_toolTip.SetToolTip(this, SourceText);
		}

		//Font에 따른 Text Size 계산
		public void SetText()
		{
			Graphics	grp = this.CreateGraphics();
			int InititalSourceCount = (int)grp.MeasureString(SourceText, this.Font).Width;
			int count;
			string defaultText;
			// Leaves 12 pixels of room: at Width 80 a caption narrower than 68 pixels is shown
			// whole, and this early return sets no tooltip.
			if (InititalSourceCount < this.Width - 12)
			{
				Text = SourceText;
				grp.Dispose();
				return;
			}
			count = 0;
			defaultText = SourceText[count].ToString();
			InititalSourceCount = (int)grp.MeasureString(defaultText+"..", this.Font).Width;
			// Grows the prefix one character at a time and stops at the first prefix that, with
			// "..", is at least the limit; if "Abc.." measures 60 and "Abcd.." 70 against 68, the
			// text becomes "Abcd..".
			while (InititalSourceCount < this.Width - 12)
			{
				count = count+1;
				defaultText = defaultText+SourceText[count];
				InititalSourceCount = (int)grp.MeasureString(defaultText+"..", this.Font).Width;
			}

			grp.Dispose();
			Text = defaultText + "..";
			if (_hotKey != string.Empty)
				_toolTip.SetToolTip(this, SourceText + "(" + _hotKey.Replace(" ", "") + ")");
			else
				_toolTip.SetToolTip(this, SourceText);
		}

		protected override void Dispose(bool disposing) {

            // Removes the tooltip's associations before disposing it; nulling the field makes a
            // second Dispose skip this block.
            if (_toolTip != null) {
                _toolTip.RemoveAll();
                _toolTip.Dispose();
                _toolTip = null;
            }

			base.Dispose (disposing);
		}
	}
}
