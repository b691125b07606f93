/*
 * Checks the test setup editor that appears once a library test is selected: the title, the about
 * dialog, the DUT and test parameter panes, the extended setup and keypad dialogs, refused values,
 * clipboard editing and output assignment. Every test opens a library holding only Definition,
 * whose parameters cover each kind plus two optional ones, and selects that test. Editors are
 * found by their field label, and a value field by having a Coordinator property; values are
 * committed through that coordinator, as Enter does. During runs an action that may show a modal
 * dialog and answers the first new form from a timer, returning what the answer reported so
 * assertions run after the dialog has closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Operation.ApplicationTest;
using Xunit;

namespace ApplicationTestTests
{
	/// <summary>The setup editor: title, test information, parameters of every kind, outputs.</summary>
	public class SetupEditingTests
	{
		#region Helpers

		/// <summary>
		/// Image data placed in the Diagram element; the pane test only checks that the picture box
		/// has an image.
		/// </summary>
		const string Png = "iVBORw0KGgoAAAANSUhEUgAAACAAAAAgCAIAAAD8GO2jAAAAoUlEQVR42tWW3Q2AMAiEbwiHcBKHcBJHdCzftLEtf+UaTfpgIsdXAQEs6049mArYjjPlSF+Q6/0BlC9SvN/PKJ0OMl7yBmCEUQvbgBijKekCvIyesQSwMwQzBWBhyAY6wHJBVQs1DkICLUIEAu1KD4zVUncxowSBcnTZfwbADRE3ydwy5f5o3FbBbXbcds0dONyRyR363LWFvnjNWx3/t11fFtChPZiRoJcAAAAASUVORK5CYII=";

		/// <summary>
		/// Builds one Parameter element; the optional ones appear in the extended setup form
		/// instead of the pane.
		/// </summary>
		static string P(string kind, string name, bool optional, string body) =>
			"<Parameter kind=\"" + kind + "\" name=\"" + name + "\" optional=\"" + (optional ? "true" : "false") + "\">" + body + "</Parameter>";

		/// <summary>
		/// Places a parameter's field on the diagram; the pane test expects Drain's field at (110,
		/// 20) from the picture's corner.
		/// </summary>
		static string At(int left, int top, int width) =>
			"<Alignment left=\"" + left + "\" top=\"" + top + "\" width=\"" + width + "\" pivot=\"LeftCenter\" />";

		/// <summary>A test with a parameter of every kind, two optional ones, functions, variables and an output.</summary>
		static readonly string Definition = "<ApplicationTest name=\"Id-Vd\" readOnly=\"false\"><Description>Drain current</Description><Password></Password>"
			+ "<Categories><Category>CMOS</Category></Categories><TargetModels><Model>M100</Model></TargetModels><DutParameters>"
			+ P("numeric", "Vdd", false, "<Description>Drain voltage</Description><Value>1.5</Value><Options><Option>0.5</Option><Option>1.5</Option></Options><Unit>V</Unit><Range min=\"0\" max=\"10\" />")
			+ P("string", "Polarity", false, "<Value>Nch</Value><Options><Option>Nch</Option><Option>Pch</Option></Options>")
			+ P("string", "Lot", false, "<Value>A1</Value>")
			+ "</DutParameters><TestParameters><Diagram>" + Png + "</Diagram>"
			+ P("resource", "Drain", false, "<Value>SMU1</Value><Options><Option>SMU1</Option><Option>SMU2</Option></Options>" + At(110, 20, 90))
			+ P("terminal", "Source", false, "<Value>GNDU</Value><Options><Option>GNDU</Option><Option>SMU3</Option></Options>" + At(110, 50, 90))
			+ P("vector", "VgSteps", false, "<Value><Row>0.5, 1</Row></Value><Unit>V</Unit><Range min=\"-20\" max=\"20\" />" + At(320, 20, 140))
			+ P("waveform", "Pulse", false, "<Value><Row>0, 0</Row><Row>1e-6, 2.5</Row></Value><Unit>V</Unit>" + At(320, 50, 200))
			+ P("numeric", "Hold", true, "<Value>0.01</Value><Unit>s</Unit>")
			+ P("vector", "Steps", true, "<Value><Row>1, 2</Row></Value><Range min=\"0\" max=\"5\" />")
			+ "</TestParameters><ExternalFunctions><Function>avg</Function></ExternalFunctions>"
			+ "<ExternalVariables><Variable>Vth</Variable></ExternalVariables>"
			+ "<ExternalOutputs><Output name=\"IdMax\" variable=\"Id\" /></ExternalOutputs></ApplicationTest>";

		/// <summary>Opens the example host on a library with the test and selects it.</summary>
		static Library Open()
		{
			Library lib = new Library(Definition);
			lib.Open();
			// Selecting the only row makes it the current test, which brings up its setup editor.
			Library.FindAll<ListView>((Control)lib.Host.UI.TestSelectorUI)[0].Items[0].Selected = true;
			Library.Pump();
			return lib;
		}

		static Control Ui(Library lib) => lib.Host.UI.Control;

		/// <summary>
		/// Single throws when the name is missing or appears twice.
		/// </summary>
		static IParameter Param(IParameterSet set, string name) => Enumerable.Range(0, set.Count).Select(i => set[i]).Single(p => p.Name == name);

		/// <summary>
		/// Labels read as the parameter name followed by a space and a colon, for example Vdd :.
		/// </summary>
		static T Editor<T>(Control root, string name) where T : SetupParamEditorBase =>
			Library.FindAll<T>(root).Single(e => e.FieldName == name + " :");

		/// <summary>
		/// Strips the label's trailing space and colon and sorts the names.
		/// </summary>
		static string[] Names(Control root) =>
			Library.FindAll<SetupParamEditorBase>(root).Select(e => e.FieldName.TrimEnd(' ', ':')).OrderBy(n => n).ToArray();

		/// <summary>The value field of an editor (the visible control that has a Coordinator).</summary>
		static Control Field(Control editor) =>
			Library.FindAll<Control>(editor).First(c => c.Visible && c.GetType().GetProperty("Coordinator") != null);

		/// <summary>
		/// The property is read by reflection and cast to TextFieldCoordinator, so a field with
		/// another coordinator type would throw.
		/// </summary>
		static TextFieldCoordinator Coordinator(Control field) =>
			(TextFieldCoordinator)field.GetType().GetProperty("Coordinator").GetValue(field, null);

		/// <summary>Types a text into a field and commits it, as Enter does.</summary>
		static void Enter(Control field, string text)
		{
			field.Text = text;
			// Commit validates the text and either stores it in the setup or restores the previous
			// text.
			Coordinator(field).Commit();
		}

		/// <summary>
		/// Runs call and gives the first form that becomes visible meanwhile (waiting up to 2 s after a call that
		/// returns) to answer; gives what answer returned, or null when no form opened.
		/// </summary>
		static string During(Action call, Func<Form, string> answer)
		{
			// Forms already visible are excluded so that only a dialog opened by the call is
			// answered.
			List<Form> before = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
			string result = null;
			bool done = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Takes the most recently opened new form; done keeps a later tick from answering
				// a second one.
				Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));
				if (done || open == null) return;
				done = true;
				timer.Stop();
				result = answer(open);
			};
			timer.Start();
			try
			{
				call();
				// If call returns before a form shows, up to 100 passes of 20 ms, about 2 s, give
				// it time to appear.
				for (int i = 0; i < 100 && !done; i++)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
			}
			finally
			{
				// Disposing in finally keeps the timer from answering forms opened by later code.
				timer.Dispose();
			}
			return result;
		}

		static string Close(Form form, string button, string result)
		{
			Library.Click(form, button);
			return result;
		}

		/// <summary>
		/// Joins the items of every list box in the form in control order.
		/// </summary>
		static string ListItems(Control root) => string.Join(",", Library.FindAll<ListBox>(root).SelectMany(l => l.Items.Cast<object>()));

		/// <summary>
		/// Reads the coordinator's private testSetupEditor field to get the editor for the current
		/// test.
		/// </summary>
		static ApplicationTestSetupEditor CurrentEditor(Library lib) => (ApplicationTestSetupEditor)typeof(ApplicationTestSetupCoordinator)
			.GetField("testSetupEditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lib.Host.Coordinator);

		/// <summary>
		/// Keeps the last copied text and returns it on Paste, so clipboard traffic can be
		/// asserted.
		/// </summary>
		class Clip : IItemizer
		{
			public string Text;
			public void Copy(string text) { Text = text; }
			public string Paste() { return Text; }
		}

		/// <summary>
		/// Records each notification's text, the message for exceptions; captions are dropped.
		/// </summary>
		class Notes : IMessenger
		{
			public List<string> Messages = new List<string>();
			public void Notify(string message) { Messages.Add(message); }
			public void Notify(Exception exception) { Messages.Add(exception.Message); }
			public void Notify(string message, string caption) { Messages.Add(message); }
		}

		#endregion

		[Fact]
		public void TitleEditRaisesNameChangedAndValidateFieldStoresIt()
		{
			using (Library lib = Open())
			{
				int raised = 0;
				CurrentEditor(lib).NameChanged += delegate { raised++; };
				TextBoxStringField title = Library.FindAll<TextBoxStringField>(Library.FindAll<TestSetupTitleUI>(Ui(lib)).Single()).Single();
				title.Text = "Run 1";
				// Setting Text stores nothing by itself; SetupTitleValidateField commits it to the
				// profile and the editor and raises NameChanged once.
				lib.Host.Coordinator.SetupTitleValidateField();
				Assert.Equal("Run 1", lib.Host.Fixture.Setup.Profile.Name);
				Assert.Equal("Run 1", CurrentEditor(lib).Name);
				Assert.Equal(1, raised);
			}
		}

		[Fact]
		public void DescriptionButtonAndShowTestInformationShowTheAboutDialog()
		{
			using (Library lib = Open())
			{
				Func<Form, string> about = f => Close(f, "OK", f.Text + "|" + Library.FindAll<TextBox>(f)[0].Text);
				// The description button is the only button in the title area.
				Button info = Library.FindAll<Button>(Library.FindAll<TestSetupTitleUI>(Ui(lib))[0]).Single();
				Assert.Equal("About Id-Vd|Drain current", During(info.PerformClick, about));
				Assert.Equal("About Id-Vd|Drain current", During(lib.Host.Coordinator.ShowTestInformation, about));
			}
		}

		[Fact]
		public void DutParametersStandInTheGridWithTheirDescriptionAndEditTheSetup()
		{
			using (Library lib = Open())
			{
				DUTParamSetupPane pane = Library.FindAll<DUTParamSetupPane>(Ui(lib)).Single();
				Assert.Equal(new[] { "Lot", "Polarity", "Vdd" }, Names(pane));
				Control vdd = Editor<NumericSetupParamEditor>(pane, "Vdd"), polarity = Editor<StringSetupParamEditor>(pane, "Polarity"), lot = Editor<StringSetupParamEditor>(pane, "Lot");
				// The three DUT editors stand side by side in one row: Vdd, then Polarity, then
				// Lot.
				Assert.True(vdd.Top == polarity.Top && polarity.Top == lot.Top && vdd.Right <= polarity.Left && polarity.Right <= lot.Left);

				// Focusing a field shows the parameter's description in the pane's tool tip label.
				Field(vdd).Focus();
				Library.Pump();
				Assert.Equal("Drain voltage", Library.FindAll<ToolTipLabel>(pane).Single().Text);
				Enter(Field(vdd), "2.5");
				Assert.Equal(2.5, ((INumericParameter)Param(lib.Host.Fixture.Setup.DutParameters, "Vdd")).Value.Value);
			}
		}

		[Fact]
		public void TestParametersStandOverTheDiagramAndExtendedSetupShowsTheOptionalOnes()
		{
			using (Library lib = Open())
			{
				TestParamSetupPane pane = Library.FindAll<TestParamSetupPane>(Ui(lib)).Single();
				PictureBox diagram = Library.FindAll<PictureBox>(pane).Single();
				Assert.NotNull(diagram.Image);
				Assert.Equal(new[] { "Drain", "Pulse", "Source", "VgSteps" }, Names(pane));
				Control drain = Field(Editor<ResourceSetupParamEditor>(pane, "Drain"));
				// Drain's field sits at its Alignment left and top, measured from the diagram's
				// corner.
				Assert.Equal(new Point(110, 20), diagram.PointToClient(drain.PointToScreen(Point.Empty)));

				Button extended = Library.FindAll<Button>(pane).Single(b => b.Text == "Extended Setup...");
				// Only the optional Hold and Steps appear in the extended form.
				Assert.Equal("ExtTestParamSetupForm:Hold,Steps", During(extended.PerformClick, f => Close(f, "Close", f.GetType().Name + ":" + string.Join(",", Names(f)))));
			}
		}

		[Fact]
		public void ExtendedSetupOpensFromTheEditMenuAndTheContextMenu()
		{
			using (Library lib = Open())
			{
				TestParamSetupPane pane = Library.FindAll<TestParamSetupPane>(Ui(lib)).Single();
				Func<Form, string> name = f => Close(f, "Close", f.GetType().Name);
				// The same form opens from the pane's edit menu and from the context menu of one
				// of its panels.
				Assert.Equal("ExtTestParamSetupForm", During(((IEditMenu)pane).Extended, name));
				MenuItem item = Library.FindAll<Panel>(pane).Where(p => p.ContextMenu != null).SelectMany(p => p.ContextMenu.MenuItems.Cast<MenuItem>())
					.Single(m => m.Text == "Set up E&xtended Parameters...");
				Assert.Equal("ExtTestParamSetupForm", During(item.PerformClick, name));
			}
		}

		[Fact]
		public void ExtendedSetupEditorsUseTheHostItemizerAndMessenger()
		{
			using (Library lib = Open())
			{
				Clip clip = new Clip();
				Notes notes = new Notes();
				lib.Host.Coordinator.SetItemizer(clip);
				lib.Host.Coordinator.SetMessenger(notes);
				TestParamSetupPane pane = Library.FindAll<TestParamSetupPane>(Ui(lib)).Single();
				string seen = During(pane.Extended, f =>
				{
					NumericSetupParamEditor hold = Editor<NumericSetupParamEditor>(f, "Hold");
					hold.Copy();
					// The copy went to the host's itemizer, 0.01 s formatted as 10 ms, and the
					// field's coordinator carries the host messenger.
					return Close(f, "Close", (Coordinator(Field(hold)).Messenger == notes).ToString());
				});
				Assert.Equal("True", seen);
				Assert.Equal("10 ms", clip.Text);
			}
		}

		[Fact]
		public void VectorEditorsOfExtendedSetupOpenTheKeypad()
		{
			using (Library lib = Open())
			{
				TestParamSetupPane pane = Library.FindAll<TestParamSetupPane>(Ui(lib)).Single();
				string keypad = During(pane.Extended, f => Close(f, "Close",
					During(Coordinator(Field(Editor<VectorSetupParamEditor>(f, "Steps"))).OpenKeypad, k => Close(k, "Cancel", ListItems(k)))));
				// Steps has no options, so the keypad lists only the function avg and the variable
				// Vth.
				Assert.Equal("avg,Vth", keypad);
			}
		}

		[Fact]
		public void NumericKeypadOffersFunctionsVariablesAndTypicalValues()
		{
			using (Library lib = Open())
			{
				Control vdd = Field(Editor<NumericSetupParamEditor>(Ui(lib), "Vdd"));
				Assert.Equal("1.5 V", vdd.Text);
				// Typing 2 and pressing OK stores 2 in the parameter, shown with its unit as 2 V.
				string lists = During(Coordinator(vdd).OpenKeypad, k =>
				{
					Library.FindAll<TextBox>(k)[0].Text = "2";
					return Close(k, "OK", ListItems(k));
				});
				// After avg and Vth come Vdd's options formatted with the unit: 0.5 as 500 mV and
				// 1.5 as 1.5 V.
				Assert.Equal("avg,Vth,500 mV,1.5 V", lists);
				Assert.Equal(2.0, ((INumericParameter)Param(lib.Host.Fixture.Setup.DutParameters, "Vdd")).Value.Value);
				Assert.Equal("2 V", vdd.Text);
			}
		}

		[Fact]
		public void EveryKindShowsItsValueAndEditsTheSetup()
		{
			using (Library lib = Open())
			{
				IApplicationTestSetup setup = lib.Host.Fixture.Setup;
				Control polarity = Editor<StringSetupParamEditor>(Ui(lib), "Polarity");
				// A string parameter with options shows a combo box and no visible text box, while
				// Lot, which has none, is a plain text box.
				ComboBox choice = Library.FindAll<ComboBox>(polarity).Single();
				Assert.Equal("Nch|Nch,Pch", choice.Text + "|" + string.Join(",", choice.Items.Cast<object>()));
				Assert.DoesNotContain(Library.FindAll<TextBox>(polarity), t => t.Visible);
				Enter(Field(polarity), "Pch");
				Assert.Equal("Pch", ((IStringParameter)Param(setup.DutParameters, "Polarity")).Value);

				Control lot = Field(Editor<StringSetupParamEditor>(Ui(lib), "Lot"));
				Assert.True(lot is TextBox && lot.Text == "A1");
				Enter(lot, "B2");
				Assert.Equal("B2", ((IStringParameter)Param(setup.DutParameters, "Lot")).Value);

				Control drain = Field(Editor<ResourceSetupParamEditor>(Ui(lib), "Drain"));
				Assert.Equal("SMU1|SMU1,SMU2", drain.Text + "|" + string.Join(",", Library.FindAll<ComboBox>(drain).Single().Items.Cast<object>()));
				Enter(drain, "SMU2");
				Assert.Equal("SMU2", ((IResourceParameter)Param(setup.TestParameters, "Drain")).Value.Name);

				Control source = Editor<TerminalSetupParamEditor>(Ui(lib), "Source");
				// The terminal editor is shown but disabled, and only displays GNDU.
				Assert.True(source.Visible && !source.Enabled);
				Assert.Contains(Library.FindAll<Control>(source), c => c.Text == "GNDU");

				Control steps = Field(Editor<VectorSetupParamEditor>(Ui(lib), "VgSteps"));
				Assert.Equal("0.5, 1", steps.Text);
				Enter(steps, "1, 2, 3");
				// Three numbers make one row of three columns.
				Assert.Equal(3, ((IVectorParameter)Param(setup.TestParameters, "VgSteps")).GetValue().ColumnCount);

				Control pulse = Field(Editor<ALWaveformSetupParamEditor>(Ui(lib), "Pulse"));
				Enter(pulse, "0, 0; 2e-6, 1");
				// A semicolon separates waveform rows; [1, 0] is the second row's first value,
				// 2e-6.
				Assert.Equal(2e-6, ((ALWaveformParameter)Param(setup.TestParameters, "Pulse")).GetValue()[1, 0]);
			}
		}

		[Fact]
		public void RefusedValuesLeaveTheSetupAsItWas()
		{
			using (Library lib = Open())
			{
				Notes notes = new Notes();
				lib.Host.Coordinator.SetMessenger(notes);
				IApplicationTestSetup setup = lib.Host.Fixture.Setup;

				Control vdd = Field(Editor<NumericSetupParamEditor>(Ui(lib), "Vdd"));
				// Non-numeric text is refused: the field shows 1.5 V again and the setup keeps
				// 1.5.
				Enter(vdd, "abc");
				Assert.Equal("1.5 V", vdd.Text);
				Assert.Equal(1.5, ((INumericParameter)Param(setup.DutParameters, "Vdd")).Value.Value);

				Control steps = Field(Editor<VectorSetupParamEditor>(Ui(lib), "VgSteps"));
				// 30 lies outside the -20 to 20 range of VgSteps, so the row is refused and [0, 1]
				// stays 1; each of the two refusals sends one message to the host messenger.
				Enter(steps, "0.5, 30");
				Assert.Equal("0.5, 1", steps.Text);
				Assert.Equal(1.0, ((IVectorParameter)Param(setup.TestParameters, "VgSteps")).GetValue()[0, 1]);
				Assert.Equal(2, notes.Messages.Count);

				ResourceSetupParamEditor drain = Editor<ResourceSetupParamEditor>(Ui(lib), "Drain");
				// SMU9 is not among Drain's options, so setting it through the proxy leaves SMU1.
				drain.Proxy.Value = new Descriptor("SMU9");
				Assert.Equal("SMU1", ((IResourceParameter)Param(setup.TestParameters, "Drain")).Value.Name);
			}
		}

		[Fact]
		public void AssertValueChangeShowsValuesChangedInTheSetup()
		{
			using (Library lib = Open())
			{
				IApplicationTestSetup setup = lib.Host.Fixture.Setup;
				((NumericParameter)Param(setup.DutParameters, "Vdd")).Value = new QualifiedDouble(3);
				((IVectorParameter)Param(setup.TestParameters, "VgSteps")).SetValue(QualifiedDoubleTable.Parse("4"));
				// AssertValueChange refreshes the fields from values changed directly in the
				// setup: 3 shows as 3 V and the vector as 4.
				lib.Host.Coordinator.AssertValueChange();
				Assert.Equal("3 V", Field(Editor<NumericSetupParamEditor>(Ui(lib), "Vdd")).Text);
				Assert.Equal("4", Field(Editor<VectorSetupParamEditor>(Ui(lib), "VgSteps")).Text);
			}
		}

		[Fact]
		public void CutCopyAndPasteGoThroughTheItemizerAndNullHelpersAreRefused()
		{
			using (Library lib = Open())
			{
				Clip clip = new Clip();
				lib.Host.Coordinator.SetItemizer(clip);
				IEditMenu pane = Library.FindAll<TestParamSetupPane>(Ui(lib)).Single();
				Control steps = Field(Editor<VectorSetupParamEditor>(Ui(lib), "VgSteps"));
				// Focus picks the field that the pane's edit commands act on.
				steps.Focus();
				Library.Pump();
				pane.Copy();
				Assert.Equal("0.5, 1", clip.Text);
				clip.Text = null;
				pane.Cut();
				// Cut copies the text to the itemizer and empties the field.
				Assert.Equal("0.5, 1|", clip.Text + "|" + steps.Text);
				clip.Text = "7, 8";
				pane.Paste();
				// Paste only puts 7, 8 into the field; Commit stores it, so [0, 1] becomes 8.
				Coordinator(steps).Commit();
				Assert.Equal(8.0, ((IVectorParameter)Param(lib.Host.Fixture.Setup.TestParameters, "VgSteps")).GetValue()[0, 1]);

				// Null helpers are refused with ArgumentNullException.
				Assert.Throws<ArgumentNullException>(() => lib.Host.Coordinator.SetItemizer(null));
				Assert.Throws<ArgumentNullException>(() => lib.Host.Coordinator.SetMessenger(null));
			}
		}

		[Fact]
		public void OutputAssignmentShowsAndChangesTheCurrentExternalOutputs()
		{
			using (Library lib = Open())
			{
				DatumAssignmentButtonUI button = Library.FindAll<DatumAssignmentButtonUI>(Ui(lib)).Single();
				Assert.True(button.Enabled);
				// Reads each row's second column, which shows the output name = variable.
				Func<Form, string> outputs = f => Close(f, "Close", string.Join(",", Library.FindAll<ListView>(f).Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text)));
				Button press = Library.FindAll<Button>(button).Single();
				Assert.Equal("IdMax = Id", During(press.PerformClick, outputs));
				((IDictionary)lib.Host.Fixture.Setup.ExternalOutputs)["Gm"] = "gm";
				Assert.Equal("IdMax = Vth,Gm = gm", During(press.PerformClick, f =>
				{
					// Selecting IdMax and typing Vth reassigns it; the dialog already shows the
					// change when it is read.
					Library.FindAll<ListView>(f).Single().Items[0].Selected = true;
					Library.FindAll<TextBox>(f).Single().Text = "Vth";
					return outputs(f);
				}));
				// The reassignment is stored in the setup and shown again when the dialog reopens.
				Assert.Equal("Vth", ((IDictionary)lib.Host.Fixture.Setup.ExternalOutputs)["IdMax"]);
				Assert.Equal("IdMax = Vth,Gm = gm", During(press.PerformClick, outputs));
			}
		}
	}
}
