// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A text parameter (kind "string"): &lt;Value&gt;text&lt;/Value&gt; and, for a choice
	/// list, &lt;Options&gt;.
	/// </summary>
	public class StringParameter : Parameter, IStringParameter
	{
		#region Fields

		private string[] values = new string[0];

		#endregion

		#region Constructors

		/// <summary>Creates a parameter of empty value and no choices.</summary>
		public StringParameter()
		{
			this.Value = string.Empty;
		}

		#endregion

		#region Properties

		/// <summary>"string".</summary>
		public override string Kind
		{
			get { return "string"; }
		}

		/// <summary>The value.</summary>
		public string Value { get; set; }

		/// <summary>A copy of the values offered for choice (empty for free text).</summary>
		public string[] Values
		{
			get { return (string[])this.values.Clone(); }
		}

		#endregion

		#region Methods

		/// <summary>Reads Value and Options.</summary>
		protected override void ReadValue(XElement element)
		{
			this.Value = DefinitionXml.Text(element, "Value", string.Empty);
			List<string> list = new List<string>();
			foreach (IDescriptor o in ReadOptions(element))
			{
				list.Add(o.Name);
			}
			this.values = list.ToArray();
		}

		/// <summary>Writes Value and Options.</summary>
		protected override void WriteValue(XElement element)
		{
			element.Add(new XElement("Value", this.Value ?? string.Empty));
			if (this.values.Length > 0)
			{
				element.Add(DefinitionXml.ListElement("Options", "Option", this.values));
			}
		}

		#endregion
	}
}
