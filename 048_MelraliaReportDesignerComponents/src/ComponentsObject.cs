/*
 * Abstract base for report designer components: it holds geometry in a DzRectangle, designer state
 * (lock, free move, selection, z-order), a parent link and three script strings run through the
 * Jint engine carried by DzPrintInfo. Setters for designer-facing values bracket a change with the
 * UxReport before/after notifications, but only once _initialing has been cleared, which Draw does
 * at the end of a paint. DrawBinding sets _initialing again, runs the start-bind script,
 * optionally paints for the viewer and registers the object with DzPrintInfo. Move,
 * GetPossibleMove and MoveInUxReportViewer apply a delta, optionally snap to the grid, then clamp
 * against the parent or enclosing Report. Subclass clones call FillComponentObjectFields, which
 * also sets SourceObject, the holder of the compiled start-bind script.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Melralia.ReportDesigner;
using Melralia.ReportDesigner.Components.Environment;
using Localization;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.ReportFrame;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Export.Pdf;
using System.Xml.Serialization;
using Jint;
using System.ComponentModel;

namespace Melralia.ReportDesigner.Components
{
	/// <summary>
	/// ComponentsObject
	/// </summary>
	public abstract class ComponentsObject : IComparable, IDisposable
	{
		[XmlIgnore]
		public string imageKey;

		/// <summary>
		/// Exposed through PDFGraphics; Dispose only drops the reference and does not dispose the
		/// graphics object.
		/// </summary>
		protected PdfGraphics _pdfGraphics = null;
        public delegate void LabelPropertyChangeBefore();
        public delegate void LabelPropertyChangeAfter();
		/// <summary>
		/// Guards Dispose(bool) so the release steps run once.
		/// </summary>
		private bool _disposed = false;
        // 모바일 프린트 출력 시 사용 메터리얼 소스 정보
        private EDrawingSources _drawingSources;

        private string _id;
        private string _type;
        /// <summary>
        /// Created in the constructor and replaced by a clone in FillComponentObjectFields, so
        /// clones never share geometry with their source; the move methods change it directly
        /// rather than through the virtual Rectangle property.
        /// </summary>
        protected DzRectangle _rectangle = null;
        private ContextMenuTypes _contextMenuType;
        /// <summary>
        /// Cleared by CheckDataSetting and set to null by Dispose, so ErrorList and WarningList
        /// return null after disposal.
        /// </summary>
        private List<string> _errorList = new List<string>();
        private List<string> _warningList = new List<string>();
		protected bool _editable = true;
		protected string _name = "";
		private string _initializeScript = "";
		private string _startBindScript = "";
		private string _bindScript = "";
        /// <summary>
        /// Compiled start-bind script. RunScriptOnBind reads and writes it only on SourceObject;
        /// clones copy the reference.
        /// </summary>
        private Jint.Expressions.Program _program;
		private int _zOrder = 0;
		private bool _selected = false;
		private bool _lock = false;
        private bool _freeMove = false;
        private bool _wasPrinted;
        [Browsable(false)]
        private int _rowindex;
		private string _currentMajorGroup;
        private string _currentMajorGroupKorean;
		protected bool _isNeedCalculate = true;
		/// <summary>
		/// While true, the Lock, FreeMove and script setters skip the UxReport notifications. Draw
		/// sets it to false, DrawBinding sets it to true, and clones copy it.
		/// </summary>
		[XmlIgnore]
		public bool _initialing = true;
		private ComponentsObject _parent = null;
		private ComponentsObject _sourceObject = null;
		protected DzPoint _absoluteOffset = new DzPoint();
		protected DzPoint _absoluteInViewerOffset = new DzPoint();
		/// <summary>
		/// When true, Draw leaves out the JS marker and DrawBinding paints the object itself;
		/// DrawBinding clears it at the end, so it affects one binding.
		/// </summary>
		[XmlIgnore]
		public bool _isViewerDraw = false;
		[XmlIgnore]
		public bool _isPdfPrint = false;
		/// <summary>
		/// Unlike Parent, this is serialized, so it is the only parent reference that survives XML.
		/// </summary>
		private string _parentID = "";

		/// <summary>
		/// 생성자
		/// </summary>
		public ComponentsObject()
		{
			// The rectangle must exist from construction because Location, Size and the move
			// methods dereference it without a null check.
			ContextMenuType = ContextMenuTypes.CanEditScript | ContextMenuTypes.CanShowPorperty;
			_rectangle = new DzRectangle();
		}

        [Browsable(false)]
        [XmlIgnore]
        public EDrawingSources DrawingSources
        {
            get
            {
                return _drawingSources;
            }
            set
            {
                _drawingSources = value;
            }
        }


        [Browsable(false)]
        [XmlIgnore]
        public List<string> ErrorList
        {
            get
            {
                return this._errorList;
            }
        }
        [Browsable(false)]
        [XmlIgnore]
        public List<string> WarningList
        {
            get
            {
                return this._warningList;
            }
        }
        [Browsable(false)]
        [XmlIgnore]
        public ContextMenuTypes ContextMenuType
		{
			get
			{
				return this._contextMenuType;
			}
			set
			{
				this._contextMenuType = value;
			}
		}
        [Browsable(false)]
        [XmlIgnore]
        public bool WasPrinted
        {
            get
            {
                return _wasPrinted;
            }
            set
            {
                _wasPrinted = value;
            }
        }
        [Browsable(false)]
        [XmlIgnore]
        public int Rows
        {
            get;
            set;
        }
        [Browsable(false)]
        [XmlIgnore]
        public int Cols
        {
            get;
            set;
        }
        [Browsable(false)]
        [XmlIgnore]
        public int RowSpan
        {
            get;
            set;
        }
        [Browsable(false)]
        [XmlIgnore]
        public int ColSpan
        {
            get;
            set;
        }
        /// <summary>
        /// 폼에서 수동으로 페이지 나누기시 인덱스를 저장하기 위한 변수
        /// DrawControlRegion에서 출력시 부족한 공간이 있을 경우 넘기기 위해 사용
        /// </summary>
        [XmlIgnore]
        public int RowIndex
        {
            get
            {
                return this._rowindex;
            }
            set
            {
                _rowindex = value;
            }
        }
        /// <summary>
        /// 다음 페이지로로 넘어 갔을경우를 위한 현재 대항목별인지를 판단하기 위함
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public string CurrentMajorGroup
        {
            get
            {
                return this._currentMajorGroup;
            }
            set
            {
                _currentMajorGroup = value;
            }
        }
        [Browsable(false)]
        [XmlIgnore]
        public string CurrentMajorGroupKorean
        {
            get
            {
                return this._currentMajorGroupKorean;
            }
            set
            {
                _currentMajorGroupKorean = value;
            }
        }
		[Browsable(false)]
		public string ParentID
		{
			get
			{
				return _parentID;
			}
			set
			{
				_parentID = value;
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public ComponentsObject Parent
		{
			get
			{
				return this._parent;			
			}
			set
			{
				_parent = value;
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public ComponentsObject SourceObject
		{
			get
			{
				return this._sourceObject;
			}
			set
			{
				_sourceObject = value;
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public virtual DzPoint AbsoluteOffset
		{
			get
			{
				return this._absoluteOffset;
			}
			set
			{
				_absoluteOffset = value;
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public DzPoint AbsoluteInViewerOffset
		{
			get
			{
				return this._absoluteInViewerOffset;
			}
			set
			{
				_absoluteInViewerOffset = value;
			}
		}

        
        [Browsable(false)]
        [LocalizationDescription("DESCRIPTION_ID")]
        [LocalizationDisplayName("DISPLAYNAME_ID")]
        [LocalizationCategory("CATEGORY_BASIC")]
		public string Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		[LocalizationDisplayName("DISPLAYNAME_HASHCODE")]
		[LocalizationDescription("DESCRIPTION_HASHCODE")]
		[LocalizationCategory("CATEGORY_BASIC")]
		public int HashCode
		{
			get
			{
                return this.GetHashCode();
			}
		}
		/// <summary>
		/// Location reads and writes _rectangle directly while Size goes through this property, so
		/// an override of Rectangle affects Size but not Location.
		/// </summary>
		public virtual DzRectangle Rectangle
		{
			get
			{
				return this._rectangle;
			}
			set
			{
				this._rectangle = value;
			}
		}
		[XmlIgnore]
		[LocalizationDisplayName("DISPLAYNAME_LOCATION")]
		[LocalizationCategory("CATEGORY_LAYOUT")]
		public virtual DzPoint Location
		{
			get
			{
				return this._rectangle.Location;
			}
			set
			{
				this._rectangle.Location = value;
			}
		}
		[LocalizationDisplayName("DISPLAYNAME_SIZE")]
		[XmlIgnore]
		[LocalizationCategory("CATEGORY_LAYOUT")]
		public virtual DzSize Size
		{
			get
			{
				return Rectangle.Size;
			}
			set
			{
				Rectangle.Size = value;
			}
		}

		[LocalizationDisplayName("DISPLAYNAME_TYPE")]
		[ReadOnly(true)]
		[XmlIgnore]
		[LocalizationCategory("CATEGORY_DESIGN")]
		public string Type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}
		
		[LocalizationDisplayName("DISPLAYNAME_NAME")]
		[LocalizationCategory("CATEGORY_DESIGN")]
		[DefaultValue("")]
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				// A new name is silently dropped when it matches an entry in the similar-name
				// list; when the current name is null or empty, any value is accepted without a
				// lookup. For example, renaming a label to "Label2" while "Label2" is in the list
				// leaves the name unchanged.
				bool rstValue = false;
                if (!string.IsNullOrEmpty(this._name))
                {
                    ComponentsObject parent = Parent;
                    List<string> similarNames = null;
					// The lookup scope depends on position: a template searches its own
					// ReportTemplate names, a Report under a template searches Report names under
					// that template, other children of a template search ReportTemplate names, and
					// anything else searches its own runtime type name inside the nearest Report
					// ancestor.
					if (this is ReportTemplate)
					{
                        similarNames = Environment.Common.GetSimilarNameList(this, typeof(ReportTemplate).Name);
					}
					else
					{
                        if (parent is ReportTemplate)
                        {
                            if (this is Report)
                            {
                                similarNames = Environment.Common.GetSimilarNameList(parent, typeof(Report).Name);
                            }
                            else
                            {
                                similarNames = Environment.Common.GetSimilarNameList(parent, typeof(ReportTemplate).Name);
                            }
                        }
                        else
                        {
                            // Walks up Parent links until it reaches a Report, so nested
                            // components are checked against the whole report, not just their
                            // direct container.
                            while (!(parent is Report))
                            {
                                parent = parent.Parent;
                            }
                            similarNames = Environment.Common.GetSimilarNameList(parent, this.GetType().Name);
                        }
					}

                    // Any match sets rstValue; the loop keeps going, but more matches don't change
                    // the result.
                    foreach (string similarName in similarNames)
                    {
                        if (similarName.Equals(value))
                        {
                            rstValue = true;
                        }
                    }
				}

                if (!rstValue)
                {
                    this._name = value;
                }
			}
		}
		[LocalizationDisplayName("DISPLAYNAME_LOCK")]
		[LocalizationCategory("CATEGORY_DESIGN")]
		[DefaultValue(false)]
		[TypeConverter(typeof(YesNoConverter))]
        public bool Lock
        {
            get
            {
                return this._lock;
            }
            // Notifications fire only for a real change and only outside initialization; Before
            // runs ahead of the assignment and After runs after it, so the UxReport sees the old
            // and new states in order.
            set
            {
                if (this._lock != value)
                {
                    if (this._initialing == false)
                    {
						OnlavelPropertyChangeBefore();
                    }
                    this._lock = value;
                    if (this._initialing == false)
                    {
						OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        [LocalizationDisplayName("DISPLAYNAME_FREEMOVE")]
        [LocalizationCategory("CATEGORY_DESIGN")]
		[DefaultValue(false)]
		[TypeConverter(typeof(YesNoConverter))]
        public bool FreeMove
        {
            get
            {
                return this._freeMove;
            }
            set
            {
                if (this._freeMove != value)
                {
                    if (this._initialing == false)
                    {
						OnlavelPropertyChangeBefore();
                    }
                    this._freeMove = value;
                    if (this._initialing == false)
                    {
						OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

		[DefaultValue(true)]
		public virtual bool Editable
		{
			get
			{
				return this._editable;
			}
			set
			{
				this._editable = value;
			}
		}

		[Browsable(false)]
        [XmlIgnore]
        public PdfGraphics PDFGraphics
		{
			get
			{
                return this._pdfGraphics;
			}
			set
			{
                this._pdfGraphics = value;
			}
		}
		[Browsable(false)]
        [DefaultValue(0)]
		public int ZOrder
		{
			get
			{
				return this._zOrder;
			}
			set
			{
				this._zOrder = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public virtual bool Selected
		{
			get
			{
				return this._selected;
			}
			set
			{
				this._selected = value;
			}
		}
		[Browsable(false)]
		[DefaultValue("")]
		public string InitializeScript
		{
			get
			{
				return this._initializeScript;
			}
			set
			{
				if (this._initializeScript != value)
				{
					if (this._initialing == false)
					{
						OnlavelPropertyChangeBefore();
					}
					this._initializeScript = value;
					if (this._initialing == false)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		/// <summary>
		/// XmlSerializer calls ShouldSerializeInitializeScript, so a null or empty script writes no
		/// element at all.
		/// </summary>
		public bool ShouldSerializeInitializeScript()
		{
			bool val = true;
			if (string.IsNullOrEmpty(this._initializeScript))
			{
				val = false;
			}
			return val;
		}
		[Browsable(false)]
		[DefaultValue("")]
		public string StartBindScript
		{
			get
			{
				return this._startBindScript;
			}
			set
			{
				if (this._startBindScript != value)
				{
					if (this._initialing == false)
					{
						OnlavelPropertyChangeBefore();
					}
					this._startBindScript = value;
					// Drops this object's cached compiled program; RunScriptOnBind recompiles on
					// demand.
					this._program = null;
					if (this._initialing == false)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		public bool ShouldSerializeStartBindScript()
		{
			bool val = true;
			if (string.IsNullOrEmpty(this._startBindScript))
			{
				val = false;
			}
			return val;
		}
		[Browsable(false)]
		[DefaultValue("")]
		public string BindScript
		{
			get
			{
				return this._bindScript;
			}
			set
			{
				if (this._bindScript != value)
				{
					if (this._initialing == false)
					{
						OnlavelPropertyChangeBefore();
					}
					this._bindScript = value;
					if (this._initialing == false)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}
		public bool ShouldSerializeBindScript()
		{
			bool val = true;
			if (string.IsNullOrEmpty(this._bindScript))
			{
				val = false;
			}
			return val;
		}

		/// <summary>
		/// With a base count of 0, Tracker draws no handles unless a subclass overrides this.
		/// </summary>
		[Browsable(false)]
		public virtual int HandleCount
		{
			get
			{
				return 0;
			}
		}

		[Browsable(false)]
		public virtual bool CheckDataSetting()
		{
			// The base version only resets both lists and reports success, so an override that
			// calls it starts its checks with empty lists.
			this.ErrorList.Clear();
			this.WarningList.Clear();
			return true;
		}

		public virtual void ResizeCombine()
		{

		}

		/// <summary>
		/// 화면 상에 렌더링하는 Method
		/// </summary>
		/// <param name="e"></param>
        public virtual void Draw(PaintEventArgs e)
        {
			// In the designer, components that carry a start-bind script get a small "JS" tag; x
			// is Right minus the measured text width, so the tag ends flush with the right edge at
			// the top of the rectangle.
			if (this._startBindScript != "" && this._startBindScript != null && !this._isViewerDraw)
			{
				Font tagRenderingFont = new Font("바탕체", 10);
                float xLocation, yLocation;
                String tag = "JS";

                xLocation = this.Rectangle.Right - e.Graphics.MeasureString(tag, tagRenderingFont).Width;
                yLocation = this.Rectangle.Y;

                e.Graphics.DrawString(tag, new Font("바탕체", 10), Brushes.Black, xLocation, yLocation);

			}
            // The first paint ends initialization, so later designer edits through the setters
            // raise UxReport notifications.
            this._initialing = false;
        }

        public virtual void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            // Binding re-enters initialization so property changes made by the start-bind script
            // don't raise designer notifications; in a viewer draw, the Draw call below clears it
            // again.
            this._initialing = true;

            this.RunScriptOnBind(dzPrintInfo);
			if (this._isViewerDraw)
                this.Draw(new PaintEventArgs(dzPrintInfo.Graphics, new System.Drawing.Rectangle()));
            // Only real draws register the component with dzPrintInfo; measuring passes run the
            // script without adding it.
            if (dzPrintInfo.IsRealDraw == true)
                dzPrintInfo.AddComponents(this);

			// Resets viewer mode, so the next binding is a designer-style one unless the flag is
			// set again.
			this._isViewerDraw = false;
        }
        
		#region Method (추상 및 가상메소드)
		public abstract ComponentsObject Clone();
        public virtual Cursor GetHandleCursor(int handleNumber)
        {
             return Cursors.Default;
        }
        public virtual PointF GetHandle(int handleNumber)
        {
            return new PointF(0, 0);
        }
        public virtual RectangleF GetHandleRectangle(int handleNumber)
		{
			PointF point = GetHandle(handleNumber);
            // Builds a 6x6 square centred on the handle point; a handle at (100,50) gives
            // (97,47,6,6).
            return new RectangleF(point.X - 3, point.Y - 3, 6, 6);
		}
        public virtual int HitTest(PointF point)
        {
            // -1 means no hit; GetHitChildComponent treats any value of 0 or more as a hit on this
            // object.
            return -1;
        }
        public virtual ComponentsObject GetHitChildComponent(PointF point)
		{
			if (HitTest(point) >= 0)
			{
				return this;
			}
			return null;
		}
        public virtual void Move(float deltaX, float deltaY)
        {
            // The two-argument overload always snaps to the grid.
            this.Move(deltaX, deltaY, true);
        }
        public virtual void Move(float deltaX, float deltaY, bool moveGap)
        {
            // The starting X is kept so the right-edge clamp can tell whether this move crossed
            // the parent's right edge.
            float baseX = _rectangle.X;
			float baseY = _rectangle.Y;

			// Locked components ignore every move request.
			if (this.Lock == false)
			{
                this._rectangle.X += deltaX;
                this._rectangle.Y += deltaY;

                // Snapping applies only to axes that actually moved, so a purely vertical move
                // keeps an off-grid X.
                if (moveGap)
                {
                    if (deltaX != 0)
                    {
                        this._rectangle.X = Environment.Common.getGridSnapWidth(this._rectangle.X);
                    }
                    if (deltaY != 0)
                    {
                        this._rectangle.Y = Environment.Common.getGridSnapHeight(this._rectangle.Y);
                    }
                }

				// Without free move, X and Y stay at 0 or above. Under a BandObject parent, X is
				// pulled back to the parent's Right only when the move crossed it, and the bottom
				// stays within the parent's height. For example, with band height 100 and object
				// height 20, moving Y to 90 gives bottom 110, so Y becomes 80.
				if (this.FreeMove == false)
				{
					if (this._rectangle.X < 0)
					{
						this._rectangle.X = 0;
					}
					else if (this.Parent is BandObject)
					{
						if (baseX <= this.Parent.Rectangle.Right
							&& this._rectangle.Left > this.Parent.Rectangle.Right)
						{
							this._rectangle.X = Parent.Rectangle.Right;
						}
					}
					if (this._rectangle.Y < 0)
					{
						this._rectangle.Y = 0;
					}
					else if (this.Parent is BandObject
						&& this._rectangle.Bottom > this.Parent.Rectangle.Height)
					{
						this._rectangle.Y = this.Parent.Rectangle.Height - this._rectangle.Height;
					}
				}
				else
				{
					// Free move lets the object leave the parent partly or fully: X may go down to
					// -Width and Y down to -Height, but X past the parent's Right and a bottom
					// below the parent's height are still clamped; Parent is dereferenced here for
					// any parent type.
					if (this._rectangle.X < -(this._rectangle.Width))
					{
						this._rectangle.X = -(this._rectangle.Width);
					}
					else if (this._rectangle.Left > (Parent.Rectangle.Right))
					{
						this._rectangle.X = Parent.Rectangle.Right;
					}
					if (this._rectangle.Y < -(this._rectangle.Height))
					{
						this._rectangle.Y = -(this._rectangle.Height);
					}
					else if (this._rectangle.Bottom > this.Parent.Rectangle.Height)
					{
						this._rectangle.Y = this.Parent.Rectangle.Height - this._rectangle.Height;
					}				
				}
			}
        }
		/// <summary>
		/// Same snapping as Move, but it ignores FreeMove and clamps against the enclosing Report
		/// rather than the direct parent.
		/// </summary>
		public virtual void MoveInUxReportViewer(float deltaX, float deltaY, bool moveGap)
		{
			float baseX = _rectangle.X;
			float baseY = _rectangle.Y;

			if (this.Lock == false)
			{
				this._rectangle.X += deltaX;
				this._rectangle.Y += deltaY;
				if (moveGap)
				{
					if (deltaX != 0)
					{
						this._rectangle.X = Environment.Common.getGridSnapWidth(this._rectangle.X);
					}
					if (deltaY != 0)
					{
						this._rectangle.Y = Environment.Common.getGridSnapHeight(this._rectangle.Y);
					}
				}

				float x = 0;
				float y = 0;
				ComponentsObject parent = this.Parent;
				// Sums the offsets of ControlRegion ancestors to turn local coordinates into
				// report coordinates; the type tests are exact, so subclasses of Report or
				// ControlRegion are not matched.
				while (parent.GetType() != typeof(Report))
				{
					if (parent.GetType() == typeof(ControlRegion))
					{
						x += parent.Rectangle.Left;
						y += parent.Rectangle.Top;
					}
					parent = parent.Parent;
				}
				// For example, inside a ControlRegion at left 30, a move to X = -50 gives -20 in
				// report coordinates, so X becomes -30 and the left edge sits at report x 0.
				if (this._rectangle.X + x < 0)
				{
					this._rectangle.X = -x;
				}
				else if (baseX <= parent.Rectangle.Right
					&& this._rectangle.Left + x > parent.Rectangle.Right)
				{
					this._rectangle.X = parent.Rectangle.Right - x;
				}
				if (this._rectangle.Y + y < 0)
				{
					this._rectangle.Y = -y;
				}
				else if (this._rectangle.Bottom + y > parent.Rectangle.Height)
				{
					this._rectangle.Y = parent.Rectangle.Height - this._rectangle.Height - y;
				}
			}
		}

        /// <summary>
        /// Dry run of Move: it applies the same snapping and clamping, then restores the original
        /// position and returns only the delta that would take effect; a locked object returns
        /// (0,0).
        /// </summary>
        public virtual PointF GetPossibleMove(float deltaX, float deltaY, bool moveGap)
        {
			float baseX = _rectangle.X;
			float baseY = _rectangle.Y;
            if (this.Lock == false)
            {
                this._rectangle.X += deltaX;
                this._rectangle.Y += deltaY;
                if (moveGap)
                {
                    if (deltaX != 0)
                    {
                        this._rectangle.X = Environment.Common.getGridSnapWidth(this._rectangle.X);
                    }
                    if (deltaY != 0)
                    {
                        this._rectangle.Y = Environment.Common.getGridSnapHeight(this._rectangle.Y);
                    }
                }


				if (this.FreeMove == false)
				{
					if (this._rectangle.X < 0)
					{
						this._rectangle.X = 0;
					}
					else if (baseX <= Parent.Rectangle.Right
						&& this._rectangle.Left > Parent.Rectangle.Right)
					{
						this._rectangle.X = Parent.Rectangle.Right;
					}
					if (this._rectangle.Y < 0)
					{
						this._rectangle.Y = 0;
					}
					else if (this._rectangle.Bottom > this.Parent.Rectangle.Height)
					{
						this._rectangle.Y = this.Parent.Rectangle.Height - this._rectangle.Height;
					}				
				}
				else
				{
					if (this._rectangle.X < -(this._rectangle.Width))
					{
						this._rectangle.X = -(this._rectangle.Width); 
					}
					else if (this._rectangle.Left > (Parent.Rectangle.Right))
					{
						this._rectangle.X = Parent.Rectangle.Right;
					}
					if (this._rectangle.Y < -(this._rectangle.Height))
					{
						this._rectangle.Y = -(this._rectangle.Height);
					}
					else if (this._rectangle.Bottom > this.Parent.Rectangle.Height)
					{
						this._rectangle.Y = this.Parent.Rectangle.Height - this._rectangle.Height;
					}			
				}
            }
			// For example, at Y 70 with height 20 and parent height 100, deltaY 20 moves Y to 90,
			// the clamp sets Y to 80, and the result is dy 10; the restore below leaves the object
			// where it was.
			PointF rtValue = new PointF(this._rectangle.X - baseX, this._rectangle.Y - baseY);
			this._rectangle.X = baseX;
			this._rectangle.Y = baseY;
			return rtValue;
        }

		/// <summary>
		/// 섬세하게 움직일때 해당 핸들에 영역을 리턴합니다.
		/// </summary>   
		/// <param name="deltaX">움직인 x값</param>	
		/// <param name="deltaY">움직인 y값</param>	
		/// <param name="handleNumber">2:상단, 6:하단, 8:좌측, 4:우측, 1:좌상단 3:우상단 5:우하단 7:좌하단</param>
		/// <returns>움직임이 수행된 Rectangle을 반환</returns>
		public virtual DzRectangle MoveHandleTo(float deltaX, float deltaY, int handleNumber, bool isIgnoreSnap)
		{
			float left = this.Rectangle.Left;
			float top = this.Rectangle.Top;
			float right = this.Rectangle.Right;
			float bottom = Rectangle.Bottom;

			// Corner handles 1, 3, 5 and 7 move two edges and side handles 2, 4, 6 and 8 move one;
			// any other number returns the current bounds. No minimum is enforced, so dragging
			// left 10 with right 50 through handle 8 by +60 gives width -20, which SetRectangle
			// then rejects.
			switch (handleNumber)
			{
				case 1:
					left += deltaX;
					top += deltaY;
					break;
				case 2:
					top += deltaY;
					break;
				case 3:
					right += deltaX;
					top += deltaY;
					break;
				case 4:
					right += deltaX;
					break;
				case 5:
					right += deltaX;
					bottom += deltaY;
					break;
				case 6:
					bottom += deltaY;
					break;
				case 7:
					left += deltaX;
					bottom += deltaY;
					break;
				case 8:
					left += deltaX;
					break;
			}

			// Returns a new rectangle and leaves this object's bounds untouched; callers apply it
			// with SetRectangle.
			return new DzRectangle(left, top, right - left, bottom - top);
		}

		public virtual bool IntersectsWith(RectangleF rectangle)
		{
			// The base reports no intersection, so rubber-band selection skips a component unless
			// a subclass overrides this.
			return false;
		}
        protected virtual bool PointInObject(PointF point)
        {
            return Rectangle.Contains(point);
        }
        protected virtual bool SetRectangle(float x, float y, float width, float height)
        {
			// A negative width or height leaves the bounds unchanged and returns false; zero is
			// allowed. The values are copied into the existing _rectangle rather than replacing
			// it.
			if (width >= 0 && height >= 0)
			{
				_rectangle.X = x;
				_rectangle.Y = y;
				_rectangle.Width = width;
				_rectangle.Height = height;
				return true;
			}
			return false;
        }
		public virtual bool SetRectangle(DzRectangle rectangle)
        {
			if (rectangle.Width >= 0 && rectangle.Height >= 0)
			{
				_rectangle.X = rectangle.X;
				_rectangle.Y = rectangle.Y;
				_rectangle.Width = rectangle.Width;
				_rectangle.Height = rectangle.Height;
				return true;
			}
			return false;
        }
		public virtual void Tracker(Graphics graphics)
        {
			if (this.Selected)
			{

				Brush brush;

                // The most recently selected object gets magenta handles and other selected
                // objects get blue; a lock overrides both with silver.
                if (this.Equals(Environment.Common.LastSelectedObejct))
					brush = Brushes.Magenta;
				else
					brush = Brushes.Blue;

				if (this.Lock)
				{
					brush = Brushes.Silver;
				}

				// Handle numbers are 1-based, matching the numbering used by MoveHandleTo and
				// GetHandle.
				for (int n = 1; n <= HandleCount; n++) 
				{
					graphics.FillRectangle(brush, GetHandleRectangle(n));
				}
			}
		}
		public virtual void Normalize()
		{

		}
		public virtual IEnumerable<ComponentsObject> GetChildComponent<T>(bool deepSearch)
		{
			// The base has no children, so the enumeration is empty.
			yield break;
		}
        #endregion

		public void SetParent(ComponentsObject bandObject)
		{
            // Same effect as the Parent setter.
            this._parent = bandObject;
		}

		public void ZorderPlus()
		{
			this._zOrder++;
		}

		/// <summary>
		/// 객체가 Draw할때 먼저 실행되는 함수
		/// </summary>
		/// <param name="dzPrintInfo"></param>
		public virtual void RunScriptInit(DzPrintInfo dzPrintInfo)
		{
			// Runs the initialize script with This and dzPrintInfo bound, after a prefix that
			// makes Color refer to System.Drawing.Color. It is compiled from text on each call and
			// has no error handling, so script exceptions reach the caller.
			if (!string.IsNullOrEmpty(this._initializeScript))
			{
				dzPrintInfo.JintEngine.SetParameter("This", this);
				dzPrintInfo.JintEngine.SetParameter("dzPrintInfo", dzPrintInfo);
                string attachCode = "var Color = System.Drawing.Color;" + this._initializeScript;
                dzPrintInfo.JintEngine.Run(attachCode);
			}
		}

		/// <summary>
		/// 객체가 바인드 될때 먼저 처리되는 함수
		/// </summary>
		public virtual void RunScriptOnBind(DzPrintInfo dzPrintInfo)
		{
			// Unlike the init script, the print info is exposed to the script as DataSource and no
			// Color alias is prepended.
			if (!string.IsNullOrEmpty(this._startBindScript))
			{
				dzPrintInfo.JintEngine.SetParameter("This", this);
				dzPrintInfo.JintEngine.SetParameter("DataSource", dzPrintInfo);

				try
				{
                    // The compiled start-bind script is cached on SourceObject, not on this
                    // instance, so clones that share a SourceObject compile once and reuse it. The
                    // cache is cleared when StartBindScript is set on the object holding it.
                    // SourceObject must be non-null here or
                    // the lookup throws, and that throw is caught below and logged like a script
                    // error.
                    if (this.SourceObject._program == null)
                    {
                        this.SourceObject._program = Jint.JintEngine.Compile(this._startBindScript, dzPrintInfo.JintEngine.DebugMode);
                    }
                    dzPrintInfo.JintEngine.Run( this.SourceObject._program );
				}
				catch (System.Exception ex)
				{
					// Failures are logged to the script log instead of being rethrown: a
					// separator, page number, report name and nearest BandObject ancestor (when
					// the report is known), component name, then the exception message; binding of
					// other components continues.
					Environment.Common.AddScript("***************************************");
					Environment.Common.AddScript("PageNumber : " + dzPrintInfo.PageNumber);
					if (dzPrintInfo.globalInfo.Report != null)
					{
						Environment.Common.AddScript("Report : " + dzPrintInfo.globalInfo.Report.Name);
						var tempParent = this.Parent;
						while ((tempParent is BandObject) == false && tempParent != null)
						{
							tempParent = tempParent.Parent;
						}
                        if (tempParent != null)
						{
							Environment.Common.AddScript("Band : " + tempParent.Name);
						}
					}
					Environment.Common.AddScript("Components : " + this.Name);
					Environment.Common.AddScript("");
					Environment.Common.AddScript(ex.Message);
				}
				finally
				{
					// Cleared on success and on failure so the next script run cannot pick up this
					// component or this print info.
					dzPrintInfo.JintEngine.SetParameter("This", (string)null);
					dzPrintInfo.JintEngine.SetParameter("DataSource", (string)null);
				}

			}
		}

		/// <summary>
		/// 객체가 바인드 종료 후 처리되는 스크립트
		/// </summary>
		/// <param name="dzPrintInfo"></param>
		public virtual void RunScriptAfterBind(DzPrintInfo dzPrintInfo)
		{
			// Runs the bind script with This bound and the Color alias, compiled from text on each
			// call and with no error handling, so exceptions reach the caller.
			if (!string.IsNullOrEmpty(this._bindScript))
			{
				dzPrintInfo.JintEngine.SetParameter("This", this);
                string attachCode = "var Color = System.Drawing.Color; " + this._bindScript;
                dzPrintInfo.JintEngine.Run(attachCode);
			}
		}

		/// <summary>
		/// Group moves skip the lock, snapping and FreeMove checks and keep the whole rectangle
		/// inside the parent: horizontally between the parent's X and Right, vertically between 0
		/// and the parent's height. With parent Right 200 and width 50, a move to X 180 gives Right
		/// 230, so X becomes 150.
		/// </summary>
		public virtual void MoveForGroup(float deltaX, float deltaY)
		{
			this._rectangle.X += deltaX;
			this._rectangle.Y += deltaY;
			if (this._rectangle.X < this.Parent.Rectangle.X)
			{
				this._rectangle.X = this.Parent.Rectangle.X;
			}
			else if (this._rectangle.Right > this.Parent.Rectangle.Right)
			{
				this._rectangle.X = this.Parent.Rectangle.Right - this._rectangle.Width;
			}
			if (this._rectangle.Y < 0)
			{
				this._rectangle.Y = 0;
			}
			else if (this._rectangle.Bottom > Parent.Rectangle.Height)
			{
				this._rectangle.Y = Parent.Rectangle.Height - this._rectangle.Height;
			}
		}

		protected virtual void OnlavelPropertyChangeBefore()
		{
			// Without a UxReport, for example outside the designer, property changes raise
			// nothing.
			if (Environment.Common.UxReport != null)
			{
				Environment.Common.UxReport.LabelPropertyChangeBefore();
			}
		}

		protected virtual void OnlavelPropertyChangeAfter()
		{
			if (Environment.Common.UxReport != null)
			{
				Environment.Common.UxReport.LabelpropertyChangeAfter();
			}
		}
		protected virtual void OnlavelPropertyChangeBefore(bool isSaveTable)
		{
			if (Environment.Common.UxReport != null)
			{
				// The shared _isSaveTable flag is true only for the length of the notification
				// call and is reset to false afterward.
				Environment.Common._isSaveTable = true;
				Environment.Common.UxReport.LabelPropertyChangeBefore();
				Environment.Common._isSaveTable = false;
			}
		}
		protected virtual void OnlavelPropertyChangeAfter(bool isSaveTable)
		{
			if (Environment.Common.UxReport != null)
			{
				Environment.Common._isSaveTable = true;
				Environment.Common.UxReport.LabelpropertyChangeAfter();
				Environment.Common._isSaveTable = false;
			}
		}
        public virtual bool ReplaceComponentObjects(ComponentsObject com)
        {
            // The base holds no child collection, so these edit hooks report false to mean nothing
            // was changed.
            return false;
        }
        public virtual bool AddDeletedComponent(ComponentsObject com)
        {
            return false;
        }
        public virtual bool DeleteAddedComponent(ComponentsObject com)
        {
            return false;
        }
        public virtual void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
        {
        }
        public virtual void AddDragAndDropItem(TreeNode dragItem, PointF pointf) 
        {
        }
        public abstract TreeNode SetTreeNode(TreeNode node);

        protected void FillComponentObjectFields(ComponentsObject componentObject)
        {
			// Editable is read through the virtual property, so an overridden value is copied into
			// the clone's field.
			componentObject._editable = this.Editable;
            componentObject._isViewerDraw = this._isViewerDraw;
			componentObject._initialing = this._initialing;
            componentObject._id = this._id;
            componentObject._name = this._name;
            componentObject._initializeScript = this._initializeScript;
            componentObject._startBindScript = this._startBindScript;
            componentObject._bindScript = this._bindScript;
            componentObject._zOrder = this._zOrder;
            componentObject._selected = this._selected;
            componentObject._lock = this._lock;
            // The rectangle and both offsets are cloned so the copy moves on its own; Parent, the
            // compiled program and the drawing sources stay shared references. ContextMenuType,
            // Type, the error and warning lists, PDFGraphics, Rows, Cols and the spans are not
            // copied.
            componentObject._absoluteOffset = (DzPoint)this._absoluteOffset.Clone();
            componentObject._absoluteInViewerOffset = (DzPoint)this._absoluteInViewerOffset.Clone();
            componentObject._parentID = this._parentID;
            componentObject._wasPrinted = this._wasPrinted;
            componentObject._freeMove = this._freeMove;
            componentObject._drawingSources = _drawingSources;
            componentObject._program = this._program;
            componentObject._rowindex = this._rowindex;
            componentObject._currentMajorGroup = this._currentMajorGroup;
            componentObject._currentMajorGroupKorean = this._currentMajorGroupKorean;
			componentObject._isPdfPrint = this._isPdfPrint;
			DzRectangle rectangle = this._rectangle.Clone() as DzRectangle;
            componentObject._rectangle = rectangle;
            componentObject._parent = this._parent;
			// With CreateObject, the clone's SourceObject is this object, so the clone compiles
			// into and reuses the original's cached program. SelfObject makes the clone its own
			// cache holder, and any other setting keeps this object's SourceObject.
			if (Environment.Common.SourceObjectCloneType == CloneType.CreateObject)
			{
				componentObject._sourceObject = this;
			}
			else if (Environment.Common.SourceObjectCloneType == CloneType.SelfObject)
			{
				componentObject._sourceObject = componentObject;
			}
			else
			{
				componentObject._sourceObject = this._sourceObject;
			}
        }
        protected PointF GetAbsolutePoint(PointF point)
        {
            // Converts by subtracting the virtual AbsoluteOffset: the point (120,80) with offset
            // (20,30) gives (100,50).
            return new PointF(point.X - AbsoluteOffset.X, point.Y - AbsoluteOffset.Y);
        }        
        protected RectangleF GetAbsoluteRectangleF(RectangleF rectangleF)
        {
            RectangleF rtValue = rectangleF;

            // RectangleF is a struct, so the offset changes only the local copy and the caller's
            // value stays as it was.
            rtValue.Offset(-AbsoluteOffset.X, -AbsoluteOffset.Y);

            return rtValue;
        }
        public int CompareTo (object obj)
        {
            // Orders by ascending ZOrder, so a sort puts lower layers first; null or a
            // non-ComponentsObject compares as equal (0).
            ComponentsObject cobj = obj as ComponentsObject;
            int result = 0;
            
            if (cobj != null)
            {
                if (cobj.ZOrder == this.ZOrder)
                {
                    result = 0;
                }
                else if (cobj.ZOrder > this.ZOrder)
                {
                    result = -1;
                }
                else
                {
                    result = 1;
                }
            }

            return result;
        }


		protected virtual void Dispose(bool disposing)
		{
			// Runs once. Only the rectangle is disposed; the other members are just released as
			// references, so Rectangle, Location, Size and the move methods fail on null after
			// disposal.
			if (!this._disposed)
            {

				if (disposing)
				{
					if (this._pdfGraphics != null)
					{
						this._pdfGraphics = null;
					}
					this._errorList = null;
					this._warningList = null;
					if (this._rectangle != null)
					{
						this._rectangle.Dispose();
						this._rectangle = null;
					}
					if (this._absoluteOffset != null)
					{
						this._absoluteOffset = null;
					}
					if (this._sourceObject != null)
					{
						this._sourceObject = null;
					}
					if (this._parent != null)
					{
						this._parent = null;
					}
					if (this._program != null)
					{
						this._program = null;	
					}
				}
				this._disposed = true;
			}
		}

		public void Dispose()
		{
			// The public entry always takes the managed path.
			this.Dispose(true);
		}
	}

}
