/*
 * Event data that carries the editor raising a value-change or focus event; the parameterless
 * constructor leaves Target null.
 */
using System;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// SetupParamEditorEventArgs の概要の説明です。
	/// </summary>
	public class SetupParamEditorEventArgs : EventArgs
	{
		private ISetupParamEditor target;
		public ISetupParamEditor Target
		{
			get
			{
				return this.target;
			}
		}

		public SetupParamEditorEventArgs()
		{
			this.target = null;
		}

		public SetupParamEditorEventArgs(ISetupParamEditor argField)
			: this()
		{
			this.target = argField;
		}
	}
}
