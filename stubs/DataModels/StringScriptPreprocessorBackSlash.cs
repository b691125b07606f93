// Stand-in for the framework type DataModels.StringScriptPreprocessorBackSlash: see README.md, "Stand-ins".
using System;
using System.Text;

namespace Agilent.B1500.DataModels
{
	/// <summary>
	/// Script form of string values with back-slash escapes: the text <c>C:\d "x"</c> is the
	/// script <c>"C:\\d \"x\""</c>. Escapes: \\ \" \n \r \t.
	/// </summary>
	public class StringScriptPreprocessorBackSlash : IStringScriptPreprocessor
	{
		#region Constructors

		/// <summary>Creates a preprocessor.</summary>
		public StringScriptPreprocessorBackSlash()
		{
		}

		#endregion

		#region IStringScriptPreprocessor members

		/// <summary>The quoted, escaped literal for a text (null is taken as empty).</summary>
		public string ToScript(string text)
		{
			StringBuilder sb = new StringBuilder("\"");
			foreach (char c in text ?? string.Empty)
			{
				switch (c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '"': sb.Append("\\\""); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.Append('"').ToString();
		}

		/// <summary>
		/// The text of a quoted literal (surrounding blanks allowed), or null when the script is
		/// not one literal (e.g. an expression) or has a bad escape.
		/// </summary>
		public string FromScript(string script)
		{
			string s = (script ?? string.Empty).Trim();
			if (s.Length < 2 || s[0] != '"' || s[s.Length - 1] != '"')
			{
				return null;
			}
			StringBuilder sb = new StringBuilder();
			for (int i = 1; i < s.Length - 1; i++)
			{
				char c = s[i];
				if (c == '"')
				{
					return null;
				}
				if (c != '\\')
				{
					sb.Append(c);
					continue;
				}
				if (++i >= s.Length - 1)
				{
					return null;
				}
				switch (s[i])
				{
					case '\\': sb.Append('\\'); break;
					case '"': sb.Append('"'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					default: return null;
				}
			}
			return sb.ToString();
		}

		#endregion
	}
}
