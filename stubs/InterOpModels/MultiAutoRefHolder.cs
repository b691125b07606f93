// Stand-in for the framework type InterOpModels.MultiAutoRefHolder: see README.md, "Stand-ins".
using System;

namespace Agilent.B1500.InterOpModels
{
	/// <summary>
	/// A base class that holds counted references (<see cref="AutoRef"/>) to several objects,
	/// and releases them (in reverse order) when disposed.
	/// </summary>
	public class MultiAutoRefHolder : IDisposable
	{
		#region Fields

		private AutoRef[] references;

		#endregion

		#region Constructors

		/// <summary>Holds a reference to each target (null entries hold nothing).</summary>
		public MultiAutoRefHolder(params object[] targets)
		{
			targets = targets ?? new object[0];
			this.references = new AutoRef[targets.Length];
			for (int i = 0; i < targets.Length; i++)
			{
				this.references[i] = new AutoRef(targets[i]);
			}
		}

		#endregion

		#region Methods

		/// <summary>Releases the held references.</summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases the held references when <paramref name="disposing"/>.</summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && this.references != null)
			{
				for (int i = this.references.Length - 1; i >= 0; i--)
				{
					this.references[i].Dispose();
				}
				this.references = null;
			}
		}

		#endregion
	}
}
