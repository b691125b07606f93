// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// Small helpers to read and write the .xtd format. Bad content throws FormatException.
	/// </summary>
	internal static class DefinitionXml
	{
		/// <summary>The text of a child element, or <paramref name="fallback"/> when it is missing.</summary>
		public static string Text(XElement parent, string name, string fallback)
		{
			XElement e = parent.Element(name);
			return e == null ? fallback : e.Value;
		}

		/// <summary>The value of an attribute, or <paramref name="fallback"/> when it is missing.</summary>
		public static string Attribute(XElement element, string name, string fallback)
		{
			XAttribute a = element.Attribute(name);
			return a == null ? fallback : a.Value;
		}

		/// <summary>A number written in the invariant culture.</summary>
		public static double Number(string text, string what)
		{
			double value;
			if (!double.TryParse((text ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				throw new FormatException("\"" + text + "\" is no number (" + what + ").");
			}
			return value;
		}

		/// <summary>A number attribute, or <paramref name="fallback"/> when it is missing.</summary>
		public static double NumberAttribute(XElement element, string name, double fallback)
		{
			XAttribute a = element.Attribute(name);
			return a == null ? fallback : Number(a.Value, element.Name.LocalName + "/@" + name);
		}

		/// <summary>A boolean attribute ("true"/"false"), or <paramref name="fallback"/> when it is missing.</summary>
		public static bool BoolAttribute(XElement element, string name, bool fallback)
		{
			XAttribute a = element.Attribute(name);
			if (a == null)
			{
				return fallback;
			}
			bool value;
			if (!bool.TryParse(a.Value.Trim(), out value))
			{
				throw new FormatException("\"" + a.Value + "\" is no true/false (" + name + ").");
			}
			return value;
		}

		/// <summary>The texts of the <paramref name="item"/> children of the <paramref name="list"/> child.</summary>
		public static string[] List(XElement parent, string list, string item)
		{
			List<string> result = new List<string>();
			XElement e = parent.Element(list);
			if (e != null)
			{
				foreach (XElement i in e.Elements(item))
				{
					result.Add(i.Value.Trim());
				}
			}
			return result.ToArray();
		}

		/// <summary>A list element of items, e.g. &lt;Categories&gt;&lt;Category&gt;A&lt;/Category&gt;&lt;/Categories&gt;.</summary>
		public static XElement ListElement(string list, string item, IEnumerable<string> values)
		{
			XElement e = new XElement(list);
			foreach (string v in values)
			{
				e.Add(new XElement(item, v));
			}
			return e;
		}

		/// <summary>A number in the invariant culture, round-trip precision.</summary>
		public static string Format(double value)
		{
			return value.ToString("R", CultureInfo.InvariantCulture);
		}

		/// <summary>Bytes of a base64 child element, or null when it is missing or empty.</summary>
		public static byte[] Base64(XElement parent, string name)
		{
			string text = Text(parent, name, string.Empty).Trim();
			return text.Length == 0 ? null : Convert.FromBase64String(text);
		}
	}
}
