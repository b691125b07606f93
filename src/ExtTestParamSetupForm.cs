/*
 * Shows an ExtTestParamSetupPane in a fixed-size dialog whose Close button serves as both the
 * Accept and the Cancel button. ExtTestParamSetupUI exposes the pane so callers can fill it with
 * editors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class ExtTestParamSetupForm : AutoForm
	{
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button button_Close;
        private Agilent.B1500.Test.Operation.ApplicationTest.ExtTestParamSetupPane extTestParamSetupPane;

		public ExtTestParamSetupForm()
		{
			InitializeComponent();
		}
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
            
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.button_Close = new System.Windows.Forms.Button();
            this.extTestParamSetupPane = new Agilent.B1500.Test.Operation.ApplicationTest.ExtTestParamSetupPane();
            this.SuspendLayout();
            // 
            // button_Close
            // 
            this.button_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Close.Location = new System.Drawing.Point(295, 261);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(86, 24);
            this.button_Close.TabIndex = 101;
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // extTestParamSetupPane
            // 
            this.extTestParamSetupPane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extTestParamSetupPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.extTestParamSetupPane.Font = new System.Drawing.Font("MS UI Gothic", 8.25F);
            this.extTestParamSetupPane.Location = new System.Drawing.Point(0, 5);
            this.extTestParamSetupPane.Name = "extTestParamSetupPane";
            this.extTestParamSetupPane.Size = new System.Drawing.Size(677, 250);
            this.extTestParamSetupPane.TabIndex = 2;
            // 
            // ExtTestParamSetupForm
            // 
            this.AcceptButton = this.button_Close;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(676, 290);
            this.ControlBox = false;
            this.Controls.Add(this.extTestParamSetupPane);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExtTestParamSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extended Setup";
            this.ResumeLayout(false);

        }
		#endregion
        
        /// <summary>
        /// Hides the form rather than closing it, so the form and its pane stay alive for the next
        /// time it is shown.
        /// </summary>
        private void button_Close_Click(object sender, System.EventArgs e) {
            base.Hide();
        }
        /// <summary>
        /// Returns the same pane instance every time, typed as IParamSetupUI.
        /// </summary>
        public IParamSetupUI ExtTestParamSetupUI {
            get {
                return this.extTestParamSetupPane;
            }
        }
	}
}
