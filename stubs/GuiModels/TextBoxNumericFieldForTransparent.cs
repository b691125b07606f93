// Stand-in for the framework type Agilent.B1500.GuiModels.TextBoxNumericFieldForTransparent: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a numeric proxy through its <see cref="Coordinator"/>; F2 or a double-click opens the keypad
	/// when one was set.
	/// </summary>
	public class TextBoxNumericFieldForTransparent : TextBox
	{
		private readonly NumericFieldCoordinator coordinator;
		private bool toggledNumericKeyPadButton;

		/// <summary>Creates the field.</summary>
		public TextBoxNumericFieldForTransparent()
		{
			this.coordinator = new NumericFieldCoordinator(this);
		}

		/// <summary>The coordinator that binds the field to its proxy.</summary>
		public NumericFieldCoordinator Coordinator
		{
			get { return this.coordinator; }
		}

		/// <summary>Whether the keypad button shows pressed. The field has no button of its own; the keypad opens with F2 or a double-click.</summary>
		public bool ToggledNumericKeyPadButton
		{
			get { return this.toggledNumericKeyPadButton; }
			set { this.toggledNumericKeyPadButton = value; }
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
