/*
 * Shows a dialog where the user picks a folder to export test definitions into. Each change of the
 * path name re-runs the check that decides whether Export is enabled, and SetupLocked disables
 * both the path control and the button. Pressing Export first checks that the folder exists,
 * warning and keeping the dialog open if it does not. Otherwise it raises Triggered and closes
 * with DialogResult.OK unless a handler cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.ComponentModel;

using Agilent.B1500.GuiModels ;

namespace Agilent.B1500.Test.Operation.ApplicationTest 
{
	public class TestDefinitionFolderExportForm : AutoForm 
	{
		#region Private Members
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panel1;
		private Agilent.B1500.Test.Operation.ApplicationTest.TestDefinitionFolderPathUI testDefinitionFolderPathUI;
		private bool setupLocked = false;
		private System.Windows.Forms.Label messageLabel;
		private System.Resources.ResourceManager resources;

		/// <summary>
		/// Handlers may set Cancel on the event args to keep the dialog open after Export. The
		/// constructor subscribes an empty Fallback handler, so the event can be invoked without a
		/// null check.
		/// </summary>
		public event CancelEventHandler Triggered;

		#endregion
		/// |<H3>Construction</H3>
		public TestDefinitionFolderExportForm ()
		{
			// 
			// Required for Windows.Forms Class Composition Designer support
			// 
			InitializeComponent () ;
			// 
			// Setup event management
			// 
			Triggered += Fallback ;
			// 
			// update Export button
			// 
			testDefinitionFolderPathUI.ExportPathNameChanged += new EventHandler (testDefinitionFolderPathUI_ExportPathNameChanged);
			//
			// prevent pressing OK at first
			//
			this.lockOkButton(false);
			resources = new System.Resources.ResourceManager( typeof(TestDefinitionFolderExportForm) );
		} /* Constructor () */

		public bool SetupLocked
		{
			get
			{
				return setupLocked;
			}
			set 
			{
				setupLocked = value;
				// Locking also disables the path control, so the folder cannot be changed while
				// locked. Unlocking re-enables it and lets lockOkButton re-evaluate the entry.
				testDefinitionFolderPathUI.Enabled = ! setupLocked;
				this.lockOkButton(setupLocked);
			} 
		} /* property SetupLocked */

		public ITestDefinitionFolderPathUI FolderPathUI
		{
			get { 
				return this.testDefinitionFolderPathUI;
			}
		} /* property FolderPathUI */

		private void lockOkButton(bool locked)
		{
			if (locked)
			{
				this.buttonOK.Enabled = false;
			}
			else
			{
				// When unlocked, Export follows the path control's own completeness check rather
				// than simply turning on.
				this.buttonOK.Enabled = this.testDefinitionFolderPathUI.IsComplete();
			}
		} /* lockOkButton() */

		private void testDefinitionFolderPathUI_ExportPathNameChanged(object sender, EventArgs e)
		{
			// Passing the current lock keeps a locked dialog's button disabled even while the path
			// keeps changing.
			this.lockOkButton(this.setupLocked);
		} /* testDefinitionFolderPathUI_ExportPathNameChanged() */
		// 
		// event method
		// 
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The existence check runs at click time, not in lockOkButton, so a path the control
			// reports as complete can still be refused here.
			if ( ! Directory.Exists(this.FolderPathUI.ExportPathName))
			{
				DialogResult answer = MessageBox.Show(resources.GetString("NoFolderWasFound.NlsMessage"),
													  this.Text,
													  MessageBoxButtons.OK,
													  MessageBoxIcon.Warning,
													  MessageBoxDefaultButton.Button1);
				// Returning keeps the dialog open with no event raised and no DialogResult set.
				if (answer == DialogResult.OK)
				{
					return;
				}
			}
			else
			{
		    	CancelEventArgs retVal = new CancelEventArgs() ;

    			// Fallback is subscribed in the constructor, so the delegate is not null here.
    			Triggered ( this, retVal ) ;
				if ( ! retVal.Cancel )
				{
					// Setting DialogResult closes a form shown with ShowDialog. A handler that set
					// Cancel leaves the dialog open for another attempt.
					this.DialogResult = DialogResult.OK ;
				}
			}
		} /* method buttonOK_Click () */

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel and makes it the form's
			// CancelButton, so Escape ends up here as well as a click.
			Hide () ;
		} /* method buttonCancel_Click () */
		// 
		// event method
		// 
		private static void Fallback(object sender, CancelEventArgs args)
		{
		} /* method Fallback () */

		private void TestDefinitionFolderExportForm_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible)
			{
				// The note is reloaded from resources on each show, replacing the designer's
				// English text.
				this.messageLabel.Text = resources.GetString("FileNameReplaced.NlsMessage");
			}
		} /* method TestDefinitionFolderExportForm_VisibleChanged() */

		#region Windows Form Designer generated code
		///	<summary> 
		///	Clean up any resources being used.
		///	</summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		///	<summary>
		///	Required method for Designer support - do not modify
		///	the contents of this method with the code editor.
		///	</summary> 
		private void InitializeComponent() {
			#region initialize components
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.testDefinitionFolderPathUI = new Agilent.B1500.Test.Operation.ApplicationTest.TestDefinitionFolderPathUI();
			this.messageLabel = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCancel.Location = new System.Drawing.Point(215, 136);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(86, 24);
			this.buttonCancel.TabIndex = 102;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9F);
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(111, 136);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(86, 24);
			this.buttonOK.TabIndex = 101;
			this.buttonOK.Text = "Export";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.UseVisualStyleBackColor = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.messageLabel);
			this.panel1.Controls.Add(this.testDefinitionFolderPathUI);
			this.panel1.Controls.Add(this.buttonOK);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(412, 172);
			this.panel1.TabIndex = 0;
			// 
			// testDefinitionFolderPathUI
			// 
			this.testDefinitionFolderPathUI.ExportPathName = "";
			this.testDefinitionFolderPathUI.Location = new System.Drawing.Point(12, 12);
			this.testDefinitionFolderPathUI.Name = "testDefinitionFolderPathUI";
			this.testDefinitionFolderPathUI.Size = new System.Drawing.Size(388, 80);
			this.testDefinitionFolderPathUI.TabIndex = 1;
			// 
			// messageLabel
			// 
			this.messageLabel.AutoSize = true;
			this.messageLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this.messageLabel.Location = new System.Drawing.Point(11, 105);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(390, 14);
			this.messageLabel.TabIndex = 103;
			this.messageLabel.Text = "NOTE : Invalid characters in a filename are replaced with underscores.";
			this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TestDefinitionFolderExportForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(412, 172);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TestDefinitionFolderExportForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Test Definition Folder Export";
			this.VisibleChanged += new System.EventHandler(this.TestDefinitionFolderExportForm_VisibleChanged);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			#endregion
		} /* method InitializeComponent () */
		#endregion
	}
}
