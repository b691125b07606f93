// Stand-in for the framework type Profile.UserAccountControl: see README.md, "Stand-ins".
using System;
using Agilent.B1500.Profile.UserAccountData;

namespace Agilent.B1500.Profile
{
	/// <summary>
	/// The signed-in account. A plain stand-in for the sign-in service: the account class is taken
	/// from the environment variable <see cref="AccountVariable"/> ("operator", "user" or
	/// "administrator", in any case; unset or anything else means "user"), unless a program set it
	/// with <see cref="SetAccount"/>.
	/// </summary>
	public class UserAccountControl
	{
		#region Constants

		/// <summary>
		/// The name of the environment variable that chooses the account class.
		/// </summary>
		public const string AccountVariable = "APPLICATION_TEST_ACCOUNT";

		#endregion

		#region Private Members
		private static readonly object sync = new object();
		private static UserAccountClass? chosenAccount = null;
		#endregion

		#region Public Properties

		/// <summary>
		/// The class of the signed-in account.
		/// </summary>
		public static UserAccountClass LoginAccountClass
		{
			get
			{
				lock (sync)
				{
					if (chosenAccount.HasValue)
					{
						return chosenAccount.Value;
					}
				}
				return AccountFromSetting();
			}
		}

		/// <summary>
		/// True when the account may change tests and setups (a user or an administrator).
		/// </summary>
		public static bool WriteAccess
		{
			get { return LoginAccountClass >= UserAccountClass.User; }
		}

		/// <summary>
		/// True when the account is of administrator class (test passwords are not asked).
		/// </summary>
		public static bool IsAdministratorClass
		{
			get { return LoginAccountClass >= UserAccountClass.Administrator; }
		}

		/// <summary>
		/// True when the account is the administrator. This stand-in knows no other account of
		/// administrator class, so it agrees with <see cref="IsAdministratorClass"/>.
		/// </summary>
		public static bool IsAdministrator
		{
			get { return LoginAccountClass == UserAccountClass.Administrator; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Signs in an account of class <paramref name="accountClass"/>; it replaces the one from
		/// the environment variable from now on.
		/// </summary>
		public static void SetAccount(UserAccountClass accountClass)
		{
			lock (sync)
			{
				chosenAccount = accountClass;
			}
		}

		/// <summary>
		/// Rates a password from 0 (empty) to 5 (strong). Length gives up to 3 points (6, 8 and 12
		/// characters or more) and each kind of character beyond the first (lower case, upper
		/// case, digits, others) one more; any non-empty password scores at least 1.
		/// For example "abc" 1, "password" 2, "Password1" 4, "Pass word 12!" 5.
		/// </summary>
		/// <param name="password">The password to rate; null counts as empty.</param>
		/// <returns>The score, 0 to 5.</returns>
		public static int JudgePasswordStrength(string password)
		{
			if (string.IsNullOrEmpty(password))
			{
				return 0;
			}

			bool lower = false;
			bool upper = false;
			bool digit = false;
			bool other = false;
			foreach (char c in password)
			{
				if (char.IsLower(c))
				{
					lower = true;
				}
				else if (char.IsUpper(c))
				{
					upper = true;
				}
				else if (char.IsDigit(c))
				{
					digit = true;
				}
				else
				{
					other = true;
				}
			}
			int kinds = (lower ? 1 : 0) + (upper ? 1 : 0) + (digit ? 1 : 0) + (other ? 1 : 0);

			int length = password.Length;
			int lengthPoints = (length >= 6 ? 1 : 0) + (length >= 8 ? 1 : 0) + (length >= 12 ? 1 : 0);

			return Math.Max(1, Math.Min(5, lengthPoints + kinds - 1));
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The account class named by the environment variable.
		/// </summary>
		private static UserAccountClass AccountFromSetting()
		{
			string setting = Environment.GetEnvironmentVariable(AccountVariable);
			switch ((setting ?? string.Empty).Trim().ToLowerInvariant())
			{
				case "operator":
					return UserAccountClass.Operator;
				case "administrator":
					return UserAccountClass.Administrator;
				default:
					return UserAccountClass.User;
			}
		}

		#endregion
	}
}
