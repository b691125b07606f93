// Part of the test definition editor stand-in (Test.Creation.ApplicationTest.ApplicationTestCreationCoordinator): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Scripting.Operation;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// The window of one test definition: name, description, categories, target models and the
	/// tests it uses (chosen from the plug-in panels of the library's tests). Save and Debug are
	/// carried out by <see cref="ApplicationTestCreationCoordinator"/>.
	/// </summary>
	internal class ApplicationTestDefinitionEditorForm : Form
	{
		private static readonly char[] ListSeparators = new char[] { ',' };

		private IApplicationTestDefinition definition;
		private List<IProgramComponentProviderGroupCoordinator> groupCoordinators = new List<IProgramComponentProviderGroupCoordinator>();
		private List<IDisposable> mediators = new List<IDisposable>();
		private bool debugging;

		private TextBox textName;
		private TextBox textDescription;
		private TextBox textCategories;
		private TextBox textTargets;
		private GroupBox groupUses;
		private Panel componentPanel;
		private Panel usesButtonPanel;
		private Button buttonAdd;
		private Button buttonRemove;
		private ListBox listUses;
		private Label labelState;
		private Button buttonSave;
		private Button buttonDebug;
		private Button buttonClose;

		#region Constructors

		/// <summary>Creates the window of a definition and shows its fields.</summary>
		/// <param name="definition">The definition (a new one or a recalled copy).</param>
		/// <param name="storedName">The name it is stored under, or null for a new definition.</param>
		public ApplicationTestDefinitionEditorForm(IApplicationTestDefinition definition, string storedName)
		{
			InitializeComponent();
			this.definition = definition;
			this.StoredName = storedName;
			LoadFields();
		}

		#endregion

		#region Events and Properties

		/// <summary>Raised when Save is clicked.</summary>
		public event EventHandler SaveClick;

		/// <summary>Raised when Debug (or Stop Debug) is clicked.</summary>
		public event EventHandler DebugClick;

		/// <summary>The definition edited.</summary>
		public IApplicationTestDefinition Definition
		{
			get { return definition; }
		}

		/// <summary>The name the definition is stored under, or null while it was never saved.</summary>
		public string StoredName { get; set; }

		/// <summary>True while a debug run of this test is going on.</summary>
		public bool Debugging
		{
			get { return debugging; }
			set
			{
				debugging = value;
				buttonDebug.Text = value ? "Stop Debug" : "Debug";
				UpdateTitle();
			}
		}

		#endregion

		#region Methods

		/// <summary>Enables or disables the Debug button.</summary>
		public void SetDebugEnabled(bool enabled)
		{
			buttonDebug.Enabled = enabled;
		}

		/// <summary>Adds a plug-in panel (the library's tests as program components) from which used tests are added.</summary>
		/// <param name="mediator">The panel's mediator, made by a group coordinator provider.</param>
		public void AddGroupPanel(Agilent.B1500.GuiModels.IObjectGuiMediator mediator)
		{
			Control gui = mediator.Gui;
			gui.Dock = DockStyle.Fill;
			componentPanel.Controls.Add(gui);
			IProgramComponentProviderGroupCoordinator coordinator = mediator as IProgramComponentProviderGroupCoordinator;
			if (coordinator != null)
			{
				groupCoordinators.Add(coordinator);
			}
			if (mediator is IDisposable)
			{
				mediators.Add((IDisposable)mediator);
			}
		}

		/// <summary>Writes the fields into the definition.</summary>
		public void StoreFields()
		{
			definition.Name = textName.Text.Trim();
			definition.Description = textDescription.Text;
			definition.CategoryNames = SplitList(textCategories.Text);
			definition.TargetModels = SplitList(textTargets.Text);
			string[] uses = new string[listUses.Items.Count];
			listUses.Items.CopyTo(uses, 0);
			definition.UsedTests = uses;
		}

		/// <summary>Shows the definition's values in the fields.</summary>
		public void LoadFields()
		{
			textName.Text = definition.Name;
			textDescription.Text = definition.Description;
			textCategories.Text = string.Join(", ", definition.CategoryNames ?? new string[0]);
			textTargets.Text = string.Join(", ", definition.TargetModels ?? new string[0]);
			listUses.Items.Clear();
			listUses.Items.AddRange(definition.UsedTests ?? new string[0]);

			bool readOnly = definition.Profile.ReadOnly;
			textName.ReadOnly = readOnly;
			textDescription.ReadOnly = readOnly;
			textCategories.ReadOnly = readOnly;
			textTargets.ReadOnly = readOnly;
			buttonAdd.Enabled = !readOnly;
			buttonRemove.Enabled = !readOnly;
			buttonSave.Enabled = !readOnly;
			labelState.Text = readOnly ? "This test definition is read-only." : string.Empty;
			UpdateTitle();
		}

		/// <summary>Names separated by commas, trimmed, empty ones left out.</summary>
		private static string[] SplitList(string text)
		{
			List<string> names = new List<string>();
			foreach (string part in text.Split(ListSeparators))
			{
				if (part.Trim().Length > 0 && !names.Contains(part.Trim()))
				{
					names.Add(part.Trim());
				}
			}
			return names.ToArray();
		}

		private void UpdateTitle()
		{
			string title = (StoredName == null) ? "New Test Definition" : "Test Definition - " + StoredName;
			this.Text = debugging ? title + " [Debugging]" : title;
		}

		#endregion

		#region Event handlers

		/// <summary>Adds the component chosen in a plug-in panel to the tests used.</summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			foreach (IProgramComponentProviderGroupCoordinator coordinator in groupCoordinators)
			{
				IDescriptor chosen = coordinator.SelectedItem as IDescriptor;
				if (chosen != null && chosen.Name != textName.Text.Trim() && !listUses.Items.Contains(chosen.Name))
				{
					listUses.Items.Add(chosen.Name);
				}
			}
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			if (listUses.SelectedIndex >= 0)
			{
				listUses.Items.RemoveAt(listUses.SelectedIndex);
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			if (SaveClick != null)
			{
				SaveClick(this, EventArgs.Empty);
			}
		}

		private void buttonDebug_Click(object sender, EventArgs e)
		{
			if (DebugClick != null)
			{
				DebugClick(this, EventArgs.Empty);
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>Frees the plug-in panels' coordinators.</summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			foreach (IDisposable mediator in mediators)
			{
				mediator.Dispose();
			}
			mediators.Clear();
			groupCoordinators.Clear();
		}

		#endregion

		#region Layout

		private void InitializeComponent()
		{
			this.textName = new TextBox();
			this.textDescription = new TextBox();
			this.textCategories = new TextBox();
			this.textTargets = new TextBox();
			this.groupUses = new GroupBox();
			this.componentPanel = new Panel();
			this.usesButtonPanel = new Panel();
			this.buttonAdd = new Button();
			this.buttonRemove = new Button();
			this.listUses = new ListBox();
			this.labelState = new Label();
			this.buttonSave = new Button();
			this.buttonDebug = new Button();
			this.buttonClose = new Button();
			this.SuspendLayout();

			AddField("Name", this.textName, 8, 22);
			AddField("Description", this.textDescription, 36, 60);
			this.textDescription.Multiline = true;
			this.textDescription.ScrollBars = ScrollBars.Vertical;
			AddField("Categories", this.textCategories, 104, 22);
			AddField("Target models", this.textTargets, 132, 22);
			Label hint = new Label();
			hint.AutoSize = true;
			hint.ForeColor = SystemColors.GrayText;
			hint.Location = new Point(116, 158);
			hint.Text = "Separate several categories or models with commas.";
			this.Controls.Add(hint);

			// The tests used: the plug-in panels, Add/Remove, and the list of names.
			this.groupUses.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupUses.Location = new Point(8, 180);
			this.groupUses.Size = new Size(584, 280);
			this.groupUses.Text = "Tests used";
			this.componentPanel.Dock = DockStyle.Fill;
			this.usesButtonPanel.Dock = DockStyle.Right;
			this.usesButtonPanel.Width = 90;
			this.buttonAdd.Location = new Point(5, 30);
			this.buttonAdd.Size = new Size(80, 26);
			this.buttonAdd.Text = "Add >>";
			this.buttonAdd.Click += new EventHandler(buttonAdd_Click);
			this.buttonRemove.Location = new Point(5, 62);
			this.buttonRemove.Size = new Size(80, 26);
			this.buttonRemove.Text = "<< Remove";
			this.buttonRemove.Click += new EventHandler(buttonRemove_Click);
			this.usesButtonPanel.Controls.Add(this.buttonAdd);
			this.usesButtonPanel.Controls.Add(this.buttonRemove);
			this.listUses.Dock = DockStyle.Right;
			this.listUses.IntegralHeight = false;
			this.listUses.Width = 160;
			this.groupUses.Controls.Add(this.componentPanel);
			this.groupUses.Controls.Add(this.usesButtonPanel);
			this.groupUses.Controls.Add(this.listUses);
			this.Controls.Add(this.groupUses);

			this.labelState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelState.AutoSize = true;
			this.labelState.ForeColor = Color.DarkRed;
			this.labelState.Location = new Point(8, 478);
			this.Controls.Add(this.labelState);
			AddButton(this.buttonSave, "Save", 336, new EventHandler(buttonSave_Click));
			AddButton(this.buttonDebug, "Debug", 424, new EventHandler(buttonDebug_Click));
			AddButton(this.buttonClose, "Close", 512, new EventHandler(buttonClose_Click));

			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(600, 510);
			this.MinimumSize = new Size(480, 400);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void AddField(string caption, TextBox box, int top, int height)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(8, top + 3);
			label.Text = caption;
			box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			box.Location = new Point(116, top);
			box.Size = new Size(476, height);
			this.Controls.Add(label);
			this.Controls.Add(box);
		}

		private void AddButton(Button button, string text, int left, EventHandler click)
		{
			button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button.Location = new Point(left, 472);
			button.Size = new Size(80, 28);
			button.Text = text;
			button.Click += click;
			this.Controls.Add(button);
		}

		#endregion
	}
}
