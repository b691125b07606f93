/*
 * Adapts an IResourceParameter to the descriptor proxy used by the combo box. The private value,
 * script and enumeration methods are wrapped as delegates into one lazily built DescriptorProxy.
 * The current value is read straight from the parameter. A new value is first looked up in the
 * parameter's Values set, and the set's own element is what gets stored.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using ResourceDescriptorSet = Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface.IResourceDescriptorSet;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// ResourceSetupParamProxy の概要の説明です。
	/// </summary>
	public class ResourceSetupParamProxy : SetupParamProxyBase
	{
		private IResourceParameter parameter;

		/// <summary>
		/// The assignment both stores the parameter and passes it to RenewAutoRef, so the field is
		/// set before that call runs.
		/// </summary>
		public ResourceSetupParamProxy(IResourceParameter parameter)
			: base(parameter.Name)
		{
			RenewAutoRef(this.parameter = parameter);
			// valueProxy starts null, so the first read of Proxy builds it.
			this.valueProxy = null;
		}

		private Agilent.B1500.GuiModels.DescriptorProxy valueProxy;
		/// <summary>
		/// The proxy is created once; every later read returns the same instance with the same
		/// delegates.
		/// </summary>
		public IDescriptorProxy Proxy
		{
			get
			{
				if (this.valueProxy != null) return this.valueProxy;
				return this.valueProxy = new Agilent.B1500.GuiModels.DescriptorProxy(
					new Agilent.B1500.GuiModels.DescriptorProxy.SetValueMethod(this.SetValue),
					new Agilent.B1500.GuiModels.DescriptorProxy.GetValueMethod(this.GetValue),
					new Agilent.B1500.GuiModels.DescriptorProxy.SetScriptMethod(this.SetScript),
					new Agilent.B1500.GuiModels.DescriptorProxy.GetScriptMethod(this.GetScript),
					new DescriptorProxy.EnumeratingMethod(this.EnumerateValues));
			}
		}

		public IDescriptor Value
		{
			get
			{
				return parameter.Value;
			}
			// Unlike SetValue, a descriptor not found in Values throws ArgumentOutOfRangeException
			// instead of being ignored.
			set
			{
				ResourceDescriptorSet set = parameter.Values;
				int index = set.IndexOf(value);
				if (index < 0) throw new ArgumentOutOfRangeException("Specified value is not accepted as resource type.");
				// The parameter is given the element from its own set at the found index, not the
				// object that was passed in.
				parameter.Value = set[index];
			}
		}

		public String Description
		{
			get
			{
				return parameter.Description;
			}
		}

		private IDescriptor GetValue()
		{
			return parameter.Value;
		}

		private void SetValue(IDescriptor value)
		{
			ResourceDescriptorSet set = parameter.Values;
			int index = set.IndexOf(value);
			// A descriptor not found in the allowed set is silently dropped, so the combo box
			// cannot store a value outside Values.
			if (index < 0) return;
			parameter.Value = set[index];
		}

		private String GetScript()
		{
			return parameter.ValueScript;
		}

		private void SetScript(String value)
		{
			parameter.ValueScript = value;
		}

		private IDescriptorSet EnumerateValues()
		{
			return parameter.Values;
		}
	}
}
