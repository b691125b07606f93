using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Password input dialog for a protected test: the typed password is checked against the
	/// profile's password hash.
	/// </summary>
	public class ApplicationTestPasswordInputDialog : Form
	{
		private ResourceManager resources;          // for the NlsMessage texts

		// shows the wrong-password message itself
		private IMessenger messageDialog = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ApplicationTestPasswordInputDialog()
		{
			this.InitializeComponent();

			// the typed password is shown as *
			this.passwordTextBox.PasswordChar = '*';

			this.messageDialog = new DefaultMessenger();

			this.resources = new ResourceManager(typeof(ApplicationTestPasswordInputDialog));

			// The handle is made now, on the thread that creates the dialog, so that a call from a
			// worker thread can be passed to that thread (see ShowGuiWsOperation).
			this.CreateHandle();
		}

		/// <summary>
		/// Opens the dialog modally with an empty password box. Called from another thread, the
		/// call is run on the dialog's own thread and returns when the dialog has closed.
		/// </summary>
		public void ShowGuiWsOperation(IApplicationTestProfile profile)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<IApplicationTestProfile>(this.ShowGuiWsOperation), profile);
				return;
			}

			this.passwordTextBox.Text = string.Empty;

			this.Text = "Password";

			ShowDialog();

			// Closing the dialog destroys its handle; it is made again for the next call from a
			// worker thread.
			if (!this.IsHandleCreated && !this.IsDisposed)
			{
				this.CreateHandle();
			}
		}

		/// <summary>
		/// Compares the hash of the typed password with the profile's password. A wrong password
		/// is reported to the user and the box is cleared for another try.
		/// </summary>
		public bool CheckPassword(IApplicationTestProfile profile)
		{
			string password = string.Empty;

			if (0 < this.passwordTextBox.Text.Length)
			{
				password = ApplicationTestPasswordSettingDialog.ConvertMD5Hash(this.passwordTextBox.Text);
			}

			if (password != profile.Password)
			{
				this.messageDialog.Notify(this.resources.GetString("ApplicationTestPasswordInputError.NlsMessage"));

				this.passwordTextBox.Text = string.Empty;
				this.passwordTextBox.Focus();
				return (false);
			}

			return (true);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (null != ClickedOk)
			{
				ClickedOk(this, e);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (null != ClickedCancel)
			{
				ClickedCancel(this, e);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			this.messageDialog = new DefaultMessenger(this.FindForm(), true);

			FieldLabelTraits traits = new FieldLabelTraits();
			traits.ApplyTo(this.label1);

			this.ActiveControl = this.passwordTextBox;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(201, 76);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(86, 32);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(109, 76);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(86, 32);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Password :";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.passwordTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.passwordTextBox.Location = new System.Drawing.Point(7, 39);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(280, 21);
			this.passwordTextBox.TabIndex = 1;
			// 
			// ApplicationTestPasswordInputDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(306, 120);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplicationTestPasswordInputDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox passwordTextBox;

		/// <summary>
		/// Raised when the OK button is pressed.
		/// </summary>
		internal event EventHandler ClickedOk;

		/// <summary>
		/// Raised when the Cancel button is pressed.
		/// </summary>
		internal event EventHandler ClickedCancel;
	}
}
