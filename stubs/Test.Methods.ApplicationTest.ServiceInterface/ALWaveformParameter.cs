// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Xml.Linq;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// An arbitrary-linear waveform parameter (kind "waveform"): the points as &lt;Value&gt;
	/// with one &lt;Row&gt;time, value&lt;/Row&gt; a point, and the &lt;Unit&gt; of the values.
	/// </summary>
	public class ALWaveformParameter : Parameter, IALWaveformParameter
	{
		#region Fields

		private QualifiedDoubleTable points = new QualifiedDoubleTable(0, 2);

		#endregion

		#region Properties

		/// <summary>"waveform".</summary>
		public override string Kind
		{
			get { return "waveform"; }
		}

		/// <summary>The points as text: "0, 0; 1e-3, 1".</summary>
		/// <exception cref="FormatException">Set: the text is no table of numbers.</exception>
		/// <exception cref="ArgumentException">Set: a row is not (time, value) or a time goes backwards.</exception>
		public string Value
		{
			get { return this.points.ToString(); }
			set { this.SetValue(QualifiedDoubleTable.Parse(value)); }
		}

		object IALWaveformParameter.Unit
		{
			get { return this.Unit; }
		}

		#endregion

		#region Methods

		/// <summary>A copy of the points.</summary>
		public QualifiedDoubleTable GetValue()
		{
			return this.points.Clone();
		}

		/// <summary>Replaces the points after checking them.</summary>
		/// <exception cref="ArgumentException">A row is not (time, value) or a time goes backwards.</exception>
		public void SetValue(QualifiedDoubleTable value)
		{
			Check(value);
			this.points = value.Clone();
		}

		/// <summary>Reads Value (the points).</summary>
		protected override void ReadValue(XElement element)
		{
			QualifiedDoubleTable table = ReadTable(element);
			try
			{
				Check(table);
			}
			catch (ArgumentException e)
			{
				throw new FormatException(this.Name + ": " + e.Message);
			}
			this.points = table;
		}

		/// <summary>Writes Value.</summary>
		protected override void WriteValue(XElement element)
		{
			WriteTable(element, this.points);
		}

		/// <summary>Throws unless every row is (time, value) and the times never go backwards.</summary>
		private static void Check(QualifiedDoubleTable value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			if (value.RowCount > 0 && value.ColumnCount != 2)
			{
				throw new ArgumentException("Every point must be a time and a value: \"0, 0; 1e-3, 1\".");
			}
			for (int r = 1; r < value.RowCount; r++)
			{
				if (value[r, 0] < value[r - 1, 0])
				{
					throw new ArgumentException("The times of the points must not go backwards.");
				}
			}
		}

		#endregion
	}
}
