// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestCategorySet: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The categories (in a stable, sorted order) and the target models of a library.
	/// </summary>
	public interface IApplicationTestCategorySet
	{
		/// <summary>The number of categories.</summary>
		int Count { get; }
		/// <summary>The category at an index.</summary>
		IApplicationTestCategory this[int index] { get; }
		/// <summary>Every target model named by a test of the library, sorted.</summary>
		string[] ModelOptions { get; }
		/// <summary>The models chosen for the filter (a subset of <see cref="ModelOptions"/>; all at first).</summary>
		string[] TargetModels { get; set; }
		/// <summary>Whether a category of the name of <paramref name="item"/> is in the set.</summary>
		bool Contains(IDescriptor item);
		/// <summary>The index of the category of the name of <paramref name="item"/>, or -1.</summary>
		int IndexOf(IDescriptor item);
	}
}
