// Stand-in for the framework's descriptor field coordinator (GuiModels; the module never names its type): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Binds a combo box to a descriptor proxy: it lists the names of the allowed items and shows the chosen one's
	/// name. A name that is none of the allowed items is refused.
	/// </summary>
	public class DescriptorFieldCoordinator : TextFieldCoordinator
	{
		private IDescriptorProxy proxy;

		/// <summary>Binds the coordinator to a field (a ComboBox or a TextBoxBase).</summary>
		public DescriptorFieldCoordinator(Control field) : base(field)
		{
		}

		/// <summary>The proxy; setting it lists the allowed items and shows the value.</summary>
		public IDescriptorProxy Proxy
		{
			get { return this.proxy; }
			set
			{
				this.proxy = value;
				if (value != null)
				{
					this.SetItems(Names(value.Values));
				}
				this.Bind(value);
			}
		}

		#region TextFieldCoordinator members

		/// <summary>The chosen item's name (empty for none).</summary>
		protected override string ReadValue()
		{
			IDescriptor value = this.proxy.Value;
			return value != null ? value.Name : string.Empty;
		}

		/// <summary>Chooses the allowed item of that name (leading and trailing blanks ignored); any other name is refused.</summary>
		protected override void WriteValue(string text)
		{
			IDescriptorSet values = this.proxy.Values;
			string[] names = Names(values);
			int index = Array.IndexOf(names, text.Trim());
			if (index < 0)
			{
				throw new ArgumentException("\"" + text.Trim() + "\" is not allowed. Choose one of: " + string.Join(", ", names));
			}
			this.proxy.Value = values[index];
		}

		#endregion

		/// <summary>The names of the items of a set, in order (none for null).</summary>
		private static string[] Names(IDescriptorSet values)
		{
			List<string> names = new List<string>();
			for (int i = 0; values != null && i < values.Count; i++)
			{
				names.Add(values[i].Name);
			}
			return names.ToArray();
		}
	}
}
