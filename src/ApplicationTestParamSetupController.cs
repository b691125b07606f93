/*
 * Fills a parameter setup UI from a parameter set. It adds an editor for each non-optional
 * parameter that the providers can edit and uses the set's diagram as the background. The
 * constructor binds once, and Sync clears the UI and binds again, so the UI can be rebuilt for a
 * new set.
 */
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
    public class ApplicationTestParamSetupController : ApplicationTestParamSetupControllerBase
    {
        public ApplicationTestParamSetupController(IParameterSet parameters, IParamSetupUI gui) : base(parameters, gui)
        {
            Bind(parameters, gui, this.providers);
        }

        protected override void Sync(IParameterSet parameters)
        {
            // Cleanup runs before rebinding so editors from the previous set are not kept
            // alongside the new ones.
            this.gui.Cleanup();
            Bind(parameters, this.gui, this.providers);
        }

        private static void Bind(IParameterSet parameters, IParamSetupUI gui, SetupParamEditorProviderCollection providers)
        {
            for (int index = 0, count = parameters.Count; index < count; index = index + 1)
            {
                IParameter parameter = parameters[index];

                // Optional parameters get no editor, and parameters for which no provider returns
                // an editor are skipped.
                if (!parameter.Alignment.Optional)
                {
                    ISetupParamEditor editor = providers.GetEditor(parameter);

                    if (editor != null)
                    {
                        gui.Add(editor);
                    }
                }
            }

            RasterImageBearer diagram = parameters.DiagramBearer;
            // With no diagram the background image is left as it was.
            if (diagram != null)
            {
                gui.BackgroundImage = diagram.CreateBitmap();
            }
        }
    }
}
