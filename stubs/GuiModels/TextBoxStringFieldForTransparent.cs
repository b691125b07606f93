// Stand-in for the framework type Agilent.B1500.GuiModels.TextBoxStringFieldForTransparent: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a string proxy through its <see cref="Coordinator"/>, for a setup parameter editor.
	/// </summary>
	public class TextBoxStringFieldForTransparent : TextBox
	{
		private readonly StringFieldCoordinator coordinator;

		/// <summary>Creates the field.</summary>
		public TextBoxStringFieldForTransparent()
		{
			this.coordinator = new StringFieldCoordinator(this);
		}

		/// <summary>The coordinator that binds the field to its proxy.</summary>
		public IStringTextFieldCoordinator Coordinator
		{
			get { return this.coordinator; }
		}

		/// <summary>Cuts the selection (or the whole text) through the itemizer.</summary>
		public new void Cut()
		{
			this.coordinator.Cut();
		}

		/// <summary>Copies the selection (or the whole text) through the itemizer.</summary>
		public new void Copy()
		{
			this.coordinator.Copy();
		}

		/// <summary>Pastes through the itemizer in place of the selection.</summary>
		public new void Paste()
		{
			this.coordinator.Paste();
		}
	}
}
