/*
 * Tells whether a given key-lock string appears in the StringCollection stored under a fixed
 * FuzzyFramework.GlobalObjects key, which is read once at construction. If no collection is found,
 * every check returns false.
 */
using Melralia.Fuzzy.Framework;
using System;
using System.Collections.Specialized;

namespace CONTROL.SecurityIPLUS
{
	public class KeyLockCheck
	{
		private StringCollection strCollection;

		public KeyLockCheck()
		{
			this.strCollection = (StringCollection)FuzzyFramework.GlobalObjects["천지법인키락리스트"];
		}

		public bool ISBrilaVoKeyLock(string KeyLock)
		{
			bool result;
			if (this.strCollection != null && this.strCollection.IndexOf(KeyLock) != -1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
	}
}
