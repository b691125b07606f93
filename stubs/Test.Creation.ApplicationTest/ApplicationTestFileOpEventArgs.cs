// Stand-in for the framework type Test.Creation.ApplicationTest.ApplicationTestFileOpEventArgs: see README.md, "Stand-ins".
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.Test.Creation.ApplicationTest
{
	/// <summary>
	/// Names the tests and the files of a file operation (export), and carries the file dialog's
	/// cancel flag: setting <see cref="Cancel"/> keeps the dialog open.
	/// </summary>
	public class ApplicationTestFileOpEventArgs : EventArgs
	{
		private CancelEventArgs cancelArgs;
		private bool cancel;

		#region Constructors

		/// <summary>For several tests, each with its file path (same order).</summary>
		/// <param name="targets">The tests (IApplicationTestDescriptor items).</param>
		/// <param name="paths">The file paths.</param>
		/// <param name="e">The dialog's cancel arguments, or null.</param>
		public ApplicationTestFileOpEventArgs(ArrayList targets, string[] paths, CancelEventArgs e)
		{
			this.Targets = (targets != null) ? targets : new ArrayList();
			this.Paths = new StringCollection();
			if (paths != null)
			{
				this.Paths.AddRange(paths);
			}
			// The first pair also serves the single-test readers.
			this.Target = (this.Targets.Count > 0) ? this.Targets[0] as IApplicationTestDescriptor : null;
			this.Path = (this.Paths.Count > 0) ? this.Paths[0] : null;
			this.cancelArgs = e;
		}

		/// <summary>For one test and its file path.</summary>
		/// <param name="target">The test.</param>
		/// <param name="path">The file path.</param>
		/// <param name="e">The dialog's cancel arguments, or null.</param>
		public ApplicationTestFileOpEventArgs(IApplicationTestDescriptor target, string path, CancelEventArgs e)
		{
			this.Target = target;
			this.Path = path;
			this.Targets = new ArrayList();
			this.Paths = new StringCollection();
			if (target != null)
			{
				this.Targets.Add(target);
				this.Paths.Add(path);
			}
			this.cancelArgs = e;
		}

		#endregion

		#region Properties

		/// <summary>All the tests.</summary>
		public ArrayList Targets { get; set; }

		/// <summary>The test, or the first of the tests.</summary>
		public IApplicationTestDescriptor Target { get; set; }

		/// <summary>All the file paths.</summary>
		public StringCollection Paths { get; set; }

		/// <summary>The file path, or the first of the paths.</summary>
		public string Path { get; set; }

		/// <summary>True to cancel: passed on to the dialog's cancel arguments.</summary>
		public bool Cancel
		{
			get { return (cancelArgs != null) ? cancelArgs.Cancel : cancel; }
			set
			{
				cancel = value;
				if (cancelArgs != null)
				{
					cancelArgs.Cancel = value;
				}
			}
		}

		#endregion
	}
}
