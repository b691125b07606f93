// Stand-in for the framework type GuiModels.DefaultMessenger: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A messenger bound to one form: its message boxes belong to that form (without one, to the active form).
	/// </summary>
	public class DefaultMessenger : MessageDialog
	{
		#region Fields

		private readonly Form owner;
		private readonly bool warning;

		#endregion

		/// <summary>Creates a messenger over the active form.</summary>
		public DefaultMessenger()
		{
		}

		/// <summary>Creates a messenger over <paramref name="owner"/>.</summary>
		/// <param name="owner">The form the message boxes belong to (null: the active form).</param>
		/// <param name="warning">Whether messages carry the warning icon instead of the information icon.</param>
		public DefaultMessenger(Form owner, bool warning)
		{
			this.owner = owner;
			this.warning = warning;
		}

		/// <summary>The form given at creation, else the active form.</summary>
		protected override Form Owner
		{
			get { return this.owner != null ? this.owner : base.Owner; }
		}

		/// <summary>Warning or information, as chosen at creation.</summary>
		protected override MessageBoxIcon MessageIcon
		{
			get { return this.warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information; }
		}
	}
}
