/*
 * Tracks whether controls have been garbage collected by keeping them only through weak references
 * in a tree of nodes. AddItemInner copies a control and all its child controls into WRTreeNode
 * objects, and each node holds a WeakReference to its control. Work loops while form is shown: it
 * forces a collection now and then, walks the root nodes in items, and greys out each node whose
 * control is gone. Dispose aborts the worker thread if it is still running.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    public class MemoryChecker : IDisposable
    {
        Thread worker;
        /// <summary>
        /// The static constructor sets this once, and the constructor is private, so this is the
        /// only instance the shown code creates.
        /// </summary>
        static MemoryChecker instance;
        List<WRTreeNode> items;
        RefStatusViewer form;

        static MemoryChecker()
        {
            if (instance == null)
                instance = new MemoryChecker();
        }

        private MemoryChecker()
        {
            
        }

        private static void AddItemInner(WRTreeNode parent, Control ctrl)
        {
            Type type = ctrl.GetType();

            WRTreeNode node = new WRTreeNode();
            // The text is the type's full name, plus the control name in parentheses when the name
            // is not empty; a Button named ok gives "System.Windows.Forms.Button (ok)".
            node.Text = type.FullName + (ctrl.Name == string.Empty ? "" : " (" + ctrl.Name + ")");
            WeakReference wr = new WeakReference(ctrl);
            node.Wr = wr;
            
            if (ctrl.Controls.Count > 0)
            {
                foreach (Control c in ctrl.Controls)
                {
                    // Children are built depth first and hang under this node before the node is
                    // added to parent.
                    AddItemInner(node, c);
                }
            }

            parent.Nodes.Add(node);
        }

        public static void AddItem(object obj)
        {
            AddItem(obj, string.Empty);
        }

        public static void AddItem(object obj, string msg)
        {
        }

        void CheckNode(WRTreeNode parent)
        {
            // NonCheck nodes skip the liveness test, but their children are still visited. A
            // checked node needs a non-null Wr.
            if( !parent.NonCheck && !parent.Wr.IsAlive)
            {
                parent.ForeColor = System.Drawing.Color.LightGray;
            }

            foreach (WRTreeNode node in parent.Nodes)
            {
                CheckNode(node);
            }
        }

        void Work()
        {
            DateTime last = DateTime.Now;

            while (true)
            {
                // The loop ends as soon as the form is missing, being disposed or hidden.
                if (form == null || form.Disposing || form.Visible == false)
                    return;

                if ((DateTime.Now - last).TotalSeconds > 5)
                {
                    // A collection runs at most once per five seconds. Waiting for finalizers lets
                    // controls held only through weak references show as dead on the next pass.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    last = DateTime.Now;
                }
                    

                try
                {
                    foreach (WRTreeNode item in items)
                    {
                        CheckNode(item);
                        // Each root node is followed by a 10 ms pause, and each full pass by a
                        // further 100 ms.
                        Thread.Sleep(10);
                    }
                }
                catch {}

                Thread.Sleep(100);
            }
        }

        #region Dispose()
        public void Dispose()
        {
            if (worker != null)
            {
                if (worker.IsAlive)
                {
                    worker.Abort();
                    worker = null;
                }
            }            
        }
        #endregion
    }

    class WRTreeNode : TreeNode
    {
        private WeakReference wr;
        private bool nonCheck;

        public bool NonCheck
        {
            get { return this.nonCheck; }
            set { this.nonCheck = value; }
        }


        internal System.WeakReference Wr
        {
            get { return wr; }
            set { wr = value; }
        }
    }
}
