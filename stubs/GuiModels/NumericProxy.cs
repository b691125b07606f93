// Stand-in for the framework type GuiModels.NumericProxy: see README.md, "Stand-ins".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A number with a unit, reached through the owner's delegates (the script ones may be null).
	/// </summary>
	public class NumericProxy : ProxyBase<IQualifiedDouble>, INumericProxy, INumericProxyManip
	{
		#region Delegates

		/// <summary>Lists typical values.</summary>
		public delegate IQualifiedDouble[] EnumeratingMethod();
		/// <summary>Gives the unit's symbol.</summary>
		public delegate string GettingUnitMethod();

		#endregion

		#region Fields

		private readonly EnumeratingMethod enumerate;
		private readonly GettingUnitMethod getUnit;

		#endregion

		/// <summary>Creates a proxy over the owner's delegates.</summary>
		public NumericProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate, GettingUnitMethod getUnit)
			: base(setValue, getValue, setScript, getScript)
		{
			this.enumerate = enumerate;
			this.getUnit = getUnit;
		}

		#region INumericProxy members

		/// <summary>The typical values (empty without the delegate or when it gives null).</summary>
		public IQualifiedDouble[] Typicals
		{
			get
			{
				IQualifiedDouble[] values = this.enumerate != null ? this.enumerate() : null;
				return values ?? new IQualifiedDouble[0];
			}
		}

		/// <summary>The unit's symbol (empty without the delegate).</summary>
		public string Unit
		{
			get
			{
				string unit = this.getUnit != null ? this.getUnit() : null;
				return unit ?? string.Empty;
			}
		}

		#endregion
	}
}
