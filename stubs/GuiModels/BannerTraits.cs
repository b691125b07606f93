// Stand-in for the framework type GuiModels.BannerTraits: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The look of an area banner (the title bar over a list or pane): bold Tahoma 10, black on the
	/// grey of the pane captions, text at the left. A button banner is drawn flat.
	/// </summary>
	public class BannerTraits
	{
		#region Public Methods

		/// <summary>
		/// Gives <paramref name="target"/> the banner look.
		/// </summary>
		/// <param name="target">A Button or a Label.</param>
		public void ApplyTo(Control target)
		{
			target.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			target.ForeColor = Color.Black;
			target.BackColor = Color.FromArgb(197, 197, 197);

			ButtonBase button = target as ButtonBase;
			if (button != null)
			{
				button.FlatStyle = FlatStyle.Flat;
				button.FlatAppearance.BorderSize = 0;
				button.TextAlign = ContentAlignment.MiddleLeft;
				button.ImageAlign = ContentAlignment.MiddleRight;
			}

			Label label = target as Label;
			if (label != null)
			{
				label.TextAlign = ContentAlignment.MiddleLeft;
			}
		}

		#endregion
	}
}
