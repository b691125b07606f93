// Stand-in for what the framework's text box fields (GuiModels) have in common: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a proxy through its <see cref="Coordinator"/>; Cut, Copy and Paste go through the coordinator.
	/// </summary>
	public abstract class TextBoxField<TCoordinator> : TextBox where TCoordinator : TextFieldCoordinator
	{
		private readonly TCoordinator coordinator;

		/// <summary>Creates the field with the coordinator <paramref name="bind"/> makes for it.</summary>
		protected TextBoxField(Func<Control, TCoordinator> bind)
		{
			this.coordinator = bind(this);
		}

		/// <summary>The coordinator that binds the field to its proxy.</summary>
		public TCoordinator Coordinator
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
