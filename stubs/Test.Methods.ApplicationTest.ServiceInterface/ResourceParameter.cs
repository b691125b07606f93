// Part of the test library storage stand-in (Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Xml.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A resource parameter (kind "resource"): the resources as &lt;Options&gt;
	/// (&lt;Option description=".."&gt;SMU1&lt;/Option&gt;), the chosen one as
	/// &lt;Value&gt;SMU1&lt;/Value&gt; (the first when missing).
	/// </summary>
	public class ResourceParameter : Parameter, IResourceParameter
	{
		#region Fields

		private PrimitiveDescriptorSet values = new PrimitiveDescriptorSet(new IDescriptor[0]);
		private IDescriptor value;

		#endregion

		#region Properties

		/// <summary>"resource".</summary>
		public override string Kind
		{
			get { return "resource"; }
		}

		/// <summary>The chosen resource, an element of <see cref="Values"/>, or null.</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: not in <see cref="Values"/>.</exception>
		public IDescriptor Value
		{
			get { return this.value; }
			set { this.value = this.Choose(this.values, value); }
		}

		/// <summary>The resources to choose from.</summary>
		public IResourceDescriptorSet Values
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
