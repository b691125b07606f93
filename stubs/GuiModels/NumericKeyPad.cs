// Stand-in for the framework type GuiModels.NumericKeyPad: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The numeric keypad a field opens to edit its text: a small modal form with digit keys, the unit prefixes, and lists
	/// of the setup's external functions and variables (from the two queries) and of the field's typical values. A double-
	/// click on a list item puts it in at the caret.
	/// </summary>
	public class NumericKeyPad
	{
		#region Delegates

		/// <summary>Gives the names of the external functions offered.</summary>
		public delegate string[] FunctionsQuery();

		/// <summary>Gives the names of the external variables offered.</summary>
		public delegate string[] VariablesQuery();

		#endregion

		#region Fields

		private FunctionsQuery functionsQuery;
		private VariablesQuery variablesQuery;

		#endregion

		/// <summary>Creates a keypad with no functions and no variables.</summary>
		public NumericKeyPad()
		{
		}

		#region Methods

		/// <summary>Sets the query of the external functions offered.</summary>
		public void SetFunctionsQuery(FunctionsQuery query)
		{
			this.functionsQuery = query;
		}

		/// <summary>Sets the query of the external variables offered.</summary>
		public void SetVariablesQuery(VariablesQuery query)
		{
			this.variablesQuery = query;
		}

		/// <summary>
		/// Shows the keypad, modal to <paramref name="owner"/>, on <paramref name="text"/>; gives the text as edited, or null
		/// when the keypad was cancelled.
		/// </summary>
		/// <param name="owner">The window the keypad belongs to (may be null).</param>
		/// <param name="text">The text to start from.</param>
		/// <param name="typicals">Typical values to offer (may be null).</param>
		public string Edit(IWin32Window owner, string text, string[] typicals)
		{
			string[] functions = this.functionsQuery != null ? this.functionsQuery() : null;
			string[] variables = this.variablesQuery != null ? this.variablesQuery() : null;
			using (KeyPadForm form = new KeyPadForm(text, functions, variables, typicals))
			{
				return form.ShowDialog(owner) == DialogResult.OK ? form.Result : null;
			}
		}

		#endregion

		#region KeyPadForm

		/// <summary>The keypad's form.</summary>
		private class KeyPadForm : Form
		{
			private const string Keys = "789 456 123 0.-E";
			private const string Prefixes = "fpnumkMG";
			private readonly TextBox box;

			/// <summary>Lays the form out on a text and the lists.</summary>
			public KeyPadForm(string text, string[] functions, string[] variables, string[] typicals)
			{
				this.Text = "Keypad";
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.CenterParent;
				this.ClientSize = new Size(640, 260);

				this.box = new TextBox();
				this.box.Bounds = new Rectangle(8, 8, 624, 22);
				this.box.Text = text;
				this.box.SelectionStart = this.box.Text.Length;
				this.Controls.Add(this.box);

				string[] rows = Keys.Split(' ');
				for (int r = 0; r < rows.Length; r++)
				{
					for (int c = 0; c < rows[r].Length; c++)
					{
						this.AddKey(rows[r][c].ToString(), 8 + c * 44, 40 + r * 36);
					}
				}
				for (int i = 0; i < Prefixes.Length; i++)
				{
					this.AddKey(Prefixes[i].ToString(), 8 + (i % 4) * 44, 184 + (i / 4) * 36);
				}
				this.AddButton("BS", 184, 40, delegate { this.Backspace(); });
				this.AddButton("CLR", 184, 76, delegate { this.box.Clear(); });

				this.AddList("Functions", functions, 240);
				this.AddList("Variables", variables, 372);
				this.AddList("Typical values", typicals, 504);

				Button ok = this.AddButton("OK", 184, 184, null);
				ok.DialogResult = DialogResult.OK;
				Button cancel = this.AddButton("Cancel", 184, 220, null);
				cancel.DialogResult = DialogResult.Cancel;
				this.AcceptButton = ok;
				this.CancelButton = cancel;
			}

			/// <summary>The text as edited.</summary>
			public string Result
			{
				get { return this.box.Text; }
			}

			/// <summary>Puts a text in at the caret, in place of the selection; the caret stays after it.</summary>
			private void Insert(string text)
			{
				this.box.SelectedText = text;
				int caret = this.box.SelectionStart;
				this.box.Focus();
				this.box.Select(caret, 0);
			}

			private void Backspace()
			{
				if (this.box.SelectionLength == 0 && this.box.SelectionStart > 0)
				{
					this.box.SelectionStart--;
					this.box.SelectionLength = 1;
				}
				this.Insert(string.Empty);
			}

			private void AddKey(string key, int x, int y)
			{
				this.AddButton(key, x, y, delegate { this.Insert(key); });
			}

			private Button AddButton(string text, int x, int y, EventHandler click)
			{
				Button button = new Button();
				button.Text = text;
				button.Bounds = new Rectangle(x, y, text.Length > 1 ? 48 : 40, 32);
				if (click != null)
				{
					button.Click += click;
				}
				this.Controls.Add(button);
				return button;
			}

			private void AddList(string caption, string[] items, int x)
			{
				Label label = new Label();
				label.Text = caption;
				label.Bounds = new Rectangle(x, 40, 124, 16);
				this.Controls.Add(label);
				ListBox list = new ListBox();
				list.Bounds = new Rectangle(x, 58, 124, 194);
				list.Items.AddRange(items ?? new string[0]);
				list.DoubleClick += delegate
				{
					if (list.SelectedItem != null)
					{
						this.Insert(list.SelectedItem.ToString());
					}
				};
				this.Controls.Add(list);
			}
		}

		#endregion
	}
}
