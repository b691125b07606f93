// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A category of a library, enabled or not in a filter (the flag lives in memory only).
	/// </summary>
	public class ApplicationTestCategory : IApplicationTestCategory
	{
		/// <summary>Creates an enabled category.</summary>
		public ApplicationTestCategory(string name)
		{
			this.Name = name;
			this.Enabled = true;
		}

		/// <summary>The category name.</summary>
		public string Name { get; private set; }

		/// <summary>Always "".</summary>
		public string Description
		{
			get { return string.Empty; }
		}

		/// <summary>Whether the category's tests pass the filter.</summary>
		public bool Enabled { get; set; }

		/// <summary>The name.</summary>
		public override string ToString()
		{
			return this.Name;
		}
	}
}
