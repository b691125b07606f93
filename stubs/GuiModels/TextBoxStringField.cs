// Stand-in for the framework type GuiModels.TextBoxStringField: see README.md, "Stand-ins".
namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A text box bound to a string proxy through its <see cref="TextBoxField{T}.Coordinator"/>; it answers the edit menu.
	/// </summary>
	public class TextBoxStringField : TextBoxField<StringFieldCoordinator>, IEditMenu
	{
		/// <summary>Creates the field.</summary>
		public TextBoxStringField() : base(field => new StringFieldCoordinator(field))
		{
		}

		#region IEditMenu members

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
