// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using Agilent.B1500.Scripting.Program.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The tests of a library folder as program components, with a category filter of its own
	/// (independent of the catalog's). Reads the folder again on each use.
	/// </summary>
	public class ApplicationTestPluginProviderGroup : IApplicationTestPluginProviderGroup
	{
		#region Fields

		private readonly ApplicationTestLibrary library;
		private readonly ApplicationTestCategorySet categories;

		#endregion

		#region Constructors

		/// <summary>A group over a library.</summary>
		internal ApplicationTestPluginProviderGroup(ApplicationTestLibrary library)
		{
			this.library = library;
			this.categories = new ApplicationTestCategorySet(library.Sync);
		}

		#endregion

		#region IApplicationTestPluginProviderGroup members

		/// <summary>"Application Test".</summary>
		public string Name
		{
			get { return "Application Test"; }
		}

		/// <summary>The group's category set (always the same object), brought up to date.</summary>
		public IApplicationTestCategorySet Categories
		{
			get
			{
				this.categories.Renew(this.library);
				return this.categories;
			}
		}

		/// <summary>The tests that pass the group's filter, ordered by name, as an IProgramComponentProvider[].</summary>
		public object Categorize()
		{
			lock (this.library.Sync)
			{
				return this.categories.Renew(this.library).FindAll(this.categories.Accepts).ConvertAll(delegate(ApplicationTestDefinition t) { return (IProgramComponentProvider)t; }).ToArray();
			}
		}

		#endregion
	}
}
