/*
 * Adapts a numeric parameter to a NumericProxy by binding delegates for value, script, typical
 * values and unit to methods that read and write the parameter. A text box coordinator uses that
 * proxy to edit the parameter. The base class holds only the parameter name.
 */
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;


namespace Agilent.B1500.Test.Operation.ApplicationTest {
	public class SetupParamProxyBase : SingleAutoRefHolder {

        protected string name;

        public SetupParamProxyBase( string name ) {
			this.name = name;
		}

		public string Name {	
			get { return this.name; } 
		}

		public object Value {
			get { return null; }
			set { }
		}

		public object Proxy {
			get { return null; }
			set { }
		}
	}


    /// <summary>
    /// INumericParameter編集のためのプロキシ
    /// </summary>
	public class NumericSetupParamProxy : SetupParamProxyBase {

        public NumericSetupParamProxy(INumericParameter parameter)
            : base(parameter.Name) {
            // Stores the parameter before any proxy delegate can run, since each of those
            // delegates uses it.
            this.RenewAutoRef( this.parameter = parameter );
			valueProxy = null;
		}

		#region Proxy
		/// <summary>
		/// Created on first use and then cached, so every caller shares one NumericProxy whose
		/// delegates stay bound to this instance.
		/// </summary>
		public INumericProxy Proxy {
			get {
                if (valueProxy != null) {
                    return valueProxy;
                } else {
                    return valueProxy =
                        new NumericProxy(
						    new NumericProxy.SetValueMethod(SetValue), 
						    new NumericProxy.GetValueMethod(GetValue),
						    new NumericProxy.SetScriptMethod(SetScript), 
						    new NumericProxy.GetScriptMethod(GetScript),
						    new NumericProxy.EnumeratingMethod(EnumerateValue),
						    new NumericProxy.GettingUnitMethod(GetUnit));
                }
            }
        }

		#endregion

		public IQualifiedDouble Value {
			get {
				return parameter.Value;
			}
			// A null value is ignored. Otherwise the parameter's current QualifiedDouble is
			// fetched, only its Value is replaced, and it is assigned back so the parameter's
			// setter sees the change; the other fields of the fetched value stay as they were.
			set {
				if (value == null) {
					return;
				} else {
                    QualifiedDouble val = parameter.Value;

                    val.Value = value.Value;

                    parameter.Value = val;
				}
			}
		}
		
		public string Description {
			get {				
				return parameter.Description;	
			}
		}

        private IQualifiedDouble GetValue() {
            return parameter.Value;
        }

        private void SetValue(IQualifiedDouble value) {
            this.Value = value;
        }

        private string GetScript() {
            return parameter.ValueScript;
        }

        private void SetScript(string value) {
            parameter.ValueScript = value;
        }

        /// <summary>
        /// The typical values offered for selection come straight from the parameter.
        /// </summary>
        private IQualifiedDouble[] EnumerateValue() {
            return parameter.Typicals;
        }

		private string GetUnit() {
            // The unit reaches the proxy only in its string form.
            return parameter.Unit.ToString();
		}

		#region data
        private INumericParameter parameter;
        private NumericProxy valueProxy;
		#endregion

    }
}
