using System.Collections.Generic;

namespace EvsaRix.DeltaScope.Engine
{
	/// <summary>
	/// The string hash delegate.
	/// </summary>
	/// <param name="sideValue">The array of values.</param>
	/// <returns>Returns an array of the hash's</returns>
	public delegate IList<DeltaString> HashSideDelegate(string sideValue);
}
