/*
 * Wraps a password dialog for an application test. ShowGuiAsModal resets the result and shows the
 * dialog for the descriptor's profile. It returns whatever the OK and Cancel handlers left in
 * checkResult by the time the dialog call returns. Only a password accepted by CheckPassword sets
 * the result to true.
 */
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using System;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{

    internal class ApplicationTestPasswordInput : SingleAutoRefHolder
    {
        private ApplicationTestPasswordInputDialog form;
        private IApplicationTestDescriptor dsc;
        private bool checkResult;

        public ApplicationTestPasswordInput(ApplicationTestPasswordInputDialog argForm,
            IApplicationTestDescriptor argDsc) : base(argDsc)
        {
            if (argForm == null)
            {
                throw new ArgumentException("Null Argument");
            }

            this.form = argForm;
            this.dsc = argDsc;

            // Handlers are attached once here. Later calls only swap `dsc`, so OK checks the
            // password against the latest descriptor's profile.
            this.form.ClickedOk += new EventHandler(clickedOk);
            this.form.ClickedCancel += new EventHandler(clickedCancel);

            this.checkResult = false;
        }

        public bool ShowGuiAsModal(IApplicationTestDescriptor argDsc)
        {
            this.dsc = argDsc;
            // Reset so a result from an earlier showing cannot leak into this one.
            this.checkResult = false;
            this.form.ShowGuiWsOperation(argDsc.Profile);

            return checkResult;
        }

        private void clickedOk(object sender, EventArgs e)
        {
            // A wrong password leaves the dialog open and the result false, so the user can try
            // again or cancel.
            if (form.CheckPassword(dsc.Profile))
            {
                form.Close();
                checkResult = true;
            }
        }

        private void clickedCancel(object sender, EventArgs e)
        {
            checkResult = false;
            form.Close();
        }
    }
}
