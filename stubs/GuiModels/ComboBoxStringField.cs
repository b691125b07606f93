// Stand-in for the framework type GuiModels.ComboBoxStringField: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A combo box bound to a string proxy through its <see cref="ComboBoxField{T}.Coordinator"/>: it lists the proxy's candidates and
	/// takes any text, or only a candidate when <see cref="ComboBoxField{T}.SelectionOnly"/>.
	/// </summary>
	public class ComboBoxStringField : ComboBoxField<StringFieldCoordinator>
	{
		/// <summary>Creates the field.</summary>
		public ComboBoxStringField() : base(box => new StringFieldCoordinator(box))
		{
		}
	}
}
