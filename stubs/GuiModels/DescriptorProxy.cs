// Stand-in for the framework type Agilent.B1500.GuiModels.DescriptorProxy: see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A value chosen among named items, reached through the owner's delegates (the script ones may be null).
	/// </summary>
	public class DescriptorProxy : IDescriptorProxy, IDescriptorProxyManip
	{
		#region Delegates

		/// <summary>Stores the value.</summary>
		public delegate void SetValueMethod(IDescriptor value);
		/// <summary>Reads the value.</summary>
		public delegate IDescriptor GetValueMethod();
		/// <summary>Stores the value's script.</summary>
		public delegate void SetScriptMethod(string script);
		/// <summary>Reads the value's script.</summary>
		public delegate string GetScriptMethod();
		/// <summary>Lists the items allowed.</summary>
		public delegate IDescriptorSet EnumeratingMethod();

		#endregion

		#region Fields

		private readonly SetValueMethod setValue;
		private readonly GetValueMethod getValue;
		private readonly SetScriptMethod setScript;
		private readonly GetScriptMethod getScript;
		private readonly EnumeratingMethod enumerate;

		#endregion

		/// <summary>Creates a proxy over the owner's delegates.</summary>
		public DescriptorProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
		{
			this.setValue = setValue;
			this.getValue = getValue;
			this.setScript = setScript;
			this.getScript = getScript;
			this.enumerate = enumerate;
		}

		#region IDescriptorProxy members

		/// <summary>Raised by <see cref="AssertValueChange"/>.</summary>
		public event EventHandler ValueAsserted;

		/// <summary>The chosen item.</summary>
		public IDescriptor Value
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

		/// <summary>The items allowed, or null without the delegate.</summary>
		public IDescriptorSet Values
		{
			get { return this.enumerate != null ? this.enumerate() : null; }
		}

		#endregion

		#region IDescriptorProxyManip members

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
