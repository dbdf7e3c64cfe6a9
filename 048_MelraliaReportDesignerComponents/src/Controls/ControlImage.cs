using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

using Localization;

using Melralia.ReportDesigner.Components.Drawing;

namespace Melralia.ReportDesigner.Components.Controls
{
	/// <summary>
	/// <b>ControlImage</b> 컨트롤은 Image를 표현하는 컨트롤입니다.
	/// </summary>
	public class ControlImage : ControlObject
	{
		#region Fields

		/// <summary>
		/// Holds the file path of the picture. Draw reloads the image from this path only after it
		/// has changed.
		/// </summary>
		private string _imagePath;
		/// <summary>
		/// Image 경로
		/// </summary>
		[Browsable(true)]
		[Localization.LocalizationCategory("CATEGORY_DESIGN")]
		[Editor(typeof(OpenFileNameEditor), typeof(UITypeEditor))]
		[Localization.LocalizationDisplayName("DISPLAYNAME_IMAGEPATH")]
		public string ImagePath
		{
			get
			{
				return _imagePath;
			}
			set
			{
				// Assigning the same path again does nothing, so no change events fire and no
				// reload is scheduled.
				if (_imagePath != value)
				{
					// While _initialing is set, the before and after change notifications are
					// skipped, but the path is still stored.
					if (!this._initialing) this.OnlavelPropertyChangeBefore();

					this._imagePath = value;
					// Marks the image for reloading from the new path on the next Draw.
					this._isImagepathChange = true;

					if (!this._initialing) this.OnlavelPropertyChangeAfter();
				}
			}
		}

		private Image _innerImage;
		/// <summary>
		/// 그림
		/// </summary>
		public Image InnerImage
		{
			set
			{
				_innerImage = value;
			}
			get
			{
				return _innerImage;
			}
		}

		private bool _isImagepathChange;
		#endregion

		#region Constructors

		/// <summary>
		/// ControlImage의 기본 생성자
		/// </summary>
		public ControlImage()
		{
			Type = LocalizationResource.CONTROLIMAGE_TYPE;
			Initialize();
		}

		/// <summary>
		/// 크기가 x, y, width, height인 ControlImage를 생성합니다.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		public ControlImage(float x, float y, float width, float height) : this()
		{
			SetRectangle(x, y, width, height);
		}
		/// <summary>
		/// rect크기의 ControlImage를 생성합니다.
		/// </summary>
		/// <param name="rectf">rectangle</param>
		public ControlImage(DzRectangle rectf) : this()
		{
			SetRectangle(rectf.X, rectf.Y, rectf.Width, rectf.Height);
		}

		#endregion

		#region Method

		/// <summary>
		/// <see cref="Melralia.ReportDesigner.Components.Controls.ControlObject.Draw"/> 메소드를 재정의 합니다.
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		public override void Draw(PaintEventArgs e)
		{
			// With no image loaded, the placeholder is used. On that pass a pending path is not
			// loaded; the next paint sees a non-null image and takes the reload branch.
			if (this.InnerImage == null) 
			{
				this.InnerImage = Melralia.ReportDesigner.Components.Controls.ControlResource.no_image;
			}
            else if (ImagePath != string.Empty && this._isImagepathChange)
            {
				// Cleared before loading. If opening or decoding fails, the current image is kept
				// and the path is not tried again until it changes.
				this._isImagepathChange = false;
				try
				{
					// Opens the file read-only, and the using block closes the stream once the image
					// has been copied into a bitmap that does not depend on it.
					using (FileStream stream = new FileStream(ImagePath, FileMode.Open, FileAccess.Read))
					using (Image loaded = Image.FromStream(stream))
					{
						this.InnerImage = new Bitmap(loaded);
					}
				}
				catch (Exception)
				{
				}
			}
			
			e.Graphics.DrawImage(InnerImage, Rectangle);

			base.Draw(e);
		}
		/// <summary>
		/// <see cref="Melralia.ReportDesigner.Components.Controls.ControlObject.Clone"/> 메소드를 재정의 합니다.
		/// </summary>
		public override ComponentsObject Clone()
		{
			// Builds the copy through the sized constructor so it starts initialized, then
			// overwrites its fields directly.
			ControlImage c = new ControlImage(0, 0, 1, 1);
			// Fields are written with _initialing set, so the copy raises no property-change
			// notifications.
			c._initialing = true;

			// The copy refers to the same Image object as the source rather than a new bitmap.
			c._innerImage = this.InnerImage;
			c._imagePath = this.ImagePath;

			this.FillControlObjectField(c);
            
			c._initialing = false;
			
			return c;
		}
		/// <summary>
		/// 그림 초기화 및 ImagePath 초기화
		/// </summary>
		private void Initialize()
		{
			imageKey = "043.png";
			// The field starts as null, which differs from an empty string, so this assignment
			// goes through the setter and sets the reload flag.
			this.ImagePath = string.Empty;
		}

		#endregion
	}

	/// <summary>
	/// Property-grid editor that lets a file path be picked in a file dialog instead of typed.
	/// </summary>
	public class OpenFileNameEditor : System.Drawing.Design.UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal style gives the property a button that opens the dialog.
			return UITypeEditorEditStyle.Modal;
		}
		public override System.Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a context, an instance or a provider, editing falls back to the base
			// editor's behaviour.
			if (context == null || context.Instance == null || provider == null) 
				return base.EditValue(context, provider, value);
			
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				// Starts the dialog at the current value so the existing file is preselected.
				if (value != null) dlg.FileName = value.ToString();
				dlg.Title = context.PropertyDescriptor.DisplayName;
				dlg.Filter = "All files (*.*)|*.*";
				dlg.RestoreDirectory = true;
				// Only OK replaces the value; cancelling returns the value unchanged.
				if (dlg.ShowDialog() == DialogResult.OK)
					value = dlg.FileName;
			}

			return value;
		}
	}

	/// <summary>
	/// ValueTxt 포멧
	/// </summary>
	public class LBFormatType
	{
		/// <summary>
		/// Format text for the value; an empty string by default.
		/// </summary>
		string _formatTypeField;
		public LBFormatType()
		{
			this._formatTypeField = String.Empty; this.
				_isShowZero = false;
		}

		public LBFormatType(string formatField, bool isShowZero)
		{
			_formatTypeField = formatField;
			_isShowZero = isShowZero;
		}

		/// <summary>
		/// ValueTxt Format
		/// </summary>
		public string FormatTypeField
		{
			get
			{
				return _formatTypeField;
			}
			set
			{
				_formatTypeField = value;
			}
		}

		/// <summary>
		/// Whether a zero value is displayed; false by default.
		/// </summary>
		bool _isShowZero;
		/// <summary>
		/// 0 표시여부
		/// </summary>
		public bool IsShowZero
		{
			get
			{
				return _isShowZero;
			}
			set
			{
				_isShowZero = value;
			}
		}
	}	
}
