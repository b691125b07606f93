// Stand-in for the framework type DataModels.LanguageFilter: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// Picks the part of a multi-language text that suits the user's language.
	/// A multi-language text has sections, each started by a line holding only a language tag,
	/// e.g. "[en]" or "[ja]"; text before the first tag is neutral. The proper text is the
	/// section of the current UI language, else the "en" section, else the neutral text, else
	/// the first section. A text without tags is returned as it is.
	/// </summary>
	public class LanguageFilter
	{
		#region Fields

		private string text = string.Empty;

		#endregion

		#region Constructors

		/// <summary>Creates a filter with an empty text.</summary>
		public LanguageFilter()
		{
		}

		#endregion

		#region Methods

		/// <summary>Sets the multi-language text to filter.</summary>
		public void SetText(string text)
		{
			this.text = text ?? string.Empty;
		}

		/// <summary>The part of the text for the current UI language.</summary>
		public string GetProperText()
		{
			return this.GetProperText(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
		}

		/// <summary>The part of the text for a language ("en", "ja", ...).</summary>
		public string GetProperText(string language)
		{
			string neutral = null;
			List<string> order = new List<string>();
			Dictionary<string, StringBuilder> sections = new Dictionary<string, StringBuilder>(StringComparer.OrdinalIgnoreCase);
			StringBuilder current = new StringBuilder();
			string currentTag = null;
			foreach (string line in this.text.Replace("\r\n", "\n").Split('\n'))
			{
				string tag = TagOf(line);
				if (tag == null)
				{
					if (current.Length > 0)
					{
						current.Append("\r\n");
					}
					current.Append(line);
					continue;
				}
				if (currentTag == null)
				{
					neutral = current.ToString();
				}
				currentTag = tag;
				if (!sections.TryGetValue(tag, out current))
				{
					current = new StringBuilder();
					sections.Add(tag, current);
					order.Add(tag);
				}
			}
			if (currentTag == null)
			{
				return this.text;
			}
			StringBuilder found;
			if (sections.TryGetValue(language ?? string.Empty, out found) || sections.TryGetValue("en", out found))
			{
				return found.ToString().Trim();
			}
			if (neutral != null && neutral.Trim().Length > 0)
			{
				return neutral.Trim();
			}
			return sections[order[0]].ToString().Trim();
		}

		/// <summary>The language of a tag line "[xx]" or "[xx-YY]", or null when the line is no tag.</summary>
		private static string TagOf(string line)
		{
			string t = line.Trim();
			if (t.Length < 4 || t.Length > 12 || t[0] != '[' || t[t.Length - 1] != ']')
			{
				return null;
			}
			string tag = t.Substring(1, t.Length - 2);
			foreach (char c in tag)
			{
				if (!char.IsLetter(c) && c != '-')
				{
					return null;
				}
			}
			int dash = tag.IndexOf('-');
			return dash > 0 ? tag.Substring(0, dash) : tag;
		}

		#endregion
	}
}
