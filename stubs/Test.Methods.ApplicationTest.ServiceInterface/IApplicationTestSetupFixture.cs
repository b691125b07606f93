// Stand-in for the framework type Test.Methods.ApplicationTest.ServiceInterface.IApplicationTestSetupFixture: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using Agilent.B1500.Transport.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A test library: its catalog, the current setup, and the storage of definitions.
	/// Import, export and delete may be called from worker threads.
	/// </summary>
	public interface IApplicationTestSetupFixture
	{
		/// <summary>The catalog (one stable object).</summary>
		IApplicationTestCatalog Catalog { get; }
		/// <summary>The setup of the current test, or null.</summary>
		IApplicationTestSetup Setup { get; }
		/// <summary>Makes a test current.</summary>
		void SetUp(IApplicationTestDescriptor dsc);
		/// <summary>Builds the setup of a test anew from its (saved) definition and makes it current.</summary>
		void Refabricate(IApplicationTestDescriptor dsc);
		/// <summary>An editable copy of a test's definition.</summary>
		IApplicationTestDefinition RecallDefinition(IApplicationTestDescriptor dsc);
		/// <summary>Stores a definition (new, changed or renamed) in the library.</summary>
		void StoreDefinition(IApplicationTestDefinition definition);
		/// <summary>Deletes the definition of the current test.</summary>
		void DeleteSetupDefinition();
		/// <summary>Deletes a test's definition.</summary>
		void DeleteDefinition(IApplicationTestDescriptor dsc);
		/// <summary>Adds the definition a package carries to the library.</summary>
		void ImportDefinitions(PackageTransporter transporter);
		/// <summary>A package of a test's definition, to be stored somewhere.</summary>
		PackageTransporter ExportDefinition(IApplicationTestDescriptor dsc);
		/// <summary>[bytes, files] of a test's own files.</summary>
		List<long> GetFileSize(IApplicationTestDescriptor dsc);
		/// <summary>[bytes, files] of the files of the tests it uses (directly or not).</summary>
		List<long> GetChildrenFileSize(IApplicationTestDescriptor dsc);
		/// <summary>When the test's definition was last written.</summary>
		DateTime GetLastWriteTime(IApplicationTestDescriptor dsc);
		/// <summary>The library's tests as program components (for the definition editor's plug-in panels).</summary>
		IApplicationTestPluginProviderGroup PluginProviderGroup { get; }
		/// <summary>A new, empty definition, to be filled in and stored with <see cref="StoreDefinition"/>.</summary>
		IApplicationTestDefinition CreateDefinition();
		/// <summary>The library's descriptor of the test of that name, or null.</summary>
		IApplicationTestDescriptor FindDescriptor(string name);
	}
}
