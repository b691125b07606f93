// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Scripting.Program.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A test definition, as held in one .xtd file of a library folder. The same class serves
	/// as the catalog's descriptor of a test, as its profile, as a program component, and as
	/// the editable copy handed out by RecallDefinition or CreateDefinition.
	/// Two definitions are equal when their names are.
	/// </summary>
	public class ApplicationTestDefinition : IApplicationTestDefinition, IApplicationTestDescriptor, IApplicationTestProfile, ITestProfile, IProgramComponentProvider
	{
		#region Fields

		private string[] categoryNames = new string[0];
		private string[] targetModels = new string[0];
		private string[] usedTests = new string[0];
		private List<Parameter> dutParameters = new List<Parameter>();
		private List<Parameter> testParameters = new List<Parameter>();
		private List<string> externalFunctions = new List<string>();
		private List<string> externalVariables = new List<string>();
		private Dictionary<string, string> externalOutputs = new Dictionary<string, string>();

		#endregion

		#region Constructors

		/// <summary>Creates an empty definition (no name yet, no password, not read-only).</summary>
		public ApplicationTestDefinition()
		{
			this.Name = string.Empty;
			this.Description = string.Empty;
			this.Password = string.Empty;
		}

		#endregion

		#region Properties

		/// <summary>The test name (unique in a library; the file is "&lt;name&gt;.xtd").</summary>
		public string Name { get; set; }

		/// <summary>The description (may be multi-language text, see DataModels.LanguageFilter).</summary>
		public string Description { get; set; }

		/// <summary>"" for no password, else the lower-case hex MD5 of the password's Shift_JIS bytes.</summary>
		public string Password { get; set; }

		/// <summary>Whether the definition is marked read-only.</summary>
		public bool ReadOnly { get; set; }

		/// <summary>The names of the test's categories.</summary>
		public string[] CategoryNames
		{
			get { return (string[])this.categoryNames.Clone(); }
			set { this.categoryNames = Copy(value); }
		}

		/// <summary>The instrument models the test is meant for.</summary>
		public string[] TargetModels
		{
			get { return (string[])this.targetModels.Clone(); }
			set { this.targetModels = Copy(value); }
		}

		/// <summary>The names of the other tests this test uses.</summary>
		public string[] UsedTests
		{
			get { return (string[])this.usedTests.Clone(); }
			set { this.usedTests = Copy(value); }
		}

		/// <summary>The icon as encoded image bytes (e.g. PNG), or null.</summary>
		public byte[] Icon { get; set; }

		/// <summary>The diagram behind the test parameters as encoded image bytes, or null.</summary>
		public byte[] Diagram { get; set; }

		/// <summary>The DUT parameters (with their default values).</summary>
		public List<Parameter> DutParameters
		{
			get { return this.dutParameters; }
		}

		/// <summary>The test parameters (with their default values).</summary>
		public List<Parameter> TestParameters
		{
			get { return this.testParameters; }
		}

		/// <summary>The names of the external functions a setup may use.</summary>
		public List<string> ExternalFunctions
		{
			get { return this.externalFunctions; }
		}

		/// <summary>The names of the external variables a setup may use.</summary>
		public List<string> ExternalVariables
		{
			get { return this.externalVariables; }
		}

		/// <summary>The outputs of the test and the external variable each is assigned to ("" for none).</summary>
		public Dictionary<string, string> ExternalOutputs
		{
			get { return this.externalOutputs; }
		}

		/// <summary>The profile: this definition itself.</summary>
		public IApplicationTestProfile Profile
		{
			get { return this; }
		}

		/// <summary>The icon (a blank 32 x 32 bitmap when there is none).</summary>
		public RasterImageBearer IconBearer
		{
			get { return new RasterImageBearer(this.Icon, new Size(32, 32)); }
		}

		/// <summary>The categories as text: "A, B".</summary>
		object IApplicationTestProfile.Categories
		{
			get { return string.Join(", ", this.categoryNames); }
		}

		/// <summary>The name of the test as last read or stored (null for a new definition).</summary>
		internal string StoredName { get; set; }

		/// <summary>The file the definition was read from or stored to (null for a new definition).</summary>
		internal string FilePath { get; set; }

		/// <summary>Counts the updates of a catalog descriptor from its file.</summary>
		internal int Revision { get; private set; }

		#endregion

		#region Methods

		/// <summary>A deep copy (parameters included).</summary>
		public ApplicationTestDefinition Clone()
		{
			ApplicationTestDefinition copy = (ApplicationTestDefinition)this.MemberwiseClone();
			copy.dutParameters = this.dutParameters.ConvertAll(delegate(Parameter p) { return p.Clone(); });
			copy.testParameters = this.testParameters.ConvertAll(delegate(Parameter p) { return p.Clone(); });
			copy.externalFunctions = new List<string>(this.externalFunctions);
			copy.externalVariables = new List<string>(this.externalVariables);
			copy.externalOutputs = new Dictionary<string, string>(this.externalOutputs);
			return copy;
		}

		/// <summary>Takes over the content of another definition (keeping this object) and counts a revision.</summary>
		internal void CopyFrom(ApplicationTestDefinition other)
		{
			ApplicationTestDefinition copy = other.Clone();
			this.Name = copy.Name;
			this.Description = copy.Description;
			this.Password = copy.Password;
			this.ReadOnly = copy.ReadOnly;
			this.categoryNames = copy.categoryNames;
			this.targetModels = copy.targetModels;
			this.usedTests = copy.usedTests;
			this.Icon = copy.Icon;
			this.Diagram = copy.Diagram;
			this.dutParameters = copy.dutParameters;
			this.testParameters = copy.testParameters;
			this.externalFunctions = copy.externalFunctions;
			this.externalVariables = copy.externalVariables;
			this.externalOutputs = copy.externalOutputs;
			this.StoredName = copy.StoredName;
			this.FilePath = copy.FilePath;
			this.Revision++;
		}

		/// <summary>Equal to any test descriptor of the same name.</summary>
		public override bool Equals(object obj)
		{
			IApplicationTestDescriptor other = obj as IApplicationTestDescriptor;
			return other != null && string.Equals(this.Name, other.Name, StringComparison.Ordinal);
		}

		/// <summary>Hash of the name.</summary>
		public override int GetHashCode()
		{
			return this.Name == null ? 0 : this.Name.GetHashCode();
		}

		/// <summary>The name.</summary>
		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>Reads a definition from an .xtd document.</summary>
		/// <exception cref="FormatException">The document is no valid test definition.</exception>
		public static ApplicationTestDefinition FromXml(XDocument document)
		{
			XElement root = document.Root;
			if (root == null || root.Name.LocalName != "ApplicationTest")
			{
				throw new FormatException("The document is no test definition (its root element must be <ApplicationTest>).");
			}
			ApplicationTestDefinition d = new ApplicationTestDefinition();
			d.Name = DefinitionXml.Attribute(root, "name", string.Empty).Trim();
			if (d.Name.Length == 0)
			{
				throw new FormatException("The test definition has no name.");
			}
			d.ReadOnly = DefinitionXml.BoolAttribute(root, "readOnly", false);
			d.Description = DefinitionXml.Text(root, "Description", string.Empty).Trim();
			d.Password = DefinitionXml.Text(root, "Password", string.Empty).Trim();
			d.CategoryNames = DefinitionXml.List(root, "Categories", "Category");
			d.TargetModels = DefinitionXml.List(root, "TargetModels", "Model");
			d.UsedTests = DefinitionXml.List(root, "Uses", "Test");
			d.Icon = DefinitionXml.Base64(root, "Icon");
			d.dutParameters = ReadParameters(root.Element("DutParameters"));
			XElement tests = root.Element("TestParameters");
			d.testParameters = ReadParameters(tests);
			d.Diagram = tests == null ? null : DefinitionXml.Base64(tests, "Diagram");
			d.externalFunctions.AddRange(DefinitionXml.List(root, "ExternalFunctions", "Function"));
			d.externalVariables.AddRange(DefinitionXml.List(root, "ExternalVariables", "Variable"));
			XElement outputs = root.Element("ExternalOutputs");
			if (outputs != null)
			{
				foreach (XElement o in outputs.Elements("Output"))
				{
					d.externalOutputs[DefinitionXml.Attribute(o, "name", string.Empty).Trim()] = DefinitionXml.Attribute(o, "variable", string.Empty).Trim();
				}
			}
			return d;
		}

		/// <summary>Writes the definition as an .xtd document.</summary>
		public XDocument ToXml()
		{
			XElement root = new XElement("ApplicationTest",
				new XAttribute("name", this.Name ?? string.Empty),
				new XAttribute("readOnly", this.ReadOnly ? "true" : "false"));
			root.Add(new XElement("Description", this.Description ?? string.Empty));
			root.Add(new XElement("Password", this.Password ?? string.Empty));
			root.Add(DefinitionXml.ListElement("Categories", "Category", this.categoryNames));
			root.Add(DefinitionXml.ListElement("TargetModels", "Model", this.targetModels));
			if (this.Icon != null)
			{
				root.Add(new XElement("Icon", Convert.ToBase64String(this.Icon)));
			}
			if (this.usedTests.Length > 0)
			{
				root.Add(DefinitionXml.ListElement("Uses", "Test", this.usedTests));
			}
			root.Add(WriteParameters("DutParameters", this.dutParameters, null));
			root.Add(WriteParameters("TestParameters", this.testParameters, this.Diagram));
			if (this.externalFunctions.Count > 0)
			{
				root.Add(DefinitionXml.ListElement("ExternalFunctions", "Function", this.externalFunctions));
			}
			if (this.externalVariables.Count > 0)
			{
				root.Add(DefinitionXml.ListElement("ExternalVariables", "Variable", this.externalVariables));
			}
			if (this.externalOutputs.Count > 0)
			{
				XElement outputs = new XElement("ExternalOutputs");
				foreach (KeyValuePair<string, string> o in this.externalOutputs)
				{
					outputs.Add(new XElement("Output", new XAttribute("name", o.Key), new XAttribute("variable", o.Value ?? string.Empty)));
				}
				root.Add(outputs);
			}
			return new XDocument(new XDeclaration("1.0", "utf-8", null), root);
		}

		/// <summary>The &lt;Parameter&gt; children of a list element (none when it is missing).</summary>
		private static List<Parameter> ReadParameters(XElement list)
		{
			List<Parameter> result = new List<Parameter>();
			if (list != null)
			{
				foreach (XElement e in list.Elements("Parameter"))
				{
					result.Add(Parameter.FromXml(e, result.Count));
				}
			}
			return result;
		}

		/// <summary>A list element of parameters, with an optional diagram.</summary>
		private static XElement WriteParameters(string name, List<Parameter> parameters, byte[] diagram)
		{
			XElement e = new XElement(name);
			if (diagram != null)
			{
				e.Add(new XElement("Diagram", Convert.ToBase64String(diagram)));
			}
			foreach (Parameter p in parameters)
			{
				e.Add(p.ToXml());
			}
			return e;
		}

		/// <summary>A trimmed copy without empty or repeated entries (null gives an empty array).</summary>
		private static string[] Copy(string[] values)
		{
			List<string> result = new List<string>();
			foreach (string v in values ?? new string[0])
			{
				string t = (v ?? string.Empty).Trim();
				if (t.Length > 0 && !result.Contains(t))
				{
					result.Add(t);
				}
			}
			return result.ToArray();
		}

		#endregion
	}
}
