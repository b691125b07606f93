using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using System;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{

	/// <summary>
	/// Shows the password setting dialog for one test profile and reports whether the new password
	/// was accepted. The new password itself is read from the dialog by the caller.
	/// </summary>
	public class ApplicationTestPasswordSetting : SingleAutoRefHolder
	{
		private ApplicationTestPasswordSettingDialog form;
		private IApplicationTestDescriptor dsc;
		private IApplicationTestProfile profile;
		private bool checkResult;

		public ApplicationTestPasswordSetting(ApplicationTestPasswordSettingDialog argForm,
			IApplicationTestDescriptor argDsc) : base(argDsc)
		{
			// Only the form is checked here; the descriptor is passed to the base constructor as
			// it is.
			if (argForm == null)
			{
				throw new ArgumentException("Null Argument");
			}

			this.form = argForm;
			this.dsc = argDsc;

			this.form.ClickedOk += new EventHandler(clickedOk);
			this.form.ClickedCancel += new EventHandler(clickedCancel);

			this.checkResult = false;
		}

		#region public methods
		/// <summary>
		/// true: the old password is not asked for (its box is disabled).
		/// </summary>
		public void SetOverwrite(bool value)
		{
			this.form.SetOverwrite(value);
		}

		/// <summary>
		/// Returns true only if OK was clicked and ChangePassword accepted the entries. Cancel, or
		/// closing the dialog any other way, returns false.
		/// </summary>
		public bool ShowGuiAsModal(IApplicationTestProfile argProfile)
		{
			this.profile = argProfile;
			this.checkResult = false;
			this.form.ShowGuiWsOperation(argProfile);

			return checkResult;
		}

		#endregion

		#region event handlers
		private void clickedOk(object sender, EventArgs e)
		{
			// Wrong entries keep the dialog open (ChangePassword has told the user why), so the
			// user can try again.
			if (form.ChangePassword(profile))
			{
				checkResult = true;
				form.Close();
			}
		}

		private void clickedCancel(object sender, EventArgs e)
		{
			checkResult = false;
			form.Close();
		}
		#endregion
	}
}
