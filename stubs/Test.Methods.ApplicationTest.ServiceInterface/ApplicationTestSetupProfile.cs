// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The profile of a setup: an editable title (the test name at first) and the test's profile.
	/// </summary>
	public class ApplicationTestSetupProfile : IApplicationTestSetupProfile
	{
		private readonly ApplicationTestDefinition test;

		/// <summary>The profile of a setup made from <paramref name="test"/>.</summary>
		public ApplicationTestSetupProfile(ApplicationTestDefinition test)
		{
			this.test = test;
			this.Name = test.Name;
		}

		/// <summary>The setup title.</summary>
		public string Name { get; set; }

		/// <summary>The test's description, in the user's language (English when it has none for it).</summary>
		public string Description
		{
			get
			{
				LanguageFilter filter = new LanguageFilter();
				filter.SetText(this.test.Description);
				return filter.GetProperText();
			}
		}

		/// <summary>The test's profile.</summary>
		public IApplicationTestProfile TestProfile
		{
			get { return this.test; }
		}
	}
}
