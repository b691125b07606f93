// Stand-in for the framework type GuiModels.FieldLabelTraits: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The look of a label in front of an input field: regular Tahoma 9 in the system text colour
	/// on the parent's background.
	/// </summary>
	public class FieldLabelTraits
	{
		#region Public Methods

		/// <summary>
		/// Gives <paramref name="target"/> the field label look.
		/// </summary>
		/// <param name="target">Usually a Label.</param>
		public void ApplyTo(Control target)
		{
			target.Font = new Font("Tahoma", 9F, FontStyle.Regular);
			target.ForeColor = SystemColors.ControlText;
			target.BackColor = Color.Transparent;
		}

		#endregion
	}
}
