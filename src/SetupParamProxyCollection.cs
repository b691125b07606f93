/*
 * A typed, ordered list of SetupParamProxyBase objects on CollectionBase. Every typed member goes
 * through List, so each insertion passes the OnInsert check.
 */
using System;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class SetupParamProxyCollection : System.Collections.CollectionBase
	{
		public SetupParamProxyCollection()
		{}

		public SetupParamProxyBase this[int index]
		{
			get
			{
				return (SetupParamProxyBase)this.List[index];
			}
		}

		public int Add(SetupParamProxyBase value)
		{
			return this.List.Add(value);
		}

		public int IndexOf(SetupParamProxyBase value)
		{
			return this.List.IndexOf(value);
		}

		public void Insert(int index, SetupParamProxyBase value)
		{
			this.List.Insert(index, value);
		}

		public void Remove(SetupParamProxyBase value)
		{
			this.List.Remove(value);
		}

		public bool Contains(SetupParamProxyBase value)
		{
			return this.List.Contains(value);
		}

		/// <summary>
		/// Any value that is not a SetupParamProxyBase, including null, throws ArgumentException,
		/// which keeps the indexer's cast valid.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
			if (!(value is SetupParamProxyBase))
			{
				throw new System.ArgumentException("Specified object is invalid type.", "value");
			}
		}
	}
}
