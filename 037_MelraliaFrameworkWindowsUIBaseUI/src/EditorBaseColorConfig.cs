/*
 * Builds a fixed palette of font, border and back colours for an editor in each state: enabled,
 * alert, two read-only sets, focused read-only, focused enabled, required and disabled. Each
 * public constructor calls GetColor once with the owner's EditorStyle, and the colours are then
 * read through internal properties. GetColor first sets the groups that every style shares, then a
 * switch on the style sets the enabled and disabled groups. A style that matches no case leaves
 * those two groups as Color.Empty.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	#region 색상 관련
	internal class EditorBaseColorConfig
	{
		/// <summary>
		/// Enabled colours are set only in the Splus and SBook cases of GetColor, so for any other
		/// style they stay Color.Empty.
		/// </summary>
		private Color _enableFontColor = Color.Empty;
		private Color _enableBorderColor = Color.Empty;
		private Color _enableBackColor = Color.Empty;

		private Color _alertFontColor = Color.Empty;
		private Color _alertBorderColor = Color.Empty;
		private Color _alertBackColor = Color.Empty;

		/// <summary>
		/// The _T and _F read-only groups are separate sets with different values: _T has a
		/// (120,120,120) border on a white back, and _F has a (10,56,99) border on a (234,234,234)
		/// back.
		/// </summary>
		private Color _readOnlyFontColor_T = Color.Empty;
		private Color _readOnlyBorderColor_T = Color.Empty;
		private Color _readOnlyBackColor_T = Color.Empty;

		private Color _readOnlyFontColor_F = Color.Empty;
		private Color _readOnlyBorderColor_F = Color.Empty;
		private Color _readOnlyBackColor_F = Color.Empty;

		private Color _focusReadOnlyFontColor = Color.Empty;
		private Color _focusReadOnlyBorderColor = Color.Empty;
		private Color _focusReadOnlyBackColor = Color.Empty;

		private Color _focusEnableFontColor = Color.Empty;
		private Color _focusEnableBorderColor = Color.Empty;
		private Color _focusEnableBackColor = Color.Empty;

		private Color _requireFonColor = Color.Empty;
		private Color _requireBorderColor = Color.Empty;
		private Color _requireBackColor = Color.Empty;

		/// <summary>
		/// Disabled colours, like the enabled ones, are assigned only inside the switch.
		/// </summary>
		private Color _disableFontColor = Color.Empty;
		private Color _disableBorderColor = Color.Empty;
		private Color _disableBackColor = Color.Empty;

		/// <summary>
		/// Both public constructors chain to this one, so every field holds Color.Empty until
		/// GetColor runs.
		/// </summary>
		private EditorBaseColorConfig() {}

		/// <summary>
		/// owner is dereferenced for EditorStyle, so a null owner throws before any colour is set.
		/// </summary>
		public EditorBaseColorConfig(SbEditorBase owner) : this() 
		{
			GetColor(owner.EditorStyle);
		}

		/// <summary>
		/// The same colours for an SpEditorBase, whose ProductType has the same members.
		/// </summary>
		public EditorBaseColorConfig(SpEditorBase owner) : this()
		{
			// The enum cast maps by underlying value, so a value with no matching Splus or SBook
			// member reaches no case in the switch.
			GetColor((SbEditorBase.ProductType)owner.EditorStyle);
		}

		/// <summary>
		/// Is called only from the constructors, so the palette is fixed once the object exists.
		/// </summary>
		private void GetColor(SbEditorBase.ProductType style)
		{
			// These shared groups are assigned before the switch so every style gets them,
			// including one that matches no case; the Splus case later assigns the same values
			// again.
			this._focusEnableFontColor = Color.FromArgb(84, 77, 79);
			this._focusEnableBorderColor = Color.FromArgb(156, 149, 145);
			this._focusEnableBackColor = Color.FromArgb(255, 218, 170);

			this._focusReadOnlyFontColor = Color.FromArgb(0, 0, 0);
			this._focusReadOnlyBorderColor = Color.FromArgb(10, 56, 99);
			this._focusReadOnlyBackColor = Color.FromArgb(164, 196, 225);

			this._alertFontColor = Color.FromArgb(255, 255, 255);
			this._alertBorderColor = Color.FromArgb(196, 86, 13);
			this._alertBackColor = Color.FromArgb(253, 123, 36);

			this._readOnlyFontColor_T = Color.FromArgb(0, 0, 0);
			this._readOnlyBorderColor_T = Color.FromArgb(120, 120, 120);
			this._readOnlyBackColor_T = Color.FromArgb(255, 255, 255);

			this._readOnlyFontColor_F = Color.FromArgb(0, 0, 0);
			this._readOnlyBorderColor_F = Color.FromArgb(10, 56, 99);
			this._readOnlyBackColor_F = Color.FromArgb(234, 234, 234);
			
			this._requireFonColor = Color.FromArgb(0, 0, 0);
			this._requireBorderColor = Color.FromArgb(49, 106, 197);
			this._requireBackColor = Color.FromArgb(255, 255, 255);

			// The enabled and disabled groups are chosen here and there is no default branch. For
			// example, Splus gives an enabled font of (84,77,79) and SBook gives (0,0,0).
			switch(style)
			{
				case SbEditorBase.ProductType.Splus:
					this._enableFontColor = Color.FromArgb(84, 77, 79);
					this._enableBorderColor = Color.FromArgb(156, 149, 145);
					this._enableBackColor = Color.FromArgb(255, 255, 255);
					
					this._alertFontColor = Color.FromArgb(255, 255, 255);
					this._alertBorderColor = Color.FromArgb(196, 86, 13);
					this._alertBackColor = Color.FromArgb(253, 123, 36);

					this._focusEnableFontColor = Color.FromArgb(84, 77, 79);
					this._focusEnableBorderColor = Color.FromArgb(156, 149, 145);
					this._focusEnableBackColor = Color.FromArgb(255, 218, 170);

					this._focusReadOnlyFontColor = Color.FromArgb(0, 0, 0);
					this._focusReadOnlyBorderColor = Color.FromArgb(10, 56, 99);
					this._focusReadOnlyBackColor = Color.FromArgb(164, 196, 225);

					this._readOnlyFontColor_T = Color.FromArgb(0, 0, 0);
					this._readOnlyBorderColor_T = Color.FromArgb(120, 120, 120);
					this._readOnlyBackColor_T = Color.FromArgb(255, 255, 255);

					this._readOnlyFontColor_F = Color.FromArgb(0, 0, 0);
					this._readOnlyBorderColor_F = Color.FromArgb(10, 56, 99);
					this._readOnlyBackColor_F = Color.FromArgb(234, 234, 234);

					this._disableFontColor = Color.FromArgb(152, 151, 151);
					this._disableBorderColor = Color.FromArgb(222, 222, 222);
					this._disableBackColor = Color.FromArgb(248, 247, 247);

					this._requireFonColor = Color.FromArgb(0, 0, 0);
					this._requireBorderColor = Color.FromArgb(49, 106, 197);
					this._requireBackColor = Color.FromArgb(255, 255, 255);
					break;
				// SBook sets only the six enabled and disabled colours and keeps the shared groups
				// set above; its disabled font (96,95,95) is darker than the Splus one
				// (152,151,151).
				case SbEditorBase.ProductType.SBook:
					this._enableFontColor = Color.FromArgb(0, 0, 0);
					this._enableBorderColor = Color.FromArgb(156, 147, 145);
					this._enableBackColor = Color.FromArgb(255, 255, 255);

					this._disableFontColor = Color.FromArgb(96, 95, 95);
					this._disableBorderColor = Color.FromArgb(180, 179, 179);
					this._disableBackColor = Color.FromArgb(241, 240, 240);

					break;
			}
		}

		/// <summary>
		/// Every property below has an empty private setter, so assigning through a property stores
		/// nothing, and the getter returns the field set by GetColor.
		/// </summary>
		internal Color EnableFontColor
		{
			get { return this._enableFontColor; }
			private set{}
		}

		internal Color EnableBorderColor
		{
			get { return this._enableBorderColor; }
			private set{}
		}

		internal Color EnableBackColor
		{
			get { return this._enableBackColor; }
			private set{}
		}

		internal Color AlertFontColor
		{
			get { return this._alertFontColor; }
			private set{}
		}

		internal Color AlertBorderColor
		{
			get { return this._alertBorderColor; }
			private set{}
		}

		internal Color AlertBackColor
		{
			get { return this._alertBackColor; }
			private set{}
		}

		internal Color ReadOnlyFontColor_T
		{
			get { return this._readOnlyFontColor_T; }
			private set{}
		}

		internal Color ReadOnlyBorderColor_T
		{
			get { return this._readOnlyBorderColor_T; }
			private set{}
		}

		internal Color ReadOnlyBackColor_T
		{
			get { return this._readOnlyBackColor_T; }
			private set{}
		}

		internal Color ReadOnlyFontColor_F
		{
			get { return this._readOnlyFontColor_F; }
			private set{}
		}

		internal Color ReadOnlyBorderColor_F
		{
			get { return this._readOnlyBorderColor_F; }
			private set{}
		}

		internal Color ReadOnlyBackColor_F
		{
			get { return this._readOnlyBackColor_F; }
			private set{}
		}

		internal Color FocusReadOnlyFontColor
		{
			get { return this._focusReadOnlyFontColor; }
			private set{}
		}

		internal Color FocusReadOnlyBorderColor
		{
			get { return this._focusReadOnlyBorderColor; }
			private set{}
		}

		internal Color FocusReadOnlyBackColor
		{
			get { return this._focusReadOnlyBackColor; }
			private set{}
		}

		/// <summary>
		/// Callers read the focused enabled font colour under the name FocusEnalbeFontColor; it
		/// returns _focusEnableFontColor.
		/// </summary>
		internal Color FocusEnalbeFontColor
		{
			get { return this._focusEnableFontColor; }
			private set{}
		}

		internal Color FocusEnableBorderColor
		{
			get { return this._focusEnableBorderColor; }
			private set{}
		}

		internal Color FocusEnableBackColor
		{
			get { return this._focusEnableBackColor; }
			private set{}
		}

		/// <summary>
		/// Returns _requireFonColor, the field GetColor fills with (0,0,0) for every style.
		/// </summary>
		internal Color RequireFontColor
		{
			get { return this._requireFonColor; }
			private set{}
		}

		internal Color RequireBorderColor
		{
			get { return this._requireBorderColor; }
			private set{}
		}

		internal Color RequireBackColor
		{
			get { return this._requireBackColor; }
			private set{}
		}

		internal Color DisableFontColor
		{
			get { return this._disableFontColor; }
			private set{}
		}

		internal Color DisableBorderColor
		{
			get { return this._disableBorderColor; }
			private set{}
		}

		internal Color DisableBackColor
		{
			get { return this._disableBackColor; }
			private set{}
		}
	}
	#endregion
}
