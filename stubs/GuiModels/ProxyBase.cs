// Stand-in for what the framework's proxies (GuiModels) have in common: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A value and its script, reached through the owner's delegates (any of them may be null): without a getter the
	/// value is the default, without a setter a new value is dropped, without a script getter there is no script.
	/// </summary>
	public abstract class ProxyBase<T>
	{
		#region Delegates

		/// <summary>Stores the value.</summary>
		public delegate void SetValueMethod(T value);
		/// <summary>Reads the value.</summary>
		public delegate T GetValueMethod();
		/// <summary>Stores the value's script.</summary>
		public delegate void SetScriptMethod(string script);
		/// <summary>Reads the value's script.</summary>
		public delegate string GetScriptMethod();

		#endregion

		#region Fields

		private readonly SetValueMethod setValue;
		private readonly GetValueMethod getValue;
		private readonly SetScriptMethod setScript;
		private readonly GetScriptMethod getScript;

		#endregion

		/// <summary>Creates a proxy over the owner's delegates.</summary>
		protected ProxyBase(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript)
		{
			this.setValue = setValue;
			this.getValue = getValue;
			this.setScript = setScript;
			this.getScript = getScript;
		}

		#region Proxy members

		/// <summary>Raised by <see cref="AssertValueChange"/>.</summary>
		public event EventHandler ValueAsserted;

		/// <summary>The value.</summary>
		public virtual T Value
		{
			get { return this.getValue != null ? this.getValue() : default(T); }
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
