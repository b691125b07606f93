// Stand-in for the framework type GuiModels.IWaitIndicator: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A modal "please wait" display for a job without a count that runs on a worker thread. The UI
	/// thread calls <see cref="ShowDialog"/>, which returns once the worker calls <see cref="End"/>.
	/// </summary>
	public interface IWaitIndicator
	{
		/// <summary>Ends the wait and closes the display; may be called from any thread, also before it is shown.</summary>
		void End();
		/// <summary>Shows the display modally until <see cref="End"/>.</summary>
		DialogResult ShowDialog();
	}
}
