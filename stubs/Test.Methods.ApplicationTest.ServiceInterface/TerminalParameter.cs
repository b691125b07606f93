// Part of the test library storage stand-in (Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Xml.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A terminal parameter (kind "terminal"): the terminals as &lt;Options&gt;, the chosen one
	/// as &lt;Value&gt; (the first when missing).
	/// </summary>
	public class TerminalParameter : Parameter, ITerminalParameter
	{
		#region Fields

		private PrimitiveDescriptorSet values = new PrimitiveDescriptorSet(new IDescriptor[0]);
		private IDescriptor value;

		#endregion

		#region Properties

		/// <summary>"terminal".</summary>
		public override string Kind
		{
			get { return "terminal"; }
		}

		/// <summary>The chosen terminal, an element of <see cref="Values"/>, or null.</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: not in <see cref="Values"/>.</exception>
		public IDescriptor Value
		{
			get { return this.value; }
			set { this.value = this.Choose(this.values, value); }
		}

		/// <summary>The terminals to choose from (an ITerminalDescriptorSet).</summary>
		public IDescriptorSet Values
		{
			get { return this.values; }
		}

		#endregion

		#region Methods

		/// <summary>Reads Options and Value.</summary>
		protected override void ReadValue(XElement element)
		{
			this.values = new PrimitiveDescriptorSet(ReadOptions(element));
			int index = this.values.IndexOf(new Descriptor(DefinitionXml.Text(element, "Value", string.Empty).Trim()));
			this.value = index >= 0 ? this.values[index] : (this.values.Count > 0 ? this.values[0] : null);
		}

		/// <summary>Writes Value and Options.</summary>
		protected override void WriteValue(XElement element)
		{
			element.Add(new XElement("Value", this.value == null ? string.Empty : this.value.Name));
			WriteOptions(element, this.values);
		}

		#endregion
	}
}
