// Stand-in for the framework type Agilent.B1500.GuiModels.TextBoxStringField: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a string proxy through its <see cref="Coordinator"/>; it answers the edit menu.
	/// </summary>
	public class TextBoxStringField : TextBox, IEditMenu
	{
		private readonly StringFieldCoordinator coordinator;

		/// <summary>Creates the field.</summary>
		public TextBoxStringField()
		{
			this.coordinator = new StringFieldCoordinator(this);
		}

		/// <summary>The coordinator that binds the field to its proxy.</summary>
		public IStringTextFieldCoordinator Coordinator
		{
			get { return this.coordinator; }
		}

		#region IEditMenu members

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

		/// <summary>A text field has nothing to rename; the field is focused for typing instead.</summary>
		public void Rename()
		{
			this.Focus();
		}

		/// <summary>Removes the selected text.</summary>
		public void Delete()
		{
			if (!this.ReadOnly)
			{
				this.SelectedText = string.Empty;
			}
		}

		/// <summary>Removes all text.</summary>
		public void DeleteAll()
		{
			if (!this.ReadOnly)
			{
				this.Clear();
			}
		}

		/// <summary>Takes away the selection, leaving the caret where the selection began.</summary>
		public void UnSelectAll()
		{
			this.SelectionLength = 0;
		}

		/// <summary>A text field has no extended command; nothing happens.</summary>
		public void Extended()
		{
		}

		/// <summary>A text field has no remark flag; nothing happens.</summary>
		public void RemarkFlag()
		{
		}

		#endregion
	}
}
