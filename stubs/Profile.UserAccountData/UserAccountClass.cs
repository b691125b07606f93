// Stand-in for the framework type Profile.UserAccountData.UserAccountClass: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.Profile.UserAccountData
{
	/// <summary>
	/// The classes of user account, from the least to the most rights.
	/// </summary>
	public enum UserAccountClass
	{
		/// <summary>Nobody signed in: no write access.</summary>
		None,
		/// <summary>An operator: runs tests, no write access.</summary>
		Operator,
		/// <summary>A user: may change tests and setups.</summary>
		User,
		/// <summary>An administrator: may also override test passwords.</summary>
		Administrator
	}
}
