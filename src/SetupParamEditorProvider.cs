/*
 * Abstract factory for parameter editors. Test says whether a provider handles a parameter, and
 * Create builds the editor, returning null by default. Preset, which subclasses call on each new
 * editor, copies the description, applies whichever itemizer and messenger were set, and positions
 * and sizes the editor from the parameter's alignment.
 */
using System;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Summary description for SetupParamEditorProvider.
	/// </summary>
	public abstract class SetupParamEditorProvider : IItemizing, IMessaging
	{
		private IItemizer itemizer;
		private IMessenger messenger;

		protected SetupParamEditorProvider()
		{
			// Both stay null until their setters are called, and Preset skips whichever is still
			// null.
			itemizer  = null;
			messenger = null;
		}

		public abstract Boolean Test(IParameter argParam);
		public virtual ISetupParamEditor Create(IParameter argParam)
		{
			return null;
		}

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
		}

#region non-documented
		protected ISetupParamEditor Preset(ISetupParamEditor editor, IParameter parameter)
		{	
			editor.Description = parameter.Description;

			if (this.itemizer  != null) editor.SetItemizer(this.itemizer);
			if (this.messenger != null) editor.SetMessenger(this.messenger);
			IParameterAlignment alignment = parameter.Alignment;

			int width	= (int) alignment.Width.Value;
			int top		= (int) alignment.Top.Value;
			int left	= (int) alignment.Left.Value;

			// Width is set before Left is computed, because an editor may resize itself. Reading
			// editor.Width back captures that change.
			editor.Width = width;
			editor.Top   = top;
			if (alignment.Pivot == ParameterAlignmentPivot.LeftCenter)
			{
				// For a LeftCenter pivot, the extra width is subtracted so the right edge lands at
				// left + width. Example: left 300 and width 150, with the editor growing to 203,
				// gives Left = 300 - (203 - 150) = 247.
				editor.Left  = left - (editor.Width - width);
			}
			else
			{
				editor.Left = left;
			}
			return editor;
		}
#endregion
	}
}
