// Stand-in for a host plug-in (GuiModels): the value field of waveform parameters; see README.md, "Stand-ins".
using System;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// Makes the value field of a waveform parameter (IALWaveformParameter): a text box that shows and edits the points
	/// as text, "time, value" pairs separated by ';' ("0, 0; 1e-3, 1; 2e-3, 0"). Points that are not pairs of numbers, or
	/// whose times go backwards, are refused. The field implements ITextFieldControl and ITextField; its coordinator
	/// takes a keypad.
	/// </summary>
	public class WaveformValueFieldProvider : IObjectGuiMediatorProvider
	{
		/// <summary>Creates the provider.</summary>
		public WaveformValueFieldProvider()
		{
		}

		#region IObjectGuiMediatorProvider members

		/// <summary>Whether <paramref name="target"/> is a waveform parameter.</summary>
		public bool Test(object target)
		{
			return target is IALWaveformParameter;
		}

		/// <summary>Makes a field bound to the waveform parameter <paramref name="target"/>.</summary>
		public IObjectGuiMediator Create(object target)
		{
			WaveformValueField field = new WaveformValueField();
			field.Proxy = target;
			return new Mediator(target, field);
		}

		#endregion

		#region Mediator

		/// <summary>The parameter and its field.</summary>
		private class Mediator : IObjectGuiMediator
		{
			private readonly object target;
			private readonly Control gui;

			/// <summary>Pairs the parameter with its field.</summary>
			public Mediator(object target, Control gui)
			{
				this.target = target;
				this.gui = gui;
			}

			/// <summary>The waveform parameter.</summary>
			public object Target
			{
				get { return this.target; }
			}

			/// <summary>Its field.</summary>
			public Control Gui
			{
				get { return this.gui; }
			}
		}

		#endregion

		#region WaveformValueField

		/// <summary>The text box that shows and edits a waveform parameter's points.</summary>
		private class WaveformValueField : TextBox, ITextFieldControl, ITextField
		{
			private readonly WaveformFieldCoordinator coordinator;

			/// <summary>Creates the field, bound to no parameter.</summary>
			public WaveformValueField()
			{
				this.BorderStyle = BorderStyle.Fixed3D;
				this.coordinator = new WaveformFieldCoordinator(this);
			}

			/// <summary>The coordinator (events, itemizer, messenger, keypad).</summary>
			public ITextFieldCoordinator Coordinator
			{
				get { return this.coordinator; }
			}

			/// <summary>The waveform parameter shown (anything else: none); setting it shows its points.</summary>
			public object Proxy
			{
				get { return this.coordinator.Parameter; }
				set { this.coordinator.Parameter = value as IALWaveformParameter; }
			}

			/// <summary>Copies the selection (or all points) through the itemizer.</summary>
			public new void Copy()
			{
				this.coordinator.Copy();
			}

			/// <summary>Cuts the selection (or all points) through the itemizer.</summary>
			public new void Cut()
			{
				this.coordinator.Cut();
			}

			/// <summary>Pastes through the itemizer in place of the selection.</summary>
			public new void Paste()
			{
				this.coordinator.Paste();
			}
		}

		#endregion

		#region WaveformFieldCoordinator

		/// <summary>Binds the field to the parameter's points.</summary>
		private class WaveformFieldCoordinator : TextFieldCoordinator, IKeypadCoordinator
		{
			private IALWaveformParameter parameter;

			/// <summary>Binds the coordinator to the field.</summary>
			public WaveformFieldCoordinator(Control field) : base(field)
			{
			}

			/// <summary>The parameter; setting it shows its points.</summary>
			public IALWaveformParameter Parameter
			{
				get { return this.parameter; }
				set
				{
					this.parameter = value;
					this.ShowValue();
				}
			}

			/// <summary>Whether a parameter is bound.</summary>
			protected override bool Bound
			{
				get { return this.parameter != null; }
			}

			/// <summary>The points as text.</summary>
			protected override string ReadValue()
			{
				return this.parameter.Value ?? string.Empty;
			}

			/// <summary>Reads the points, checks them and stores them written plainly.</summary>
			protected override void WriteValue(string text)
			{
				QualifiedDoubleTable points = VectorFieldCoordinator.ParseTable(text, string.Empty);
				if (points.RowCount > 0 && points.ColumnCount != 2)
				{
					throw new FormatException("Every point must be a time and a value: \"0, 0; 1e-3, 1\".");
				}
				for (int i = 1; i < points.RowCount; i++)
				{
					if (points[i, 0] < points[i - 1, 0])
					{
						throw new ArgumentException("The times of the points must not go backwards.");
					}
				}
				this.parameter.Value = points.ToString();
			}
		}

		#endregion
	}
}
