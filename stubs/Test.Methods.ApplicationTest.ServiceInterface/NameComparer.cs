// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The stable order of names in a library: alphabetical ignoring case, then by exact text.
	/// </summary>
	internal sealed class NameComparer : IComparer<string>
	{
		/// <summary>The comparer.</summary>
		public static readonly NameComparer Instance = new NameComparer();

		/// <summary>Compares two names.</summary>
		public int Compare(string x, string y)
		{
			int result = StringComparer.OrdinalIgnoreCase.Compare(x, y);
			return result != 0 ? result : StringComparer.Ordinal.Compare(x, y);
		}
	}
}
