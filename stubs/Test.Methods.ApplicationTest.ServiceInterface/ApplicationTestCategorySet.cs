// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A filter over the tests of a library: the distinct target models of all tests, each chosen
	/// or not, and the distinct categories of the tests made for a chosen model (sorted by name),
	/// each enabled or not.
	/// The owner brings it up to date with <see cref="Renew"/>; category objects and their
	/// flags, and the choice of models, are kept by name across renewals. A category or model
	/// seen for the first time is enabled (chosen).
	/// </summary>
	public class ApplicationTestCategorySet : IApplicationTestCategorySet
	{
		#region Fields

		private readonly object sync;
		private readonly Dictionary<string, ApplicationTestCategory> known = new Dictionary<string, ApplicationTestCategory>(StringComparer.Ordinal);
		private readonly HashSet<string> unchosenModels = new HashSet<string>(StringComparer.Ordinal);
		private List<ApplicationTestCategory> categories = new List<ApplicationTestCategory>();
		private string[] modelOptions = new string[0];

		#endregion

		#region Constructors

		/// <summary>Creates an empty set guarded by <paramref name="sync"/>.</summary>
		internal ApplicationTestCategorySet(object sync)
		{
			this.sync = sync;
		}

		#endregion

		#region IApplicationTestCategorySet members

		/// <summary>The number of categories.</summary>
		public int Count
		{
			get
			{
				lock (this.sync)
				{
					return this.categories.Count;
				}
			}
		}

		/// <summary>The category at an index.</summary>
		public IApplicationTestCategory this[int index]
		{
			get
			{
				lock (this.sync)
				{
					return this.categories[index];
				}
			}
		}

		/// <summary>Every target model named by a test, sorted.</summary>
		public string[] ModelOptions
		{
			get
			{
				lock (this.sync)
				{
					return (string[])this.modelOptions.Clone();
				}
			}
		}

		/// <summary>The chosen models, in the order of <see cref="ModelOptions"/>. Set: the models not in the value become unchosen.</summary>
		public string[] TargetModels
		{
			get
			{
				lock (this.sync)
				{
					return Array.FindAll(this.modelOptions, delegate(string m) { return !this.unchosenModels.Contains(m); });
				}
			}
			set
			{
				lock (this.sync)
				{
					List<string> chosen = new List<string>(value ?? new string[0]);
					this.unchosenModels.Clear();
					foreach (string m in this.modelOptions)
					{
						if (!chosen.Contains(m))
						{
							this.unchosenModels.Add(m);
						}
					}
				}
			}
		}

		/// <summary>Whether a category of the item's name is in the set.</summary>
		public bool Contains(IDescriptor item)
		{
			return this.IndexOf(item) >= 0;
		}

		/// <summary>The index of the category of the item's name, or -1.</summary>
		public int IndexOf(IDescriptor item)
		{
			if (item == null)
			{
				return -1;
			}
			lock (this.sync)
			{
				return this.categories.FindIndex(delegate(ApplicationTestCategory c) { return c.Name == item.Name; });
			}
		}

		#endregion

		#region Methods

		/// <summary>Reads the library again, brings the set up to date with its tests and the chosen models, and returns the tests.</summary>
		internal List<ApplicationTestDefinition> Renew(ApplicationTestLibrary library)
		{
			lock (this.sync)
			{
				List<ApplicationTestDefinition> tests = library.Scan();
				SortedSet<string> names = new SortedSet<string>(NameComparer.Instance);
				SortedSet<string> models = new SortedSet<string>(NameComparer.Instance);
				foreach (ApplicationTestDefinition t in tests)
				{
					models.UnionWith(t.TargetModels);
					if (Array.Exists(t.TargetModels, delegate(string m) { return !this.unchosenModels.Contains(m); }))
					{
						names.UnionWith(t.CategoryNames);
					}
				}
				List<ApplicationTestCategory> list = new List<ApplicationTestCategory>();
				foreach (string n in names)
				{
					ApplicationTestCategory c;
					if (!this.known.TryGetValue(n, out c))
					{
						c = new ApplicationTestCategory(n);
						this.known.Add(n, c);
					}
					list.Add(c);
				}
				this.categories = list;
				this.modelOptions = new List<string>(models).ToArray();
				return tests;
			}
		}

		/// <summary>Whether a test has an enabled category and a chosen target model.</summary>
		internal bool Accepts(ApplicationTestDefinition test)
		{
			lock (this.sync)
			{
				bool category = false;
				foreach (string n in test.CategoryNames)
				{
					ApplicationTestCategory c;
					category |= this.known.TryGetValue(n, out c) && c.Enabled;
				}
				bool model = false;
				foreach (string m in test.TargetModels)
				{
					model |= !this.unchosenModels.Contains(m);
				}
				return category && model;
			}
		}

		#endregion
	}
}
