// Stand-in for the framework type GuiModels.Composition.ScrollPanel: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
	/// <summary>
	/// A scrolling Panel that can be told not to scroll a child that gets the focus into view, so
	/// that a position the user scrolled to is kept.
	/// </summary>
	public class ScrollPanel : Panel
	{
		#region Private Members
		private bool autoScrollControlIntoView = true;
		#endregion

		#region Construction

		/// <summary>
		/// Creates the panel with scroll bars as needed.
		/// </summary>
		public ScrollPanel()
		{
			this.AutoScroll = true;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// True (the default) to scroll a child that gets the focus into view; false to keep the
		/// scroll position.
		/// </summary>
		public bool AutoScrollControlIntoView
		{
			get { return this.autoScrollControlIntoView; }
			set { this.autoScrollControlIntoView = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Keeps the current position while <see cref="AutoScrollControlIntoView"/> is false.
		/// </summary>
		protected override Point ScrollToControl(Control activeControl)
		{
			if (!this.autoScrollControlIntoView)
			{
				return this.AutoScrollPosition;
			}
			return base.ScrollToControl(activeControl);
		}

		#endregion
	}
}
