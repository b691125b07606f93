/*
 * Adapts an IVectorParameter to the delegate-based VectorProxy used by vector editors. The
 * constructor passes the parameter name to the base class and stores the parameter, and the Proxy
 * property builds one VectorProxy on first read, whose eleven callbacks all forward to that stored
 * parameter: descriptor value and script, selectable values, table data, range, unit text and the
 * two dimension ranges. Only the proxy itself is kept here, so each callback reads or writes the
 * parameter's current state.
 */
namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    using System;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
    
    public class VectorSetupParamProxy : SetupParamProxyBase
    {
        private IVectorParameter parameter;        
        private VectorProxy vectorProxy;

        public VectorSetupParamProxy(IVectorParameter parameter)
            : base(parameter.Name)
        {
            // The assignment runs first, so RenewAutoRef receives the same parameter that the
            // field now holds.
            RenewAutoRef(this.parameter = parameter);
            vectorProxy = null;
        }

        public IVectorProxy Proxy
        {
            get
            {
                // Later reads return this same instance, so every caller shares one set of
                // callbacks.
                if (vectorProxy != null) return vectorProxy;
                // Both dimension-range slots take the same delegate type, so only their order
                // decides that the first gets Dimension1Range and the second Dimension2Range.
                return vectorProxy = new VectorProxy(new VectorProxy.SetFieldValueMethod(SetValue),
                                                     new VectorProxy.GetFieldValueMethod(GetValue),
                                                     new VectorProxy.SetFieldScriptMethod(SetScript),
                                                     new VectorProxy.GetFieldScriptMethod(GetScript),
                                                     new VectorProxy.EnumeratingFieldValueMethod(EnumerateFieldValues),
                                                     new VectorProxy.SetDataMethod(SetData),
                                                     new VectorProxy.GetDataMethod(GetData),
                                                     new VectorProxy.GetRangeMethod(GetRange),
                                                     new VectorProxy.GettingCellUnitMethod(GetUnit),
                                                     new VectorProxy.GetDimensionRangeMethod(GetDim1),
                                                     new VectorProxy.GetDimensionRangeMethod(GetDim2));
            }
        }

        private void SetValue(IDescriptor value)
        {
            parameter.Value = value;
        }

        private IDescriptor GetValue()
        {
            return parameter.Value;
        }

        private void SetScript(String script)
        {
            parameter.ValueScript = script;
        }

        private String GetScript()
        {
            return parameter.ValueScript;
        }

        private IDescriptorSet EnumerateFieldValues()
        {
            return parameter.Values;
        }


        private void SetData(QualifiedDoubleTable value)
        {
            parameter.SetValue(value);
        }

        private QualifiedDoubleTable GetData()
        {
            return parameter.GetValue();
        }

        private IQualifiedDoubleRange GetRange()
        {
            return parameter.Range;
        }

        private string GetUnit()
        {
            // The unit is handed to the proxy as text via ToString.
            return parameter.Unit.ToString();
        }

        private IQualifiedDoubleRange GetDim1()
        {
            return parameter.Dimension1Range;
        }

        private IQualifiedDoubleRange GetDim2()
        {
            return parameter.Dimension2Range;
        }

    }

}
