/*
 * Drives the library's context menu commands that delete, import and export definition files and
 * show their properties. Modal dialogs opened by these commands are answered by Reply, which polls
 * the open forms on a timer and hands each new dialog to the next queued action. The actions from
 * Press and Files post their clicks back to the dialog with BeginInvoke. Package files go into an
 * "in" subfolder, and Describe captures dialog texts so that message IDs and error lists can be
 * asserted after the command returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Xunit;

namespace ApplicationTestTests
{
	/// <summary>Delete, import, export and properties from the library's context menu.</summary>
	public class DefinitionFileTests
	{
		/// <summary>Selects the named tests in the library list, in that order, and only those (the first alone becomes current).</summary>
		static void Select(Library lib, params string[] names)
		{
			ListView list = lib.TestList();
			// Names not asked for are deselected first, so the later selections add to nothing
			// left over from before.
			foreach (ListViewItem item in list.Items) if (!names.Contains(item.Text)) item.Selected = false;
			// Selection follows the order of the names, so the first name is the first one
			// selected.
			foreach (string name in names) list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
			Library.Pump();
		}

		/// <summary>A dialog's title, message (of a message box) and control texts.</summary>
		static string Describe(Form f)
		{
			// Reads a private "msgbox_text" field through reflection; forms without that field add
			// an empty middle part.
			System.Reflection.FieldInfo message = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			// The result reads title|message|control texts, all joined by "|".
			return f.Text + "|" + (message != null ? message.GetValue(f) : "") + "|" + string.Join("|", Library.FindAll<Control>(f).Select(c => c.Text));
		}

		/// <summary>
		/// Presses a button of a dialog later, on the dialog's own thread, and keeps its text (a timer
		/// does not tick again while its tick runs, so the tick must not run the job itself).
		/// </summary>
		static Action<Form> Press(string button, List<string> texts = null)
		{
			return f =>
			{
				MethodInvoker press = () =>
				{
					// Texts are captured before the click, while the dialog still shows them.
					if (texts != null) texts.Add(Describe(f));
					Library.Click(f, button);
				};
				f.BeginInvoke(press);
			};
		}

		/// <summary>Types file names into a file dialog (several: quoted) and presses its Open or Save button.</summary>
		static Action<Form> Files(params string[] paths)
		{
			return Files(null, paths);
		}

		/// <summary>The same, keeping the file name the dialog proposed.</summary>
		static Action<Form> Files(List<string> proposed, params string[] paths)
		{
			return f =>
			{
				// The file name box is the combo box whose exact type is ComboBox and whose style
				// is DropDown, so derived combo box types are passed over.
				ComboBox name = Library.FindAll<ComboBox>(f).First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
				if (proposed != null) proposed.Add(name.Text);
				// A single path goes in as it is; several become a space-separated list with each
				// path in double quotes, for example "a.xtd" "b.xtd".
				name.Text = paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\""));
				// Whether an "Open" button exists, with ampersands removed, decides between Open
				// and Save, so one helper serves both import and export dialogs.
				Press(Library.FindAll<Button>(f).Any(b => b.Text.Replace("&", "") == "Open") ? "Open" : "Save")(f);
			};
		}

		/// <summary>Like <see cref="Library.Answer"/>, but passes over the progress and wait windows.</summary>
		static void Reply(params Action<Form>[] actions)
		{
			// Forms already open are marked as shown, so only dialogs opened afterwards get an
			// action; because the set is static, they stay excluded in later calls too.
			foreach (Form f in Application.OpenForms) shown.Add(f);
			Queue<Action<Form>> queue = new Queue<Action<Form>>(actions);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Takes the last visible form not yet handled that is neither a progress nor a
				// wait window; adding it to shown gives each dialog exactly one action.
				Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => !shown.Contains(f) && f.Visible && !(f is IProgressIndicator) && !(f is IWaitIndicator));
				if (open == null) return;
				shown.Add(open);
				Action<Form> action = queue.Dequeue();
				// The timer stops once the last action has been taken from the queue, so any
				// dialog after that gets no action.
				if (queue.Count == 0) timer.Stop();
				action(open);
			};
			timer.Start();
		}
		static readonly HashSet<Form> shown = new HashSet<Form>();

		/// <summary>Writes a package file into a folder beside the library's tests (not read as part of the library).</summary>
		static string Package(Library lib, string file, string xml)
		{
			string folder = Path.Combine(lib.Folder, "in");
			// CreateDirectory leaves an existing folder as it is, so several packages can share
			// it.
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, file);
			File.WriteAllText(path, xml);
			return path;
		}

		/// <summary>A definition that uses another test.</summary>
		static string Using(string name, string used)
		{
			// Inserts a Uses element naming the used test just before the DutParameters element of
			// the generated definition.
			return Library.Definition(name, "CMOS", "M100").Replace("<DutParameters>", "<Uses><Test>" + used + "</Test></Uses><DutParameters>");
		}

		[Fact]
		public void ImportOneFileAddsItToTheLibrary()
		{
			using (Library lib = new Library(Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				string pkg = Package(lib, "Id-Vd.xtd", Library.Definition("Id-Vd", "CMOS", "M100"));
				// Reply is armed before the menu command because Import opens its file dialog from
				// inside the command.
				Reply(Files(pkg));
				lib.Menu("Import...");
				Assert.Equal(new[] { "Id-Vd", "Vth" }, lib.TestNames());
			}
		}

		[Fact]
		public void ImportSetsAsideTakenUnreadableAndUnresolvedFilesAndListsThem()
		{
			using (Library lib = new Library(Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				string taken = Package(lib, "Vth.xtd", Library.Definition("Vth", "CMOS", "M100"));
				// The four files are a name the library already has, text that is not a
				// definition, a definition using a test that does not exist, and a valid
				// definition.
				string bad = Package(lib, "bad.xtd", "no package");
				string orphan = Package(lib, "Orphan.xtd", Using("Orphan", "Missing"));
				string ok = Package(lib, "C.xtd", Library.Definition("C", "CMOS", "M100"));
				List<string> texts = new List<string>();
				// Each of the first three files raises an error dialog answered with Retry, in
				// file order, and the error list that follows is answered with OK.
				Reply(Files(taken, bad, orphan, ok), Press("Retry", texts), Press("Retry", texts), Press("Retry", texts), Press("OK", texts));
				lib.Menu("Import...");
				Assert.Equal(new[] { "C", "Vth" }, lib.TestNames());
				Assert.Equal(4, texts.Count);
				Assert.StartsWith("Message ID: DuplicateApplicationTestName", texts[0]);
				Assert.StartsWith("Message ID: TransportFunctionError", texts[1]);
				Assert.StartsWith("Message ID: UnresolvedApplicationTest", texts[2]);
				string list = texts[3];
				Assert.StartsWith("Import Error List", list);
				// The error list pairs each file name with its message ID, separated by "\n".
				Assert.Contains("FileName: Vth.xtd\nMessage ID: DuplicateApplicationTestName", list);
				Assert.Contains("FileName: bad.xtd\nMessage ID: TransportFunctionError", list);
				Assert.Contains("FileName: Orphan.xtd\nMessage ID: UnresolvedApplicationTest", list);
			}
		}

		[Fact]
		public void ImportRetriesFilesThatUseTestsImportedLaterAndKeepsWalkingAfterOneTurnsDuplicate()
		{
			using (Library lib = new Library())
			{
				lib.Open();
				// A1 uses Base, which comes later in the list, and A2 then adds a test named "A".
				// When A1 is tried again it is a duplicate, and the walk still goes on to import
				// User.
				string early = Package(lib, "A1.xtd", Using("A", "Base"));
				string user = Package(lib, "User.xtd", Using("User", "Base"));
				string plain = Package(lib, "A2.xtd", Library.Definition("A", "CMOS", "M100"));
				string used = Package(lib, "Base.xtd", Library.Definition("Base", "CMOS", "M100"));
				List<string> texts = new List<string>();
				// Two dialogs are answered with Retry and the final error list with OK; only that
				// list's text is kept.
				Reply(Files(early, user, plain, used), Press("Retry"), Press("Retry"), Press("OK", texts));
				lib.Menu("Import...");
				Assert.Equal(new[] { "A", "Base", "User" }, lib.TestNames());
				Assert.Contains("FileName: A1.xtd\nMessage ID: DuplicateApplicationTestName", texts.Single());
				// User waited for Base and then resolved, so it does not appear in the error list.
				Assert.DoesNotContain("User.xtd", texts.Single());
			}
		}

		[Fact]
		public void ExportOneProposesTheNameAndWritesAFileThatImportsAsTheSameTest()
		{
			using (Library lib = new Library())
			using (Library empty = new Library())
			{
				// The file is named Id_Vg while the test inside is named "Id/Vg", and the export
				// dialog is expected to propose "Id_Vg".
				string original = Path.Combine(lib.Folder, "Id_Vg.xtd");
				File.WriteAllText(original, Library.Definition("Id/Vg", "CMOS", "M100"));
				lib.Open();
				Select(lib, "Id/Vg");
				string path = Package(lib, "out.xtd", "");
				// Package is used only to build a path under "in"; the file is deleted so that the
				// export writes a new one.
				File.Delete(path);
				List<string> proposed = new List<string>();
				Reply(Files(proposed, path));
				lib.Menu("Export...");
				Assert.Equal("Id_Vg", proposed.Single());
				empty.Open();
				Reply(Files(path));
				empty.Menu("Import...");
				// The exported file must equal the source file as XML trees, and importing it into
				// an empty library lists the same test name.
				Assert.True(System.Xml.Linq.XNode.DeepEquals(System.Xml.Linq.XDocument.Load(original), System.Xml.Linq.XDocument.Load(path)));
				Assert.Equal(new[] { "Id/Vg" }, empty.TestNames());
			}
		}

		[Fact]
		public void ExportSeveralToAFolderAsksForAnExistingFolderAndBeforeOverwriting()
		{
			using (Library lib = new Library(Library.Definition("A", "CMOS", "M100"), Library.Definition("C", "CMOS", "M100")))
			{
				File.WriteAllText(Path.Combine(lib.Folder, "Id_Vg.xtd"), Library.Definition("Id/Vg", "CMOS", "M100"));
				// An "A.xtd" containing "old" already sits in the target folder, which brings up
				// the overwrite question later.
				string folder = Path.GetDirectoryName(Package(lib, "A.xtd", "old"));
				lib.Open();
				Select(lib, "A", "C", "Id/Vg");
				Form form = null;
				List<string> texts = new List<string>();
				List<bool> enabled = new List<bool>();
				// Three dialogs come in turn: the folder chooser, a "folder not found" message and
				// an "already exists" question. The Export button must be disabled for an empty
				// box and enabled for a path that does not exist.
				Reply(f =>
				{
					form = f;
					TextBox box = Library.FindAll<TextBox>(f)[0];
					Button export = Library.FindAll<Button>(f).First(b => b.Text == "Export");
					box.Text = "";
					enabled.Add(export.Enabled);
					box.Text = folder + "-missing";
					enabled.Add(export.Enabled);
					Press("Export")(f);
				}, f =>
				{
					Press("OK", texts)(f);
					// After the message closes, the real folder is typed into the remembered
					// chooser and Export is pressed again, posted to the chooser's own thread.
					form.BeginInvoke((MethodInvoker)delegate
					{
						Library.FindAll<TextBox>(form)[0].Text = folder;
						Press("Export")(form);
					});
				}, Press("OK", texts));
				lib.Menu("Export...");
				Assert.Equal(new[] { false, true }, enabled);
				Assert.Contains("The folder was not found.", texts[0]);
				Assert.Contains("A.xtd already exists", texts[1]);
				// Answering OK to the overwrite question replaces A.xtd, and "Id/Vg" is written as
				// Id_Vg.xtd.
				Assert.Equal(new[] { "A.xtd", "C.xtd", "Id_Vg.xtd" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray());
				Assert.Contains("name=\"A\"", File.ReadAllText(Path.Combine(folder, "A.xtd")));
				// After the export, the chooser is hidden and the host form is enabled again.
				Assert.False(form.Visible);
				Assert.True(lib.Host.Form.Enabled);
			}
		}

		[Fact]
		public void DeleteOneAsksWithNameAndCategoriesAndEmptiesTheSetup()
		{
			using (Library lib = new Library(Library.Definition("Id-Vd", "CMOS,Power", "M100"), Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				Select(lib, "Id-Vd");
				Assert.NotNull(lib.Host.Fixture.Setup);
				List<string> texts = new List<string>();
				Reply(Press("OK", texts));
				lib.Menu("Delete");
				Assert.Contains("\"Id-Vd\"", texts[0]);
				// The confirmation lists the test's categories joined by ", ".
				Assert.Contains("CMOS, Power", texts[0]);
				Assert.False(File.Exists(Path.Combine(lib.Folder, "Id-Vd.xtd")));
				Assert.Equal(new[] { "Vth" }, lib.TestNames());
				// Deleting the current test clears the current setup and removes its controls from
				// the setup area.
				Assert.Null(lib.Host.Fixture.Setup);
				Assert.DoesNotContain(Library.FindAll<Control>(lib.Host.UI.Control), c => c.Text == "Id-Vd-mode");
			}
		}

		[Fact]
		public void DeleteSeveralAsksOnceThenCountsAsksPasswordsAndStopsOnAbort()
		{
			using (Library lib = new Library(Library.Definition("B", "CMOS", "M100"), Library.Definition("C", "CMOS", "M100"), Library.Definition("D", "CMOS", "M100")))
			{
				// A is added after construction and given a Password value, so it asks for a
				// password when it is deleted.
				lib.Add(Library.Definition("A", "CMOS", "M100").Replace("<Password></Password>", "<Password>0123456789abcdef0123456789abcdef</Password>"));
				lib.Open();
				// The order B, A, C puts B first, and it is the current test.
				Select(lib, "B", "A", "C");
				List<string> texts = new List<string>();
				// Abort is pressed right after the password dialog closes (the progress window is disabled
				// while it is open), before the worker can go on to the next test.
				Reply(Press("OK", texts), f => f.BeginInvoke((MethodInvoker)delegate
				{
					// The password dialog's texts are kept, the dialog is cancelled, and the
					// progress window's texts are kept before Abort is posted to it.
					texts.Add(Describe(f));
					Library.Click(f, "Cancel");
					Form progress = Application.OpenForms.OfType<ProgressIndicatorForm>().Single();
					texts.Add(Describe(progress));
					progress.BeginInvoke((MethodInvoker)delegate { Library.Click(progress, "Abort"); });
				}));
				lib.Menu("Delete");
				Assert.Contains("Delete the selected test definitions?", texts[0]);
				Assert.StartsWith("Password", texts[1]);
				// The progress text read right after cancelling still shows 0 of 3.
				Assert.Contains("0 of 3 Tests are Deleted.", texts[2]);
				// B is gone, while A, whose password was cancelled, and C, cut off by Abort,
				// remain.
				Assert.Equal(new[] { "A", "C", "D" }, lib.TestNames());
				Assert.Null(lib.Host.Fixture.Setup);
				Assert.DoesNotContain(Library.FindAll<Control>(lib.Host.UI.Control), c => c.Text == "B-mode");
			}
		}

		[Fact]
		public void PropertiesShowCountNameBytesFilesAndTimeAndRefreshTheSameDialog()
		{
			using (Library lib = new Library(Using("User", "Base"), Library.Definition("Base", "CMOS", "M100"), Library.Definition("Other", "CMOS", "M100")))
			{
				// The length is read on every call, so later calls see bytes appended to a file.
				Func<string, long> size = name => new FileInfo(Path.Combine(lib.Folder, name + ".xtd")).Length;
				// User and Other get the same fixed write time, so the time label can be matched
				// exactly in the general date format.
				DateTime time = new DateTime(2020, 1, 2, 3, 4, 5);
				File.SetLastWriteTime(Path.Combine(lib.Folder, "User.xtd"), time);
				File.SetLastWriteTime(Path.Combine(lib.Folder, "Other.xtd"), time);
				lib.Open();
				Select(lib, "User");
				lib.Menu("Properties");
				PropertyDialog single = Application.OpenForms.OfType<PropertyDialog>().Single();
				List<string> texts = Library.FindAll<Label>(single).Select(l => l.Text).ToList();
				Assert.Contains("User", texts);
				Assert.Contains("1 item", texts);
				// User's byte total includes Base, which User uses, formatted with group
				// separators by N0; the file count label is "2".
				Assert.Contains(texts, t => t.Contains((size("User") + size("Base")).ToString("N0") + " bytes"));
				Assert.Contains("2", texts);
				Assert.Contains(time.ToString("G"), texts);

				// Four spaces are appended to Base; asking for Properties again with the same
				// selection must reuse the same dialog and show the new total.
				File.AppendAllText(Path.Combine(lib.Folder, "Base.xtd"), "    ");
				lib.Menu("Properties");
				Assert.Same(single, Application.OpenForms.OfType<PropertyDialog>().Single());
				Assert.Contains(Library.FindAll<Label>(single), l => l.Text.Contains((size("User") + size("Base")).ToString("N0") + " bytes"));

				Select(lib, "User", "Other");
				lib.Menu("Properties");
				// A different selection opens a second dialog, and Other plus User plus Base gives
				// three files.
				PropertyDialog several = Application.OpenForms.OfType<PropertyDialog>().Single(d => d != single);
				texts = Library.FindAll<Label>(several).Select(l => l.Text).ToList();
				Assert.Contains("Other", texts);
				Assert.Contains("2 items", texts);
				Assert.Contains(texts, t => t.Contains((size("Other") + size("User") + size("Base")).ToString("N0") + " bytes"));
				Assert.Contains("3", texts);
			}
		}
	}
}
