// Stand-in for the framework type GuiModels.TextBoxVectorFieldForTransparent: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a vector proxy through its <see cref="TextBoxField{T}.Coordinator"/>: it shows and edits the table as text
	/// ("1, 2, 3; 4, 5, 6"); F2 or a double-click opens the keypad when one was set.
	/// </summary>
	public class TextBoxVectorFieldForTransparent : TextBoxField<VectorFieldCoordinator>
	{
		/// <summary>Creates the field.</summary>
		public TextBoxVectorFieldForTransparent() : base(field => new VectorFieldCoordinator(field))
		{
		}

		/// <summary>Whether a table may be typed (otherwise only a named item may be chosen).</summary>
		public bool GridEditable
		{
			get { return this.Coordinator.GridEditable; }
			set { this.Coordinator.GridEditable = value; }
		}

		/// <summary>Whether only the table is the value (named items are neither shown nor chosen).</summary>
		public bool GridOnly
		{
			get { return this.Coordinator.GridOnly; }
			set { this.Coordinator.GridOnly = value; }
		}
	}
}
