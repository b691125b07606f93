// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The .xtd files of one folder. <see cref="Scan"/> reads the files that are new or changed
	/// (by time and size) and keeps one descriptor object per test name, updated in place.
	/// Files that are no valid definition, and later files that repeat a name, are left out.
	/// Every member must be used under <see cref="Sync"/>.
	/// </summary>
	internal sealed class ApplicationTestLibrary
	{
		#region Fields

		/// <summary>The lock that guards the folder and everything read from it.</summary>
		public readonly object Sync = new object();

		private Dictionary<string, FileEntry> files = new Dictionary<string, FileEntry>(StringComparer.Ordinal);
		private Dictionary<string, ApplicationTestDefinition> descriptors = new Dictionary<string, ApplicationTestDefinition>(StringComparer.Ordinal);

		#endregion

		#region Constructors

		/// <summary>A library over <paramref name="folder"/>.</summary>
		public ApplicationTestLibrary(string folder)
		{
			this.Folder = folder;
		}

		#endregion

		#region Properties

		/// <summary>The library folder.</summary>
		public string Folder { get; private set; }

		#endregion

		#region Methods

		/// <summary>Reads the folder; returns its tests ordered by name.</summary>
		public List<ApplicationTestDefinition> Scan()
		{
			lock (this.Sync)
			{
				Dictionary<string, FileEntry> seen = new Dictionary<string, FileEntry>(StringComparer.Ordinal);
				Dictionary<string, ApplicationTestDefinition> byName = new Dictionary<string, ApplicationTestDefinition>(StringComparer.Ordinal);
				string[] paths = Directory.Exists(this.Folder) ? Directory.GetFiles(this.Folder, "*.xtd") : new string[0];
				Array.Sort(paths, StringComparer.Ordinal);
				foreach (string path in paths)
				{
					FileInfo info = new FileInfo(path);
					FileEntry entry;
					if (!this.files.TryGetValue(path, out entry) || entry.Stamp != info.LastWriteTimeUtc || entry.Length != info.Length)
					{
						entry = new FileEntry(info.LastWriteTimeUtc, info.Length, Load(path));
					}
					seen[path] = entry;
					ApplicationTestDefinition parsed = entry.Parsed;
					if (parsed == null || byName.ContainsKey(parsed.Name))
					{
						continue;
					}
					ApplicationTestDefinition dsc;
					if (this.descriptors.TryGetValue(parsed.Name, out dsc) && !object.ReferenceEquals(dsc, parsed))
					{
						dsc.CopyFrom(parsed);
						entry.Parsed = dsc;
					}
					byName[parsed.Name] = entry.Parsed;
				}
				this.files = seen;
				this.descriptors = byName;
				List<ApplicationTestDefinition> tests = new List<ApplicationTestDefinition>(byName.Values);
				tests.Sort(delegate(ApplicationTestDefinition x, ApplicationTestDefinition y) { return NameComparer.Instance.Compare(x.Name, y.Name); });
				return tests;
			}
		}

		/// <summary>The descriptor of a test as of the last <see cref="Scan"/>, or null.</summary>
		public ApplicationTestDefinition Find(string name)
		{
			ApplicationTestDefinition dsc;
			return name != null && this.descriptors.TryGetValue(name, out dsc) ? dsc : null;
		}

		/// <summary>The path of the file for a test name: invalid file-name characters become '_'.</summary>
		public string PathFor(string name)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in name)
			{
				sb.Append(c < ' ' || "\\/:*?\"<>|".IndexOf(c) >= 0 ? '_' : c);
			}
			return Path.Combine(this.Folder, sb.Append(".xtd").ToString());
		}

		/// <summary>Writes a definition's file; the next scan reads it again.</summary>
		public void Write(ApplicationTestDefinition definition, string path)
		{
			Directory.CreateDirectory(this.Folder);
			definition.ToXml().Save(path);
			this.files.Remove(path);
		}

		/// <summary>Deletes a file; the next scan leaves it out.</summary>
		public void Delete(string path)
		{
			File.Delete(path);
			this.files.Remove(path);
		}

		/// <summary>Reads one file, or null when it is no valid definition.</summary>
		private static ApplicationTestDefinition Load(string path)
		{
			try
			{
				ApplicationTestDefinition d = ApplicationTestDefinition.FromXml(XDocument.Load(path));
				d.StoredName = d.Name;
				d.FilePath = path;
				return d;
			}
			catch (Exception e) when (e is IOException || e is XmlException || e is FormatException || e is UnauthorizedAccessException)
			{
				return null;
			}
		}

		#endregion

		#region Nested types

		/// <summary>What was read from one file, and the file's time and size then.</summary>
		private sealed class FileEntry
		{
			public FileEntry(DateTime stamp, long length, ApplicationTestDefinition parsed)
			{
				this.Stamp = stamp;
				this.Length = length;
				this.Parsed = parsed;
			}

			public DateTime Stamp { get; private set; }

			public long Length { get; private set; }

			public ApplicationTestDefinition Parsed { get; set; }
		}

		#endregion
	}
}
