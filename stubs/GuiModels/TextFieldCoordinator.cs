// Stand-in for the framework's text field coordinators (GuiModels): see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Binds one text box or combo box to a value: shows the value, commits the typed text on Enter or when the field
	/// is left (or a combo item is picked), refuses text that does not validate (the messenger tells why, the old value
	/// is shown again) and raises ValueChanged, GotFocus and LostFocus. Escape shows the value again; F2 or a double-click
	/// opens the keypad when one was set. Text that begins with "=" is stored as the value's script when the value takes
	/// scripts, and a script is shown that way. Subclasses bind their kind of proxy and read and write its value.
	/// </summary>
	public abstract class TextFieldCoordinator : ITextFieldCoordinator
	{
		#region Fields

		private static readonly IItemizer clipboard = new ItemizerBase();
		private readonly Control field;
		private IItemizer itemizer;
		private IMessenger messenger;
		private NumericKeyPad keypad;
		private string shownText;
		private IScriptableProxy proxy;

		#endregion

		#region Constructor

		/// <summary>Binds the coordinator to a field (a TextBoxBase or a ComboBox).</summary>
		protected TextFieldCoordinator(Control field)
		{
			this.field = field;
			this.shownText = field.Text;
			field.Enter += new EventHandler(this.field_Enter);
			field.Leave += new EventHandler(this.field_Leave);
			field.KeyDown += new KeyEventHandler(this.field_KeyDown);
			field.MouseDoubleClick += new MouseEventHandler(this.field_MouseDoubleClick);
			ComboBox box = field as ComboBox;
			if (box != null)
			{
				box.SelectionChangeCommitted += new EventHandler(this.box_SelectionChangeCommitted);
			}
		}

		#endregion

		#region ITextFieldCoordinator members

		/// <summary>Raised after a new value was committed.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raised when the field gets the focus.</summary>
		public event EventHandler GotFocus;

		/// <summary>Raised when the field has lost the focus, after committing what was typed.</summary>
		public event EventHandler LostFocus;

		/// <summary>The itemizer Copy, Cut and Paste go through (null: the clipboard).</summary>
		public IItemizer Itemizer
		{
			get { return this.itemizer; }
			set { this.itemizer = value; }
		}

		/// <summary>The messenger refused values are reported through (null: a message box).</summary>
		public IMessenger Messenger
		{
			get { return this.messenger; }
			set { this.messenger = value; }
		}

		#endregion

		#region Keypad

		/// <summary>Sets the keypad that F2 or a double-click opens (null: none).</summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
			this.keypad = keypad;
		}

		/// <summary>Opens the keypad on the field's text and commits what it gives back. Does nothing without a keypad.</summary>
		public void OpenKeypad()
		{
			if (this.keypad == null || !this.Editable)
			{
				return;
			}
			string text = this.keypad.Edit(this.field.FindForm(), this.field.Text, this.KeypadItems);
			if (text != null)
			{
				this.field.Text = text;
				this.Commit();
			}
		}

		#endregion

		#region Value

		/// <summary>Shows the value (or "=" and its script) in the field.</summary>
		public void ShowValue()
		{
			string text = string.Empty;
			if (this.Bound)
			{
				string script = this.ReadScript();
				text = string.IsNullOrEmpty(script) ? this.ReadValue() : "=" + script;
			}
			this.shownText = text;
			if (this.field.Text != text)
			{
				this.field.Text = text;
			}
		}

		/// <summary>Commits the field's text if it was changed since the value was shown.</summary>
		public void Commit()
		{
			this.Commit(this.field.Text);
		}

		/// <summary>
		/// Stores <paramref name="text"/> as the value (or as the script after "="), shows the value as stored and raises
		/// ValueChanged. Text that is refused leaves the value as it was: the value is shown again and the messenger tells why.
		/// </summary>
		protected void Commit(string text)
		{
			if (!this.Bound || text == this.shownText)
			{
				return;
			}
			try
			{
				string trimmed = text.Trim();
				if (this.Scriptable && trimmed.StartsWith("="))
				{
					this.WriteScript(trimmed.Substring(1).Trim());
				}
				else
				{
					this.WriteValue(text);
					if (this.Scriptable && !string.IsNullOrEmpty(this.ReadScript()))
					{
						this.WriteScript(string.Empty);
					}
				}
			}
			catch (Exception exception)
			{
				this.ShowValue();
				this.Notify(exception.Message);
				return;
			}
			this.ShowValue();
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Clipboard

		/// <summary>Copies the selected text, or the whole text when nothing is selected (nothing from a password box).</summary>
		public void Copy()
		{
			if (this.Hidden)
			{
				return;
			}
			string selected = this.SelectedText;
			this.Clip.Copy(selected.Length > 0 ? selected : this.field.Text);
		}

		/// <summary>Copies as <see cref="Copy"/> does and removes what was copied; commits at once when the field has no focus.</summary>
		public void Cut()
		{
			if (!this.Editable || this.ChoiceOnly || this.Hidden)
			{
				return;
			}
			string selected = this.SelectedText;
			this.Clip.Copy(selected.Length > 0 ? selected : this.field.Text);
			if (selected.Length > 0)
			{
				this.ReplaceSelection(string.Empty);
			}
			else
			{
				this.field.Text = string.Empty;
			}
			if (!this.field.ContainsFocus)
			{
				this.Commit();
			}
		}

		/// <summary>Puts the copied text in place of the selection (picks it, in a choice-only combo box); commits at once when the field has no focus.</summary>
		public void Paste()
		{
			string text = this.Clip.Paste();
			if (text == null || !this.Editable)
			{
				return;
			}
			if (this.ChoiceOnly)
			{
				this.Commit(text);
				return;
			}
			this.ReplaceSelection(text);
			if (!this.field.ContainsFocus)
			{
				this.Commit();
			}
		}

		#endregion

		#region For subclasses

		/// <summary>The field.</summary>
		protected Control Field
		{
			get { return this.field; }
		}

		/// <summary>Whether the field is a combo box that takes only its items.</summary>
		protected bool ChoiceOnly
		{
			get
			{
				ComboBox box = this.field as ComboBox;
				return box != null && box.DropDownStyle == ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>
		/// Binds <paramref name="proxy"/> (null: none) in place of the one bound before, so that its ValueAsserted shows
		/// the value again, and shows its value.
		/// </summary>
		protected void Bind(IScriptableProxy proxy)
		{
			if (this.proxy != null)
			{
				this.proxy.ValueAsserted -= new EventHandler(this.proxy_ValueAsserted);
			}
			this.proxy = proxy;
			if (proxy != null)
			{
				proxy.ValueAsserted += new EventHandler(this.proxy_ValueAsserted);
			}
			this.ShowValue();
		}

		/// <summary>Whether a proxy is bound.</summary>
		protected virtual bool Bound
		{
			get { return this.proxy != null; }
		}

		/// <summary>The value as text.</summary>
		protected abstract string ReadValue();

		/// <summary>Reads <paramref name="text"/> and stores it as the value; throws (with a message for the user) to refuse it.</summary>
		protected abstract void WriteValue(string text);

		/// <summary>The value's script (null or empty: none).</summary>
		protected virtual string ReadScript()
		{
			return this.proxy != null ? this.proxy.Script : null;
		}


		/// <summary>Values the keypad offers beside the setup's functions and variables (null: none).</summary>
		protected virtual string[] KeypadItems
		{
			get { return null; }
		}

		/// <summary>Replaces the items of a combo box field (does nothing for a text box).</summary>
		protected void SetItems(object[] items)
		{
			ComboBox box = this.field as ComboBox;
			if (box != null)
			{
				box.Items.Clear();
				box.Items.AddRange(items);
			}
		}

		#endregion

		#region Private members

		/// <summary>Whether the value takes a script (the bound proxy's).</summary>
		private bool Scriptable
		{
			get { return this.proxy != null && this.proxy.Scriptable; }
		}

		/// <summary>Stores the value's script (empty: none).</summary>
		private void WriteScript(string script)
		{
			if (this.proxy != null)
			{
				this.proxy.Script = script;
			}
		}

		private IItemizer Clip
		{
			get { return this.itemizer != null ? this.itemizer : clipboard; }
		}

		private bool Editable
		{
			get
			{
				TextBoxBase box = this.field as TextBoxBase;
				return this.field.Enabled && (box == null || !box.ReadOnly);
			}
		}

		private bool Hidden
		{
			get
			{
				TextBox box = this.field as TextBox;
				return box != null && (box.PasswordChar != '\0' || box.UseSystemPasswordChar);
			}
		}

		private string SelectedText
		{
			get
			{
				TextBoxBase box = this.field as TextBoxBase;
				if (box != null)
				{
					return box.SelectedText;
				}
				return this.ChoiceOnly ? string.Empty : ((ComboBox)this.field).SelectedText;
			}
		}

		private void ReplaceSelection(string text)
		{
			TextBoxBase box = this.field as TextBoxBase;
			if (box != null)
			{
				box.SelectedText = text;
			}
			else
			{
				((ComboBox)this.field).SelectedText = text;
			}
		}

		private void Notify(string message)
		{
			IMessenger target = this.messenger != null ? this.messenger : new MessageDialog();
			target.Notify(message);
		}

		private void field_Enter(object sender, EventArgs e)
		{
			if (this.GotFocus != null)
			{
				this.GotFocus(this, EventArgs.Empty);
			}
		}

		private void field_Leave(object sender, EventArgs e)
		{
			this.Commit();
			if (this.LostFocus != null)
			{
				this.LostFocus(this, EventArgs.Empty);
			}
		}

		private void field_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.Commit();
				e.Handled = e.SuppressKeyPress = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.ShowValue();
				e.Handled = e.SuppressKeyPress = true;
			}
			else if (e.KeyCode == Keys.F2)
			{
				this.OpenKeypad();
				e.Handled = true;
			}
		}

		private void proxy_ValueAsserted(object sender, EventArgs e)
		{
			this.ShowValue();
		}

		private void field_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.OpenKeypad();
		}

		private void box_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ComboBox box = (ComboBox)this.field;
			if (box.SelectedItem != null)
			{
				this.Commit(box.GetItemText(box.SelectedItem));
			}
		}

		#endregion
	}
}
