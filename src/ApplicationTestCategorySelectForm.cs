using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.Test.Creation.ApplicationTest;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Dialog that chooses the target models and the categories shown in the library, as two
	/// checked lists. Checking or unchecking a model raises TargetModelChanged, whose handler is
	/// expected to call Refresh with the lists that follow from the new models. OK and Cancel
	/// close the dialog with the matching DialogResult; the items keep their current check marks.
	/// </summary>
	public class ApplicationTestCategorySelectForm : Form
	{
		private event EventHandler targetModelChanged;

		private IItemSelectorItem[] targets;
		private IItemSelectorItem[] items;
		private bool changePending;

		private System.ComponentModel.IContainer components = null;
		private GroupBox targetGroup;
		private GroupBox categoryGroup;
		private CheckedListBoxItemSelector targetSelector;
		private CheckedListBoxItemSelector categorySelector;
		private Panel spacer;
		private Panel buttonPanel;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>Creates the dialog with its two lists filled.</summary>
		/// <param name="targets">The model items (checked: chosen as a target).</param>
		/// <param name="items">The category items (checked: shown in the library).</param>
		public ApplicationTestCategorySelectForm(IItemSelectorItem[] targets, IItemSelectorItem[] items)
		{
			InitializeComponent();

			this.targetModelChanged += new EventHandler(Fallback);
			this.targetSelector.ItemCheckChanged += new ItemSelectorEventHandler(targetSelector_ItemCheckChanged);
			this.Refresh(targets, items);
		}

		#region Events

		/// <summary>Raised after a target model was checked or unchecked.</summary>
		public event EventHandler TargetModelChanged
		{
			add { targetModelChanged += value; }
			remove { targetModelChanged -= value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fills both lists from the items given last and returns this form, so that creation,
		/// filling and ShowDialog can be chained.
		/// </summary>
		public ApplicationTestCategorySelectForm Preset()
		{
			this.targetSelector.RenewItems(this.targets);
			this.categorySelector.RenewItems(this.items);
			return this;
		}

		/// <summary>Shows new model and category items.</summary>
		/// <param name="targets">The model items.</param>
		/// <param name="items">The category items.</param>
		public void Refresh(IItemSelectorItem[] targets, IItemSelectorItem[] items)
		{
			this.targets = (targets != null) ? targets : new IItemSelectorItem[0];
			this.items = (items != null) ? items : new IItemSelectorItem[0];
			Preset();
		}

		/// <summary>The model items with their current check marks.</summary>
		public IItemSelectorItem[] GetCurrentTargets()
		{
			return this.targetSelector.GetItems();
		}

		/// <summary>The category items with their current check marks, in the order given.</summary>
		public IItemSelectorItem[] GetCurrentItems()
		{
			return this.categorySelector.GetItems();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// The event is raised once the check has settled (after the list's own handling), so that
		/// a handler may refill the lists.
		/// </summary>
		private void targetSelector_ItemCheckChanged(object sender, ItemSelectorEventArgs e)
		{
			if (!this.IsHandleCreated)
			{
				targetModelChanged(this, EventArgs.Empty);
				return;
			}
			if (!changePending)
			{
				changePending = true;
				this.BeginInvoke(new MethodInvoker(RaiseTargetModelChanged));
			}
		}

		private void RaiseTargetModelChanged()
		{
			changePending = false;
			targetModelChanged(this, EventArgs.Empty);
		}

		private static void Fallback(object sender, EventArgs e)
		{
		}

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.targetGroup = new GroupBox();
			this.categoryGroup = new GroupBox();
			this.targetSelector = new CheckedListBoxItemSelector();
			this.categorySelector = new CheckedListBoxItemSelector();
			this.spacer = new Panel();
			this.buttonPanel = new Panel();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.targetGroup.SuspendLayout();
			this.categoryGroup.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// targetGroup
			// 
			this.targetGroup.Controls.Add(this.targetSelector);
			this.targetGroup.Dock = DockStyle.Left;
			this.targetGroup.Location = new Point(8, 8);
			this.targetGroup.Name = "targetGroup";
			this.targetGroup.Padding = new Padding(6);
			this.targetGroup.Size = new Size(180, 270);
			this.targetGroup.TabIndex = 0;
			this.targetGroup.TabStop = false;
			this.targetGroup.Text = "Target Models";
			// 
			// targetSelector
			// 
			this.targetSelector.Dock = DockStyle.Fill;
			this.targetSelector.Name = "targetSelector";
			this.targetSelector.TabIndex = 0;
			// 
			// categoryGroup
			// 
			this.categoryGroup.Controls.Add(this.categorySelector);
			this.categoryGroup.Dock = DockStyle.Fill;
			this.categoryGroup.Location = new Point(196, 8);
			this.categoryGroup.Name = "categoryGroup";
			this.categoryGroup.Padding = new Padding(6);
			this.categoryGroup.Size = new Size(220, 270);
			this.categoryGroup.TabIndex = 1;
			this.categoryGroup.TabStop = false;
			this.categoryGroup.Text = "Categories";
			// 
			// categorySelector
			// 
			this.categorySelector.Dock = DockStyle.Fill;
			this.categorySelector.Name = "categorySelector";
			this.categorySelector.TabIndex = 0;
			// 
			// spacer
			// 
			this.spacer.Dock = DockStyle.Left;
			this.spacer.Name = "spacer";
			this.spacer.Size = new Size(8, 270);
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.buttonOK);
			this.buttonPanel.Controls.Add(this.buttonCancel);
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new Size(408, 40);
			this.buttonPanel.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(238, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(80, 26);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(326, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(80, 26);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			// 
			// ApplicationTestCategorySelectForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(424, 326);
			this.Controls.Add(this.categoryGroup);
			this.Controls.Add(this.spacer);
			this.Controls.Add(this.targetGroup);
			this.Controls.Add(this.buttonPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplicationTestCategorySelectForm";
			this.Padding = new Padding(8, 8, 8, 0);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Category";
			this.targetGroup.ResumeLayout(false);
			this.categoryGroup.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
