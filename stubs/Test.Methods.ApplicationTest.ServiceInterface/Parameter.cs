// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The common part of the parameters of a test definition (and of a setup, which holds
	/// copies). As XML (.xtd) a parameter is
	/// <c>&lt;Parameter kind="numeric" name="Vd" optional="false"&gt;</c> with the children
	/// Description, Value, Script, Options, Unit, Range and Alignment (see each kind).
	/// </summary>
	public abstract class Parameter : IParameter
	{
		#region Constructors

		/// <summary>Creates a parameter with empty texts, at 0, 0, 100 pixels wide.</summary>
		protected Parameter()
		{
			this.Name = string.Empty;
			this.Description = string.Empty;
			this.ValueScript = string.Empty;
			this.Unit = string.Empty;
			this.Alignment = new ParameterAlignment(0, 0, 100, ParameterAlignmentPivot.LeftTop, false);
		}

		#endregion

		#region Properties

		/// <summary>The kind as written in the file: numeric, string, resource, terminal, vector or waveform.</summary>
		public abstract string Kind { get; }

		/// <summary>The parameter name.</summary>
		public string Name { get; set; }

		/// <summary>The description.</summary>
		public string Description { get; set; }

		/// <summary>The place of the editor and the optional flag.</summary>
		public ParameterAlignment Alignment { get; set; }

		/// <summary>The value as a script expression ("" for none; not used by terminals).</summary>
		public string ValueScript { get; set; }

		/// <summary>The unit ("" for none; used by numbers, vectors and waveforms).</summary>
		public string Unit { get; set; }

		IParameterAlignment IParameter.Alignment
		{
			get { return this.Alignment; }
		}

		#endregion

		#region Methods

		/// <summary>A copy that can be changed independently.</summary>
		public virtual Parameter Clone()
		{
			return (Parameter)this.MemberwiseClone();
		}

		/// <summary>The name.</summary>
		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>Reads a &lt;Parameter&gt; element.</summary>
		/// <param name="element">The element.</param>
		/// <param name="index">Its position in its list: without an Alignment element, parameters are stacked 30 pixels apart.</param>
		/// <exception cref="FormatException">The element is no valid parameter.</exception>
		public static Parameter FromXml(XElement element, int index)
		{
			string kind = DefinitionXml.Attribute(element, "kind", string.Empty).Trim().ToLowerInvariant();
			Parameter p;
			switch (kind)
			{
				case "numeric": p = new NumericParameter(); break;
				case "string": p = new StringParameter(); break;
				case "resource": p = new ResourceParameter(); break;
				case "terminal": p = new TerminalParameter(); break;
				case "vector": p = new VectorParameter(); break;
				case "waveform": p = new ALWaveformParameter(); break;
				default: throw new FormatException("Unknown parameter kind \"" + kind + "\".");
			}
			p.Name = DefinitionXml.Attribute(element, "name", string.Empty).Trim();
			if (p.Name.Length == 0)
			{
				throw new FormatException("A parameter has no name.");
			}
			p.Description = DefinitionXml.Text(element, "Description", string.Empty).Trim();
			p.ValueScript = DefinitionXml.Text(element, "Script", string.Empty);
			p.Unit = DefinitionXml.Text(element, "Unit", string.Empty).Trim();
			bool optional = DefinitionXml.BoolAttribute(element, "optional", false);
			XElement a = element.Element("Alignment");
			if (a == null)
			{
				p.Alignment = new ParameterAlignment(10, 10 + 30 * index, 100, ParameterAlignmentPivot.LeftTop, optional);
			}
			else
			{
				string pivotText = DefinitionXml.Attribute(a, "pivot", "LeftTop").Trim();
				ParameterAlignmentPivot pivot;
				if (!Enum.TryParse(pivotText, true, out pivot))
				{
					throw new FormatException("Unknown pivot \"" + pivotText + "\".");
				}
				p.Alignment = new ParameterAlignment(
					DefinitionXml.NumberAttribute(a, "left", 0),
					DefinitionXml.NumberAttribute(a, "top", 0),
					DefinitionXml.NumberAttribute(a, "width", 100),
					pivot, optional);
			}
			p.ReadValue(element);
			return p;
		}

		/// <summary>Writes the parameter as a &lt;Parameter&gt; element.</summary>
		public XElement ToXml()
		{
			XElement e = new XElement("Parameter",
				new XAttribute("kind", this.Kind),
				new XAttribute("name", this.Name),
				new XAttribute("optional", this.Alignment.Optional ? "true" : "false"));
			if (this.Description.Length > 0)
			{
				e.Add(new XElement("Description", this.Description));
			}
			this.WriteValue(e);
			if (!string.IsNullOrEmpty(this.ValueScript))
			{
				e.Add(new XElement("Script", this.ValueScript));
			}
			if (!string.IsNullOrEmpty(this.Unit))
			{
				e.Add(new XElement("Unit", this.Unit));
			}
			e.Add(new XElement("Alignment",
				new XAttribute("left", DefinitionXml.Format(this.Alignment.Left.Value)),
				new XAttribute("top", DefinitionXml.Format(this.Alignment.Top.Value)),
				new XAttribute("width", DefinitionXml.Format(this.Alignment.Width.Value)),
				new XAttribute("pivot", this.Alignment.Pivot.ToString())));
			return e;
		}

		/// <summary>Reads the kind's own children (Value, Options, Range, ...).</summary>
		protected abstract void ReadValue(XElement element);

		/// <summary>Writes the kind's own children.</summary>
		protected abstract void WriteValue(XElement element);

		/// <summary>The &lt;Options&gt;&lt;Option description=".."&gt;name&lt;/Option&gt;&lt;/Options&gt; as descriptors.</summary>
		protected static List<IDescriptor> ReadOptions(XElement element)
		{
			List<IDescriptor> result = new List<IDescriptor>();
			XElement options = element.Element("Options");
			if (options != null)
			{
				foreach (XElement o in options.Elements("Option"))
				{
					result.Add(new Descriptor(o.Value.Trim(), DefinitionXml.Attribute(o, "description", string.Empty)));
				}
			}
			return result;
		}

		/// <summary>Writes descriptors as &lt;Options&gt; (nothing when there are none).</summary>
		protected static void WriteOptions(XElement element, IDescriptorSet options)
		{
			if (options.Count == 0)
			{
				return;
			}
			XElement e = new XElement("Options");
			for (int i = 0; i < options.Count; i++)
			{
				XElement o = new XElement("Option", options[i].Name);
				if (!string.IsNullOrEmpty(options[i].Description))
				{
					o.Add(new XAttribute("description", options[i].Description));
				}
				e.Add(o);
			}
			element.Add(e);
		}

		/// <summary>A range element &lt;name min=".." max=".."/&gt;; missing bounds are open.</summary>
		protected static QualifiedDoubleRange ReadRange(XElement element, string name, double min, double max)
		{
			XElement r = element.Element(name);
			if (r == null)
			{
				return new QualifiedDoubleRange(min, max);
			}
			return new QualifiedDoubleRange(DefinitionXml.NumberAttribute(r, "min", min), DefinitionXml.NumberAttribute(r, "max", max));
		}

		/// <summary>Writes a range element, leaving out infinite bounds.</summary>
		protected static void WriteRange(XElement element, string name, IQualifiedDoubleRange range)
		{
			XElement r = new XElement(name);
			if (!double.IsInfinity(range.Minimum))
			{
				r.Add(new XAttribute("min", DefinitionXml.Format(range.Minimum)));
			}
			if (!double.IsInfinity(range.Maximum))
			{
				r.Add(new XAttribute("max", DefinitionXml.Format(range.Maximum)));
			}
			if (r.HasAttributes)
			{
				element.Add(r);
			}
		}

		/// <summary>The table of &lt;Value&gt;: &lt;Row&gt; children "1, 2", or the text "1, 2; 3, 4".</summary>
		protected static QualifiedDoubleTable ReadTable(XElement element)
		{
			XElement v = element.Element("Value");
			if (v == null)
			{
				return new QualifiedDoubleTable(0, 0);
			}
			List<string> rows = new List<string>();
			foreach (XElement r in v.Elements("Row"))
			{
				rows.Add(r.Value);
			}
			return QualifiedDoubleTable.Parse(rows.Count > 0 ? string.Join(";", rows.ToArray()) : v.Value);
		}

		/// <summary>Writes a table as &lt;Value&gt; with one &lt;Row&gt; a row.</summary>
		protected static void WriteTable(XElement element, QualifiedDoubleTable table)
		{
			XElement v = new XElement("Value");
			for (int r = 0; r < table.RowCount; r++)
			{
				v.Add(new XElement("Row", table.RowToString(r)));
			}
			element.Add(v);
		}

		/// <summary>The element of <paramref name="options"/> named as <paramref name="value"/>; throws when it is not there.</summary>
		protected IDescriptor Choose(IDescriptorSet options, IDescriptor value)
		{
			if (value == null)
			{
				return null;
			}
			int index = options.IndexOf(value);
			if (index < 0)
			{
				throw new ArgumentOutOfRangeException("value", "\"" + value.Name + "\" is no choice of " + this.Name + ".");
			}
			return options[index];
		}

		#endregion
	}
}
