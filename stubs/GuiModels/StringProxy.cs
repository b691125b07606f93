// Stand-in for the framework type Agilent.B1500.GuiModels.StringProxy: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text value reached through the owner's delegates (any of them may be null). Without a getter the
	/// proxy keeps the value itself; with a getter but no setter the value cannot be changed.
	/// </summary>
	public class StringProxy : IStringProxy, IStringProxyManip
	{
		#region Delegates

		/// <summary>Stores the value.</summary>
		public delegate void SetValueMethod(string value);
		/// <summary>Reads the value.</summary>
		public delegate string GetValueMethod();
		/// <summary>Stores the value's script.</summary>
		public delegate void SetScriptMethod(string script);
		/// <summary>Reads the value's script.</summary>
		public delegate string GetScriptMethod();
		/// <summary>Lists the values to choose from.</summary>
		public delegate string[] EnumeratingMethod();

		#endregion

		#region Fields

		private readonly SetValueMethod setValue;
		private readonly GetValueMethod getValue;
		private readonly SetScriptMethod setScript;
		private readonly GetScriptMethod getScript;
		private readonly EnumeratingMethod enumerate;
		private string value = string.Empty;

		#endregion

		#region Constructors

		/// <summary>Creates a proxy that keeps its value itself.</summary>
		public StringProxy() : this(null, null, null, null, null)
		{
		}

		/// <summary>Creates a proxy over the owner's delegates.</summary>
		public StringProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
		{
			this.setValue = setValue;
			this.getValue = getValue;
			this.setScript = setScript;
			this.getScript = getScript;
			this.enumerate = enumerate;
		}

		#endregion

		#region IStringProxy members

		/// <summary>Raised by <see cref="AssertValueChange"/>.</summary>
		public event EventHandler ValueAsserted;

		/// <summary>The value (never null).</summary>
		public string Value
		{
			get
			{
				string text = this.getValue != null ? this.getValue() : this.value;
				return text ?? string.Empty;
			}
			set
			{
				if (this.setValue != null)
				{
					this.setValue(value);
				}
				else if (this.getValue == null)
				{
					this.value = value;
				}
			}
		}

		/// <summary>The script, or null without a script getter.</summary>
		public string Script
		{
			get { return this.getScript != null ? this.getScript() : null; }
			set
			{
				if (this.setScript != null)
				{
					this.setScript(value);
				}
			}
		}

		/// <summary>Whether a script setter was given.</summary>
		public bool Scriptable
		{
			get { return this.setScript != null; }
		}

		/// <summary>The values to choose from (empty without the delegate or when it gives null).</summary>
		public string[] Candidates
		{
			get
			{
				string[] values = this.enumerate != null ? this.enumerate() : null;
				return values ?? new string[0];
			}
		}

		#endregion

		#region IStringProxyManip members

		/// <summary>Raises <see cref="ValueAsserted"/>, so the bound fields show the value again.</summary>
		public void AssertValueChange()
		{
			if (this.ValueAsserted != null)
			{
				this.ValueAsserted(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
