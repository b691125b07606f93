// Stand-in for the framework type Test.Creation.ApplicationTest.Design.IParameterUI: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Test.Creation.ApplicationTest.Design
{
	/// <summary>
	/// A field that edits one test parameter (made by an <see cref="IParameterUIProvider"/>).
	/// </summary>
	public interface IParameterUI
	{
		/// <summary>Fixes the field's look for a screen capture.</summary>
		void FixForCapture();

		/// <summary>Copies the field's value.</summary>
		void Copy();

		/// <summary>Cuts the field's value.</summary>
		void Cut();

		/// <summary>Pastes into the field.</summary>
		void Paste();
	}
}
