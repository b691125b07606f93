/*
 * Assembles a fresh collection of setup-parameter editor providers on each Create call, adding a
 * waveform provider only once plugin value-field providers have been registered through the static
 * setter.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Creation.ApplicationTest;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	class SetupParamEditorProviderCollectionProvider
	{
		/// <summary>
		/// Static state shared by every caller; it stays null until the setter runs, and Create
		/// reads it each time.
		/// </summary>
		private static IObjectGuiMediatorProvider[] pluginValueFieldProviders;

		public static void SetPluginValueFieldProviders(IObjectGuiMediatorProvider[] argPluginValueFieldProviders)
		{
			pluginValueFieldProviders = argPluginValueFieldProviders;
		}

		public static SetupParamEditorProviderCollection Create()
		{
			SetupParamEditorProviderCollection editorProviders = new SetupParamEditorProviderCollection();
			editorProviders.Add( new NumericSetupParamEditorProvider() );
			editorProviders.Add( new ResourceSetupParamEditorProvider() );
			editorProviders.Add( new StringSetupParamEditorProvider() );
			editorProviders.Add( new TerminalSetupParamEditorProvider() );
			editorProviders.Add( new VectorSetupParamEditorProvider() );
			// Without registered plugins, the result holds five providers; with them, it holds
			// six.
			if( pluginValueFieldProviders != null )
			{
				editorProviders.Add( new ALWaveformSetupParamEditorProvider( pluginValueFieldProviders ) );
			}
			return editorProviders;
		}
	}
}
