// Stand-in for the framework type GuiModels.ProgressIndicatorForm: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The modal progress window: a message, a progress bar and an Abort button. The worker thread
	/// reports through the <see cref="IProgressIndicator"/> members, which keep the values and
	/// hand them to the window's thread; <see cref="End"/> closes the window (with OK, or Cancel
	/// when aborted). Abort sets <see cref="IsAborting"/>; the window stays until the worker ends.
	/// </summary>
	public class ProgressIndicatorForm : IndicatorForm, IProgressIndicator
	{
		#region Private Members
		private Label messageLabel;
		private ProgressBar progressBar;
		private Button abortButton;

		/// <summary>Guards the values below, which the worker thread writes.</summary>
		private readonly object sync = new object();
		private int minimum = 0;
		private int maximum = 100;
		private int value = 0;
		private string message = string.Empty;
		private volatile bool aborting = false;
		#endregion

		#region Construction

		/// <summary>
		/// Creates the window with an empty range.
		/// </summary>
		public ProgressIndicatorForm()
		{
			InitializeComponent();
		}

		#endregion

		#region IProgressIndicator Members

		/// <summary>
		/// Sets the range and puts the value at <paramref name="minimum"/>.
		/// </summary>
		public void Begin(int minimum, int maximum)
		{
			lock (this.sync)
			{
				this.minimum = minimum;
				this.maximum = Math.Max(minimum, maximum);
				this.value = minimum;
			}
			UpdateLater();
		}

		/// <summary>
		/// Shows <paramref name="message"/> above the bar.
		/// </summary>
		public void SetMessage(string message)
		{
			lock (this.sync)
			{
				this.message = message ?? string.Empty;
			}
			UpdateLater();
		}

		/// <summary>
		/// Moves the bar to <paramref name="value"/> (kept inside the range).
		/// </summary>
		public void SetValue(int value)
		{
			lock (this.sync)
			{
				this.value = value;
			}
			UpdateLater();
		}

		/// <summary>
		/// True once the user pressed Abort.
		/// </summary>
		public bool IsAborting
		{
			get { return this.aborting; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Shows the values reported so far, and closes at once when the job already ended.
		/// Mono's ShowDialog disables the open windows of every thread: a prompt that the worker
		/// thread already shows is enabled again, so that it can be answered (as on Windows).
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.InvokeRequired && form.Modal)
				{
					form.BeginInvoke(new MethodInvoker(delegate { form.Enabled = true; }));
				}
			}
			UpdateView();
			base.OnShown(e);
		}

		/// <summary>
		/// OK, or Cancel when aborted.
		/// </summary>
		protected override DialogResult EndResult
		{
			get { return this.aborting ? DialogResult.Cancel : DialogResult.OK; }
		}

		/// <summary>
		/// A close by the user asks to abort.
		/// </summary>
		protected override void OnCloseRefused()
		{
			Abort();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Hands the new values to the window's thread, if the window exists.
		/// </summary>
		private void UpdateLater()
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new MethodInvoker(UpdateView));
			}
		}

		/// <summary>
		/// Shows the current values (window thread).
		/// </summary>
		private void UpdateView()
		{
			lock (this.sync)
			{
				this.progressBar.Minimum = this.minimum;
				this.progressBar.Maximum = this.maximum;
				this.progressBar.Value = Math.Min(Math.Max(this.value, this.minimum), this.maximum);
				if (!this.aborting)
				{
					this.messageLabel.Text = this.message;
				}
			}
		}

		private void Abort()
		{
			this.aborting = true;
			this.abortButton.Enabled = false;
			this.messageLabel.Text = "Aborting...";
		}

		private void abortButton_Click(object sender, EventArgs e)
		{
			Abort();
		}

		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.messageLabel = new Label();
			this.progressBar = new ProgressBar();
			this.abortButton = new Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.AutoEllipsis = true;
			this.messageLabel.Location = new Point(12, 12);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new Size(336, 20);
			this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(12, 38);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(336, 20);
			// 
			// abortButton
			// 
			this.abortButton.Location = new Point(262, 68);
			this.abortButton.Name = "abortButton";
			this.abortButton.Size = new Size(86, 24);
			this.abortButton.TabIndex = 0;
			this.abortButton.Text = "Abort";
			this.abortButton.Click += new EventHandler(this.abortButton_Click);
			// 
			// ProgressIndicatorForm
			// 
			this.ClientSize = new Size(360, 104);
			this.ControlBox = false;
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.abortButton);
			this.Font = new Font("Tahoma", 9F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressIndicatorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Progress";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
