// Stand-in for the framework type GuiModels.ItemizerBase: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The default itemizer: field values go to and come from the system clipboard as text.
	/// </summary>
	public class ItemizerBase : IItemizer
	{
		/// <summary>Creates the itemizer.</summary>
		public ItemizerBase()
		{
		}

		#region IItemizer members

		/// <summary>Puts the text on the clipboard; an empty text empties the clipboard.</summary>
		public virtual void Copy(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				Clipboard.Clear();
			}
			else
			{
				Clipboard.SetText(text);
			}
		}

		/// <summary>The clipboard's text, or null when it holds none.</summary>
		public virtual string Paste()
		{
			return Clipboard.ContainsText() ? Clipboard.GetText() : null;
		}

		#endregion
	}
}
