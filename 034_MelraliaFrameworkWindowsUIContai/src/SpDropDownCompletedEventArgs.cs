using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	/// <summary>
	/// Reports a drop-down pick. Old values are the row highlighted when the click happened; new
	/// values are the clicked row.
	/// </summary>
	public class SpDropDownCompletedEventArgs : SpMelraliaCancelEventArgs
	{
		private int row;
		private int col;
		private string oldKeyData;
		private string oldValueData;
		private string newKeyData;
		private string newValueData;
		public SpDropDownCompletedEventArgs(int row,
			int col,
			string oldKeydata,
			string oldValuedata,
			string newKeydata,
			string newValuedata)
		{
			this.row    = row;
			this.col    = col;
			this.oldKeyData = oldKeydata;
			this.oldValueData = oldValuedata;
			this.newKeyData = newKeydata;
			this.newValueData = newValuedata;
		}
		/// <summary>
		/// Event 발생한 Cell의 Row
		/// </summary>
		public int Row
		{
			get {return this.row;}
		}
		/// <summary>
		/// Event 발생한 Cell의 Column
		/// </summary>
		public int Col
		{
			get {return this.col;}
		}
		public string OldKeyData
		{
			get {return this.oldKeyData;}
		}
		public string OldValueData
		{
			get {return this.oldValueData;}
		}
		public string NewKeyData
		{
			get {return this.newKeyData;}
		}
		public string NewValueData
		{
			get {return this.newValueData;}
		}
		//
		// 요약:
		//     Returns a System.String that represents the current System.Object.
		//
		// 반환 값:
		//     A System.String that represents the current System.Object.
		public override string ToString()
		{
			string msg = string.Empty;
			// Row and Col are not part of the text.
			msg = string.Format("oldKeyData : {0}, oldValueData : {1}, newKeyData : {2}, newValueData : {3}",
				this.OldKeyData, this.OldValueData, this.NewKeyData, this.NewValueData);
			return msg;
		}
	}
}
