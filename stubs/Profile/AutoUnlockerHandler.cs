// Stand-in for the framework type Profile.AutoUnlockerHandler: see README.md, "Stand-ins".
using System;
using System.ComponentModel;

namespace Agilent.B1500.Profile
{
	/// <summary>
	/// Unlocks for the time of one command: construction raises the temporary-unlock request,
	/// Dispose the lock-again request. Use it in a using block and run the command only when
	/// <see cref="Unlocked"/> is true.
	/// <para>
	/// The unlock request is raised with a <see cref="CancelEventArgs"/> (the one given, if it is
	/// one, otherwise a new one). A handler that does not allow the command (for example because
	/// the credentials it asked for were wrong) sets <see cref="CancelEventArgs.Cancel"/> to true;
	/// then <see cref="Unlocked"/> is false. With no handler, or when no handler cancels, the
	/// command may run.
	/// </para>
	/// </summary>
	public class AutoUnlockerHandler : IDisposable
	{
		#region Private Members
		private readonly EventHandler lockAgain;
		private readonly object sender;
		private readonly CancelEventArgs args;
		private readonly bool unlocked;
		private bool disposed = false;
		#endregion

		#region Construction

		/// <summary>
		/// Raises <paramref name="unlock"/> and records whether a handler refused.
		/// </summary>
		/// <param name="unlock">The temporary-unlock request; may be null.</param>
		/// <param name="lockAgain">The lock-again request, raised by Dispose; may be null.</param>
		/// <param name="sender">The sender of both requests.</param>
		/// <param name="e">The arguments; a CancelEventArgs is passed on as it is.</param>
		public AutoUnlockerHandler(EventHandler unlock, EventHandler lockAgain, object sender, EventArgs e)
		{
			this.lockAgain = lockAgain;
			this.sender = sender;
			this.args = e as CancelEventArgs ?? new CancelEventArgs();
			if (unlock != null)
			{
				unlock(sender, this.args);
			}
			this.unlocked = !this.args.Cancel;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// True when the command may run (no unlock handler cancelled).
		/// </summary>
		public bool Unlocked
		{
			get { return this.unlocked; }
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Raises the lock-again request (once).
		/// </summary>
		public void Dispose()
		{
			if (this.disposed)
			{
				return;
			}
			this.disposed = true;
			if (this.lockAgain != null)
			{
				this.lockAgain(this.sender, this.args);
			}
		}

		#endregion
	}
}
