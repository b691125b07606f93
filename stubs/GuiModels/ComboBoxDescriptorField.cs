// Stand-in for the framework type GuiModels.ComboBoxDescriptorField: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A combo box bound to a descriptor proxy through its <see cref="ComboBoxField{T}.Coordinator"/>: it lists the names of the allowed
	/// items; text that names none of them is refused. <see cref="ComboBoxField{T}.SelectionOnly"/> makes it a plain choice of the items.
	/// </summary>
	public class ComboBoxDescriptorField : ComboBoxField<DescriptorFieldCoordinator>
	{
		/// <summary>Creates the field.</summary>
		public ComboBoxDescriptorField() : base(box => new DescriptorFieldCoordinator(box))
		{
		}
	}
}
