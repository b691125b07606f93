// Stand-in for the framework type GuiModels.AutoForm: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Base of the module's own dialogs: a Form that starts with the usual dialog settings (fixed
	/// border, no minimize/maximize box, not in the task bar, centred on its owner). A derived
	/// dialog may change any of them in its InitializeComponent.
	/// </summary>
	public class AutoForm : Form
	{
		#region Construction

		/// <summary>
		/// Creates the form with the dialog settings.
		/// </summary>
		public AutoForm()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		#endregion
	}
}
