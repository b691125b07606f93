// Stand-in for the framework type GuiModels.WaitIndicatorForm: see README.md, "Stand-ins".
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The modal "please wait" window: a message and a running bar, without a close box. It stays
	/// until the worker thread calls <see cref="End"/>.
	/// </summary>
	public class WaitIndicatorForm : IndicatorForm, IWaitIndicator
	{
		#region Private Members
		private Label messageLabel;
		private ProgressBar progressBar;
		#endregion

		#region Construction

		/// <summary>
		/// Creates the window.
		/// </summary>
		public WaitIndicatorForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.messageLabel = new Label();
			this.progressBar = new ProgressBar();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new Size(276, 20);
			this.messageLabel.Text = "Please wait...";
			this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(12, 38);
			this.progressBar.MarqueeAnimationSpeed = 50;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(276, 16);
			this.progressBar.Style = ProgressBarStyle.Marquee;
			// 
			// WaitIndicatorForm
			// 
			this.ClientSize = new Size(300, 66);
			this.ControlBox = false;
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.progressBar);
			this.Font = new Font("Tahoma", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WaitIndicatorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Please Wait";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
