// Stand-in for the framework type GuiModels.Applications.FileOp: see README.md, "Stand-ins".
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Applications
{
	/// <summary>
	/// Helpers around file dialogs and file requests.
	/// </summary>
	public class FileOp
	{
		#region Public Methods

		/// <summary>
		/// Called after the user chose files in <paramref name="dialog"/>: the dialog opens in the
		/// chosen folder next time, and it puts the process's current directory
		/// (<see cref="Environment.CurrentDirectory"/>) back when it closes, so browsing in a file
		/// dialog never changes it.
		/// </summary>
		/// <param name="dialog">An open or save dialog whose FileName is set.</param>
		public static void PreserveCurrentDirectory(FileDialog dialog)
		{
			dialog.RestoreDirectory = true;
			if (!string.IsNullOrEmpty(dialog.FileName))
			{
				string folder = Path.GetDirectoryName(Path.GetFullPath(dialog.FileName));
				if (!string.IsNullOrEmpty(folder))
				{
					dialog.InitialDirectory = folder;
				}
			}
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Handles a request for files, such as an import.
		/// </summary>
		public delegate void EventHandler(object sender, FileOp.EventArgs e);

		/// <summary>
		/// The files of a request, and whether the request was cancelled. Cancel is shared with the
		/// CancelEventArgs of the dialog that made the request, so setting it keeps that dialog open.
		/// </summary>
		public class EventArgs : System.EventArgs
		{
			private readonly StringCollection paths = new StringCollection();
			private readonly CancelEventArgs cancelArgs;

			/// <summary>
			/// Creates the arguments for <paramref name="paths"/>.
			/// </summary>
			/// <param name="paths">The chosen files.</param>
			/// <param name="e">The dialog's arguments; null for a request without a dialog.</param>
			public EventArgs(string[] paths, CancelEventArgs e)
			{
				if (paths != null)
				{
					this.paths.AddRange(paths);
				}
				this.cancelArgs = e ?? new CancelEventArgs();
			}

			/// <summary>The chosen files.</summary>
			public StringCollection Paths
			{
				get { return this.paths; }
			}

			/// <summary>True to cancel the request (and keep the dialog open).</summary>
			public bool Cancel
			{
				get { return this.cancelArgs.Cancel; }
				set { this.cancelArgs.Cancel = value; }
			}
		}

		/// <summary>
		/// Well-known places for the user's files.
		/// </summary>
		public class Hints
		{
			private static readonly Directory userDataDirectory = new Directory(
				Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ApplicationTestData"));

			/// <summary>
			/// The folder for the user's data: "ApplicationTestData" in the user's home (documents)
			/// folder.
			/// </summary>
			public static Directory UserDataDirectory
			{
				get { return userDataDirectory; }
			}
		}

		/// <summary>
		/// A folder that is made on demand.
		/// </summary>
		public class Directory
		{
			private readonly string fullPath;

			/// <summary>
			/// Describes the folder <paramref name="fullPath"/>.
			/// </summary>
			public Directory(string fullPath)
			{
				this.fullPath = fullPath;
			}

			/// <summary>
			/// True when the folder exists or could be made now.
			/// </summary>
			public bool Available
			{
				get
				{
					try
					{
						System.IO.Directory.CreateDirectory(this.fullPath);
						return true;
					}
					catch (IOException)
					{
						return false;
					}
					catch (UnauthorizedAccessException)
					{
						return false;
					}
				}
			}

			/// <summary>The full path of the folder.</summary>
			public string FullPath
			{
				get { return this.fullPath; }
			}
		}

		#endregion
	}
}
