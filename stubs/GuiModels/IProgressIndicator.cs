// Stand-in for the framework type GuiModels.IProgressIndicator: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A modal progress display for a job that runs on a worker thread. The UI thread calls
	/// ShowDialog, which returns once the worker calls <see cref="End"/>. The worker reports with
	/// <see cref="Begin"/>, <see cref="SetMessage"/> and <see cref="SetValue"/> (any thread) and
	/// stops early when <see cref="IsAborting"/> turns true (the user asked to abort).
	/// </summary>
	public interface IProgressIndicator
	{
		/// <summary>Sets the range of the progress values and the current value to the minimum.</summary>
		void Begin(int minimum, int maximum);
		/// <summary>Shows a message about the job.</summary>
		void SetMessage(string message);
		/// <summary>Sets the current progress value.</summary>
		void SetValue(int value);
		/// <summary>True once the user asked to abort the job.</summary>
		bool IsAborting { get; }
		/// <summary>Ends the job and closes the display; may be called from any thread, also before it is shown.</summary>
		void End();
		/// <summary>Shows the display modally until <see cref="End"/>.</summary>
		DialogResult ShowDialog();
		/// <summary>Shows the display modally over <paramref name="owner"/> until <see cref="End"/>.</summary>
		DialogResult ShowDialog(IWin32Window owner);
	}
}
