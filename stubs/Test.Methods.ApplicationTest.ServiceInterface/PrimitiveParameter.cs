// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Xml.Linq;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The common part of the resource and terminal parameters: the items to choose from as &lt;Options&gt;
	/// (&lt;Option description=".."&gt;SMU1&lt;/Option&gt;), the chosen one as &lt;Value&gt;SMU1&lt;/Value&gt;
	/// (the first when missing).
	/// </summary>
	public abstract class PrimitiveParameter : Parameter
	{
		#region Fields

		private PrimitiveDescriptorSet options = new PrimitiveDescriptorSet(new IDescriptor[0]);
		private IDescriptor value;

		#endregion

		#region Properties

		/// <summary>The chosen item, an element of <see cref="Options"/>, or null.</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: not in <see cref="Options"/>.</exception>
		public IDescriptor Value
		{
			get { return this.value; }
			set { this.value = this.Choose(this.options, value); }
		}

		/// <summary>The items to choose from.</summary>
		protected PrimitiveDescriptorSet Options
		{
			get { return this.options; }
		}

		#endregion

		#region Methods

		/// <summary>Reads Options and Value.</summary>
		protected override void ReadValue(XElement element)
		{
			this.options = new PrimitiveDescriptorSet(ReadOptions(element));
			int index = this.options.IndexOf(new Descriptor(DefinitionXml.Text(element, "Value", string.Empty).Trim()));
			this.value = index >= 0 ? this.options[index] : (this.options.Count > 0 ? this.options[0] : null);
		}

		/// <summary>Writes Value and Options.</summary>
		protected override void WriteValue(XElement element)
		{
			element.Add(new XElement("Value", this.value == null ? string.Empty : this.value.Name));
			WriteOptions(element, this.options);
		}

		#endregion
	}
}
