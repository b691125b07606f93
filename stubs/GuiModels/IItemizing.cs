// Stand-in for the framework type GuiModels.IItemizing: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Something that takes the itemizer its fields copy and paste through.
	/// </summary>
	public interface IItemizing
	{
		/// <summary>Sets the itemizer.</summary>
		void SetItemizer(IItemizer itemizer);
	}
}
