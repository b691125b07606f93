// Stand-in for the framework type GuiModels.TextBoxNumericFieldForTransparent: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a numeric proxy through its <see cref="TextBoxField{T}.Coordinator"/>; F2 or a double-click opens the keypad
	/// when one was set.
	/// </summary>
	public class TextBoxNumericFieldForTransparent : TextBoxField<NumericFieldCoordinator>
	{
		private bool toggledNumericKeyPadButton;

		/// <summary>Creates the field.</summary>
		public TextBoxNumericFieldForTransparent() : base(field => new NumericFieldCoordinator(field))
		{
		}

		/// <summary>Whether the keypad button shows pressed. The field has no button of its own; the keypad opens with F2 or a double-click.</summary>
		public bool ToggledNumericKeyPadButton
		{
			get { return this.toggledNumericKeyPadButton; }
			set { this.toggledNumericKeyPadButton = value; }
		}
	}
}
