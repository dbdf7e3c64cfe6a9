/*
 * Builds a department tree from DataRows keyed by SQ_DEPT and linked to their parent by SQ_PDEPT,
 * storing each row in its node's Tag. SetDataSource loads a whole table, and AddNode appends
 * single rows later. Right-clicking a node selects it.
 */
using System.Data;
using System.Windows.Forms;


namespace Melralia.BravoVex.RaltaZo.xTalk.Controls
{
	public class TreeViewDept : TreeView
	{
		public TreeViewDept()
		{			
			// Double buffering cuts flicker while nodes are added and repainted.
			this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true ); 
		}

		public TreeNode AddNode( TreeNode parentNode, DataRow row )
		{		
			TreeNode node		= parentNode.Nodes.Add( row["SQ_DEPT"].ToString(), row["NM_DEPT"].ToString(), 1, 2 );	
			node.Tag			= row;

			if( !parentNode.IsExpanded )
				parentNode.Expand();
			
			return node;
		}


		public void SetDataSource( DataTable dataSource )
		{						
			foreach( DataRow row in dataSource.Rows )
			{
				// Rows must come parents first. A child whose SQ_PDEPT key is not yet in the tree
				// goes under the first top-level node instead, so at least one root row must come
				// before it.
				if( (int)row["SQ_PDEPT"] == 0 )
				{
					TreeNode tempNode	= Nodes.Add( row["SQ_DEPT"].ToString(), row["NM_DEPT"].ToString(), 0, 0 );	
					tempNode.Tag		= row;					
				}
				else
				{
					string findPath			 = row["SQ_PDEPT"].ToString();
					TreeNode[] findNodeArray = Nodes.Find( findPath, true );
					if( findNodeArray == null || findNodeArray.Length == 0 )
					{
						TreeNode tempNode	= Nodes[0].Nodes.Add( row["SQ_DEPT"].ToString(), row["NM_DEPT"].ToString(), 1, 2 );
						tempNode.Tag		= row;						
					}
					else
					{
						TreeNode tempNode	 = findNodeArray[0].Nodes.Add( row["SQ_DEPT"].ToString(), row["NM_DEPT"].ToString(), 1, 2 );
						tempNode.Tag		 = row;
					}
				}
				
			}

			if( Nodes.Count == 0 )
				return;

			SelectedNode = Nodes[0];
			SelectedNode.ExpandAll();
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{		
			if( e.Button == MouseButtons.Right )
			{
				TreeNode node = this.GetNodeAt( e.X, e.Y );
				if( node != null )
					this.SelectedNode = node;
			}

			base.OnMouseDown( e );			
		}
	}
}
