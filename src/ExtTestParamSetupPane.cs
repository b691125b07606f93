/*
 * Places each added parameter editor in a grid inside the scrolling base panel, and shows the
 * focused editor's description in the bottom label. Add hooks the editor's focus events and then
 * calls SetLocation. SetLocation derives the column count from the current pane width and moves a
 * running cell counter past any slot where the editor would overlap the previous one. The counter
 * and the last right edge carry over between Add calls until Cleanup resets them, so editors must
 * be added in display order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.Test.Creation.ApplicationTest.Design;

namespace Agilent.B1500.Test.Operation.ApplicationTest {
	/// <summary>
	/// Lays parameter editors out in an even number of columns that follows the pane width,
	/// and shows the focused editor's description in the bottom label.
	/// </summary>
	public class ExtTestParamSetupPane : ParamSetupPane {
		private static readonly int VerticalDistance = 32;
		private static readonly int FieldWidth = 100;

		/// <summary>
		/// Index of the next free grid slot, counted row by row; cell / cellsPerRow gives its row.
		/// </summary>
		private int cellNumber;
		/// <summary>
		/// Right edge of the last editor placed in the current row, or 0 at the start of a row; a
		/// slot whose X lies left of it would overlap that editor.
		/// </summary>
		private int xPivot;
		private int numberOfDivision = 6;
		private int cellsPerRow = 3;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_Description;

		#region Constructor

		public ExtTestParamSetupPane() {
			InitializeComponent();
		}
		#endregion

		public override int Add(ISetupParamEditor editor) {
			if( editor == null) throw new ArgumentNullException();

			editor.GotFocus += new SetupParamEditorEventHandler(editor_GotFocus);
			editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);

			SetLocation(editor);
			return base.Add (editor);
		}

		private void editor_LostFocus(object sender, SetupParamEditorEventArgs e) {
			basepanel.AutoScrollControlIntoView = true;
			label_Description.Text = string.Empty;
		}

		private void editor_GotFocus(object sender, SetupParamEditorEventArgs e) {
			// Set again on focus because scrolling the base panel turns it off, so a manual scroll
			// is not undone until focus moves.
			basepanel.AutoScrollControlIntoView = true;
			string value = e.Target.Description;
			// A blank description leaves the previous label text showing.
			if( value.Trim().Length > 0) label_Description.Text = e.Target.Description;
		}

		public override void Cleanup() {
			// The next Add starts again at cell 0 in row 0.
			cellNumber = xPivot = 0;
			base.Cleanup();
		}

		private void SetLocation(ISetupParamEditor editor) {
			// Columns follow the current width: 677 / 100 gives 6 divisions, which is kept even
			// and at least 2, so there are 3 cells per row.
			numberOfDivision = Control.Width / FieldWidth;
			if( numberOfDivision >= 2) {
				if( (numberOfDivision & 1) == 1) --numberOfDivision;
			} else {
				numberOfDivision = 2;
			}
			cellsPerRow = numberOfDivision / 2;

			editor.Width = FieldWidth;
			int maxLoop = 0;
			int remainder = cellNumber % cellsPerRow;
			// Tries the rest of this row plus the whole next row; with 3 cells per row and
			// remainder 1, that is 5 slots.
			if( remainder ==0) maxLoop = cellsPerRow;
			else maxLoop = cellsPerRow * 2 - remainder;

			for( int i = 0; i < maxLoop; i++) {
				editor.Location = GetEditorLocation (cellNumber, editor.Width);
				Point location = editor.Location;
				// Example: after a 100-wide editor at x 110, xPivot is 210; a 300-wide editor
				// tried in cell 1 lands at 330 - 200 = 130, so it moves on to cell 2 at 350.
				if( location.X >= xPivot) break;
				if( i < maxLoop - 1) {
					++cellNumber;
					if( (cellNumber % cellsPerRow) == 0) xPivot = 0;
				}
			}

			++cellNumber;
			xPivot = (cellNumber % cellsPerRow == 0) ? 0 : editor.Location.X + editor.Width;
		}

		private Point GetEditorLocation(int cell, int editorWidth) {
			// 15 pixels are held back from the width, and each cell spans two divisions starting
			// one division in; at 677 wide that puts x at 110, 330 and 550.
			int divisionWidth = (Control.Width - 15) / numberOfDivision;
			int cellX = divisionWidth * (cell % cellsPerRow * (numberOfDivision / cellsPerRow) + 1);
			// Editors wider than FieldWidth are shifted left, so their right edge stays where a
			// FieldWidth editor would end.
			int x = cellX - (editorWidth - FieldWidth);
			int posY = ExtTestParamSetupPane.VerticalDistance * (cell / cellsPerRow) + 2;
			return new Point (x, posY);
		}

		private void basepanel_Scroll(object sender, ScrollEventArgs e) {
			basepanel.AutoScrollControlIntoView = false;
		}

		protected override void Dispose(bool disposing) {
			if( disposing && (components != null) ) {
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.label_Description = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// toolTipLabel
			// 
			this.toolTipLabel.Location = new System.Drawing.Point(0, 225);
			this.toolTipLabel.Size = new System.Drawing.Size(0, 0);
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(197, 197, 197);
			this.label_Caption.Size = new System.Drawing.Size(677, 22);
			this.label_Caption.Text = "Extended Test Parameters";
			// 
			// basepanel
			// 
			this.basepanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(248, 247, 255);
			this.basepanel.Size = new System.Drawing.Size(677, 207);
			this.basepanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.basepanel_Scroll);
			// 
			// label_Description
			// 
			this.label_Description.BackColor = System.Drawing.SystemColors.Info;
			this.label_Description.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Description.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label_Description.Font = new System.Drawing.Font("Tahoma", 9F);
			this.label_Description.Location = new System.Drawing.Point(0, 223);
			this.label_Description.Name = "label_Description";
			this.label_Description.Size = new System.Drawing.Size(677, 22);
			this.label_Description.TabIndex = 2;
			this.label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ExtTestParamSetupPane
			// 
			this.Controls.Add(this.label_Description);
			this.Name = "ExtTestParamSetupPane";
			this.Size = new System.Drawing.Size(677, 245);
			this.Controls.SetChildIndex(this.label_Description, 0);
			this.Controls.SetChildIndex(this.toolTipLabel, 0);
			this.Controls.SetChildIndex(this.basepanel, 0);
			this.Controls.SetChildIndex(this.label_Caption, 0);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
