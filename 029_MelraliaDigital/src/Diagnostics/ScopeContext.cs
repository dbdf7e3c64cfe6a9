/*
 * Holds a scope's name and its elapsed time, both set once in the constructor and exposed
 * read-only.
 */
namespace Melralia.Digital.Diagnostics
{
	internal class ScopeContext
	{
		private readonly string m_strName;
		private readonly double m_nElapsedTime;

		public ScopeContext(string strName, double nElapsedTime)
		{
			this.m_strName = strName;
			this.m_nElapsedTime = nElapsedTime;
		}

		public string Name
		{
			get { return this.m_strName; }
		}

		public double ElapsedTime
		{
			get { return this.m_nElapsedTime; }
		}
	}
}
