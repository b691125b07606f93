// Stand-in for the framework's string field coordinator (GuiModels): see README.md, "Stand-ins".
using System;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Binds a text box or a combo box to a string proxy. A combo box lists the proxy's candidates; when it takes
	/// only its items, text that is none of them is refused. With a script preprocessor, a committed text is also
	/// stored as its script literal, and a script that is one literal is shown as the value; any other script shows as "=script".
	/// </summary>
	public class StringFieldCoordinator : TextFieldCoordinator, IStringTextFieldCoordinator
	{
		#region Fields

		private IStringProxy proxy;
		private object scriptPreprocessor;

		#endregion

		/// <summary>Binds the coordinator to a field (a TextBoxBase or a ComboBox).</summary>
		public StringFieldCoordinator(Control field) : base(field)
		{
		}

		#region IStringTextFieldCoordinator members

		/// <summary>The proxy; setting it lists its candidates (in a combo box) and shows its value.</summary>
		public IStringProxy Proxy
		{
			get { return this.proxy; }
			set
			{
				this.proxy = value;
				if (value != null)
				{
					this.SetItems(value.Candidates);
				}
				this.Bind(value);
			}
		}

		/// <summary>Commits the text typed so far.</summary>
		public void ValidateField()
		{
			this.Commit();
		}

		/// <summary>The preprocessor (an IStringScriptPreprocessor) that turns committed texts into script literals; null: none.</summary>
		public object ScriptPreprocessor
		{
			get { return this.scriptPreprocessor; }
			set { this.scriptPreprocessor = value; }
		}

		#endregion

		#region TextFieldCoordinator members

		/// <summary>The proxy's value.</summary>
		protected override string ReadValue()
		{
			return this.proxy.Value;
		}

		/// <summary>Stores the text (and its script literal); in a choice-only combo box, text that is no candidate is refused.</summary>
		protected override void WriteValue(string text)
		{
			string[] candidates = this.proxy.Candidates;
			if (this.ChoiceOnly && candidates.Length > 0 && Array.IndexOf(candidates, text) < 0)
			{
				throw new ArgumentException("\"" + text + "\" is not allowed. Choose one of: " + string.Join(", ", candidates));
			}
			this.proxy.Value = text;
			IStringScriptPreprocessor preprocessor = this.scriptPreprocessor as IStringScriptPreprocessor;
			if (preprocessor != null && this.proxy.Scriptable)
			{
				this.proxy.Script = preprocessor.ToScript(text);
			}
		}

		/// <summary>The proxy's script; none when the preprocessor reads it as one literal (the value is shown then).</summary>
		protected override string ReadScript()
		{
			string script = this.proxy.Script;
			IStringScriptPreprocessor preprocessor = this.scriptPreprocessor as IStringScriptPreprocessor;
			if (preprocessor != null && !string.IsNullOrEmpty(script) && preprocessor.FromScript(script) != null)
			{
				return null;
			}
			return script;
		}

		#endregion
	}
}
