// Stand-in for the framework type Agilent.B1500.GuiModels.WaitIndicatorForm: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The modal "please wait" window: a message and a running bar, without a close box. It stays
	/// until the worker thread calls <see cref="End"/>.
	/// </summary>
	public class WaitIndicatorForm : Form, IWaitIndicator
	{
		#region Private Members
		private Label messageLabel;
		private ProgressBar progressBar;

		/// <summary>Guards <see cref="ended"/>, which the worker thread writes.</summary>
		private readonly object sync = new object();
		private bool ended = false;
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

		#region IWaitIndicator Members

		/// <summary>
		/// Closes the window. Called before the window is shown, it makes the window close as soon
		/// as it appears.
		/// </summary>
		public void End()
		{
			lock (this.sync)
			{
				this.ended = true;
				if (!this.IsHandleCreated)
				{
					return;
				}
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(CloseIfEnded));
			}
			else
			{
				CloseIfEnded();
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Closes at once when the job already ended.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			CloseIfEnded();
		}

		/// <summary>
		/// The window closes only through <see cref="End"/>.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			lock (this.sync)
			{
				if (!this.ended && e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = true;
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Closes the window once the job ended (window thread).
		/// </summary>
		private void CloseIfEnded()
		{
			lock (this.sync)
			{
				if (!this.ended || !this.Visible)
				{
					return;
				}
			}
			this.DialogResult = DialogResult.OK;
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
