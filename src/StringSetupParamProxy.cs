/*
 * Adapts an IStringParameter to the StringProxy used by the string fields. The private value,
 * script and enumeration methods are wrapped as delegates into one lazily built StringProxy.
 * GetCandidates exposes the same Values array to the provider. Unlike the resource proxy, SetValue
 * passes any string through without checking it against Values.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// StringSetupParamProxy の概要の説明です。
	/// </summary>
	public class StringSetupParamProxy : SetupParamProxyBase
	{
		private IStringParameter parameter;

		/// <summary>
		/// The assignment stores the parameter and passes it to RenewAutoRef in one step, so the
		/// field is set before that call runs.
		/// </summary>
		public StringSetupParamProxy(IStringParameter parameter)
			:base(parameter.Name)
		{
			RenewAutoRef(this.parameter = parameter);
		}

		private Agilent.B1500.GuiModels.StringProxy valueProxy;
		/// <summary>
		/// The proxy is created on the first read; every later read returns the same instance.
		/// </summary>
		public Agilent.B1500.GuiModels.StringProxy Proxy
		{
			get
			{
				if (this.valueProxy != null) return this.valueProxy;
				return this.valueProxy = new Agilent.B1500.GuiModels.StringProxy(
					new Agilent.B1500.GuiModels.StringProxy.SetValueMethod(this.SetValue),
					new Agilent.B1500.GuiModels.StringProxy.GetValueMethod(this.GetValue),
					new Agilent.B1500.GuiModels.StringProxy.SetScriptMethod(this.SetScript),
					new Agilent.B1500.GuiModels.StringProxy.GetScriptMethod(this.GetScript),
					new StringProxy.EnumeratingMethod(EnumerateValues)
				);
			}
		}

		public string Value
		{
			get
			{
				return parameter.Value;
			}
			set
			{
				parameter.Value = value;
			}
		}

		public string Description
		{
			get
			{
				return parameter.Description;
			}
		}

		/// <summary>
		/// Returns the parameter's Values array; the provider counts it to choose between the combo
		/// box and the text box.
		/// </summary>
		public string[] GetCandidates()
		{
			return EnumerateValues();
		}

		private string GetValue()
		{
			return parameter.Value;
		}

		private void SetValue(string value)
		{
			parameter.Value = value;
		}

		private string GetScript()
		{
			return parameter.ValueScript;
		}

		private void SetScript(string value)
		{
			parameter.ValueScript = value;
		}

		private string[] EnumerateValues()
		{
			return parameter.Values;
		}
	}
}
