using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.B1500.Test.Creation.ApplicationTest;
using ApplicationTestExample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ApplicationTestTests
{
	/// <summary>A temporary library folder and the example host opened on it.</summary>
	public sealed class Library : IDisposable
	{
		public readonly string Folder;
		public ExampleHost Host;

		public Library(params string[] definitions)
		{
			Folder = Path.Combine(Path.GetTempPath(), "atlib-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			foreach (string xml in definitions)
			{
				Add(xml);
			}
		}

		/// <summary>Writes one definition file; returns its path.</summary>
		public string Add(string xml)
		{
			string name = System.Xml.Linq.XDocument.Parse(xml).Root.Attribute("name").Value;
			string path = Path.Combine(Folder, name + ".xtd");
			File.WriteAllText(path, xml);
			return path;
		}

		/// <summary>Opens the example host on the folder and shows its window.</summary>
		public ExampleHost Open()
		{
			Host = new ExampleHost(Folder);
			Host.Form.Show();
			Pump();
			return Host;
		}

		/// <summary>A definition with the given categories and models, one DUT and one test parameter.</summary>
		public static string Definition(string name, string categories, string models)
		{
			string cats = "", mods = "";
			foreach (string c in categories.Split(',')) cats += "<Category>" + c + "</Category>";
			foreach (string m in models.Split(',')) mods += "<Model>" + m + "</Model>";
			return "<ApplicationTest name=\"" + name + "\" readOnly=\"false\"><Description>About " + name + "</Description><Password></Password>"
				+ "<Categories>" + cats + "</Categories><TargetModels>" + mods + "</TargetModels>"
				+ "<DutParameters><Parameter kind=\"numeric\" name=\"Lg\" optional=\"false\"><Description>Gate length</Description><Value>2</Value><Unit>um</Unit></Parameter></DutParameters>"
				+ "<TestParameters><Parameter kind=\"string\" name=\"Mode\" optional=\"false\"><Value>" + name + "-mode</Value></Parameter></TestParameters>"
				+ "</ApplicationTest>";
		}

		/// <summary>
		/// Answers the next dialogs that open (modal or not), in order: each action gets the newest open
		/// form other than the host window and those already answered. Call before the call that shows them.
		/// </summary>
		public static void Answer(params Action<Form>[] actions)
		{
			Queue<Action<Form>> queue = new Queue<Action<Form>>(actions);
			List<Form> seen = new List<Form>();
			foreach (Form f in Application.OpenForms) seen.Add(f);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form open = null;
				foreach (Form f in Application.OpenForms)
				{
					if (!seen.Contains(f) && f.Visible) open = f;
				}
				if (open == null) return;
				seen.Add(open);
				Action<Form> action = queue.Dequeue();
				if (queue.Count == 0) timer.Stop();
				action(open);
			};
			timer.Start();
		}

		/// <summary>Clicks the button with the given text on a form.</summary>
		public static void Click(Form form, string text)
		{
			foreach (Button b in FindAll<Button>(form))
			{
				if (b.Text.Replace("&", "") == text)
				{
					b.PerformClick();
					return;
				}
			}
			throw new InvalidOperationException("No button " + text + " on " + form.Text);
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
			}
		}

		/// <summary>All controls of type T under root, depth first.</summary>
		public static List<T> FindAll<T>(Control root) where T : Control
		{
			List<T> found = new List<T>();
			foreach (Control c in root.Controls)
			{
				if (c is T) found.Add((T)c);
				found.AddRange(FindAll<T>(c));
			}
			return found;
		}

		/// <summary>Whether a control and all its parents are visible.</summary>
		public static bool Shown(Control c)
		{
			return c.Visible;
		}

		/// <summary>The names of the tests in the library list, sorted.</summary>
		public string[] TestNames()
		{
			ItemCollection items = ((IconifiedListViewItemSelector)Host.UI.TestSelectorUI).Items;
			List<string> names = new List<string>();
			for (int i = 0; i < items.Count; i++) names.Add(items[i].Descriptor.Name);
			names.Sort();
			return names.ToArray();
		}

		/// <summary>The list view of the library list.</summary>
		public ListView TestList()
		{
			return FindAll<ListView>((Control)Host.UI.TestSelectorUI)[0];
		}

		/// <summary>Chooses an item of the library list's context menu.</summary>
		public void Menu(string text)
		{
			foreach (MenuItem item in ((Control)Host.UI.TestSelectorUI).ContextMenu.MenuItems)
			{
				if (item.Text == text)
				{
					item.PerformClick();
					Pump();
					return;
				}
			}
			throw new InvalidOperationException("No menu item " + text);
		}

		/// <summary>The open definition editor windows, oldest first.</summary>
		public static List<Form> Editors()
		{
			return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "ApplicationTestDefinitionEditorForm").ToList();
		}

		public void Dispose()
		{
			if (Host != null)
			{
				Host.Form.Close();
				Host.Form.Dispose();
				Pump();
			}
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}
	}
}
