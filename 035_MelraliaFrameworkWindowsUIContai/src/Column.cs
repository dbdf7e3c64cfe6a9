using System;
using System.Windows.Forms;


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Column 정보 클래스
    /// </summary>
    public class Column
    {
		private int width;
		/// <summary>
		/// Index is fixed by the constructor and is read-only. Width starts at 0 and stores any
		/// value, negative included.
		/// </summary>
		private int index = -1;

		#region [constructor]
		
		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="index">인덱스</param>
		public Column(int index)
		{
			this.index = index;
		}

		#endregion [constructor]

		#region [properties]

		/// <summary>
		/// 인덱스
		/// </summary>
		public int Index
		{
			get {return index;}
		}

		/// <summary>
		/// 폭
		/// </summary>
		public int Width
		{
			get {return width;}
			set { width = value; }
		}

		#endregion [properties]
	}
}
