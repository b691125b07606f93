/*
 * Connects one terminal parameter to the descriptor proxy interface. Proxy builds a single
 * DescriptorProxy whose callbacks read parameter.Value, write through SetValue and list
 * parameter.Values. Both the Value setter and SetValue look the given descriptor up in the
 * parameter's terminal set and store the set's own element, not the argument.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class TerminalSetupParamProxy : SetupParamProxyBase
	{
		ITerminalParameter parameter;
		DescriptorProxy valueProxy;
		public TerminalSetupParamProxy(ITerminalParameter parameter) : base(parameter.Name)
		{
			RenewAutoRef(this.parameter = parameter);
			this.valueProxy = null;
		}
		public IDescriptorProxy Proxy
		{
			get
			{
				if (valueProxy != null)
					return valueProxy;
				// The proxy is created on first read and cached, so later reads return the same
				// instance.
				return valueProxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(this.SetValue), new DescriptorProxy.GetValueMethod(this.GetValue), null, null, new DescriptorProxy.EnumeratingMethod(this.EnumerateValues));
			}
		}
		public IDescriptor Value
		{
			get
			{
				return parameter.Value;
			}
			set
			{
                Instrumentation.Models.Generic.Primitives.ServiceInterface.ITerminalDescriptorSet values = parameter.Values as Instrumentation.Models.Generic.Primitives.ServiceInterface.ITerminalDescriptorSet;
				int index = values.IndexOf(value);
				// An index of -1 means the descriptor is not in the set, and the setter throws.
				if (index < 0)
					throw new System.ArgumentOutOfRangeException("Specified value is not accepted as terminal type.");
				parameter.Value = values[index];
			}
		}

        public string Description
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
            Instrumentation.Models.Generic.Primitives.ServiceInterface.ITerminalDescriptorSet values = parameter.Values as Instrumentation.Models.Generic.Primitives.ServiceInterface.ITerminalDescriptorSet;
			int index = values.IndexOf(value);
			// A value that is not found is dropped without an error, unlike the Value setter, so
			// the parameter stays unchanged.
			if (index < 0)
				return;
			parameter.Value = values[index];
		}
		private IDescriptorSet EnumerateValues()
		{
			return parameter.Values;
		}
	}
}
