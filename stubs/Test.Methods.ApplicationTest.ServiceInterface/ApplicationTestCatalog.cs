// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The catalog of a library folder. Each read of <see cref="Categories"/> and each
	/// Categorize/Uncategorize reads the folder again, so added and removed files show.
	/// </summary>
	public class ApplicationTestCatalog : IApplicationTestCatalog
	{
		#region Fields

		private readonly ApplicationTestLibrary library;
		private readonly ApplicationTestCategorySet categories;

		#endregion

		#region Constructors

		/// <summary>A catalog of a library.</summary>
		internal ApplicationTestCatalog(ApplicationTestLibrary library)
		{
			this.library = library;
			this.categories = new ApplicationTestCategorySet(library.Sync);
		}

		#endregion

		#region IApplicationTestCatalog members

		/// <summary>The category set (always the same object), brought up to date.</summary>
		public IApplicationTestCategorySet Categories
		{
			get
			{
				this.categories.Renew(this.library);
				return this.categories;
			}
		}

		/// <summary>All tests, ordered by name.</summary>
		public IApplicationTestDescriptor[] Uncategorize()
		{
			return this.categories.Renew(this.library).ToArray();
		}

		/// <summary>The tests with an enabled category and a chosen target model, ordered by name.</summary>
		public IApplicationTestDescriptor[] Categorize()
		{
			lock (this.library.Sync)
			{
				return this.categories.Renew(this.library).FindAll(this.categories.Accepts).ToArray();
			}
		}

		#endregion
	}
}
