/*
 * Exercises password protection and the read-only flag of library tests through the library's
 * context menu, the password setting dialog and the password prompt. It checks both the marks in
 * the list and what is stored in each test's .xtd file. Protected seeds definitions whose Password
 * element already holds the hash that Hash computes, so stored values can be compared directly.
 * Menu selects rows and raises the context menu's popup so its items follow the selection; Run
 * then clicks an item with Library.Answer handlers queued for the dialogs it shows. OnPopup,
 * OnLeave, OnKeyDown and a message box's private text field are reached by reflection, so renaming
 * them breaks these helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile;
using Agilent.B1500.Profile.UserAccountData;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.Test.Operation.ApplicationTest;
using Xunit;

namespace ApplicationTestTests
{
	/// <summary>Password setting, prompt and unlock; read-only.</summary>
	public class PasswordTests
	{
		#region Helpers

		/// <summary>The stored form of a password: lower-case hex MD5 of its Shift_JIS bytes.</summary>
		static string Hash(string password)
		{
			// The encoding matters for non-ASCII passwords; each of the 16 MD5 bytes becomes two
			// lower-case hex digits, giving 32 characters.
			byte[] md5 = MD5.Create().ComputeHash(Encoding.GetEncoding("SHIFT_JIS").GetBytes(password));
			return string.Concat(md5.Select(b => b.ToString("x2")));
		}

		static string Protected(string name, string password)
		{
			// Replaces the standard definition's Password element with the hash, so the test
			// starts locked.
			return Library.Definition(name, "CMOS", "M100").Replace("<Password></Password>", "<Password>" + Hash(password) + "</Password>");
		}

		static XElement Stored(Library lib, string name)
		{
			// Reads the saved file back from the library folder, so assertions see what was
			// written to disk.
			return XDocument.Load(Path.Combine(lib.Folder, name + ".xtd")).Root;
		}

		static IconifiedListViewItem Item(IconifiedListViewItemSelector selector, string name)
		{
			ItemCollection items = selector.Items;
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i].Descriptor.Name == name) return items[i];
			}
			// Null when the selector does not list the name.
			return null;
		}

		static IconifiedListViewItem Item(Library lib, string name)
		{
			return Item((IconifiedListViewItemSelector)lib.Host.UI.TestSelectorUI, name);
		}

		/// <summary>Selects the tests (names separated by commas) alone, pops the library's context menu up and gives its item with the text.</summary>
		static MenuItem Menu(Library lib, string name, string text)
		{
			IconifiedListViewItemSelector selector = (IconifiedListViewItemSelector)lib.Host.UI.TestSelectorUI;
			foreach (ListViewItem i in Library.FindAll<ListView>(selector)[0].Items) i.Selected = name.Split(',').Contains(i.Text);
			Library.Pump();
			// Invokes the protected OnPopup so the menu's popup handling enables, disables and
			// checks items for the current selection, as a right-click would.
			typeof(ContextMenu).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(selector.ContextMenu, new object[] { EventArgs.Empty });
			// Trailing dots are trimmed, so an item reading Password Setting... is found as
			// Password Setting.
			return selector.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text.TrimEnd('.') == text);
		}

		static void Run(Library lib, string name, string text, params Action<Form>[] answers)
		{
			// Handlers are registered only when given, because actions such as Read Only or an
			// administrator's unlock show no dialog.
			if (answers.Length > 0) Library.Answer(answers);
			Menu(lib, name, text).PerformClick();
			Library.Pump();
		}

		/// <summary>The old, new and retype boxes of the password setting dialog.</summary>
		static TextBox[] Boxes(Form dialog)
		{
			// Ordering by Top gives old, new, retype because the dialog stacks the boxes
			// vertically.
			return Library.FindAll<TextBoxStringField>(dialog).OrderBy(b => b.Top).ToArray<TextBox>();
		}

		/// <summary>Types into a box and leaves it (which commits the text).</summary>
		static void Type(TextBox box, string text)
		{
			box.Text = text;
			// OnLeave runs the box's leave handling, which commits the text; setting Text alone
			// commits nothing.
			typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
		}

		/// <summary>Presses a key in a control.</summary>
		static void Key(Control box, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(key) });
		}

		/// <summary>The text a message box shows.</summary>
		static string Message(Form box)
		{
			// msgbox_text is a private field of the message box form, read by reflection.
			return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		}

		/// <summary>Answers the password prompt: types the password and presses OK.</summary>
		static Action<Form> Password(string password)
		{
			return f => { f.Controls.OfType<TextBox>().Single().Text = password; Library.Click(f, "OK"); };
		}

		/// <summary>The open definition editor, if any.</summary>
		static Form Editor()
		{
			return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ApplicationTestDefinitionEditorForm" && f.Visible);
		}

		/// <summary>
		/// Until disposed, answers each password prompt that shows with the next password (null: Cancel) and
		/// presses OK on each message box, whose text is added to messages.
		/// </summary>
		static Timer Prompts(List<string> messages, params string[] passwords)
		{
			// Passwords are used in order, one per prompt; once the queue is empty, further
			// prompts are left untouched.
			Queue<string> queue = new Queue<string>(passwords);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
				{
					if (f is ApplicationTestPasswordInputDialog && queue.Count > 0)
					{
						string password = queue.Dequeue();
						if (password == null) Library.Click(f, "Cancel");
						else Password(password)(f);
					}
					else if (f.GetType().Name == "MessageBoxForm")
					{
						messages.Add(Message(f));
						Ok(f);
					}
				}
			};
			// Disposing the returned timer stops it, which is how the using block in the delete
			// test ends the answering.
			timer.Start();
			return timer;
		}

		static readonly Action<Form> Ok = f => Library.Click(f, "OK");

		#endregion

		[Fact]
		public void SettingAPasswordStoresItsHashAndLocksTheTest()
		{
			using (Library lib = new Library(Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				int stars = -1;
				Run(lib, "Vth", "Password Setting", f =>
				{
					TextBox[] boxes = Boxes(f);
					Type(boxes[1], "Secret12");
					Type(boxes[2], "Secret12");
					// Counts the strength stars shown as images; the count must equal the judged
					// strength of Secret12.
					stars = Library.FindAll<PictureBox>(f).Count(p => p.Image != null);
					Ok(f);
				});
				Assert.Equal(UserAccountControl.JudgePasswordStrength("Secret12"), stars);
				Assert.Equal(Hash("Secret12"), Stored(lib, "Vth").Element("Password").Value);
				Assert.True(Item(lib, "Vth").PasswordLocked);
			}
		}

		[Fact]
		public void ChangingAPasswordNeedsTheOldOneAndAMatchingRetype()
		{
			using (Library lib = new Library(Protected("Vth", "old1")))
			{
				lib.Open();
				string wrongOld = null, mismatch = null, escaped = null;
				Run(lib, "Vth", "Password Setting", f =>
				{
					TextBox[] boxes = Boxes(f);
					Type(boxes[0], "old1");
					Type(boxes[1], "new1");
					Type(boxes[2], "new2");
					// Escape shows what was committed in the box again: each box keeps its own text.
					Key(boxes[0], Keys.Escape);
					escaped = boxes[0].Text;
					// With the right old password but new1 against new2, OK is refused for the
					// mismatch.
					Library.Answer(m => { mismatch = Message(m); Ok(m); });
					Ok(f);
					// The retype now matches but the old password is wrong; after that refusal,
					// Cancel leaves old1's hash stored.
					Type(boxes[0], "wrong");
					Type(boxes[2], "new1");
					Library.Answer(m => { wrongOld = Message(m); Ok(m); });
					Ok(f);
					Library.Click(f, "Cancel");
				});
				Assert.Equal("old1", escaped);
				Assert.Equal("The new password and the retyped password do not match.", mismatch);
				Assert.Equal("The old password is incorrect.", wrongOld);
				Assert.Equal(Hash("old1"), Stored(lib, "Vth").Element("Password").Value);

				Run(lib, "Vth", "Password Setting", f =>
				{
					TextBox[] boxes = Boxes(f);
					Type(boxes[0], "old1");
					Type(boxes[1], "new1");
					Type(boxes[2], "new1");
					Ok(f);
				});
				Assert.Equal(Hash("new1"), Stored(lib, "Vth").Element("Password").Value);
			}
		}

		[Fact]
		public void OpeningAProtectedTestAsksForItsPassword()
		{
			using (Library lib = new Library(Protected("Vth", "pw")))
			{
				lib.Open();
				string told = null;
				Run(lib, "Vth", "Open", f =>
				{
					Library.Answer(m => { told = Message(m); Ok(m); });
					// A wrong password shows a message and leaves the prompt open, so the handler
					// cancels it and no editor opens.
					Password("bad")(f);
					Library.Click(f, "Cancel");
				});
				Assert.Equal("The password is incorrect.", told);
				Assert.Null(Editor());

				Run(lib, "Vth", "Open", Password("pw"));
				// The editor's first text box holds the test name.
				Assert.Equal("Vth", Library.FindAll<TextBox>(Editor()).First().Text);
				Editor().Close();
			}
		}

		[Fact]
		public void DeletingSeveralTestsAsksForEachProtectedOne()
		{
			using (Library lib = new Library(Protected("A", "pw"), Library.Definition("B", "CMOS", "M100"), Protected("C", "pw")))
			{
				lib.Open();
				List<string> messages = new List<string>();
				// A's prompt gets pw and C's prompt is canceled; B is unprotected and shows no
				// prompt. One message is reported, and only C.xtd remains, so A and B were deleted
				// and the canceled C was kept.
				using (Prompts(messages, "pw", null))
				{
					Menu(lib, "A,B,C", "Delete").PerformClick();
					Library.Pump();
				}
				Assert.Single(messages);
				Assert.Equal(new[] { "C.xtd" }, Directory.GetFiles(lib.Folder).Select(Path.GetFileName).ToArray());
			}
		}

		[Fact]
		public void UnlockingWithThePasswordRemovesIt()
		{
			using (Library lib = new Library(Protected("Vth", "pw")))
			{
				lib.Open();
				Assert.True(Item(lib, "Vth").PasswordLocked);
				Run(lib, "Vth", "Password Unlock", Password("pw"));
				Assert.Equal("", Stored(lib, "Vth").Element("Password").Value);
				Assert.False(Item(lib, "Vth").PasswordLocked);
				// Once the password is removed, the unlock item is disabled.
				Assert.False(Menu(lib, "Vth", "Password Unlock").Enabled);
			}
		}

		[Fact]
		public void APromptClosedWithoutOkRefusesAfterAnEarlierRightPassword()
		{
			using (Library lib = new Library(Protected("Vth", "pw"), Protected("Idvd", "pw")))
			{
				lib.Open();
				Run(lib, "Vth", "Password Unlock", Password("pw"));
				// Closing the prompt without OK must refuse, even though the same password was
				// just given for Vth: Idvd keeps its hash.
				Run(lib, "Idvd", "Password Unlock", f => f.Close());
				Assert.Equal(Hash("pw"), Stored(lib, "Idvd").Element("Password").Value);
			}
		}

		[Fact]
		public void AnAdministratorNeedsNoPasswordsButTheNextUserDoes()
		{
			using (Library lib = new Library(Protected("Vth", "pw"), Protected("Idvd", "pw")))
			{
				lib.Open();
				bool oldAsked;
				try
				{
					UserAccountControl.SetAccount(UserAccountClass.Administrator);
					// As Administrator, unlocking shows no prompt, so Run registers no handler.
					Run(lib, "Vth", "Password Unlock");
					Assert.Equal("", Stored(lib, "Vth").Element("Password").Value);
					oldAsked = true;
					Run(lib, "Idvd", "Password Setting", f =>
					{
						TextBox[] boxes = Boxes(f);
						// The old-password box is disabled for an administrator.
						oldAsked = boxes[0].Enabled;
						Type(boxes[1], "admin");
						Type(boxes[2], "admin");
						Ok(f);
					});
					Assert.False(oldAsked);
					Assert.Equal(Hash("admin"), Stored(lib, "Idvd").Element("Password").Value);
				}
				finally
				{
					// Restores the User account even when an assertion fails.
					UserAccountControl.SetAccount(UserAccountClass.User);
				}
				string told = null;
				// Back as User the old box is enabled again; left untyped, OK is refused as a
				// wrong old password and the administrator's hash stays.
				Run(lib, "Idvd", "Password Setting", f =>
				{
					TextBox[] boxes = Boxes(f);
					oldAsked = boxes[0].Enabled;
					Type(boxes[1], "mine");
					Type(boxes[2], "mine");
					Library.Answer(m => { told = Message(m); Ok(m); });
					Ok(f);
					Library.Click(f, "Cancel");
				});
				Assert.True(oldAsked);
				Assert.Equal("The old password is incorrect.", told);
				Assert.Equal(Hash("admin"), Stored(lib, "Idvd").Element("Password").Value);
			}
		}

		[Fact]
		public void ReadOnlyTogglesTheFlagAndTheMarks()
		{
			using (Library lib = new Library(Library.Definition("Vth", "CMOS", "M100")))
			{
				lib.Open();
				Assert.False(Menu(lib, "Vth", "Read Only").Checked);
				Run(lib, "Vth", "Read Only");
				Assert.Equal("true", Stored(lib, "Vth").Attribute("readOnly").Value);
				Assert.True(Item(lib, "Vth").ReadOnly);
				Assert.True(Menu(lib, "Vth", "Read Only").Checked);
				bool found = false;
				// The Find dialog carries the read-only mark too; the handler reads it and closes.
				Library.Answer(f => { found = Item(Library.FindAll<IconifiedListViewItemSelector>(f)[0], "Vth").ReadOnly; f.Close(); });
				Library.FindAll<Button>(lib.Host.UI).First(b => b.Name == "buttonSearch").PerformClick();
				Assert.True(found);

				// A second click clears the flag again.
				Run(lib, "Vth", "Read Only");
				Assert.Equal("false", Stored(lib, "Vth").Attribute("readOnly").Value);
			}
		}
	}
}
