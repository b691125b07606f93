// Stand-in for the framework type Scripting.Operation.ProgramComponentProviderListCoordinator: see README.md, "Stand-ins".
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.B1500.Scripting.Program.ServiceInterface;

namespace Agilent.B1500.Scripting.Operation
{
	/// <summary>
	/// Fills a <see cref="ProgramComponentProviderListUI"/> with the program component providers
	/// of a categorized group, and relays the user's choice.
	/// </summary>
	public class ProgramComponentProviderListCoordinator
	{
		private ProgramComponentProviderListUI ui;

		#region Constructors

		/// <summary>Fills the list.</summary>
		/// <param name="categorized">The providers to list: a sequence (e.g. an array); its items that are
		/// IProgramComponentProvider are listed, in order.</param>
		/// <param name="ui">The list.</param>
		public ProgramComponentProviderListCoordinator(object categorized, ProgramComponentProviderListUI ui)
		{
			if (ui == null)
			{
				throw new ArgumentNullException("ui");
			}
			this.ui = ui;
			this.ui.SelectedChanged += new EventHandler(ui_SelectedChanged);
			UpdateProgramComponentProviders(categorized);
		}

		#endregion

		#region Events

		/// <summary>Raised when the chosen provider changes.</summary>
		public event EventHandler SelectedChanged;

		#endregion

		#region Properties

		/// <summary>The chosen provider, or null.</summary>
		public IProgramComponentProvider SelectedItem
		{
			get { return ui.SelectedItem; }
			set { ui.SelectedItem = value; }
		}

		#endregion

		#region Methods

		/// <summary>Lists the providers again (after the categories changed).</summary>
		/// <param name="categorized">The providers to list, as for the constructor.</param>
		public void UpdateProgramComponentProviders(object categorized)
		{
			List<IProgramComponentProvider> providers = new List<IProgramComponentProvider>();
			IEnumerable sequence = categorized as IEnumerable;
			if (sequence != null)
			{
				foreach (object item in sequence)
				{
					IProgramComponentProvider provider = item as IProgramComponentProvider;
					if (provider != null)
					{
						providers.Add(provider);
					}
				}
			}
			ui.SetProviders(providers.ToArray());
		}

		#endregion

		#region Event handlers

		private void ui_SelectedChanged(object sender, EventArgs e)
		{
			if (SelectedChanged != null)
			{
				SelectedChanged(this, EventArgs.Empty);
			}
		}

		#endregion
	}
}
