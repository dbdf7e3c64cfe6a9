/*
 * Lets callers draw content flipped left-to-right inside a target rectangle. On Windows NT 3.1 or
 * later it mirrors the target Graphics directly, changing both the GDI world transform and the
 * GDI+ transform. Otherwise, when mirroring is requested, it hands out an offscreen bitmap
 * Graphics and later draws that bitmap flipped onto the target. Callers draw through VirtualGfx,
 * using VirtualBounds or VirtualPath, whose coordinates are zero-based in the bitmap case. Output
 * only appears on Dispose, which runs Flush to either paint the bitmap or restore the target's
 * transform and graphics mode.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// 컨트롤을 좌우 반전(미러링)된 그림으로 그리기 위한 클래스 입니다.
    /// </summary>
    public sealed class CMirroredDrawer : IDisposable
    {
        /// <summary>
        /// Passed both as the mode for SetGraphicsMode and as the mode argument of
        /// ModifyWorldTransform in TransformGraphics.
        /// </summary>
        const int DEF_ADVANCED_GR_STATE = 2;
        const int DEF_MULTI_MODE = 2;

        /// <summary>
        /// The caller's Graphics; it is never disposed here, and Dispose only drops the reference.
        /// </summary>
        Graphics m_gfxTarget = null;
        /// <summary>
        /// Offscreen Graphics over m_bmpCanvas in bitmap mode, or the target itself when the bounds
        /// were empty; Dispose checks for the latter so it never disposes the caller's Graphics.
        /// </summary>
        Graphics m_gfxCanvas = null;
        Bitmap m_bmpCanvas = null;

        /// <summary>
        /// Target bounds keep the caller's coordinates for the mirror math, while the canvas
        /// rectangle keeps the same size but has its origin moved to 0,0 in bitmap mode.
        /// </summary>
        Rectangle m_rectTargetBounds = Rectangle.Empty;
        Rectangle m_rectCanvas = Rectangle.Empty;

        GraphicsPath m_pathCanvas = null;
        
        bool m_bDrawMirrored = false;                    
        bool m_bOSSupports = false;

        /// <summary>
        /// Graphics mode returned by SetGraphicsMode; zero means the switch failed, and
        /// RestoreGraphics then leaves the target alone.
        /// </summary>
        int m_oldGraphicsMode = 0;
        /// <summary>
        /// Transform of the target saved before mirroring, written back to both GDI and GDI+ by
        /// RestoreGraphics.
        /// </summary>
        Matrix m_oldMatrix = null;

        HandleRef m_gfxHandleWrap;
        IntPtr m_gfxHandle;

        /// <summary>
        /// 가상 Graphics 객체
        /// </summary>
        public Graphics VirtualGfx
        {
            // Callers must draw through this rather than their own Graphics, because in bitmap
            // mode only the offscreen canvas is copied back mirrored.
            get
            {
                if( !NeedBitmap )
                {
                    return m_gfxTarget;
                }
                else
                {
                    return m_gfxCanvas;
                }
            }
        }

        /// <summary>
        /// 가상 영역
        /// </summary>
        public Rectangle VirtualBounds
        {
            get { return m_rectCanvas; }
        }

        /// <summary>
        /// Only the GraphicsPath constructor sets this, to a copy of the path moved to the origin,
        /// so it is null after the Rectangle constructor.
        /// </summary>
        public GraphicsPath VirtualPath
        {
            get { return m_pathCanvas; }
        }

        /// <summary>
        /// 가상 Graphics 클래스를 생성할 것인지 판단함.
        /// </summary>
        bool NeedBitmap
        {
            // True only when mirroring is wanted and the OS check failed, so the transform route
            // is not available.
            get { return !m_bOSSupports && m_bDrawMirrored; }
        }

       /// <summary>
        /// 생성자
       /// </summary>
        private CMirroredDrawer()
        {
            // The OS check runs before Initialize, which depends on it through NeedBitmap.
            m_bOSSupports = IsSupportedByOS();
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="gfxTarget">화면에 출력 할 객체 </param>
        /// <param name="pathTarget">출력 영역 Path</param>
        /// <param name="bDrawMirrored">미러 출력 여부</param>
        public CMirroredDrawer( Graphics gfxTarget, GraphicsPath pathTarget, bool bDrawMirrored)
            : this()
        {
            if( gfxTarget == null )
            {
                throw new ArgumentNullException( "gfxTarget" );
            }

            if( pathTarget == null )
            {
                throw new ArgumentNullException( "pathTarget" );
            }

            // Rectangle.Ceiling rounds each float field up, so bounds (10.2, 5.5, 99.3, 20.1)
            // become (11, 6, 100, 21).
            Rectangle rectBounds = Rectangle.Ceiling( pathTarget.GetBounds() );
            Matrix matrixVirtual = new Matrix();
            // Both X and Y are shifted: a path at top 40 moves to top 0, and its left edge moves
            // to 0 as well, so it matches the zero-based canvas.
            matrixVirtual.Translate( -rectBounds.Left, -rectBounds.Top );
            
            // Cloned so the transform below does not move the caller's path.
            m_pathCanvas = pathTarget.Clone() as GraphicsPath;
            m_pathCanvas.Transform( matrixVirtual );
            
            Initialize( gfxTarget, rectBounds, bDrawMirrored );
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="gfxTarget">화면에 출력 할 객체 </param>
        /// <param name="rectBounds">출력 영역</param>
        /// <param name="bDrawMirrored">미러 출력 여부</param>
        public CMirroredDrawer( Graphics gfxTarget, Rectangle rectBounds, bool bDrawMirrored )
            : this()
        {
            if( gfxTarget == null )
            {
                throw new ArgumentNullException( "gfxTarget" );
            }

            Initialize( gfxTarget, rectBounds, bDrawMirrored );
        }

        /// <summary>
        /// 자원 해체
        /// </summary>
        public void Dispose()
        {
            // Flush must run before the bitmap and canvas are released, since it paints the bitmap
            // or restores the target's transform.
            Flush();
            
            if( m_gfxCanvas != null )
            {
                if( m_gfxCanvas != m_gfxTarget )
                {
                    m_gfxCanvas.Dispose();
                }
                m_gfxCanvas = null;
            }

            if( m_bmpCanvas != null )
            {
                m_bmpCanvas.Dispose();
                m_bmpCanvas = null;
            }

            if( m_oldMatrix != null )
            {
                m_oldMatrix.Dispose();
                m_oldMatrix = null;
            }

            m_gfxTarget = null;
            m_pathCanvas = null;

            GC.SuppressFinalize(this );
        }

        /// <summary>
        /// 클래스 초기화
        /// </summary>
        private void Initialize( Graphics gfxTarget, Rectangle rectBounds, bool bDrawMirrored )
        {
            if( gfxTarget == null )
            {
                throw new ArgumentNullException( "gfxTarget" );
            }

            m_gfxTarget = gfxTarget;
            m_bDrawMirrored = bDrawMirrored;
            m_rectTargetBounds = rectBounds;
            m_rectCanvas = rectBounds;
            
            if( NeedBitmap )                        // 가상 화면이 필요하면 연다.
            {
                // An empty or negative size cannot back a Bitmap, so no canvas is made and drawing
                // goes straight to the target unmirrored; Flush then draws nothing because
                // m_bmpCanvas stays null.
                if( rectBounds.Width > 0 && rectBounds.Height > 0 )
                {                    
                    m_bmpCanvas = new Bitmap( rectBounds.Width, rectBounds.Height, m_gfxTarget ); 
                }
                
                if( m_bmpCanvas == null )
                {
                    m_gfxCanvas = m_gfxTarget;
                }
                else
                {
                    m_gfxCanvas = Graphics.FromImage( m_bmpCanvas );
                }

                // Bitmap coordinates start at 0,0, so callers using VirtualBounds draw in the
                // bitmap's own space.
                m_rectCanvas.X = 0;
                m_rectCanvas.Y = 0;
            }
            else
            {
                if( m_bOSSupports && m_bDrawMirrored )  // 가상 화면이 필요 없으면 Matrix를 이용한다.
                {
                    TransformGraphics();
                }
            }
        }

        /// <summary>
        /// 화면 속성 변형 가능한 운영체제인지 확인
        /// </summary>
        private bool IsSupportedByOS()
        {
            // Requires the NT platform and version 3.1 or above: 6.1 passes, 3.0 fails, and any
            // non-NT platform fails regardless of version.
            OperatingSystem os = Environment.OSVersion;
            bool bOsSupports = false;
            
            bool bCheckVersion = ( os.Version.Major > 3 || ((os.Version.Major == 3)  && (os.Version.Minor >= 1)) );

            if( os.Platform == PlatformID.Win32NT )
            {
                if( bCheckVersion )
                {
                    bOsSupports = true;
                }                
            }
            
            return bOsSupports;
        }

        /// <summary>
        /// 화면 속성(좌우 반전)을 변경 시킴.
        /// </summary>
        private void TransformGraphics()
        {
            if( m_bOSSupports && m_bDrawMirrored )
            {
                // The GDI+ Transform getter returns a copy, so this keeps the pre-mirror state for
                // RestoreGraphics.
                m_oldMatrix = m_gfxTarget.Transform;
                // While the HDC is held the Graphics cannot be used, so both branches below
                // release it before m_gfxTarget is touched again.
                m_gfxHandle = m_gfxTarget.GetHdc();
                m_gfxHandleWrap = new HandleRef( m_gfxTarget, m_gfxHandle );
                m_oldGraphicsMode = NativeMethods.SetGraphicsMode( m_gfxHandleWrap, DEF_ADVANCED_GR_STATE );

                if( m_oldGraphicsMode != 0 )
                {
                    // The mirror maps x to -x + 2X + Width, flipping about the bounds' centre:
                    // with X 10 and Width 100, x 10 lands at 110 and x 110 lands at 10.
                    float fXMagnitude = (m_bDrawMirrored == true) ? -1 : 1;
                    float fTranslateX = (m_bDrawMirrored == true) ? 2 * m_rectTargetBounds.X + m_rectTargetBounds.Width : 0;                    

                    NativeMethods.XFORM xform = new NativeMethods.XFORM();
                    xform.eM11 = fXMagnitude;
                    xform.eM12 = 0;
                    xform.eM21 = 0;
                    xform.eM22 = 1;
                    xform.eDx = fTranslateX;
                    xform.eDy = 0;
             
                    NativeMethods.ModifyWorldTransform( m_gfxHandleWrap, xform, DEF_ADVANCED_GR_STATE );
                    m_gfxTarget.ReleaseHdc( m_gfxHandle );

                    // The same flip is applied to the GDI+ transform, so drawing through the HDC
                    // and drawing through Graphics calls both come out mirrored.
                    Matrix matrix = new Matrix( fXMagnitude, 0, 0, 1, fTranslateX, 0 );
                    m_gfxTarget.MultiplyTransform(matrix);
                }
                else
                {
                    m_gfxTarget.ReleaseHdc( m_gfxHandle );
                }
            }            
        }

        /// <summary>
        /// 화면 형식 원복
        /// </summary>
        private void RestoreGraphics()
        {
            if( m_bOSSupports && m_bDrawMirrored && m_oldGraphicsMode != 0 )
            {
                NativeMethods.XFORM xform = new NativeMethods.XFORM();

                // Matrix.Elements is ordered like the XFORM fields, so the world transform is set
                // back to exactly what the target had before mirroring.
                xform.eM11 = m_oldMatrix.Elements[0];
                xform.eM12 = m_oldMatrix.Elements[1];
                xform.eM21 = m_oldMatrix.Elements[2];
                xform.eM22 = m_oldMatrix.Elements[3];
                xform.eDx = m_oldMatrix.Elements[4];
                xform.eDy = m_oldMatrix.Elements[5];

                NativeMethods.SetWorldTransform( m_gfxHandleWrap, xform );
                // The graphics mode is reset after the world transform, then the GDI+ transform
                // gets the saved matrix back.
                NativeMethods.SetGraphicsMode( m_gfxHandleWrap, m_oldGraphicsMode );

                m_gfxTarget.Transform = m_oldMatrix;
            }
        }
                
        /// <summary>
        /// 화면에 그림을 그림
        /// </summary>
        private void Flush()
        {
            if( NeedBitmap )
            {
                if( m_bmpCanvas != null )
                {
                    // Flip about the bounds: x maps to -x + Right + Left, so with Left 10 and
                    // Right 110 the bitmap's left edge lands at 110 and it is drawn mirrored into
                    // the same rectangle.
                    Matrix matrixOld = m_gfxTarget.Transform;
                    Matrix matrix = new Matrix( -1, 0, 0, 1, m_rectTargetBounds.Right + m_rectTargetBounds.Left, 0);
                    m_gfxTarget.MultiplyTransform(matrix);
                    m_gfxTarget.DrawImage( m_bmpCanvas, m_rectTargetBounds );
                    // Puts the caller's transform back so later drawing on the target is not
                    // flipped.
                    m_gfxTarget.Transform = matrixOld;   
                }
            }
            else
            {
                if( m_bOSSupports )
                {
                    RestoreGraphics();
                }
            }
        }
    }
}
