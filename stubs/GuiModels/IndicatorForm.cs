// Stand-in for what the framework's indicator windows (GuiModels) have in common: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A modal window that a worker thread closes through <see cref="End"/>; the user cannot close it.
	/// </summary>
	public abstract class IndicatorForm : Form
	{
		#region Private Members
		/// <summary>Guards <see cref="ended"/>, which the worker thread writes.</summary>
		private readonly object sync = new object();
		private bool ended = false;
		#endregion

		#region Public Methods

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
		/// The result the window closes with once the job ended.
		/// </summary>
		protected virtual DialogResult EndResult
		{
			get { return DialogResult.OK; }
		}

		/// <summary>
		/// Closes at once when the job already ended.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			CloseIfEnded();
		}

		/// <summary>
		/// The window closes only through <see cref="End"/>; a close by the user is refused (see <see cref="OnCloseRefused"/>).
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			bool ended;
			lock (this.sync)
			{
				ended = this.ended;
			}
			if (!ended && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				OnCloseRefused();
			}
		}

		/// <summary>
		/// Called when a close by the user was refused; does nothing here.
		/// </summary>
		protected virtual void OnCloseRefused()
		{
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
			this.DialogResult = this.EndResult;
		}

		#endregion
	}
}
