// Stand-in for the test library storage (Test.Methods.ApplicationTest.ServiceInterface): a library in one folder; see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Agilent.B1500.Nls;
using Agilent.B1500.Transport.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A test library in one folder: each test definition is one file "&lt;name&gt;.xtd"
	/// (see <see cref="ApplicationTestDefinition"/> for the format). Setups live in memory,
	/// one per test, kept while the test's file is unchanged. All members may be called from
	/// any thread; the folder is guarded by one lock.
	/// </summary>
	public class ApplicationTestFolderFixture : IApplicationTestSetupFixture
	{
		#region Fields

		private readonly ApplicationTestLibrary library;
		private readonly ApplicationTestCatalog catalog;
		private readonly ApplicationTestPluginProviderGroup pluginProviderGroup;
		private readonly Dictionary<string, ApplicationTestSetup> setups = new Dictionary<string, ApplicationTestSetup>(StringComparer.Ordinal);
		private ApplicationTestSetup setup;

		#endregion

		#region Constructors

		/// <summary>A library over <paramref name="folder"/> (made if missing).</summary>
		/// <exception cref="ArgumentNullException"><paramref name="folder"/> is null.</exception>
		public ApplicationTestFolderFixture(string folder)
		{
			if (folder == null)
			{
				throw new ArgumentNullException("folder");
			}
			Directory.CreateDirectory(folder);
			this.library = new ApplicationTestLibrary(Path.GetFullPath(folder));
			this.catalog = new ApplicationTestCatalog(this.library);
			this.pluginProviderGroup = new ApplicationTestPluginProviderGroup(this.library);
		}

		#endregion

		#region Properties

		/// <summary>The library folder (full path).</summary>
		public string Folder
		{
			get { return this.library.Folder; }
		}

		/// <summary>The catalog (always the same object).</summary>
		public IApplicationTestCatalog Catalog
		{
			get { return this.catalog; }
		}

		/// <summary>The setup of the current test, or null.</summary>
		public IApplicationTestSetup Setup
		{
			get
			{
				lock (this.library.Sync)
				{
					return this.setup;
				}
			}
		}

		/// <summary>The library's tests as program components (always the same object).</summary>
		public IApplicationTestPluginProviderGroup PluginProviderGroup
		{
			get { return this.pluginProviderGroup; }
		}

		#endregion

		#region Setup

		/// <summary>Makes a test current, with the setup it had (or a new one when its file changed).</summary>
		/// <exception cref="NlsException">The test is not in the library.</exception>
		public void SetUp(IApplicationTestDescriptor dsc)
		{
			lock (this.library.Sync)
			{
				ApplicationTestDefinition test = this.Resolve(dsc);
				ApplicationTestSetup s;
				if (!this.setups.TryGetValue(test.Name, out s) || !object.ReferenceEquals(s.Source, test) || s.Revision != test.Revision)
				{
					s = this.Build(test);
				}
				this.setup = s;
			}
		}

		/// <summary>Builds a new setup of a test from its stored definition and makes it current.</summary>
		/// <exception cref="NlsException">The test is not in the library.</exception>
		public void Refabricate(IApplicationTestDescriptor dsc)
		{
			lock (this.library.Sync)
			{
				this.setup = this.Build(this.Resolve(dsc));
			}
		}

		#endregion

		#region Definitions

		/// <summary>A new, empty definition (no name, categories or models yet), for <see cref="StoreDefinition"/>.</summary>
		public IApplicationTestDefinition CreateDefinition()
		{
			return new ApplicationTestDefinition();
		}

		/// <summary>The library's descriptor of the test of that name, or null.</summary>
		public IApplicationTestDescriptor FindDescriptor(string name)
		{
			lock (this.library.Sync)
			{
				this.library.Scan();
				return this.library.Find(name);
			}
		}

		/// <summary>An editable copy of a test's definition (an <see cref="ApplicationTestDefinition"/>).</summary>
		/// <exception cref="NlsException">The test is not in the library.</exception>
		public IApplicationTestDefinition RecallDefinition(IApplicationTestDescriptor dsc)
		{
			lock (this.library.Sync)
			{
				return this.Resolve(dsc).Clone();
			}
		}

		/// <summary>
		/// Stores a definition made by <see cref="CreateDefinition"/> or <see cref="RecallDefinition"/>.
		/// A renamed definition moves to the file of its new name.
		/// </summary>
		/// <exception cref="ArgumentException">The definition was not made by this kind of library.</exception>
		/// <exception cref="NlsException">The definition has no name.</exception>
		/// <exception cref="DuplicateApplicationTestNameException">Another test has that name (or its file name).</exception>
		public void StoreDefinition(IApplicationTestDefinition definition)
		{
			ApplicationTestDefinition d = definition as ApplicationTestDefinition;
			if (d == null)
			{
				throw new ArgumentException("The definition was not made by this library.", "definition");
			}
			string name = (d.Name ?? string.Empty).Trim();
			if (name.Length == 0)
			{
				throw new NlsException("InvalidApplicationTestName", "A test definition needs a name.");
			}
			d.Name = name;
			lock (this.library.Sync)
			{
				this.library.Scan();
				ApplicationTestDefinition existing = this.library.Find(name);
				ApplicationTestDefinition old = this.library.Find(d.StoredName);
				string path = this.library.PathFor(name);
				if (existing != null && !object.ReferenceEquals(existing, old))
				{
					throw new DuplicateApplicationTestNameException(name);
				}
				if (existing != null)
				{
					path = existing.FilePath;
				}
				else if (File.Exists(path) && (old == null || old.FilePath != path))
				{
					throw new DuplicateApplicationTestNameException(name);
				}
				this.library.Write(d, path);
				if (old != null && old.FilePath != path)
				{
					this.library.Delete(old.FilePath);
					this.setups.Remove(old.Name);
				}
				d.StoredName = name;
				d.FilePath = path;
				this.library.Scan();
			}
		}

		/// <summary>Deletes the definition of the current test (if any); there is no current test then.</summary>
		public void DeleteSetupDefinition()
		{
			lock (this.library.Sync)
			{
				if (this.setup != null)
				{
					this.Delete(this.setup.TestName);
				}
			}
		}

		/// <summary>Deletes a test's definition file; if it was the current test, there is none then.</summary>
		/// <exception cref="ArgumentNullException"><paramref name="dsc"/> is null.</exception>
		public void DeleteDefinition(IApplicationTestDescriptor dsc)
		{
			if (dsc == null)
			{
				throw new ArgumentNullException("dsc");
			}
			lock (this.library.Sync)
			{
				this.Delete(dsc.Name);
			}
		}

		#endregion

		#region Transport

		/// <summary>Adds the definition a package carries to the folder.</summary>
		/// <exception cref="TransportFunctionException">The package is no test definition, or the file cannot be written.</exception>
		/// <exception cref="DuplicateApplicationTestNameException">A test of that name (or file name) is already there.</exception>
		/// <exception cref="UnresolvedApplicationTestException">The test uses tests that the library lacks.</exception>
		public void ImportDefinitions(PackageTransporter transporter)
		{
			if (transporter == null)
			{
				throw new ArgumentNullException("transporter");
			}
			ApplicationTestDefinition d;
			try
			{
				d = ApplicationTestDefinition.FromXml(transporter.Document);
			}
			catch (FormatException e)
			{
				throw new TransportFunctionException("The package is no test definition: " + e.Message, e);
			}
			lock (this.library.Sync)
			{
				this.library.Scan();
				string path = this.library.PathFor(d.Name);
				if (this.library.Find(d.Name) != null || File.Exists(path))
				{
					throw new DuplicateApplicationTestNameException(d.Name);
				}
				List<string> missing = new List<string>();
				foreach (string used in d.UsedTests)
				{
					if (used != d.Name && this.library.Find(used) == null)
					{
						missing.Add(used);
					}
				}
				if (missing.Count > 0)
				{
					throw new UnresolvedApplicationTestException(d.Name, missing.ToArray());
				}
				try
				{
					this.library.Write(d, path);
				}
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
				{
					throw new TransportFunctionException("The test \"" + d.Name + "\" could not be written to the library: " + e.Message, e);
				}
			}
		}

		/// <summary>A package of a test's definition file; its StoreTo(path) writes the .xtd file.</summary>
		/// <exception cref="NlsException">The test is not in the library.</exception>
		/// <exception cref="TransportFunctionException">The definition file cannot be read.</exception>
		public PackageTransporter ExportDefinition(IApplicationTestDescriptor dsc)
		{
			lock (this.library.Sync)
			{
				ApplicationTestDefinition test = this.Resolve(dsc);
				try
				{
					return new PackageTransporter(XDocument.Load(test.FilePath));
				}
				catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException)
				{
					throw new TransportFunctionException("The definition of \"" + test.Name + "\" could not be read: " + e.Message, e);
				}
			}
		}

		#endregion

		#region File information

		/// <summary>[bytes, files] of the test's own file.</summary>
		/// <exception cref="NlsException">The test is not in the library.</exception>
		public List<long> GetFileSize(IApplicationTestDescriptor dsc)
		{
			lock (this.library.Sync)
			{
				return new List<long> { new FileInfo(this.Resolve(dsc).FilePath).Length, 1 };
			}
		}

		/// <summary>[bytes, files] of the files of the tests it uses, directly or through others (each counted once; missing ones left out).</summary>
		/// <exception cref="NlsException">The test is not in the library.</exception>
		public List<long> GetChildrenFileSize(IApplicationTestDescriptor dsc)
		{
			lock (this.library.Sync)
			{
				ApplicationTestDefinition test = this.Resolve(dsc);
				HashSet<string> seen = new HashSet<string>(StringComparer.Ordinal);
				seen.Add(test.Name);
				Queue<string> todo = new Queue<string>(test.UsedTests);
				long bytes = 0;
				long files = 0;
				while (todo.Count > 0)
				{
					ApplicationTestDefinition child = this.library.Find(todo.Dequeue());
					if (child == null || !seen.Add(child.Name))
					{
						continue;
					}
					bytes += new FileInfo(child.FilePath).Length;
					files++;
					foreach (string used in child.UsedTests)
					{
						todo.Enqueue(used);
					}
				}
				return new List<long> { bytes, files };
			}
		}

		/// <summary>When the test's file was last written (local time).</summary>
		/// <exception cref="NlsException">The test is not in the library.</exception>
		public DateTime GetLastWriteTime(IApplicationTestDescriptor dsc)
		{
			lock (this.library.Sync)
			{
				return File.GetLastWriteTime(this.Resolve(dsc).FilePath);
			}
		}

		#endregion

		#region Helpers

		/// <summary>The library's descriptor of the test <paramref name="dsc"/> names, after reading the folder.</summary>
		private ApplicationTestDefinition Resolve(IApplicationTestDescriptor dsc)
		{
			if (dsc == null)
			{
				throw new ArgumentNullException("dsc");
			}
			this.library.Scan();
			ApplicationTestDefinition test = this.library.Find(dsc.Name);
			if (test == null)
			{
				throw new NlsException("ApplicationTestNotFound", "The test \"" + dsc.Name + "\" is not in the library.");
			}
			return test;
		}

		/// <summary>A new setup of a test, kept as the test's setup.</summary>
		private ApplicationTestSetup Build(ApplicationTestDefinition test)
		{
			ApplicationTestSetup s = new ApplicationTestSetup(test);
			s.Source = test;
			s.Revision = test.Revision;
			this.setups[test.Name] = s;
			return s;
		}

		/// <summary>Deletes a test's file and setup.</summary>
		private void Delete(string name)
		{
			this.library.Scan();
			ApplicationTestDefinition test = this.library.Find(name);
			if (test != null)
			{
				this.library.Delete(test.FilePath);
			}
			this.setups.Remove(name);
			if (this.setup != null && this.setup.TestName == name)
			{
				this.setup = null;
			}
		}

		#endregion
	}
}
