/*
 * Walks a TreeTable like its base enumerator but returns Current cast to
 * TreeTableWithSummaryEntry; a different entry type throws InvalidCastException.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class TreeTableWithSummaryEnumerator : TreeTableEnumerator
	{
		public TreeTableWithSummaryEnumerator (TreeTable tree) : base(tree) {
		}
		public new TreeTableWithSummaryEntry Current {
			get { return (TreeTableWithSummaryEntry)base.Current; }
		}
	}
}
