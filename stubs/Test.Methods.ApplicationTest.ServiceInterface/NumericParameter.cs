// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// A number parameter (kind "numeric"): &lt;Value&gt;1.5&lt;/Value&gt;, typical values as
	/// &lt;Options&gt;, &lt;Unit&gt; and &lt;Range min=".." max=".."/&gt;.
	/// </summary>
	public class NumericParameter : Parameter, INumericParameter
	{
		#region Fields

		private QualifiedDouble value;
		private double[] typicals = new double[0];

		#endregion

		#region Constructors

		/// <summary>Creates a parameter of value 0 with no range.</summary>
		public NumericParameter()
		{
			this.Range = QualifiedDoubleRange.Unbounded;
		}

		#endregion

		#region Properties

		/// <summary>"numeric".</summary>
		public override string Kind
		{
			get { return "numeric"; }
		}

		/// <summary>The value.</summary>
		/// <exception cref="ArgumentOutOfRangeException">Set: out of <see cref="Range"/>.</exception>
		public QualifiedDouble Value
		{
			get { return this.value; }
			set
			{
				if (!this.Range.Contains(value.Value))
				{
					throw new ArgumentOutOfRangeException("value", value.ToString() + " is out of the range " + this.Range + " of " + this.Name + ".");
				}
				this.value = value;
			}
		}

		/// <summary>The values allowed.</summary>
		public QualifiedDoubleRange Range { get; set; }

		/// <summary>Typical values offered for choice.</summary>
		public IQualifiedDouble[] Typicals
		{
			get
			{
				IQualifiedDouble[] result = new IQualifiedDouble[this.typicals.Length];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = new QualifiedDouble(this.typicals[i]);
				}
				return result;
			}
		}

		object INumericParameter.Unit
		{
			get { return this.Unit; }
		}

		#endregion

		#region Methods

		/// <summary>Reads Value, Options and Range.</summary>
		protected override void ReadValue(XElement element)
		{
			this.Range = ReadRange(element, "Range", double.NegativeInfinity, double.PositiveInfinity);
			this.value = new QualifiedDouble(DefinitionXml.Number(DefinitionXml.Text(element, "Value", "0"), this.Name));
			List<double> list = new List<double>();
			foreach (IDescriptor o in ReadOptions(element))
			{
				list.Add(DefinitionXml.Number(o.Name, this.Name + " option"));
			}
			this.typicals = list.ToArray();
		}

		/// <summary>Writes Value, Options and Range.</summary>
		protected override void WriteValue(XElement element)
		{
			element.Add(new XElement("Value", this.value.ToString()));
			if (this.typicals.Length > 0)
			{
				List<string> texts = new List<string>();
				foreach (double t in this.typicals)
				{
					texts.Add(DefinitionXml.Format(t));
				}
				element.Add(DefinitionXml.ListElement("Options", "Option", texts));
			}
			WriteRange(element, "Range", this.Range);
		}

		#endregion
	}
}
