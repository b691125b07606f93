// Stand-in for the framework type GuiModels.VectorProxy: see README.md, "Stand-ins".
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// A table of numbers with its limits, or a named item standing for it, reached through the owner's delegates
	/// (any of them may be null).
	/// </summary>
	public class VectorProxy : ProxyBase<IDescriptor>, IVectorProxy, IVectorProxyManip
	{
		#region Delegates

		/// <summary>Stores the named item chosen.</summary>
		public delegate void SetFieldValueMethod(IDescriptor value);
		/// <summary>Reads the named item chosen.</summary>
		public delegate IDescriptor GetFieldValueMethod();
		/// <summary>Stores the value's script.</summary>
		public delegate void SetFieldScriptMethod(string script);
		/// <summary>Reads the value's script.</summary>
		public delegate string GetFieldScriptMethod();
		/// <summary>Lists the named items that may be chosen.</summary>
		public delegate IDescriptorSet EnumeratingFieldValueMethod();
		/// <summary>Stores the table.</summary>
		public delegate void SetDataMethod(QualifiedDoubleTable value);
		/// <summary>Reads the table.</summary>
		public delegate QualifiedDoubleTable GetDataMethod();
		/// <summary>Gives the range of the cells.</summary>
		public delegate IQualifiedDoubleRange GetRangeMethod();
		/// <summary>Gives the unit's symbol of the cells.</summary>
		public delegate string GettingCellUnitMethod();
		/// <summary>Gives the range of a dimension's size.</summary>
		public delegate IQualifiedDoubleRange GetDimensionRangeMethod();

		#endregion

		#region Fields

		private readonly EnumeratingFieldValueMethod enumerate;
		private readonly SetDataMethod setData;
		private readonly GetDataMethod getData;
		private readonly GetRangeMethod getRange;
		private readonly GettingCellUnitMethod getCellUnit;
		private readonly GetDimensionRangeMethod getDim1;
		private readonly GetDimensionRangeMethod getDim2;

		#endregion

		/// <summary>Creates a proxy over the owner's delegates; <paramref name="getDim1"/> gives the rows, <paramref name="getDim2"/> the columns.</summary>
		public VectorProxy(SetFieldValueMethod setValue, GetFieldValueMethod getValue, SetFieldScriptMethod setScript, GetFieldScriptMethod getScript, EnumeratingFieldValueMethod enumerate, SetDataMethod setData, GetDataMethod getData, GetRangeMethod getRange, GettingCellUnitMethod getCellUnit, GetDimensionRangeMethod getDim1, GetDimensionRangeMethod getDim2)
			: base(setValue != null ? new SetValueMethod(setValue) : null, getValue != null ? new GetValueMethod(getValue) : null,
				setScript != null ? new SetScriptMethod(setScript) : null, getScript != null ? new GetScriptMethod(getScript) : null)
		{
			this.enumerate = enumerate;
			this.setData = setData;
			this.getData = getData;
			this.getRange = getRange;
			this.getCellUnit = getCellUnit;
			this.getDim1 = getDim1;
			this.getDim2 = getDim2;
		}

		#region IVectorProxy members

		/// <summary>The named item chosen (the proxy's <see cref="ProxyBase{T}.Value"/>).</summary>
		public IDescriptor FieldValue
		{
			get { return this.Value; }
			set { this.Value = value; }
		}

		/// <summary>The named items that may be chosen, or null without the delegate.</summary>
		public IDescriptorSet FieldValues
		{
			get { return this.enumerate != null ? this.enumerate() : null; }
		}

		/// <summary>The table.</summary>
		public QualifiedDoubleTable Data
		{
			get { return this.getData != null ? this.getData() : null; }
			set
			{
				if (this.setData != null)
				{
					this.setData(value);
				}
			}
		}

		/// <summary>The range of the cells, or null without the delegate.</summary>
		public IQualifiedDoubleRange Range
		{
			get { return this.getRange != null ? this.getRange() : null; }
		}

		/// <summary>The unit's symbol of the cells (empty without the delegate).</summary>
		public string CellUnit
		{
			get
			{
				string unit = this.getCellUnit != null ? this.getCellUnit() : null;
				return unit ?? string.Empty;
			}
		}

		/// <summary>The range of the number of rows, or null without the delegate.</summary>
		public IQualifiedDoubleRange Dimension1Range
		{
			get { return this.getDim1 != null ? this.getDim1() : null; }
		}

		/// <summary>The range of the number of columns, or null without the delegate.</summary>
		public IQualifiedDoubleRange Dimension2Range
		{
			get { return this.getDim2 != null ? this.getDim2() : null; }
		}

		#endregion
	}
}
