// Stand-in for the framework type GuiModels.Applications.ToolTipLabel: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// A Label that shows its full text as a tooltip while the mouse rests on it, so a text that
	/// is cut off by the label's width can still be read.
	/// </summary>
	public class ToolTipLabel : Label
	{
		#region Private Members
		private readonly ToolTip toolTip = new ToolTip();
		#endregion

		#region Construction

		/// <summary>
		/// Creates the label; long texts end with an ellipsis.
		/// </summary>
		public ToolTipLabel()
		{
			this.AutoEllipsis = true;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Keeps the tooltip equal to the text.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.toolTip.SetToolTip(this, this.Text);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.toolTip.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
