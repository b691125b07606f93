// Stand-in for the framework type Agilent.B1500.GuiModels.TextBoxVectorFieldForTransparent: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a vector proxy through its <see cref="Coordinator"/>: it shows and edits the table as text
	/// ("1, 2, 3; 4, 5, 6"); F2 or a double-click opens the keypad when one was set.
	/// </summary>
	public class TextBoxVectorFieldForTransparent : TextBox
	{
		private readonly VectorFieldCoordinator coordinator;

		/// <summary>Creates the field.</summary>
		public TextBoxVectorFieldForTransparent()
		{
			this.coordinator = new VectorFieldCoordinator(this);
		}

		/// <summary>The coordinator that binds the field to its proxy.</summary>
		public VectorFieldCoordinator Coordinator
		{
			get { return this.coordinator; }
		}

		/// <summary>Whether a table may be typed (otherwise only a named item may be chosen).</summary>
		public bool GridEditable
		{
			get { return this.coordinator.GridEditable; }
			set { this.coordinator.GridEditable = value; }
		}

		/// <summary>Whether only the table is the value (named items are neither shown nor chosen).</summary>
		public bool GridOnly
		{
			get { return this.coordinator.GridOnly; }
			set { this.coordinator.GridOnly = value; }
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
