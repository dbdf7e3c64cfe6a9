using System;

namespace Melralia.Framework.Windows.Shared.Drawing
{
	/// <summary>
	/// A two-component vector for arrow drawing: [0] is x, [1] is y.
	/// </summary>
	public struct Vector
	{
		private readonly float m_x, m_y;

		public Vector(float x, float y)
		{
			m_x = x;
			m_y = y;
		}

		public float this[int index]
		{
			get { return index == 0 ? m_x : m_y; }
		}

		public float Length
		{
			get { return (float)Math.Sqrt(m_x * m_x + m_y * m_y); }
		}
	}
}
