// Stand-in for the framework type GuiModels.TextBoxStringFieldForTransparent: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a string proxy through its <see cref="TextBoxField{T}.Coordinator"/>, for a setup parameter editor.
	/// </summary>
	public class TextBoxStringFieldForTransparent : TextBoxField<StringFieldCoordinator>
	{
		/// <summary>Creates the field.</summary>
		public TextBoxStringFieldForTransparent() : base(field => new StringFieldCoordinator(field))
		{
		}
	}
}
