/*
 * Draws a three-level tree menu entirely by hand: every row is painted through owner drawing.
 * Top-level rows are built from left-cap, tiled-pattern and right-cap bitmaps, second-level rows
 * from a smaller image set, and third-level rows as plain text. Selection handling records the
 * chosen node and its top-level ancestor in two fields. The draw methods read these to give the
 * ancestor's root row the pressed images and the chosen item a highlight colour. Before a new
 * selection the branch holding the old one is collapsed, and afterwards the new node expands
 * unless it is at the deepest level, so one branch stays open at a time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    [ToolboxItem(false)]
    public class SydaZaTreeMenuControl : Melralia.Framework.Windows.UI.BaseUIElements.SpTreeViewBase
    {
        /// <summary>
        /// Image state for the row being drawn; its numeric value is used directly as an index into
        /// the four-entry image arrays.
        /// </summary>
        private State _state = State.Normal;
        private Bitmap[] _treeImage_B_Left = null;
        private Bitmap[] _treeImage_B_Pattern = null;
        private Bitmap[] _treeImage_B_Right = null;
        /// <summary>
        /// Second-level row images, in the order left cap, tiled pattern, right cap.
        /// </summary>
        private Bitmap[] _treeImage_M = null;
        
        /// <summary>
        /// Node from the last AfterSelect, at any level; third-level drawing compares against it to
        /// highlight the chosen item.
        /// </summary>
        private TreeNode SelectedRootNode = null;
        /// <summary>
        /// Top-level ancestor of that node; the matching root row is drawn with the pressed images.
        /// </summary>
        private TreeNode FocusRootNode = null;

        public SydaZaTreeMenuControl()
            : base()
        {
            // OwnerDrawAll hands every pixel of each row to OnDrawNode, so lines, plus/minus
            // glyphs and root lines are switched off.
            base.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            base.ShowLines = false;
            base.ShowPlusMinus = false;
            base.ShowRootLines = false;
            this.BorderStyle = BorderStyle.None;
            // Each row is 36 pixels high; the first- and second-level draw methods take 4 pixels
            // off this before placing the label.
            this.ItemHeight = 36;
            this.FullRowSelect = true;
            base.Scrollable = false;
            // The images must exist before any row is painted, because the draw methods index the
            // arrays without null checks.
            this.InitImage();

            // Double buffering keeps the many single-pixel pattern draws per row from being shown
            // half-finished.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.UpdateStyles();
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);

            this.DrawNode(e.Graphics, e.Bounds, e.Node);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            // For a level-2 node X under level-1 node B under root A, SelectedRootNode becomes X
            // and FocusRootNode becomes A.
            this.SelectedRootNode = e.Node;
            this.FocusRootNode = this.GetFocusRootNode(e.Node);

            // Third-level nodes are left as they are, while roots and second-level nodes open when
            // selected.
            if (e.Node.Level == 2)
            {
                return;
            }

            e.Node.Expand();
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);

            // Nothing is collapsed on the first selection, when no node is selected yet.
            if (e.Node != null && e.Node.TreeView.SelectedNode != null)
            {
                // Moving to a third-level item keeps the current branch open.
                if (e.Node.Level == 2)
                {
                }
                else
                {
                    // For a child selection its parent is closed, and for a root selection the
                    // root itself. For example, with child B1 of root B selected, choosing root C
                    // collapses B.
                    if (e.Node.TreeView.SelectedNode.Level > 0)
                    {
                        e.Node.TreeView.SelectedNode.Parent.Collapse();
                    }
                    else
                    {
                        e.Node.TreeView.SelectedNode.Collapse();
                    }
                }
            }
        }

        protected override void OnNodeMouseHover(TreeNodeMouseHoverEventArgs e)
        {
            base.OnNodeMouseHover(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (_treeImage_B_Left != null)
            {
                _treeImage_B_Left = null;
            }

            if (_treeImage_B_Pattern != null)
            {
                _treeImage_B_Pattern = null;
            }

            if (_treeImage_B_Right != null)
            {
                _treeImage_B_Right = null;
            }

            if (_treeImage_M != null)
            {
                _treeImage_M = null;
            }

            base.Dispose(disposing);
        }
        
        #region Init & Update

        /// <summary>
        /// Disposes every bitmap in each image array and skips arrays that are still null; the
        /// array references stay assigned afterwards.
        /// </summary>
        private void InitImageResource()
        {
            if (_treeImage_B_Left != null)
            {
                foreach (Image img in _treeImage_B_Left)
                {
                    img.Dispose();
                }
            }

            if (_treeImage_B_Pattern != null)
            {
                foreach (Image img in _treeImage_B_Pattern)
                {
                    img.Dispose();
                }
            }

            if (_treeImage_B_Right != null)
            {
                foreach (Image img in _treeImage_B_Right)
                {
                    img.Dispose();
                }
            }

            if (_treeImage_M != null)
            {
                foreach (Image img in _treeImage_M)
                {
                    img.Dispose();
                }
            }
        }

        private void InitImage()
        {
            // Array order follows the State values (0 enabled, 1 down, 2 normal, 3 over), and
            // drawing indexes with the raw State value, so Normal (2) picks the third image.
            this._treeImage_B_Left = new Bitmap[]{
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColLEN),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColLDown),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColLNor),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColLOver)
                };

            this._treeImage_B_Pattern = new Bitmap[]{
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColPatternEN),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColPatternDown),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColPatternNor),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColPatternOver)
                };

            this._treeImage_B_Right = new Bitmap[]{
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColREN),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColRDown),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColRNor),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeBColROver)
                };

            // Second-level rows have a single look, so this array has three entries and is not
            // indexed by State.
            this._treeImage_M = new Bitmap[] {
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeSmallColL),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeSmallColPattern),
                    (Bitmap)MelraliaGraphics.GetImage(ImageEnum.TreeSmallColR)
                };
        }

        private void UpdateImage()
        {
        }

        #endregion

        #region Utils

        /// <summary>
        /// Climbs at most one level, so a level-2 node yields its level-1 parent, not the root.
        /// </summary>
        private TreeNode GetRootNode(TreeNode node)
        {
            TreeNode rootNode = node;

            if (rootNode != null && rootNode.Level > 0)
            {
                rootNode = rootNode.Parent;
            }

            return rootNode;
        }

        private TreeNode GetFocusRootNode(TreeNode node)
        { 
            TreeNode rootNode = node;

            // Walks parents until level 0, so any node returns its top-level ancestor, and null
            // stays null.
            while (rootNode != null && rootNode.Level > 0)
            {
                rootNode = rootNode.Parent;
            }

            return rootNode;
        }

        #endregion
        
        #region DrawNode

        /// <summary>
        /// Chooses the drawing by node depth. Any error is written to debug output instead of
        /// escaping the paint event, so a failing row may be left partly or wholly undrawn.
        /// </summary>
        private void DrawNode(Graphics g, Rectangle r, TreeNode node)
        {
            try
            {
                if (node.Level == 0)
                {
                    DrawNode_LevelZero(g, r, node);
                }
                else if (node.Level == 1)
                {
                    DrawNode_LevelOne(g, r, node);
                }
                else if (node.Level == 2)
                {
                    DrawNode_LevelTwo(g, r, node);
                }
                else
                {
                    // Nodes deeper than level 2 are not supported and end up in the catch below.
                    throw new Exception("NodeLevel은 2를 넘을 수 없습니다.");
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void DrawNode_LevelZero(Graphics g, Rectangle r, TreeNode node)
        {
            // The root containing the selection uses the pressed images (index 1); every other
            // root keeps Normal (index 2).
            if(node == this.FocusRootNode)
            {
                this.ButtonState = State.MouseDown;
            }
            // The label is centred in the row minus its bottom 4 pixels.
            r.Height -= 4;
            using (Brush foreBrush = new SolidBrush(Color.FromArgb(91, 82, 74)))
            {
                g.DrawImage(_treeImage_B_Left[(int)this.ButtonState], new Point(r.X, r.Y));

                // The pattern is tiled one pixel per step between the caps: with a row width of
                // 200, copies go at x 5 through 170 and the right cap at 171.
                for (int i = 5; i < r.Width - 29; i++)
                {
                    g.DrawImage(_treeImage_B_Pattern[(int)this.ButtonState], new Point(i, r.Y));
                }

                g.DrawImage(_treeImage_B_Right[(int)this.ButtonState], new Point(r.Width - 29, r.Y));

                Font boldFont = new Font(this.Font, FontStyle.Bold);//Bold

                StringFormat sf_Selected = new StringFormat();
                sf_Selected.Alignment = StringAlignment.Near;
                sf_Selected.LineAlignment = StringAlignment.Center;
                // The bold label starts 10 pixels in and 2 pixels down.
                r.X += 10;
                r.Y += 2;
                g.DrawString(node.Text, boldFont, foreBrush, r, sf_Selected);
            }

            // Resets the shared state so the next row does not inherit the pressed look.
            this.ButtonState = State.Normal;
        }

        private void DrawNode_LevelOne(Graphics g, Rectangle r, TreeNode node)
        {
            r.Height -= 4;
            using (Brush foreBrush = new SolidBrush(Color.FromArgb(91, 82, 74)))
            {
                // Left cap at 4 pixels in, pattern tiled from x 15 to Width-16, right cap at
                // Width-17; the label then sits 14 pixels in and 2 pixels up.
                g.DrawImage(_treeImage_M[0], new Point(r.X + 4, r.Y));

                for (int i = 15; i < r.Width - 15; i++)
                {
                    g.DrawImage(_treeImage_M[1], new Point(i, r.Y));
                }

                g.DrawImage(_treeImage_M[2], new Point(r.Width - 17, r.Y));

                StringFormat sf_Selected = new StringFormat();
                sf_Selected.Alignment = StringAlignment.Near;
                sf_Selected.LineAlignment = StringAlignment.Center;
                r.X += 14;
                r.Y -= 2;
                g.DrawString(node.Text, this.Font, foreBrush, r, sf_Selected);
            }
        }

        private void DrawNode_LevelTwo(Graphics g, Rectangle r, TreeNode node)
        {
            // Third-level rows draw only text, indented 10 pixels and centred in the row height
            // minus 6.
            Rectangle r1 = r;
            r1.X = r.X + 10;
            r1.Height = r.Height - 6;

            Brush BackBrush = new SolidBrush(Color.FromArgb(91, 82, 74));
            Color itemColor = Color.White;

            // SelectedRootNode holds the selected node itself, so this highlights the chosen item.
            // The text is drawn with BackBrush, which is orange when selected and brown otherwise.
            if (node == this.SelectedRootNode)
            {
                itemColor = Color.FromArgb(255,218,170);
                BackBrush = new SolidBrush(Color.FromArgb(203, 121, 41));
            }

            using (Brush foreBrush = new SolidBrush(itemColor))
            {
                StringFormat sf = new StringFormat();  
                sf.Alignment = StringAlignment.Near;  
                sf.LineAlignment = StringAlignment.Center;  
                g.DrawString(node.Text, this.Font, BackBrush, r1, sf);
            }

            BackBrush.Dispose(); BackBrush = null;
        }

        #endregion

        #region Local Variable

        private State ButtonState
        {
            get { return _state; }
            set { _state = value; }
        }

        #endregion

        /// <summary>
        /// Only Normal and MouseDown are ever assigned by the drawing code, selecting the normal
        /// and pressed image sets.
        /// </summary>
        private enum State
        {
            Normal = 2,
            MouseOver = 3,
            MouseDown = 1,
            Disable = 4
        };
    }
}
