// Stand-in for the framework type InterOpModels.AutoRef: see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Agilent.B1500.InterOpModels
{
	/// <summary>
	/// One counted reference to an object, released by <see cref="Dispose"/>.
	/// References are counted per object (by identity) across the program; when the last one
	/// is released, an object that is <see cref="IDisposable"/> is disposed.
	/// A null target is allowed and counts nothing.
	/// </summary>
	public class AutoRef : IDisposable
	{
		#region Fields

		private static readonly Dictionary<object, int> counts = new Dictionary<object, int>(new IdentityComparer());
		private object target;

		#endregion

		#region Constructors

		/// <summary>Takes a reference to <paramref name="target"/>.</summary>
		public AutoRef(object target)
		{
			this.target = target;
			AddRef(target);
		}

		#endregion

		#region Properties

		/// <summary>The referenced object (null once released).</summary>
		public object Target
		{
			get { return this.target; }
		}

		#endregion

		#region Methods

		/// <summary>The number of references now held to <paramref name="target"/>.</summary>
		public static int CountOf(object target)
		{
			if (target == null)
			{
				return 0;
			}
			lock (counts)
			{
				int n;
				return counts.TryGetValue(target, out n) ? n : 0;
			}
		}

		/// <summary>Releases the reference (once; later calls do nothing).</summary>
		public void Dispose()
		{
			object released = this.target;
			this.target = null;
			Release(released);
		}

		/// <summary>Adds one reference to an object.</summary>
		private static void AddRef(object target)
		{
			if (target == null)
			{
				return;
			}
			lock (counts)
			{
				int n;
				counts.TryGetValue(target, out n);
				counts[target] = n + 1;
			}
		}

		/// <summary>Removes one reference; disposes the object when it was the last.</summary>
		private static void Release(object target)
		{
			if (target == null)
			{
				return;
			}
			lock (counts)
			{
				int n;
				if (!counts.TryGetValue(target, out n))
				{
					return;
				}
				if (n > 1)
				{
					counts[target] = n - 1;
					return;
				}
				counts.Remove(target);
			}
			IDisposable disposable = target as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		#endregion

		#region Nested types

		/// <summary>Compares objects by identity, whatever their Equals says.</summary>
		private class IdentityComparer : IEqualityComparer<object>
		{
			bool IEqualityComparer<object>.Equals(object x, object y)
			{
				return object.ReferenceEquals(x, y);
			}

			int IEqualityComparer<object>.GetHashCode(object obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}

		#endregion
	}
}
