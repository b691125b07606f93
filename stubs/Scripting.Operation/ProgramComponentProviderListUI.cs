// Stand-in for the framework type Scripting.Operation.ProgramComponentProviderListUI: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Scripting.Program.ServiceInterface;

namespace Agilent.B1500.Scripting.Operation
{
	/// <summary>
	/// A list of program component providers (shown by name); one can be chosen.
	/// </summary>
	public class ProgramComponentProviderListUI : UserControl
	{
		private ListBox listBox;

		#region Constructors

		/// <summary>Creates an empty list.</summary>
		public ProgramComponentProviderListUI()
		{
			this.listBox = new ListBox();
			this.listBox.Dock = DockStyle.Fill;
			this.listBox.IntegralHeight = false;
			this.listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
			this.Controls.Add(this.listBox);
			this.Size = new Size(150, 150);
		}

		#endregion

		#region Events

		/// <summary>Raised when the chosen provider changes.</summary>
		public event EventHandler SelectedChanged;

		#endregion

		#region Properties

		/// <summary>The chosen provider, or null; setting one that is not listed (or null) clears the choice.</summary>
		public IProgramComponentProvider SelectedItem
		{
			get
			{
				Entry entry = listBox.SelectedItem as Entry;
				return (entry != null) ? entry.Provider : null;
			}
			set
			{
				int index = -1;
				for (int i = 0; i < listBox.Items.Count; i++)
				{
					if (((Entry)listBox.Items[i]).Provider == value)
					{
						index = i;
						break;
					}
				}
				listBox.SelectedIndex = index;
			}
		}

		#endregion

		#region Methods

		/// <summary>Lists the given providers; the chosen one stays chosen when it is still listed.</summary>
		/// <param name="providers">The providers, in list order.</param>
		public void SetProviders(IProgramComponentProvider[] providers)
		{
			IProgramComponentProvider chosen = SelectedItem;
			listBox.BeginUpdate();
			listBox.Items.Clear();
			foreach (IProgramComponentProvider provider in providers)
			{
				listBox.Items.Add(new Entry(provider));
			}
			listBox.EndUpdate();
			SelectedItem = chosen;
		}

		#endregion

		#region Event handlers

		private void listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedChanged != null)
			{
				SelectedChanged(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Entry

		/// <summary>A list line: the provider, shown by its descriptor name (or its text).</summary>
		private class Entry
		{
			public readonly IProgramComponentProvider Provider;

			public Entry(IProgramComponentProvider provider)
			{
				this.Provider = provider;
			}

			public override string ToString()
			{
				IDescriptor descriptor = Provider as IDescriptor;
				return (descriptor != null) ? descriptor.Name : Convert.ToString(Provider);
			}
		}

		#endregion
	}
}
