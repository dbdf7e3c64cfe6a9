using System.Drawing;
using System.Drawing.Drawing2D;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
	/// <summary>
	/// Summary description for BevelledProgressPainter.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(BevelledProgressPainter), "Icons.BevelledProgressPainter.ico")]
	public class BevelledProgressPainter : AbstractProgressPainter
	{
		/// <summary>
		/// Both constructors set this through Color, so it is never null when painting.
		/// </summary>
		private ColorRange bender;

		/// <summary>
		/// Constructor
		/// </summary>
		public BevelledProgressPainter()
		{			
			Color = Color.FromArgb(151, 151, 234);
		}

        /// <summary>
        /// Constructor
        /// </summary>
		public BevelledProgressPainter(Color color)
		{			
			Color = color;
		}
		
		/// <summary>
		/// Gets or sets the base progress color
		/// </summary>
		[System.ComponentModel.Category("Appearance"), 
		 System.ComponentModel.Description("Gets or sets the base progress color"),
		 System.ComponentModel.Browsable(true)]
		public Color Color 
		{ 
			get 
			{ 
				return bender.BaseColor;			
			}
			set
			{
				// This is rebuilt before FireChange so listeners read the new shades.
				bender = new ColorRange(value);
				FireChange();
			}
		}

		override protected void PaintThisProgress(Rectangle box, Graphics g)
		{			
			// Below two pixels wide, the inner bevel lines would cross or run backwards.
			if( box.Width < 2 ) return;
			// The one-pixel offsets below assume device pixels.
			g.PageUnit = GraphicsUnit.Pixel;

			Rectangle boxB = new Rectangle(box.X, box.Y, box.Width, box.Height);
			try
			{boxB.Height -= 1; boxB.Width -= 1;} catch{}
			using (SolidBrush b = new SolidBrush(bender.BaseColor))
			{g.FillRectangle(b, boxB);}
						
			// Shrinking by one makes Right and Bottom the last pixel inside the area. For X=0,
			// Width=10, Right becomes 9, so the outer edges stay within the fill.
			box = new Rectangle(box.X, box.Y, box.Width - 1, box.Height - 1);	
			using (Pen p = new Pen(bender.Light, 1f))// first inner top or left border
			{
				g.DrawLine(p, box.X + 1, box.Y + 1, box.Right - 1, box.Y + 1);
				g.DrawLine(p, box.X + 1, box.Y + 1, box.X + 1, box.Bottom - 1);
			}
			using (Pen p = new Pen(bender.Lighter, 1f))// first outer top or left border
			{
				g.DrawLine(p, box.X, box.Y, box.Right, box.Y);
				g.DrawLine(p, box.X, box.Y, box.X, box.Bottom);
			}
			using (Pen p = new Pen(bender.Dark, 1f))// first inner bottom or right border			
			{	
				g.DrawLine(p, box.X + 1, box.Bottom - 1 , box.Right - 1, box.Bottom - 1);
				g.DrawLine(p, box.Right - 1, box.Y + 1, box.Right - 1, box.Bottom - 1);
			}
			using (Pen p = new Pen(bender.Darker, 1f))// first outer bottom or right border			
			{	
				g.DrawLine(p, box.X, box.Bottom , box.Right, box.Bottom);
				g.DrawLine(p, box.Right, box.Y, box.Right, box.Bottom);				
			}
			if( gloss != null )
			{ gloss.PaintGloss(box, g); }
		}
	}
}
