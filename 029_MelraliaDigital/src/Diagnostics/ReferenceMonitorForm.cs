/*
 * Collects objects handed to AddTarget and shows each one as a root node in a tree, with its
 * reference-type fields and, for container controls, its child controls beneath it. Every node
 * holds its object only through a weak reference, so checking a node shows whether the object has
 * been collected. AddTarget may be called from any thread: it enqueues the target on a queue with
 * its own worker thread, whose handler calls Add, and Add invokes _Add on the UI thread to build
 * the nodes. The nodes built by _Add are kept in two places: m_NodeIndexOfRoot, which the check
 * timer and the cleanup buttons use, and the flat list m_전체노드목록, which the search walks. A regex
 * collection filter decides whether a target is taken at all, and the checked names in the filter
 * form decide which roots are shown; the collection filter settings are saved to and restored from
 * an ini file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// Runs on the UI thread except for AddTarget and the queue handlers; every tree and list field
	/// below is touched only on the UI thread, after Add has marshalled the call there.
	/// </summary>
	internal sealed class ReferenceMonitorForm : FormBase
	{
		#region 멤버 변수
        /// <summary>
        /// Tag on every item this form enqueues; OnDequeued ignores items with any other name and
        /// leaves them unhandled.
        /// </summary>
        private readonly string DIPATCH_ID = "Melralia.Digital.Diagnostics.Reference";
        /// <summary>
        /// Carries (name, target) pairs from AddTarget callers to the queue's worker thread, which
        /// passes them on to Add.
        /// </summary>
        private readonly WaitingQueue<NameValue> m_DispatchQueue;
        /// <summary>
        /// Lives only during construction: the constructor blocks on it until the queue thread
        /// signals that it has started, then closes it and sets it to null.
        /// </summary>
        private AutoResetEvent m_DispatchQueueStartingEvent;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_GCCollect강제호출;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 내부항목검사ToolStripMenuItem;

        private System.Windows.Forms.ToolStripButton toolStripButton_전체검사;
        /// <summary>
        /// Root most recently added, or added again, by _Add; it is painted yellow, and the
        /// previous one loses its yellow when a new one takes its place.
        /// </summary>
        private WeakTreeNode m_CreatedNode;
        /// <summary>
        /// Node under the mouse, kept so that hovering over the same node again does not check it
        /// again.
        /// </summary>
        private WeakTreeNode m_MouseHoveredNode;
        /// <summary>
        /// The one node whose text currently ends with the "&lt;" marker set by Check.
        /// </summary>
        private WeakTreeNode m_CheckingNode;
        /// <summary>
        /// Every node in creation order, depth first, including the "= Fields =" and "= Controls ="
        /// group nodes and roots hidden by the display filter; the search runs over it by index, so
        /// each removal from the tree must also remove the node here.
        /// </summary>
        private readonly IList<WeakTreeNode> m_전체노드목록 = new List<WeakTreeNode>();
        /// <summary>
        /// Roots keyed by the target's GetHashCode at the time it was added; a later target with
        /// the same hash code reuses the existing root and only gets the yellow highlight again.
        /// </summary>
        private readonly IDictionary<int, WeakTreeNode> m_NodeIndexOfRoot = new Dictionary<int, WeakTreeNode>();
        private System.Windows.Forms.ToolStripButton toolStripButton_모두펼치기;
        private System.Windows.Forms.ToolStripButton toolStripButton_모두접기;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.ToolStripMenuItem 컨트롤목록갱신ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_소멸된참조제거;
        private System.Windows.Forms.ToolStripButton toolStripButton_시작중지;
        private System.Windows.Forms.ToolStripButton toolStripButton_모두지우기;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_검색어;
        private System.Windows.Forms.ToolStripButton toolStripButton_이전검색;
        private System.Windows.Forms.ToolStripButton toolStripButton_이후검색;
        private System.Windows.Forms.ToolStripButton toolStripButton_표시필터;
        /// <summary>
        /// Its Items hold every root name seen so far, and its CheckedItems hold the names that are
        /// displayed.
        /// </summary>
        private ReferenceFilterForm m_FilterForm;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_수집필터;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_검색;
        private ToolStripButton toolStripButton_수집필터;
        /// <summary>검색 시작 전에 선택되어 있던 Node</summary>
        private WeakTreeNode m_순간검색전선택되어있던Node;
        /// <summary>검색된 Node</summary>
        private WeakTreeNode m_검색된Node;
		#endregion

		/// <summary>
		/// The handlers are attached before Start so that OnThreadStarting is sure to reach
		/// DispatchQueue_OnThreadStarting on the new thread.
		/// </summary>
		public ReferenceMonitorForm()
		{
			this.InitializeComponent();

            this.m_DispatchQueue = new WaitingQueue<NameValue>(true);
            this.m_DispatchQueue.OnThreadStarting += this.DispatchQueue_OnThreadStarting;
            this.m_DispatchQueue.OnDequeued += this.DispatchQueue_OnDequeued;
            this.m_DispatchQueueStartingEvent = new AutoResetEvent(false);
            this.m_DispatchQueue.Start(true);
            // Blocks until the queue thread calls Set, so the form is never used before its
            // dispatch thread is running.
            this.m_DispatchQueueStartingEvent.WaitOne(Timeout.Infinite, true);
            this.m_DispatchQueueStartingEvent.Close();
            // Set to null after closing, because the starting handler tests for null before it
            // calls Set.
            this.m_DispatchQueueStartingEvent = null;

            // Owned by this form, so WinForms minimizes and closes it along with this form.
            this.m_FilterForm = new ReferenceFilterForm();
            this.m_FilterForm.Owner = this;
		}

        /// <summary>
        /// Runs on the queue's thread: names the thread and releases the constructor that is
        /// waiting on the event.
        /// </summary>
        private void DispatchQueue_OnThreadStarting(object sender, EventArgs e)
        {
            Thread.CurrentThread.Name = "Dispatch Queue";
            if (null != this.m_DispatchQueueStartingEvent) this.m_DispatchQueueStartingEvent.Set();
        }

        /// <summary>
        /// Runs on the queue's thread; the item's Value is the inner NameValue of name and target
        /// built by AddTarget.
        /// </summary>
        private void DispatchQueue_OnDequeued(object sender, DequeuedEventArgs<NameValue> e)
        {
            if (!this.DIPATCH_ID.Equals(e.Item.Name)) return;

            // Marks the item as consumed by this form before the target is forwarded.
            e.Handled = true;

            NameValue nv = e.Item.Value as NameValue;
            this.Add(nv.Name, nv.Value);
        }

		/// <summary>로드되었을 때 발생합니다.</summary>
		protected override void OnLoad(EventArgs e)
		{
            // Docks the window to the top of the screen at the full height of the working area,
            // and starts it minimized while collection is off (the start/stop button still shows
            // its initial "시작").
            this.Location = new Point(this.Location.X, 0);
            this.Height = Screen.GetWorkingArea(this).Height;
            if (toolStripButton_시작중지.Text == "시작") this.WindowState = FormWindowState.Minimized;

			base.OnLoad(e);
		}

        /// <summary>
        /// Runs once, after the form is shown. It restores the collection filter and refreshes the
        /// filter captions.
        /// </summary>
        private void OnShownAfter()
        {
            표시필터상태표시갱신();

            using (IniFile iniFile = IniFile.New("ReferenceMonitor.ini"))
            {
                // Convert.ToBoolean expects "True" or "False", the form written by
                // Checked.ToString() in OnFormClosing.
                this.toolStripButton_수집필터.Checked = Convert.ToBoolean(iniFile["Filter", "수집 필터 적용"]);
                this.toolStripTextBox_수집필터.Text = iniFile["Filter", "수집 필터"];
                // Setting Checked in code does not raise Click, so the handler is called directly
                // to bring the caption and colour in line with the restored state.
                toolStripButton_수집필터_Click(null, null);
            }
        }

        /// <summary>폼이 표시되었을 때 발생합니다.</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // A one-shot 1 ms timer puts OnShownAfter after the Shown processing, on the next pass
            // of the message loop.
            System.Windows.Forms.Timer shownTimer = new System.Windows.Forms.Timer();
            shownTimer.Interval = 1;
            shownTimer.Tick += shownTimer_Tick;
            shownTimer.Start();
        }

        private void shownTimer_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer shownTimer = sender as System.Windows.Forms.Timer;
            // Detaches and stops the timer so that it fires only once.
            shownTimer.Tick -= shownTimer_Tick;
            shownTimer.Stop();

            this.OnShownAfter();
        }

        /// <summary>사이즈가 변경될 때 발생합니다.</summary>
        protected override void OnSizeChanged( EventArgs e )
        {
            base.OnSizeChanged( e );
            // The null checks cover size changes raised before InitializeComponent has created the
            // text boxes; each box is kept 100 pixels narrower than the form.
            if ( this.toolStripTextBox_검색어 != null )
            {
                this.toolStripTextBox_검색어.Width = this.Width - 100;
            }
            if (toolStripTextBox_수집필터 != null)
            {
                toolStripTextBox_수집필터.Width = Width - 100;
            }
        }

        /// <summary>
        /// Closes the filter form and saves the collection filter on every close attempt; a close
        /// started by the user is then cancelled and the window is minimized instead, so the
        /// collected tree is kept.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            m_FilterForm.Close();

            using (IniFile iniFile = IniFile.New("ReferenceMonitor.ini"))
            {
                iniFile["Filter", "수집 필터 적용" ] = this.toolStripButton_수집필터.Checked.ToString();
                iniFile["Filter", "수집 필터"] = this.toolStripTextBox_수집필터.Text;
            }

            // Close 버튼으로 종료되는 경우, 최소화한다.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.WindowState = FormWindowState.Minimized;
                e.Cancel = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Stops the dispatch thread only once the form has really closed; a close cancelled in
            // OnFormClosing never gets here.
            this.m_DispatchQueue.Stop();
        }
        
        /// <summary>
        /// Lets outside callers wrap several UpdateContents calls in one BeginUpdate/EndUpdate
        /// pair.
        /// </summary>
        public void BeginUpdate()
        {
            this.treeView.BeginUpdate();
        }
        
        /// <summary>
        /// Shows (bFiltered true) or hides every root whose name is strName. A hidden root stays in
        /// m_NodeIndexOfRoot and m_전체노드목록, so the timer, the cleanup and the search still see it; a
        /// root shown again goes to the end of the root list.
        /// </summary>
        public void UpdateContents(string strName, bool bFiltered)
        {
            TreeNodeCollection rootNodes = this.treeView.Nodes;
            IList checkedItems = this.m_FilterForm.CheckedItems;

            foreach (WeakTreeNode node in this.m_NodeIndexOfRoot.Values)
            {
                if (node.Name == strName)
                {
                    if (bFiltered)
                    {
                        // A TreeNodeCollection throws when given a node that is already in a tree,
                        // so only roots that are missing are added.
                        if (!rootNodes.Contains(node))
                        {
                            this.treeView.Nodes.Add(node);
                        }
                    }
                    else
                    {
                        node.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// The filter counts as in effect when fewer names are checked than listed; for example, 5
        /// listed with 4 checked gives the red "적용 중" caption.
        /// </summary>
        private void 표시필터상태표시갱신()
        {
            표시필터상태표시갱신(this.m_FilterForm.CheckedItems.Count != this.m_FilterForm.Items.Count);
        }

        internal void 표시필터상태표시갱신(bool b적용중)
        {

            if (b적용중)
            {
                this.toolStripButton_표시필터.Text = "표시 필터 - 적용 중";
                this.toolStripButton_표시필터.ToolTipText = "수집된 참조 중 필터링된 일부 항목만 표시되고 있습니다.";
                this.toolStripButton_표시필터.ForeColor = Color.Red;
            }
            else
            {
                this.toolStripButton_표시필터.Text = "표시 필터 - 해제 중";
                this.toolStripButton_표시필터.ToolTipText = "수집된 모든 참조 항목이 표시되고 있습니다.";
                this.toolStripButton_표시필터.ForeColor = Color.Black;
            }
        }
        
        /// <summary>
        /// Brings every root in line with the filter form's checked names, then refreshes the
        /// filter caption.
        /// </summary>
        public void UpdateContents()
        {
            TreeNodeCollection rootNodes = this.treeView.Nodes;
            IList checkedItems = this.m_FilterForm.CheckedItems;
            foreach (WeakTreeNode node in this.m_NodeIndexOfRoot.Values)
            {
                if (checkedItems.Contains(node.Name))
                {
                    if (!rootNodes.Contains(node))
                    {
                        this.treeView.Nodes.Add(node);
                    }
                }
                else
                {
                    node.Remove();
                }
            }

            this.표시필터상태표시갱신();
        }
        
        public void EndUpdate()
        {
            this.treeView.EndUpdate();
        }

        /// <summary>
        /// Can be called from any thread. While the start/stop button reads "시작", collection is off
        /// and the target is dropped; otherwise it is wrapped in an outer NameValue tagged with
        /// DIPATCH_ID.
        /// </summary>
        public void AddTarget(string strName, object target)
        {
            if (this.toolStripButton_시작중지.Text == "시작") return;

            this.m_DispatchQueue.Enqueue(new NameValue(this.DIPATCH_ID, new NameValue(strName, target)));
        }
        
		/// <summary>
		/// Called from the queue thread; Invoke runs this method again on the UI thread and blocks
		/// the queue thread until _Add is done. A target that arrives while the form is disposed,
		/// or before its handle exists (Invoke throws InvalidOperationException), is silently
		/// dropped.
		/// </summary>
		private void Add(string strName, object target)
		{
            try
            {
                if (this.treeView.InvokeRequired)
                {
                    try
                    {
                        this.treeView.Invoke(new AddCallback(this.Add), new object[] { strName, target });
                    }
                    catch (ObjectDisposedException)
                    {
                        
                    }
                }
                else
                {
                    this._Add(strName, target);
                }
            }
            catch (System.InvalidOperationException) { }
		}

        /// <summary>
        /// A name not yet listed in the filter form counts as displayed; a listed name is displayed
        /// only if it is checked. _Add calls this before registering a new name, so a brand-new
        /// root is always shown.
        /// </summary>
        private bool 표시필터검사(string strName)
        {
            if (m_FilterForm.Items.Contains(strName))
            {
                return m_FilterForm.CheckedItems.Contains(strName);
            }
            return true;
        }

        /// <summary>
        /// With the filter on, Regex.IsMatch looks for the pattern anywhere in the name: the
        /// pattern "Form$" takes "App.LoginForm" but not "FormHelper". An empty pattern matches
        /// every name.
        /// </summary>
        private bool 수집필터검사(string strName)
        {
            if (!toolStripButton_수집필터.Checked) return true;

            return System.Text.RegularExpressions.Regex.IsMatch(strName, toolStripTextBox_수집필터.Text);
        }

		/// <summary>
		/// Must run on the UI thread. A null target is ignored, and an empty name falls back to the
		/// target type's full name.
		/// </summary>
		private void _Add(string strName, object target)
		{
			if (target == null) return;

            Type targetType = target.GetType();
            // 테스트 프레임워크에서 사용하는 AssemblyName을 하드코딩함.
            if (targetType.AssemblyQualifiedName.Contains("iFrameworkTestHost")) return;
            string rootNodeName = string.IsNullOrEmpty(strName) ? targetType.FullName : strName;

            if (!this.수집필터검사(rootNodeName)) return;

			this.treeView.BeginUpdate();
			try
			{
				WeakTreeNode rootNode;
                // The same value becomes TargetHashCode in the WeakTreeNode constructor, which the
                // cleanup button uses to remove the dictionary entry.
                int hashCode = target.GetHashCode();
				if (!this.m_NodeIndexOfRoot.TryGetValue(hashCode, out rootNode))
				{
					rootNode = new WeakTreeNode(target);
					rootNode.Name = rootNodeName;
					// The text is the name followed by target.ToString() in parentheses; for
					// example, name "Orders" and a ToString of "X" give "Orders(X)".
					rootNode.Text = string.Format("{0}({1})", rootNode.Name, target);

                    TreeNodeCollection rootNodes = this.treeView.Nodes;

                    if (this.표시필터검사(rootNode.Name))
                    {
                        rootNodes.Add(rootNode);
                    }
					// The root enters the flat list and the index even when the display filter
					// hides it.
					this.m_전체노드목록.Add(rootNode);
					this.m_NodeIndexOfRoot.Add(hashCode, rootNode);
                    
                    this.m_FilterForm.Add(rootNode.Name);
                    this.표시필터상태표시갱신();

                    // Returns instance and static fields, public and non-public; FlattenHierarchy
                    // adds only the public and protected static fields of base types, so private
                    // fields declared in base classes are not listed.
                    FieldInfo[] fields = targetType.GetFields(BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);

                    if (null != fields && fields.Length > 0)
					{
						// A group node with a null target starts grey with Check false, so Check
						// never marks it. It is removed again when no field produced a child, for
						// example when every field is a value type.
						WeakTreeNode fieldRootNode = new WeakTreeNode(null);
						fieldRootNode.Text = "= Fields =";
						rootNode.Nodes.Add(fieldRootNode);
						this.m_전체노드목록.Add(fieldRootNode);

						foreach (FieldInfo fieldInfo in fields)
						{
							this.Add(fieldRootNode, target, fieldInfo);
                        }
                        if (fieldRootNode.Nodes.Count <= 0)
                        {
                            fieldRootNode.Remove();
                            this.m_전체노드목록.Remove(fieldRootNode);
                        }
					}

                    {
                        // Must be attached to rootNode before UpdateControls, which finds the
                        // target through this node's Parent; it is removed again unless the target
                        // is a ContainerControl that has children.
                        WeakTreeNode controlRootNode = new WeakTreeNode(null);
                        controlRootNode.Text = "= Controls =";
                        rootNode.Nodes.Add(controlRootNode);
                        this.m_전체노드목록.Add(controlRootNode);

                        this.UpdateControls(controlRootNode);
                        if (controlRootNode.Nodes.Count <= 0)
                        {
                            controlRootNode.Remove();
                            this.m_전체노드목록.Remove(controlRootNode);
                        }
                    }
				}

                // Clears the old highlight only if it is still yellow, so a node repainted in the
                // meantime keeps its colour.
                if (this.m_CreatedNode != null && this.m_CreatedNode.BackColor == Color.Yellow)
                {
                    this.m_CreatedNode.BackColor = Color.Empty;
                }
				this.m_CreatedNode = rootNode;
			}
			finally
			{
                // Also runs for a duplicate target, so the existing root is highlighted again.
                this.m_CreatedNode.BackColor = Color.Yellow;
				this.treeView.EndUpdate();

                // The periodic check timer, the tree buttons and the search strip stay off until
                // the first target arrives.
                if (!this.timer.Enabled) this.timer.Enabled = true;
                if (!this.toolStrip2.Enabled) this.toolStrip2.Enabled = true;
                if (!this.toolStripButton_전체검사.Enabled) this.toolStripButton_전체검사.Enabled = true;
                if (!this.toolStripButton_모두펼치기.Enabled) this.toolStripButton_모두펼치기.Enabled = true;
                if (!this.toolStripButton_모두접기.Enabled) this.toolStripButton_모두접기.Enabled = true;
                if (!this.toolStripTextBox_검색어.Enabled) this.toolStripTextBox_검색어.Enabled = true;
			}
		}
        
		/// <summary>
		/// Adds one child node for a field. A field that cannot be read remotely shows the
		/// exception message in place of the value. The type test uses the runtime type when there
		/// is a value, so an object field holding a boxed int is skipped, while a null string field
		/// is shown as "m_Name(System.String) : null".
		/// </summary>
		private void Add(WeakTreeNode node, object target, FieldInfo fieldInfo)
		{
            object value = null;
            string errorMessage = null;

            try
            {
                value = fieldInfo.GetValue(target);
            }
            catch (System.Runtime.Remoting.RemotingException e)
            {
                errorMessage = e.Message;
            }

			Type type = (value != null) ? value.GetType() : fieldInfo.FieldType;
			if (type.IsValueType) return;	// 값형식인 경우에는 리턴한다.

			// The node holds the field value weakly, so the tree does not keep it alive; a null
			// value makes the node grey and uncheckable.
			WeakTreeNode fieldNode = new WeakTreeNode(value);
			fieldNode.Name = fieldInfo.Name;
			fieldNode.Text = string.Format("{0}({1}) : {2}", fieldNode.Name, type, value == null ? (string.IsNullOrEmpty(errorMessage) ? "null" : errorMessage) : value);

			node.Nodes.Add(fieldNode);
			this.m_전체노드목록.Add(fieldNode);
		}

        /// <summary>
        /// Adds the control and then, recursively, every descendant in pre-order, appending each to
        /// the flat list in the same order.
        /// </summary>
        private void Add(WeakTreeNode node, Control childControl)
        {
            WeakTreeNode controlNode = new WeakTreeNode(childControl);
            controlNode.Name = childControl.Name;
            controlNode.Text = string.Format("{0}({1})", controlNode.Name, childControl.GetType().Name);

            node.Nodes.Add(controlNode);
            this.m_전체노드목록.Add(controlNode);

            Control.ControlCollection childControls = childControl.Controls;
            if (childControls.Count > 0)
            {
                foreach (Control temp in childControls)
                {
                    this.Add(controlNode, temp);
                }
            }
        }

        /// <summary>
        /// Collects the children before removing them, because removing inside the foreach would
        /// change node.Nodes while it is being enumerated. Grandchildren are cleared first by the
        /// recursion. The node itself stays.
        /// </summary>
        private void RemoveChilds(WeakTreeNode node)
        {
            IList<WeakTreeNode> childs = new List<WeakTreeNode>();

            foreach (WeakTreeNode child in node.Nodes)
            {
                if (child.Nodes.Count > 0)
                {
                    this.RemoveChilds(child);
                }
                childs.Add(child);
            }
            
            foreach (WeakTreeNode removeNode in childs)
            {
                removeNode.Remove();
                this.m_전체노드목록.Remove(removeNode);
            }
        }

        /// <summary>
        /// Rebuilds the control list under a "= Controls =" node from its parent root's target. A
        /// target that is not a ContainerControl, or one that has been collected, leaves any
        /// existing children untouched.
        /// </summary>
        private void UpdateControls(WeakTreeNode controlRootNode)
        {
            if (controlRootNode == null) return;

            Control targetControl = (controlRootNode.Parent as WeakTreeNode).Target as ContainerControl;
            if (targetControl != null)
            {

                if (controlRootNode.Nodes.Count > 0)
                {
                    this.RemoveChilds(controlRootNode);
                }

                Control.ControlCollection childControls = targetControl.Controls;
                if (childControls.Count > 0)
                {
                    foreach (Control temp in childControls)
                    {
                        this.Add(controlRootNode, temp);
                    }
                }
            }
        }

        /// <summary>
        /// Only nodes created with a live target have Check set. The "&lt;" marker moves from the
        /// node marked before to this one, and a node whose target is gone turns light grey. With
        /// bRecursive the walk still passes through group nodes, checking their children.
        /// </summary>
        private void Check(WeakTreeNode node, bool bExpand, bool bRecursive)
        {
            if (node == null) return;
            if (node.Check)
            {
                if ( this.m_CheckingNode != null && this.m_CheckingNode.Text.EndsWith("<") )
                {
                    this.m_CheckingNode.Text = this.m_CheckingNode.Text.TrimEnd('<');
                }

                this.m_CheckingNode = node;
                this.m_CheckingNode.Text += "<";

                if ( this.m_CheckingNode.Target == null )
                {
                    this.m_CheckingNode.ForeColor = Color.LightGray;
                }
            }
            
            // With bExpand the node is also selected; callers that step through many nodes end
            // with the last one selected.
            if ( bExpand ) this.treeView.SelectedNode = node;
            if (bRecursive)
            {
                foreach (WeakTreeNode childNode in node.Nodes)
                {
                    this.Check(childNode, bExpand, bRecursive);
                }
            }
        }
        
		/// <summary>
		/// Checks one displayed root every 5000 ms. The timer is off while the tick runs and is
		/// turned on again in finally, so ticks never overlap. An empty tree returns before the try
		/// and leaves the timer off until the next _Add turns it on.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			this.timer.Enabled = false;

            if (this.treeView.Nodes.Count <= 0) return;
            // Copies the roots so that the dictionary may change while this tick runs.
            IList<WeakTreeNode> target = new List<WeakTreeNode>(this.m_NodeIndexOfRoot.Values);
            try
            {
                if (target.Count <= 0) return;

                WeakTreeNode nextNode = null;
                WeakTreeNode rootNode = null;
                WeakTreeNode checkingNode = timer.Tag as WeakTreeNode;
                // Round-robin over roots. Tag holds the last root checked. For example, with 4
                // roots and Tag at index 1, this tick starts at index 2 and goes on past the end
                // back to index 1. If the Tag root has been removed, IndexOf gives -1 and the tick
                // starts at 0.
                int currentIndex = (checkingNode == null) ? 0 : (target.IndexOf(checkingNode) + 1);
                for (int i = currentIndex, count = target.Count; i < currentIndex + count; i++)
                {
                    checkingNode = target[i % count];
                    if (rootNode == null)
                    {
                        rootNode = checkingNode;
                    }
                    else if (rootNode == checkingNode)
                    {
                        // 순환현상. 원래 Node와 같다는 것은 한 바퀴 돌았다는 뜻.
                        break;
                    }

                    if (this.표시필터검사(checkingNode.Name))
                    {
                        nextNode = checkingNode;
                        break;
                    }
                }
                if (nextNode != null)
                {
                    // Nothing is found only when the display filter hides every root.
                    timer.Tag = nextNode;
                    Check(nextNode, false, false);
                }
            }
            finally
            {
                timer.Enabled = true;
            }
		}

        /// <summary>
        /// A plain click on the tree removes the search highlight.
        /// </summary>
        private void treeView_Click(object sender, EventArgs e)
        {
            this.검색결과표시(null);
        }
        
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Makes a right click select the node, so the context menu commands act on the node
            // that was clicked.
            this.treeView.SelectedNode = e.Node;
        }

        private void treeView_KeyUp(object sender, KeyEventArgs e)
        {
            // Focus comes first so that the Enter handler records the selected node as the anchor
            // before the text change starts a search that includes it.
            if (e.Control && e.KeyCode == Keys.F)
            {
                TreeNode node = this.treeView.SelectedNode;
                if (node != null)
                {
                    this.toolStripTextBox_검색어.Focus();
                    this.toolStripTextBox_검색어.Text = node.Text;
                }
            }
        }

        private void treeView_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Checks a node once each time the mouse enters it; MouseLeave clears the field so
            // that a new hover checks it again.
            if (e.Node == m_MouseHoveredNode) return;
            this.m_MouseHoveredNode = e.Node as WeakTreeNode;
            Check(m_MouseHoveredNode, false, false);
        }

        private void treeView_MouseLeave(object sender, EventArgs e)
        {
            this.m_MouseHoveredNode = null;
        }
        
        private void toolStripButton_GCCollect강제호출_Click(object sender, EventArgs e)
        {
            // The second Collect also frees objects released by finalizers; targets freed this way
            // read as null on the next Check.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Checks every displayed root, but not its children, and keeps both check commands
        /// disabled while it runs.
        /// </summary>
        private void toolStripButton_전체검사_Click(object sender, EventArgs e)
        {
            using (new Progress(this, "전체 항목을 검사하고 있습니다."))
            {
                this.toolStripButton_전체검사.Enabled = 내부항목검사ToolStripMenuItem.Enabled = false;
                this.treeView.BeginUpdate();
                try
                {
                    var node = this.m_NodeIndexOfRoot.Values;
                    foreach (var item in node)
                    {
                        if (this.표시필터검사(item.Name))
                        {
                            Check(item, true, false);
                        }
                    }
                }
                finally
                {
                    this.toolStripButton_전체검사.Enabled = 내부항목검사ToolStripMenuItem.Enabled = true;
                    this.treeView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Two passes, because entries cannot be removed from m_NodeIndexOfRoot while it is being
        /// enumerated. Each root whose target has been collected leaves the tree, the flat list,
        /// the index (under its saved TargetHashCode) and the filter form. Child nodes under a live
        /// root are kept even if their targets died.
        /// </summary>
        private void toolStripButton_소멸된참조제거_Click(object sender, EventArgs e)
        {
            this.treeView.BeginUpdate();
            try
            {
                IList<WeakTreeNode> removeNodes = new List<WeakTreeNode>();
                foreach (WeakTreeNode node in this.m_NodeIndexOfRoot.Values)
                {
                    if (node.Target == null)
                    {
                        removeNodes.Add(node);
                    }
                }

                foreach (WeakTreeNode node in removeNodes)
                {
                    this.RemoveChilds(node);
                    node.Remove();
                    this.m_전체노드목록.Remove(node);
                    this.m_NodeIndexOfRoot.Remove(node.TargetHashCode);
                    this.m_FilterForm.Remove(node.Name);
                }
            }
            finally
            {
                this.treeView.EndUpdate();
            }
        }

        /// <summary>
        /// Checks the selected node and all of its descendants; with nothing selected, Check
        /// returns at once.
        /// </summary>
        private void 내부항목검사ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStripButton_전체검사.Enabled = 내부항목검사ToolStripMenuItem.Enabled = false;
            this.treeView.BeginUpdate();
            try
            {
                this.Check(this.treeView.SelectedNode as WeakTreeNode, true, true);
            }
            finally
            {
                this.toolStripButton_전체검사.Enabled = 내부항목검사ToolStripMenuItem.Enabled = true;
                this.treeView.EndUpdate();
            }
        }

        private void toolStripButton_모두지우기_Click(object sender, EventArgs e)
        {
            this.treeView.BeginUpdate();
            try
            {
                // Clears the tree, both collections and every node reference, so that no field
                // still points at a removed node.
                this.treeView.Nodes.Clear();
                this.m_전체노드목록.Clear();
                this.m_NodeIndexOfRoot.Clear();
                this.m_CreatedNode = null;
                this.m_MouseHoveredNode = null;
                this.m_CheckingNode = null;
                this.m_순간검색전선택되어있던Node = null;
                this.m_검색된Node = null;
                this.m_FilterForm.ResetCount();
            }
            finally
            {
                this.treeView.EndUpdate();
            }
        }

        private void toolStripButton_모두펼치기_Click(object sender, EventArgs e)
        {
            this.treeView.BeginUpdate();
            try
            {
                this.treeView.ExpandAll();
            }
            finally
            {
                this.treeView.EndUpdate();
            }
        }

        private void toolStripButton_모두접기_Click(object sender, EventArgs e)
        {
            this.treeView.BeginUpdate();
            try
            {
                this.treeView.CollapseAll();
            }
            finally
            {
                this.treeView.EndUpdate();
            }
        }
        
        #region 검색 관련

        /// <summary>검색된 Node</summary>
        private void 검색결과표시(WeakTreeNode 검색된Node)
        {
            if (this.m_검색된Node != null)
            {
                this.m_검색된Node.ForeColor = this.m_검색된Node.Target != null ? this.m_검색된Node.이전ForeColor : Color.LightGray;
                this.m_검색된Node.BackColor = this.m_검색된Node.이전BackColor;
                this.m_검색된Node.이전ForeColor = Color.Empty;
                this.m_검색된Node.이전BackColor = Color.Empty;
            }

            this.m_검색된Node = 검색된Node;
            if (this.m_검색된Node != null)
            {
                this.m_검색된Node.이전ForeColor = this.m_검색된Node.ForeColor;
                this.m_검색된Node.이전BackColor = this.m_검색된Node.BackColor;

                this.m_검색된Node.ForeColor = Color.White;
                this.m_검색된Node.BackColor = Color.Black;

                for (TreeNode parentNode = this.m_검색된Node.Parent; parentNode != null; parentNode = parentNode.Parent)
                {
                    if (parentNode.IsExpanded) continue;
                    parentNode.Expand();
                }

            }
        }

        /// <summary>
        /// Scans the flat list backwards from the node just before startNode to the first node, or
        /// from the last node when startNode is null. The match test is String.Contains, which is
        /// ordinal and case-sensitive. It returns the number of matches found and highlights the
        /// nearest one: with startNode at index 6 and matches at 2 and 4, it returns 2 and
        /// highlights index 4. When nothing matches, the highlight is cleared.
        /// </summary>
        private int 이전검색( string str검색어, WeakTreeNode startNode )
        {
            if ( this.m_전체노드목록.Count == 0 || string.IsNullOrEmpty( str검색어 ) ) return 0;
            int nFoundcnt = 0;
            WeakTreeNode 검색된Node검색먼저된Node = null;

            int i;
            if ( startNode != null )
            {
                i = this.m_전체노드목록.IndexOf( startNode );
            }
            else
            {
                i = this.m_전체노드목록.Count;
            }
            
            for (; i > 0; i--)
            {
                var node = this.m_전체노드목록[i - 1];
                if (node.Text.Contains(str검색어))
                {
                    ++nFoundcnt;
                    if (검색된Node검색먼저된Node == null)
                    {
                        검색된Node검색먼저된Node = node;
                    }
                }
            }

            this.검색결과표시(검색된Node검색먼저된Node);

            return nFoundcnt;
        }

        /// <summary>
        /// Scans forwards to the end of the list, starting at startNode when b현재노드포함 is true and at
        /// the node after it otherwise; with startNode at index 6 in a list of 10, a false flag
        /// scans 7 to 9. If startNode is not in the list, IndexOf gives -1 and the scan starts at 0
        /// or -1.
        /// </summary>
        private int 이후검색( string str검색어, WeakTreeNode startNode, bool b현재노드포함 )
        {
            if ( this.m_전체노드목록.Count == 0 || string.IsNullOrEmpty( str검색어 ) ) return 0;
            int nFoundcnt = 0;
            WeakTreeNode 검색된Node검색먼저된Node = null;

            int nCnt = this.m_전체노드목록.Count;
            int i;

            if ( startNode != null )
            {
                i = this.m_전체노드목록.IndexOf( startNode );
                if ( !b현재노드포함 )
                {
                    ++i;
                }
            }
            else
            {
                i = 0;
            }

            for ( ; i < nCnt; i++ )
            {
                var node = this.m_전체노드목록[i ];
                if ( node.Text.Contains( str검색어 ) )
                {
                    ++nFoundcnt;
                    if ( 검색된Node검색먼저된Node == null )
                    {
                        검색된Node검색먼저된Node = node;
                    }
                }
            }

            this.검색결과표시( 검색된Node검색먼저된Node );

            return nFoundcnt;
        }

        #endregion 검색 관련

        /// <summary>
        /// Searches as the user types, always from the node that was selected when the box got
        /// focus and including that node, so each keystroke searches again from the same anchor.
        /// </summary>
        private void toolStripTextBox_검색어_TextChanged( object sender, EventArgs e )
        {
            string str검색어 = this.toolStripTextBox_검색어.Text;

            if ( !string.IsNullOrEmpty( str검색어 ) )
            {

                this.이후검색( str검색어 , this.m_순간검색전선택되어있던Node, true );
            }
            else
            {
                this.검색결과표시( null );
            }
        }

        private void toolStripTextBox_검색어_KeyPress( object sender, KeyPressEventArgs e )
        {

        }

        /// <summary>
        /// Records the anchor for the incremental search; Leave drops it again.
        /// </summary>
        private void toolStripTextBox_검색어_Enter( object sender, EventArgs e )
        {
            this.toolStripTextBox_검색어.BorderStyle = BorderStyle.Fixed3D;

            this.m_순간검색전선택되어있던Node = this.treeView.SelectedNode as WeakTreeNode;
        }

        private void toolStripTextBox_검색어_Leave( object sender, EventArgs e )
        {
            this.toolStripTextBox_검색어.BorderStyle = BorderStyle.None;

            this.m_순간검색전선택되어있던Node = null;
        }

        private void toolStripButton_이전검색_Click( object sender, EventArgs e )
        {
            // Continues from the last hit, or from the selected node when nothing is highlighted
            // yet.
            int nFound = this.이전검색( this.toolStripTextBox_검색어.Text, this.m_검색된Node == null ? this.treeView.SelectedNode as WeakTreeNode : this.m_검색된Node );
            if ( nFound == 0 )
            {
                this.ShowMessage("더 이상 찾지 못하였습니다.");
            }
        }

        private void toolStripButton_이후검색_Click( object sender, EventArgs e )
        {
            int nFound = this.이후검색( this.toolStripTextBox_검색어.Text, this.m_검색된Node == null ? this.treeView.SelectedNode as WeakTreeNode : this.m_검색된Node, false );
            if ( nFound == 0 )
            {
                this.ShowMessage("더 이상 찾지 못하였습니다.");
            }
        }
        
		/// <summary>
		/// Hides the message overlay and enables the main toolbar again, which ShowMessage
		/// disabled.
		/// </summary>
		private void label_Message_Click(object sender, EventArgs e)
		{
			this.label_Message.Visible = false;
			this.toolStrip1.Enabled = true;
        }
        
		/// <summary>
		/// Covers the tree with the message and disables the main toolbar until the label is
		/// clicked.
		/// </summary>
		private void ShowMessage(string strMessage)
		{
			this.label_Message.Text = strMessage;
			this.label_Message.Visible = true;
			this.toolStrip1.Enabled = false;
		}

        private void 컨트롤목록갱신ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WeakTreeNode selectedNode = this.treeView.SelectedNode as WeakTreeNode;
            // Matches the group node by its exact text; UpdateControls then reads the root above
            // it.
            if (selectedNode == null || !"= Controls =".Equals(selectedNode.Text))
            {
                ShowMessage("'= Controls =' 노드를 선택한 후 다시 시도해 주세요.");
                return;
            }

            UpdateControls(selectedNode);
        }

        private void toolStripButton_시작중지_Click(object sender, EventArgs e)
        {
            // "시작" means stopped (AddTarget drops targets) and "중지" means collecting; the title
            // follows the same state.
            toolStripButton_시작중지.Text = toolStripButton_시작중지.Text == "시작" ? "중지" : "시작";
            this.Text = string.Format("Reference View - {0}", toolStripButton_시작중지.Text == "시작" ? "중지되었습니다" : "시작되었습니다");
        }

        private void toolStripButton_표시필터_Click(object sender, EventArgs e)
        {
            // Shows the filter form again even if it was hidden or minimized, and brings it to the
            // front.
            this.m_FilterForm.Visible = true;
            this.m_FilterForm.WindowState = FormWindowState.Normal;
            this.m_FilterForm.Activate();
        }

        /// <summary>
        /// CheckOnClick toggles Checked before Click is raised, so the caption and colour follow
        /// the new state; OnShownAfter also calls this handler after restoring the state.
        /// </summary>
        private void toolStripButton_수집필터_Click(object sender, EventArgs e)
        {
            if (this.toolStripButton_수집필터.Checked)
            {
                this.toolStripButton_수집필터.Text = "수집 필터 - 적용 중";
                this.toolStripButton_수집필터.ToolTipText = string.Format("필터링된 참조만 수집되고 있습니다.{0}(이 필터는 정규식을 지원합니다)", Environment.NewLine);
                this.toolStripButton_수집필터.ForeColor = Color.Red;
            }
            else
            {
                this.toolStripButton_수집필터.Text = "수집 필터 - 해제 중";
                this.toolStripButton_수집필터.ToolTipText = string.Format("모든 참조가 수집되고 있습니다.{0}(이 필터는 정규식을 지원합니다)", Environment.NewLine);
                this.toolStripButton_수집필터.ForeColor = Color.Black;
            }
        }

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The search strip, the check and expand/collapse buttons and the check timer all start
		/// off; _Add turns them on when the first target arrives.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceMonitorForm));
			this.treeView = new System.Windows.Forms.TreeView();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.내부항목검사ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.컨트롤목록갱신ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton_시작중지 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_GCCollect강제호출 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_전체검사 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_소멸된참조제거 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_모두지우기 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_모두펼치기 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_모두접기 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_표시필터 = new System.Windows.Forms.ToolStripButton();
			this.label_Message = new System.Windows.Forms.Label();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel_검색 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripButton_이전검색 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_이후검색 = new System.Windows.Forms.ToolStripButton();
			this.toolStripTextBox_검색어 = new System.Windows.Forms.ToolStripTextBox();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton_수집필터 = new System.Windows.Forms.ToolStripButton();
			this.toolStripTextBox_수집필터 = new System.Windows.Forms.ToolStripTextBox();
			this._panel_Contents.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panel_Caption
			// 
			this._panel_Caption.Size = new System.Drawing.Size(726, 26);
			// 
			// _panel_Contents
			// 
			this._panel_Contents.Controls.Add(this.label_Message);
			this._panel_Contents.Controls.Add(this.treeView);
			this._panel_Contents.Location = new System.Drawing.Point(2, 103);
			this._panel_Contents.Size = new System.Drawing.Size(726, 398);
			// 
			// treeView
			// 
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeView.ContextMenuStrip = this.contextMenuStrip;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.FullRowSelect = true;
			this.treeView.HotTracking = true;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.ShowNodeToolTips = true;
			this.treeView.Size = new System.Drawing.Size(726, 398);
			this.treeView.TabIndex = 0;
			this.treeView.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.treeView_NodeMouseHover);
			this.treeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyUp);
			this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
			this.treeView.MouseLeave += new System.EventHandler(this.treeView_MouseLeave);
			this.treeView.Click += new System.EventHandler(this.treeView_Click);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.내부항목검사ToolStripMenuItem,
            this.컨트롤목록갱신ToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(167, 48);
			// 
			// 내부항목검사ToolStripMenuItem
			// 
			this.내부항목검사ToolStripMenuItem.Name = "내부항목검사ToolStripMenuItem";
			this.내부항목검사ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.내부항목검사ToolStripMenuItem.Text = "내부 항목 검사";
			this.내부항목검사ToolStripMenuItem.Click += new System.EventHandler(this.내부항목검사ToolStripMenuItem_Click);
			// 
			// 컨트롤목록갱신ToolStripMenuItem
			// 
			this.컨트롤목록갱신ToolStripMenuItem.Name = "컨트롤목록갱신ToolStripMenuItem";
			this.컨트롤목록갱신ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.컨트롤목록갱신ToolStripMenuItem.Text = "컨트롤 목록 갱신";
			this.컨트롤목록갱신ToolStripMenuItem.Click += new System.EventHandler(this.컨트롤목록갱신ToolStripMenuItem_Click);
			// 
			// timer
			// 
			this.timer.Interval = 5000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_시작중지,
            this.toolStripSeparator5,
            this.toolStripButton_GCCollect강제호출,
            this.toolStripSeparator4,
            this.toolStripButton_전체검사,
            this.toolStripSeparator6,
            this.toolStripButton_소멸된참조제거,
            this.toolStripSeparator3,
            this.toolStripButton_모두지우기,
            this.toolStripButton_모두펼치기,
            this.toolStripButton_모두접기,
            this.toolStripSeparator1,
            this.toolStripButton_표시필터});
			this.toolStrip1.Location = new System.Drawing.Point(2, 28);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(726, 25);
			this.toolStrip1.TabIndex = 1;
			// 
			// toolStripButton_시작중지
			// 
			this.toolStripButton_시작중지.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_시작중지.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.toolStripButton_시작중지.ForeColor = System.Drawing.Color.Red;
			this.toolStripButton_시작중지.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_시작중지.Image")));
			this.toolStripButton_시작중지.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_시작중지.Name = "toolStripButton_시작중지";
			this.toolStripButton_시작중지.Size = new System.Drawing.Size(38, 22);
			this.toolStripButton_시작중지.Text = "시작";
			this.toolStripButton_시작중지.Click += new System.EventHandler(this.toolStripButton_시작중지_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_GCCollect강제호출
			// 
			this.toolStripButton_GCCollect강제호출.BackColor = System.Drawing.Color.Yellow;
			this.toolStripButton_GCCollect강제호출.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_GCCollect강제호출.ForeColor = System.Drawing.Color.Black;
			this.toolStripButton_GCCollect강제호출.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_GCCollect강제호출.Image")));
			this.toolStripButton_GCCollect강제호출.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_GCCollect강제호출.Name = "toolStripButton_GCCollect강제호출";
			this.toolStripButton_GCCollect강제호출.Size = new System.Drawing.Size(123, 22);
			this.toolStripButton_GCCollect강제호출.Text = "GC.Collect 강제 호출";
			this.toolStripButton_GCCollect강제호출.Click += new System.EventHandler(this.toolStripButton_GCCollect강제호출_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_전체검사
			// 
			this.toolStripButton_전체검사.BackColor = System.Drawing.Color.Khaki;
			this.toolStripButton_전체검사.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_전체검사.Enabled = false;
			this.toolStripButton_전체검사.ForeColor = System.Drawing.Color.Black;
			this.toolStripButton_전체검사.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_전체검사.Image")));
			this.toolStripButton_전체검사.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_전체검사.Name = "toolStripButton_전체검사";
			this.toolStripButton_전체검사.Size = new System.Drawing.Size(63, 22);
			this.toolStripButton_전체검사.Text = "전체 검사";
			this.toolStripButton_전체검사.Click += new System.EventHandler(this.toolStripButton_전체검사_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_소멸된참조제거
			// 
			this.toolStripButton_소멸된참조제거.BackColor = System.Drawing.Color.LemonChiffon;
			this.toolStripButton_소멸된참조제거.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_소멸된참조제거.ForeColor = System.Drawing.Color.Black;
			this.toolStripButton_소멸된참조제거.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_소멸된참조제거.Image")));
			this.toolStripButton_소멸된참조제거.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_소멸된참조제거.Name = "toolStripButton_소멸된참조제거";
			this.toolStripButton_소멸된참조제거.Size = new System.Drawing.Size(103, 22);
			this.toolStripButton_소멸된참조제거.Text = "소멸된 참조 제거";
			this.toolStripButton_소멸된참조제거.Click += new System.EventHandler(this.toolStripButton_소멸된참조제거_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_모두지우기
			// 
			this.toolStripButton_모두지우기.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_모두지우기.ForeColor = System.Drawing.Color.Black;
			this.toolStripButton_모두지우기.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_모두지우기.Image")));
			this.toolStripButton_모두지우기.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_모두지우기.Name = "toolStripButton_모두지우기";
			this.toolStripButton_모두지우기.Size = new System.Drawing.Size(75, 22);
			this.toolStripButton_모두지우기.Text = "모두 지우기";
			this.toolStripButton_모두지우기.Click += new System.EventHandler(this.toolStripButton_모두지우기_Click);
			// 
			// toolStripButton_모두펼치기
			// 
			this.toolStripButton_모두펼치기.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_모두펼치기.Enabled = false;
			this.toolStripButton_모두펼치기.ForeColor = System.Drawing.Color.Black;
			this.toolStripButton_모두펼치기.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_모두펼치기.Image")));
			this.toolStripButton_모두펼치기.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_모두펼치기.Name = "toolStripButton_모두펼치기";
			this.toolStripButton_모두펼치기.Size = new System.Drawing.Size(75, 22);
			this.toolStripButton_모두펼치기.Text = "모두 펼치기";
			this.toolStripButton_모두펼치기.Click += new System.EventHandler(this.toolStripButton_모두펼치기_Click);
			// 
			// toolStripButton_모두접기
			// 
			this.toolStripButton_모두접기.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_모두접기.Enabled = false;
			this.toolStripButton_모두접기.ForeColor = System.Drawing.Color.Black;
			this.toolStripButton_모두접기.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_모두접기.Image")));
			this.toolStripButton_모두접기.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_모두접기.Name = "toolStripButton_모두접기";
			this.toolStripButton_모두접기.Size = new System.Drawing.Size(63, 22);
			this.toolStripButton_모두접기.Text = "모두 접기";
			this.toolStripButton_모두접기.Click += new System.EventHandler(this.toolStripButton_모두접기_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton_표시필터
			// 
			this.toolStripButton_표시필터.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_표시필터.ForeColor = System.Drawing.Color.Black;
			this.toolStripButton_표시필터.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_표시필터.Image")));
			this.toolStripButton_표시필터.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_표시필터.Name = "toolStripButton_표시필터";
			this.toolStripButton_표시필터.Size = new System.Drawing.Size(63, 22);
			this.toolStripButton_표시필터.Text = "표시 필터";
			this.toolStripButton_표시필터.Click += new System.EventHandler(this.toolStripButton_표시필터_Click);
			// 
			// label_Message
			// 
			this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label_Message.Font = new System.Drawing.Font("굴림", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label_Message.Location = new System.Drawing.Point(0, 0);
			this.label_Message.Name = "label_Message";
			this.label_Message.Size = new System.Drawing.Size(726, 398);
			this.label_Message.TabIndex = 2;
			this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_Message.Visible = false;
			this.label_Message.Click += new System.EventHandler(this.label_Message_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.BackColor = System.Drawing.Color.White;
			this.statusStrip.Location = new System.Drawing.Point(2, 501);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(726, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 3;
			// 
			// toolStrip2
			// 
			this.toolStrip2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.toolStrip2.Enabled = false;
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_검색,
            this.toolStripButton_이전검색,
            this.toolStripButton_이후검색,
            this.toolStripTextBox_검색어});
			this.toolStrip2.Location = new System.Drawing.Point(2, 53);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(726, 25);
			this.toolStrip2.TabIndex = 3;
			// 
			// toolStripLabel_검색
			// 
			this.toolStripLabel_검색.ForeColor = System.Drawing.Color.Black;
			this.toolStripLabel_검색.Name = "toolStripLabel_검색";
			this.toolStripLabel_검색.Size = new System.Drawing.Size(31, 22);
			this.toolStripLabel_검색.Text = "검색";
			// 
			// toolStripButton_이전검색
			// 
			this.toolStripButton_이전검색.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_이전검색.ForeColor = System.Drawing.Color.Red;
			this.toolStripButton_이전검색.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_이전검색.Image")));
			this.toolStripButton_이전검색.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_이전검색.Margin = new System.Windows.Forms.Padding(50, 1, 0, 2);
			this.toolStripButton_이전검색.Name = "toolStripButton_이전검색";
			this.toolStripButton_이전검색.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_이전검색.Text = "<";
			this.toolStripButton_이전검색.ToolTipText = "이전 찾기";
			this.toolStripButton_이전검색.Click += new System.EventHandler(this.toolStripButton_이전검색_Click);
			// 
			// toolStripButton_이후검색
			// 
			this.toolStripButton_이후검색.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_이후검색.ForeColor = System.Drawing.Color.Red;
			this.toolStripButton_이후검색.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_이후검색.Image")));
			this.toolStripButton_이후검색.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_이후검색.Name = "toolStripButton_이후검색";
			this.toolStripButton_이후검색.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton_이후검색.Text = ">";
			this.toolStripButton_이후검색.ToolTipText = "이후 찾기";
			this.toolStripButton_이후검색.Click += new System.EventHandler(this.toolStripButton_이후검색_Click);
			// 
			// toolStripTextBox_검색어
			// 
			this.toolStripTextBox_검색어.BackColor = System.Drawing.Color.White;
			this.toolStripTextBox_검색어.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.toolStripTextBox_검색어.Enabled = false;
			this.toolStripTextBox_검색어.ForeColor = System.Drawing.Color.Black;
			this.toolStripTextBox_검색어.Name = "toolStripTextBox_검색어";
			this.toolStripTextBox_검색어.Size = new System.Drawing.Size(550, 25);
			this.toolStripTextBox_검색어.ToolTipText = "찾으려는 단어를 입력하세요.";
			this.toolStripTextBox_검색어.Enter += new System.EventHandler(this.toolStripTextBox_검색어_Enter);
			this.toolStripTextBox_검색어.Leave += new System.EventHandler(this.toolStripTextBox_검색어_Leave);
			this.toolStripTextBox_검색어.TextChanged += new System.EventHandler(this.toolStripTextBox_검색어_TextChanged);
			// 
			// toolStrip3
			// 
			this.toolStrip3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_수집필터,
            this.toolStripTextBox_수집필터});
			this.toolStrip3.Location = new System.Drawing.Point(2, 78);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(726, 25);
			this.toolStrip3.TabIndex = 4;
			// 
			// toolStripButton_수집필터
			// 
			this.toolStripButton_수집필터.AutoSize = false;
			this.toolStripButton_수집필터.CheckOnClick = true;
			this.toolStripButton_수집필터.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_수집필터.ForeColor = System.Drawing.Color.Red;
			this.toolStripButton_수집필터.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_수집필터.Image")));
			this.toolStripButton_수집필터.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_수집필터.Name = "toolStripButton_수집필터";
			this.toolStripButton_수집필터.Size = new System.Drawing.Size(116, 22);
			this.toolStripButton_수집필터.Text = "수집 필터 - 해제 중";
			this.toolStripButton_수집필터.Click += new System.EventHandler(this.toolStripButton_수집필터_Click);
			// 
			// toolStripTextBox_수집필터
			// 
			this.toolStripTextBox_수집필터.BackColor = System.Drawing.Color.Snow;
			this.toolStripTextBox_수집필터.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.toolStripTextBox_수집필터.ForeColor = System.Drawing.Color.Black;
			this.toolStripTextBox_수집필터.Margin = new System.Windows.Forms.Padding(12, 0, 1, 0);
			this.toolStripTextBox_수집필터.Name = "toolStripTextBox_수집필터";
			this.toolStripTextBox_수집필터.Size = new System.Drawing.Size(550, 25);
			// 
			// ReferenceMonitorForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(730, 525);
			this.Controls.Add(this.toolStrip3);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip);
			this.Name = "ReferenceMonitorForm";
			this.Text = "Reference View - 중지되었습니다";
			this.Controls.SetChildIndex(this._panel_Caption, 0);
			this.Controls.SetChildIndex(this.statusStrip, 0);
			this.Controls.SetChildIndex(this.toolStrip1, 0);
			this.Controls.SetChildIndex(this.toolStrip2, 0);
			this.Controls.SetChildIndex(this.toolStrip3, 0);
			this.Controls.SetChildIndex(this._panel_Contents, 0);
			this._panel_Contents.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Tree node that holds its object through a WeakReference, so that the tree never keeps it
        /// alive. The hash code is taken at construction because it is the index key and must still
        /// be known after the object is collected.
        /// </summary>
        private class WeakTreeNode : TreeNode
        {
            private readonly WeakReference m_Target;
            public WeakTreeNode(object target)
            {
                this.m_Target = new WeakReference(target);
                if (target != null)
                {
                    this.TargetHashCode = target.GetHashCode();
                    this.Check = true;
                }
                else
                {
                    this.ForeColor = Color.LightGray;
                }
            }

            /// <summary>
            /// Null once the object has been collected, and always null for group nodes.
            /// </summary>
            public object Target { get { return this.m_Target.Target; } }
            public int TargetHashCode { get; private set; }
            public bool Check { get; private set; }

            /// <summary>
            /// The fore and back colours that 검색결과표시 saves while the node is highlighted as a
            /// search hit, and puts back afterwards.
            /// </summary>
            public Color 이전ForeColor{ get; set; }

            public Color 이전BackColor{ get; set; }
        }

        /// <summary>
        /// Matches Add(string, object) so that Add can invoke itself on the UI thread.
        /// </summary>
        private delegate void AddCallback(string strName, object target);
	}
}
