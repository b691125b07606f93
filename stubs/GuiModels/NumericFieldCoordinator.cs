// Stand-in for the framework's numeric field coordinator (GuiModels; the module never names its type): see README.md, "Stand-ins".
using System;
using System.Globalization;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Binds a text box to a numeric proxy. The number is shown with a unit prefix and the unit ("1.5 mV"); typed text
	/// may carry a prefix and the unit ("1.5m", "1.5 mV", "1.5e-3"). Text that is no number is refused.
	/// </summary>
	public class NumericFieldCoordinator : TextFieldCoordinator, IKeypadCoordinator
	{
		#region Fields

		private const string Prefixes = "fpnum kMGT";
		private INumericProxy proxy;

		#endregion

		/// <summary>Binds the coordinator to a text box.</summary>
		public NumericFieldCoordinator(Control field) : base(field)
		{
		}

		/// <summary>The proxy; setting it shows its value.</summary>
		public INumericProxy Proxy
		{
			get { return this.proxy; }
			set
			{
				this.proxy = value;
				this.Bind(value);
			}
		}

		#region TextFieldCoordinator members

		/// <summary>The number with prefix and unit (empty for no value).</summary>
		protected override string ReadValue()
		{
			IQualifiedDouble value = this.proxy.Value;
			return value != null ? Format(value.Value, this.proxy.Unit) : string.Empty;
		}

		/// <summary>Reads the number and stores it; text that is no number is refused.</summary>
		protected override void WriteValue(string text)
		{
			this.proxy.Value = new QualifiedDouble(Parse(text, this.proxy.Unit));
		}

		/// <summary>The typical values, as the field shows numbers.</summary>
		protected override string[] KeypadItems
		{
			get
			{
				if (this.proxy == null)
				{
					return null;
				}
				IQualifiedDouble[] typicals = this.proxy.Typicals;
				string[] items = new string[typicals.Length];
				for (int i = 0; i < typicals.Length; i++)
				{
					items[i] = Format(typicals[i].Value, this.proxy.Unit);
				}
				return items;
			}
		}

		#endregion

		#region Numbers with unit prefixes

		/// <summary>
		/// Reads a number that may be followed by a unit prefix (f p n u m k M G T, also "µ") and the unit:
		/// "1.5m", "1.5 mV", "-2e-3 V". Throws a FormatException for text that is no number.
		/// </summary>
		internal static double Parse(string text, string unit)
		{
			string number = text.Trim();
			if (unit.Length > 0 && number.EndsWith(unit, StringComparison.Ordinal))
			{
				number = number.Substring(0, number.Length - unit.Length).TrimEnd();
			}
			int exponent = 0;
			if (number.Length > 1)
			{
				int index = Prefixes.IndexOf(number[number.Length - 1] == 'µ' ? 'u' : number[number.Length - 1]);
				if (index >= 0)
				{
					exponent = index * 3 - 15;
					number = number.Substring(0, number.Length - 1).TrimEnd();
				}
			}
			double value;
			if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				throw new FormatException("\"" + text.Trim() + "\" is not a number.");
			}
			if (exponent != 0)
			{
				value = double.Parse(value.ToString("R", CultureInfo.InvariantCulture) + "E" + exponent, NumberStyles.Float, CultureInfo.InvariantCulture);
			}
			return value;
		}

		/// <summary>
		/// Writes a number with six significant digits; with a unit, the number is scaled by a unit prefix and followed
		/// by prefix and unit ("1.5 mV"); without one, or before a unit that begins with a prefix itself ("um"), it is
		/// written plainly ("0.0015", "0.25 um").
		/// </summary>
		internal static string Format(double value, string unit)
		{
			if (unit.Length == 0 || (unit.Length > 1 && Prefixes.Replace(" ", "µ").IndexOf(unit[0]) >= 0) || value == 0 || double.IsNaN(value) || double.IsInfinity(value))
			{
				string plain = value.ToString("G6", CultureInfo.InvariantCulture);
				return unit.Length > 0 ? plain + " " + unit : plain;
			}
			int exponent = (int)Math.Floor(Math.Log10(Math.Abs(value)) / 3) * 3;
			exponent = Math.Max(-15, Math.Min(12, exponent));
			double mantissa = double.Parse((value / Math.Pow(10, exponent)).ToString("G6", CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture);
			if (Math.Abs(mantissa) >= 1000 && exponent < 12)
			{
				mantissa /= 1000;
				exponent += 3;
			}
			string prefix = exponent == 0 ? string.Empty : Prefixes[(exponent + 15) / 3].ToString();
			return mantissa.ToString("G6", CultureInfo.InvariantCulture) + " " + prefix + unit;
		}

		#endregion
	}
}
