using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	#region CancelEvents
	/// <summary>
	/// <para>ValidateEditEventArgs delegate에 대한 argument code를 구현한다.</para>
	/// </summary>
	public class MelraliaValidateEditEventArgs : SpMelraliaCancelEventArgs
	{
		/// <summary>
		/// <para>column position</para>
		/// </summary>
		public int col;
		/// <summary>
		/// <para>row position</para>
		/// </summary>
		public int row;
		/// <summary>
		/// Argument order is row, then column. Row and Col read the public row and col fields, so a
		/// handler that writes those fields changes what later handlers read.
		/// </summary>
		public MelraliaValidateEditEventArgs(int row, int col)
		{
			this.row = row;
			this.col = col;
		}
		/// <summary>
		/// <para>row position</para>
		/// </summary>
		public int Row
		{
			get
			{
				return row;
			}
		}
		/// <summary>
		/// <para>column position</para>
		/// </summary>
		public int Col
		{
			get
			{
				return col;
			}
		}
	}
	#endregion	
	#region CustomEvent Args
	/// <summary>
	/// <para>SpMelraliaCellValueChangedEventHandler delegate에 대한 argument code를 구현한다.</para>
	/// </summary>
	public class SpMelraliaCellValueChangedEventArgs : SpMelraliaEventArgs
	{
		private string cellId;
		private int row;
		private int col;
		private object oldData;
		private object newData;
		
		/// <summary>
		/// SpMelraliaCellValueChangedEventArgs의 생성자.
		/// </summary>
		/// <param name="cellId">CellID.</param>
		/// <param name="row">Row번호.</param>
		/// <param name="col">Column번호.</param>
		/// <param name="oldData">이전 셀 값.</param>
		/// <param name="newData">새로운 셀 값.</param>
		public SpMelraliaCellValueChangedEventArgs(string cellId, int row, int col, object oldData, object newData) 
		{
			// Argument order differs from MelraliaValidateEditEventArgs: cell id first, then row,
			// column, old value and new value. There are no setters, so handlers can read these
			// but not replace them.
			this.cellId = cellId;
			this.row = row;
			this.col = col;
			this.oldData = oldData;
			this.newData = newData;
		}
		/// <summary>
		/// <para>id로 식별되어지는 cell을 반환한다.</para>
		/// </summary>
		public string CellID 
		{
			get
			{
				return cellId;
			}
		}

		/// <summary>row index.</summary>
		public int Row
		{
			get
			{
				return row;
			}
		}

		/// <summary>column index.</summary>
		public int Col
		{
			get
			{
				return col;
			}
		}

		/// <summary>이전 셀 값.</summary>
		public object OldData
		{
			get
			{
				return oldData;
			}
		}

		/// <summary>새로운 셀 값.</summary>
		public object NewData
		{
			get
			{
				return newData;
			}
		}
	}

	/// <summary>
	/// <para>SpMelraliaCellInfoChangedEventHandler delegate에 대한 argument code를 구현한다.</para>
	/// </summary>
	public class MelraliaCellInfoChangedEventArgs : SpMelraliaEventArgs
	{
		/// <summary>
		/// <para>id로 식별되어지는 cell.</para>
		/// </summary>
		public readonly string CellID;
		/// <summary>
		/// <para>row index.</para>
		/// </summary>
		public readonly int Row;
		/// <summary>
		/// <para>column index.</para>
		/// </summary>
		public readonly int Col;
		
		/// <summary>
		/// SpMelraliaCellInfoChangedEventArgs의 생성자.
		/// </summary>
		public MelraliaCellInfoChangedEventArgs(string cellId, int row, int col)
		{
			// Readonly fields, fixed at construction.
			CellID = cellId;
			Row = row;
			Col = col;
		}
	}
	#endregion
}
