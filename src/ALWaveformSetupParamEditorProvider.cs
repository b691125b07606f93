/*
 * A provider that accepts only IALWaveformParameter parameters and builds an
 * ALWaveformSetupParamEditor around a field GUI. The field is obtained from the first plugin field
 * provider whose Test accepts the parameter. Create returns null when the parameter has the wrong
 * type or no plugin accepts it. Otherwise it hands the editor any keypad stored earlier, then runs
 * it through Preset for description, itemizer, messenger and layout.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class ALWaveformSetupParamEditorProvider : SetupParamEditorProvider
	{
		private IObjectGuiMediatorProvider[] pluginValueFieldProviders;
		private NumericKeyPad keypad;

		public ALWaveformSetupParamEditorProvider(IObjectGuiMediatorProvider[] argPluginValueFieldProviders)
		{
			pluginValueFieldProviders = argPluginValueFieldProviders;
		}

		public override Boolean Test(IParameter argParam)
		{
			return argParam is IALWaveformParameter;
		}

		public override ISetupParamEditor Create(IParameter argParam)
		{
			var param = argParam as IALWaveformParameter;
			if(param == null) return null;

			// The array is searched in order, so when several plugins accept the parameter, the
			// earliest one wins.
			var provider  = FindFieldProvider(argParam);
			if (provider == null) return null;

			// This Gui becomes the editor's wrapped field, so it must implement the text-field
			// interfaces the editor casts to.
			var field = provider.Create(argParam).Gui;

			var editor = new ALWaveformSetupParamEditor(param.Name, field);
            // A keypad stored by SetKeypad reaches only editors created after it was set.
            if (keypad != null) editor.SetKeypad(keypad);

			return Preset (editor, param);
		}

#region non-documented

		#region IObjectGuiController メンバール

		private IObjectGuiMediatorProvider FindFieldProvider(IParameter target)
		{
			// A null provider array means no plugin is found, and Create then returns null.
			if (pluginValueFieldProviders != null)
			{
				foreach(IObjectGuiMediatorProvider provider in pluginValueFieldProviders)
				{
					if(provider.Test(target))
					{
						return provider;
					}
				}
			}
			return null;
		}
		#endregion


#endregion

        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
        }
	}
}
