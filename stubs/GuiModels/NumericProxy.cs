// Stand-in for the framework type Agilent.B1500.GuiModels.NumericProxy: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A number with a unit, reached through the owner's delegates (the script ones may be null).
	/// </summary>
	public class NumericProxy : INumericProxy, INumericProxyManip
	{
		#region Delegates

		/// <summary>Stores the number.</summary>
		public delegate void SetValueMethod(IQualifiedDouble value);
		/// <summary>Reads the number.</summary>
		public delegate IQualifiedDouble GetValueMethod();
		/// <summary>Stores the value's script.</summary>
		public delegate void SetScriptMethod(string script);
		/// <summary>Reads the value's script.</summary>
		public delegate string GetScriptMethod();
		/// <summary>Lists typical values.</summary>
		public delegate IQualifiedDouble[] EnumeratingMethod();
		/// <summary>Gives the unit's symbol.</summary>
		public delegate string GettingUnitMethod();

		#endregion

		#region Fields

		private readonly SetValueMethod setValue;
		private readonly GetValueMethod getValue;
		private readonly SetScriptMethod setScript;
		private readonly GetScriptMethod getScript;
		private readonly EnumeratingMethod enumerate;
		private readonly GettingUnitMethod getUnit;

		#endregion

		/// <summary>Creates a proxy over the owner's delegates.</summary>
		public NumericProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate, GettingUnitMethod getUnit)
		{
			this.setValue = setValue;
			this.getValue = getValue;
			this.setScript = setScript;
			this.getScript = getScript;
			this.enumerate = enumerate;
			this.getUnit = getUnit;
		}

		#region INumericProxy members

		/// <summary>Raised by <see cref="AssertValueChange"/>.</summary>
		public event EventHandler ValueAsserted;

		/// <summary>The number.</summary>
		public IQualifiedDouble Value
		{
			get { return this.getValue != null ? this.getValue() : null; }
			set
			{
				if (this.setValue != null)
				{
					this.setValue(value);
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

		/// <summary>The typical values (empty without the delegate or when it gives null).</summary>
		public IQualifiedDouble[] Typicals
		{
			get
			{
				IQualifiedDouble[] values = this.enumerate != null ? this.enumerate() : null;
				return values ?? new IQualifiedDouble[0];
			}
		}

		/// <summary>The unit's symbol (empty without the delegate).</summary>
		public string Unit
		{
			get
			{
				string unit = this.getUnit != null ? this.getUnit() : null;
				return unit ?? string.Empty;
			}
		}

		#endregion

		#region INumericProxyManip members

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
