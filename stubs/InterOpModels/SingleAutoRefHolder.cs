// Stand-in for the framework type InterOpModels.SingleAutoRefHolder: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.InterOpModels
{
	/// <summary>
	/// A base class that holds one counted reference (<see cref="AutoRef"/>) to the object it
	/// works on, and releases it when disposed.
	/// </summary>
	public class SingleAutoRefHolder : IDisposable
	{
		#region Fields

		private AutoRef reference;

		#endregion

		#region Constructors

		/// <summary>Holds nothing yet.</summary>
		public SingleAutoRefHolder()
		{
		}

		/// <summary>Holds a reference to <paramref name="target"/> (null holds nothing).</summary>
		public SingleAutoRefHolder(object target)
		{
			this.reference = new AutoRef(target);
		}

		#endregion

		#region Methods

		/// <summary>Holds <paramref name="target"/> instead of the object held so far.</summary>
		protected void RenewAutoRef(object target)
		{
			AutoRef old = this.reference;
			this.reference = new AutoRef(target);
			if (old != null)
			{
				old.Dispose();
			}
		}

		/// <summary>Releases the held reference.</summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases the held reference when <paramref name="disposing"/>.</summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && this.reference != null)
			{
				this.reference.Dispose();
				this.reference = null;
			}
		}

		#endregion
	}
}
