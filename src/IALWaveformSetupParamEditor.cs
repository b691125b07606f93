namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	using Agilent.B1500.GuiModels;

	/// <summary>
	/// Editor for a waveform parameter, whose field comes from a host value-field plug-in; the
	/// proxy stays untyped (ISetupParamEditor.Proxy) because the plug-in decides its type.
	/// </summary>
	public interface IALWaveformSetupParamEditor : ISetupParamEditor,IItemizing,IMessaging
	{
		void SetKeypad(NumericKeyPad keypad);
	}
}
