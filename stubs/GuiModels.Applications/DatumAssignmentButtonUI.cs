// Stand-in for the framework type GuiModels.Applications.DatumAssignmentButtonUI: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A control holding one button that fills it. Pressing the button raises this control's
	/// <see cref="Control.Click"/>, which is the <see cref="IDatumAssignmentButtonUI.Click"/>.
	/// </summary>
	public class DatumAssignmentButtonUI : UserControl, IDatumAssignmentButtonUI
	{
		#region Private Members
		private Button button;
		#endregion

		#region Construction

		/// <summary>
		/// Creates the control with its button.
		/// </summary>
		public DatumAssignmentButtonUI()
		{
			InitializeComponent();
		}

		#endregion

		#region Private Methods

		private void button_Click(object sender, EventArgs e)
		{
			this.OnClick(e);
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.button = new Button();
			this.SuspendLayout();
			// 
			// button
			// 
			this.button.Dock = DockStyle.Fill;
			this.button.Font = new Font("Tahoma", 9F);
			this.button.Name = "button";
			this.button.TabIndex = 0;
			this.button.Text = "External Output Assignment...";
			this.button.Click += new EventHandler(this.button_Click);
			// 
			// DatumAssignmentButtonUI
			// 
			this.Controls.Add(this.button);
			this.Name = "DatumAssignmentButtonUI";
			this.Size = new Size(324, 24);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
