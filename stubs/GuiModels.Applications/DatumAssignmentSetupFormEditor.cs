// Stand-in for the framework type GuiModels.Applications.DatumAssignmentSetupFormEditor: see README.md, "Stand-ins".
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Shows a setup's external outputs in a modeless window that belongs to the owner form.
	/// The outputs may be any object: a string is one output, any other IEnumerable gives one
	/// output per element (a dictionary one per entry, as "key = value"), null none, and any
	/// other object is one output. For a dictionary of output names and variables, the variable of
	/// the selected output is edited in a text box (each change is assigned at once). Closing the
	/// window only hides it; <see cref="ShowForm"/> shows it again and <see cref="Dispose"/> removes it.
	/// </summary>
	public class DatumAssignmentSetupFormEditor : IItemizing, IMessaging, IDisposable
	{
		#region Private Members
		private readonly Form form;
		private readonly ListView outputList;
		private readonly Label countLabel;
		private readonly TextBox variableBox;
		private IDictionary outputs;
		private IMessenger messenger;
		#endregion

		#region Construction

		/// <summary>
		/// Creates the window (hidden) and fills it with <paramref name="externalOutputs"/>.
		/// </summary>
		/// <param name="externalOutputs">The outputs to show.</param>
		/// <param name="owner">The form the window belongs to; may be null.</param>
		public DatumAssignmentSetupFormEditor(object externalOutputs, Form owner)
		{
			this.form = new Form();
			this.form.ClientSize = new Size(360, 300);
			this.form.Font = new Font("Tahoma", 9F);
			this.form.MaximizeBox = false;
			this.form.MinimizeBox = false;
			this.form.ShowInTaskbar = false;
			this.form.StartPosition = FormStartPosition.CenterParent;
			this.form.Text = "External Outputs";
			this.form.Owner = owner;
			this.form.FormClosing += new FormClosingEventHandler(form_FormClosing);

			this.countLabel = new Label();
			this.countLabel.Dock = DockStyle.Top;
			this.countLabel.Height = 24;
			this.countLabel.TextAlign = ContentAlignment.MiddleLeft;

			this.outputList = new ListView();
			this.outputList.Dock = DockStyle.Fill;
			this.outputList.FullRowSelect = true;
			this.outputList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.outputList.View = View.Details;
			this.outputList.Columns.Add("No.", 48);
			this.outputList.Columns.Add("External Output", 280);
			this.outputList.MultiSelect = false;
			this.outputList.SelectedIndexChanged += new EventHandler(outputList_SelectedIndexChanged);

			this.variableBox = new TextBox();
			this.variableBox.Dock = DockStyle.Bottom;
			this.variableBox.Enabled = false;
			this.variableBox.TextChanged += new EventHandler(variableBox_TextChanged);

			Button closeButton = new Button();
			closeButton.Dock = DockStyle.Bottom;
			closeButton.Height = 28;
			closeButton.Text = "Close";
			closeButton.Click += new EventHandler(closeButton_Click);

			this.form.Controls.Add(this.outputList);
			this.form.Controls.Add(this.countLabel);
			this.form.Controls.Add(this.variableBox);
			this.form.Controls.Add(closeButton);
			this.form.CancelButton = closeButton;

			Refresh(externalOutputs);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The window lists the outputs and has no value fields, so it needs no itemizer.
		/// </summary>
		public void SetItemizer(IItemizer itemizer)
		{
		}

		/// <summary>
		/// Keeps the messenger, which <see cref="ShowForm"/> uses to say that there is nothing to
		/// show.
		/// </summary>
		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}

		/// <summary>
		/// Replaces the listed outputs with <paramref name="externalOutputs"/>.
		/// </summary>
		public void Refresh(object externalOutputs)
		{
			this.outputs = externalOutputs as IDictionary;
			ArrayList keys = this.outputs != null ? new ArrayList(this.outputs.Keys) : null;
			this.outputList.BeginUpdate();
			this.outputList.Items.Clear();
			foreach (string output in Outputs(externalOutputs))
			{
				ListViewItem item = new ListViewItem((this.outputList.Items.Count + 1).ToString());
				item.SubItems.Add(output);
				item.Tag = keys != null ? keys[this.outputList.Items.Count] : null;
				this.outputList.Items.Add(item);
			}
			this.outputList.EndUpdate();
			this.outputList_SelectedIndexChanged(this, EventArgs.Empty);
			this.countLabel.Text = this.outputList.Items.Count == 0
				? "The test setup has no external outputs."
				: this.outputList.Items.Count + " external output(s):";
		}

		/// <summary>
		/// Shows the window, or brings it to the front when it is already shown. When there are no
		/// outputs and a messenger was set, the messenger says so instead.
		/// </summary>
		public void ShowForm()
		{
			if (this.outputList.Items.Count == 0 && this.messenger != null)
			{
				this.form.Hide();
				this.messenger.Notify(this.countLabel.Text, this.form.Text);
			}
			else if (this.form.Visible)
			{
				this.form.Activate();
			}
			else
			{
				this.form.Show(this.form.Owner);
			}
		}

		/// <summary>
		/// Closes and removes the window.
		/// </summary>
		public void Dispose()
		{
			this.form.FormClosing -= new FormClosingEventHandler(form_FormClosing);
			this.form.Dispose();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The display texts of the outputs.
		/// </summary>
		private static IEnumerable Outputs(object externalOutputs)
		{
			ArrayList texts = new ArrayList();
			if (externalOutputs == null)
			{
				return texts;
			}
			if (externalOutputs is string || !(externalOutputs is IEnumerable))
			{
				texts.Add(externalOutputs.ToString());
				return texts;
			}
			IDictionary dictionary = externalOutputs as IDictionary;
			if (dictionary != null)
			{
				foreach (DictionaryEntry entry in dictionary)
				{
					texts.Add(entry.Key + " = " + entry.Value);
				}
				return texts;
			}
			foreach (object output in (IEnumerable)externalOutputs)
			{
				texts.Add(output == null ? string.Empty : output.ToString());
			}
			return texts;
		}

		/// <summary>
		/// A close by the user only hides the window.
		/// </summary>
		private void form_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.form.Hide();
			}
		}

		/// <summary>
		/// Shows the variable of the selected output in the text box, which is enabled only then.
		/// </summary>
		private void outputList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListViewItem item = this.outputList.SelectedItems.Count == 1 ? this.outputList.SelectedItems[0] : null;
			this.variableBox.Enabled = item != null && item.Tag != null;
			this.variableBox.Text = this.variableBox.Enabled ? Convert.ToString(this.outputs[item.Tag]) : string.Empty;
		}

		/// <summary>
		/// Assigns the text box's variable to the selected output.
		/// </summary>
		private void variableBox_TextChanged(object sender, EventArgs e)
		{
			ListViewItem item = this.outputList.SelectedItems.Count == 1 ? this.outputList.SelectedItems[0] : null;
			if (item != null && item.Tag != null)
			{
				this.outputs[item.Tag] = this.variableBox.Text.Trim();
				item.SubItems[1].Text = item.Tag + " = " + this.outputs[item.Tag];
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.form.Hide();
		}

		#endregion
	}
}
