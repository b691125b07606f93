/*
 * Places each added parameter editor in a grid cell and keeps tooltips and the edit-menu state in
 * step with focus. Add calls SetLocation to position the editor before base.Add stores it.
 * OnResize repeats the layout from the oldest editor to the newest whenever the pane changes size.
 * The fields cellNumber and xPivot carry the layout cursor from one SetLocation call to the next,
 * so they must be reset before a fresh layout. Focus handlers show or hide a timed ToolTip under
 * the editor, and Enter, Leave and the parent form's LocationChanged keep that tip and the edit
 * menu current.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.ApplicationTest {
    /// <summary>
    /// Lays editors out in a grid of cellsPerRow slots across the panel, two divisions per slot,
    /// and routes Cut, Copy and Paste to the focused editor.
    /// </summary>
    public class DUTParamSetupPane : ParamSetupPane, IEditMenu {
        /// <summary>
        /// Index of the next grid cell, counted row by row: cell / cellsPerRow is the row and cell
        /// % cellsPerRow is the slot. Cleanup and OnResize reset it to 0.
        /// </summary>
        private int cellNumber = 0;
        /// <summary>
        /// Right edge of the editor last placed in the current row, or 0 at the start of a row.
        /// SetLocation skips any slot whose X lies to the left of it.
        /// </summary>
        private int xPivot = 0;
        private static readonly int VerticalDistance = 32;
        /// <summary>
        /// Width every editor is given, and also the pixel size of one division when counting how
        /// many divisions fit across the pane.
        /// </summary>
        private static readonly int FieldWidth = 100;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. It is raised with a MenuStateList entry and
        /// this pane as the sender.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Every SetLocation call recomputes both from the pane width. numberOfDivision is always
        /// even and cellsPerRow is half of it. The starting values 6 and 3 are what a
        /// 608-pixel-wide pane yields.
        /// </summary>
        private int numberOfDivision = 6;
        private int cellsPerRow = 3;

        public DUTParamSetupPane() {
            InitializeComponent();
        }

        /// <summary>
        /// The editor is positioned before base.Add runs, because base.Add grows the background
        /// bounds from the editor's current bounds; moving it afterwards would leave those bounds
        /// stale. These focus handlers are attached in addition to the ones base.Add attaches.
        /// </summary>
        public override int Add(ISetupParamEditor editor) {
            if (editor == null) {
                throw new ArgumentNullException();
            }
            editor.GotFocus += new SetupParamEditorEventHandler(this.editor_GotFocus);
            editor.LostFocus += new SetupParamEditorEventHandler(editor_LostFocus);
            SetLocation(editor);
            return base.Add(editor);
        }

        /// <summary>
        /// Resets the layout cursor so that editors added after cleanup start again at cell 0, in
        /// the first slot of the top row.
        /// </summary>
        public override void Cleanup() {
            this.cellNumber = this.xPivot = 0;
            base.Cleanup();
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add {
                this.editMenuChangeRequest += value;
            }
            remove {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Raises the operator state whenever write access is missing. With write access it raises
        /// the select state only if focus lies inside the pane, and otherwise raises nothing.
        /// </summary>
        public void SetEditMenu() {
            if (editMenuChangeRequest != null) {
                if (UserAccountControl.WriteAccess == false) {
                    editMenuChangeRequest(this.stateList.MenuEditVariousBoxSelectOperatorState, this);
                } else if (this.ContainsFocus) {
                    editMenuChangeRequest(this.stateList.MenuEditVariousBoxSelectState, this);
                }
            }
        }
        /// <summary>
        /// base.Add puts each new editor at child index 0, so the newest editor comes first;
        /// walking down from the last index re-lays the editors out in the order they were added.
        /// The null check covers resizes that happen before the base constructor's Cleanup creates
        /// the collection.
        /// </summary>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            if (controls != null) {
            // The cursor and the background size are both cleared, so the layout and the
            // scrollable area are rebuilt from scratch for the new width.
            this.cellNumber = this.xPivot = 0;
            ResetBounds();
            int count = controls.Count;
            for (int i = count - 1; 0 <= i; i--) {
                SetLocation(controls[i] as ISetupParamEditor);
                    ExpandBounds((ISetupParamEditor)controls[i]);
                }
            }
        }

        private void SetLocation(ISetupParamEditor editor) {
            // Control is the pane itself, so the pane's width sets the grid. Example: width 608
            // gives 6 divisions and 3 cells per row; width 750 gives 7, rounded down to 6; any
            // width under 200 falls back to 2 divisions and 1 cell per row.
            numberOfDivision = (this.Control.Width) / (DUTParamSetupPane.FieldWidth);
            if (numberOfDivision >= 2) {
                if ((numberOfDivision % 2) == 1) {
                    numberOfDivision--;
                }
            } else {
                numberOfDivision = 2;
            }
            cellsPerRow = numberOfDivision / 2;

            editor.Width = DUTParamSetupPane.FieldWidth;

            // count is how many cells may be tried: the rest of the current row plus the whole
            // next row, or one full row when the cursor is at a row start. Example with 3 per row
            // and cellNumber 4: remainder is 1, so count is 3*2-1 = 5.
            int count = 0;
            int remainder = cellNumber % cellsPerRow;
            if (remainder == 0) {
                count = cellsPerRow;
            } else {
                count = (cellsPerRow * 2 - remainder);
            }
            // Each pass tries the cell at the cursor and keeps it if its X is at or to the right
            // of xPivot. Otherwise the cursor advances, and xPivot is cleared when the cursor
            // wraps to a new row. The last pass never advances, so if no cell qualifies the editor
            // stays at the last cell tried.
            for (int i = 0; i < count; i++) {
                editor.Location = GetEditorLocation(this.cellNumber, editor.Width);
                if (editor.Location.X >= xPivot) { // if X location is increased, this is the wanted ed-location.
                    break;
                } else {
                    if (i < (count - 1)) {
                        this.cellNumber++;
                        if ((this.cellNumber % cellsPerRow) == 0) {
                            xPivot = 0;
                        }
                    }
                }
            }
            // The cursor moves past the chosen cell, and xPivot becomes this editor's right edge
            // unless that step starts a new row. Example at width 608: the first editor lands at
            // (98, 2) and xPivot becomes 198, so the next one, at X 294, is accepted.
            this.cellNumber++;
            this.xPivot = ((this.cellNumber % cellsPerRow) == 0) ? 0 : editor.Location.X + editor.Width;
        }

        /// <summary>
        /// Works only from cell, the pane width and the current division counts, so SetLocation
        /// must set those first. X is the division width, (width - 15) / numberOfDivision in
        /// integer pixels, times the division number. For width 608 that is 593 / 6 = 98, so slots
        /// sit at X 98, 294 and 490.
        /// </summary>
        private Point GetEditorLocation(int cell, int editorWidth) {
            // With 6 divisions and 3 slots, slots 0, 1 and 2 start at divisions 1, 3 and 5.
            int slot = cell % this.cellsPerRow; // 0, 1, 2, - - - 
            int division = (slot * (numberOfDivision / cellsPerRow)) + 1;

            int xLocation = ((this.Control.Width - 15) / numberOfDivision) * division;
            // An editor wider than FieldWidth is moved left by the excess, so its right edge falls
            // where a FieldWidth editor's would; a narrower one moves right.
            xLocation = xLocation - ((editorWidth - DUTParamSetupPane.FieldWidth));
            // Grid lines are 32 pixels apart with a 2-pixel top margin; cell / cellsPerRow is the
            // grid line number.
            int yLocation = DUTParamSetupPane.VerticalDistance * (cell / cellsPerRow) + 2;

            return new Point(xLocation, yLocation);
        }

        /// <summary>
        /// Runs alongside the base class's own GotFocus handler. The tip appears just below the
        /// editor, since Y equals the editor's height, and disappears after 5000 ms; a blank
        /// description shows nothing. Setting AutoScrollControlIntoView here re-arms the flag that
        /// basepanel_Scroll clears.
        /// </summary>
        private void editor_GotFocus(object sender, SetupParamEditorEventArgs e) {
            this.basepanel.AutoScrollControlIntoView = true;
            string str = e.Target.Description;
            if (str.Trim().Length > 0) {
                this.toolTip1.Show(e.Target.Description, e.Target as IWin32Window, 0, ((Control)e.Target).Height, 5000);
            }

        }
        /// <summary>
        /// Hides the focused editor's tip and re-arms the flag that basepanel_Scroll clears.
        /// </summary>
        private void editor_LostFocus(object sender, SetupParamEditorEventArgs e) {
            this.basepanel.AutoScrollControlIntoView = true;
            this.toolTip1.Hide(e.Target as IWin32Window);
        }

        /// <summary>
        /// Undoes the subscription made in DUTParamSetupPane_Enter, so moving the parent form stops
        /// touching this pane's tooltip once focus leaves. It also returns the edit menu to its
        /// initial state.
        /// </summary>
        private void DUTParamSetupPane_Leave(object sender, EventArgs e) {
            if (this.ParentForm != null) {
                this.ParentForm.LocationChanged -= this.ParentForm_LocationChanged;
            }
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(this.stateList.MenuEditInitState, this);
            }
        }

        /// <summary>
        /// Unlike SetEditMenu, this does not check ContainsFocus, because focus has just arrived;
        /// the chosen state depends only on write access. The LocationChanged subscription is
        /// removed again in DUTParamSetupPane_Leave.
        /// </summary>
        private void DUTParamSetupPane_Enter(object sender, EventArgs e) {
            if (this.ParentForm != null) {
                this.ParentForm.LocationChanged += this.ParentForm_LocationChanged;
            }
            if (editMenuChangeRequest != null) {
                if (UserAccountControl.WriteAccess == false) {
                    editMenuChangeRequest(this.stateList.MenuEditVariousBoxSelectOperatorState, this);
                } else {
                    editMenuChangeRequest(this.stateList.MenuEditVariousBoxSelectState, this);
                }
            }
        }

        /// <summary>
        /// Keeps the focused editor's tip in step with a moved form. toolTipLabel's Visible flag,
        /// which the base focus handlers set only for a non-blank description, decides between
        /// showing the tip again below the editor and just hiding it. Only editors of the six
        /// listed types are handled; a focused editor of any other type is left as it is.
        /// </summary>
        private void ParentForm_LocationChanged(object sender, EventArgs e) {
            if (this.toolTipLabel.Visible) {
                for (int i = 0; i < this.controls.Count; i++) {
                    Control c = this.controls[i];
                    if (c.ContainsFocus) {
                        if (c is NumericSetupParamEditor) {
                            NumericSetupParamEditor targetEditor = c as NumericSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                            this.toolTip1.Show(((ISetupParamEditor)targetEditor).Description, targetEditor, 0, targetEditor.Height, 5000);
                        }
                        
                        if (c is ResourceSetupParamEditor) {
                            ResourceSetupParamEditor targetEditor = c as ResourceSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                            this.toolTip1.Show(((ISetupParamEditor)targetEditor).Description, targetEditor, 0, targetEditor.Height, 5000);
                        }
                        if (c is StringSetupParamEditor) {
                            StringSetupParamEditor targetEditor = c as StringSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                            this.toolTip1.Show(((ISetupParamEditor)targetEditor).Description, targetEditor, 0, targetEditor.Height, 5000);
                        }
                        if (c is TerminalSetupParamEditor) {
                            TerminalSetupParamEditor targetEditor = c as TerminalSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                            this.toolTip1.Show(((ISetupParamEditor)targetEditor).Description, targetEditor, 0, targetEditor.Height, 5000);
                        }
                        if (c is VectorSetupParamEditor) {
                            VectorSetupParamEditor targetEditor = c as VectorSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                            this.toolTip1.Show(((ISetupParamEditor)targetEditor).Description, targetEditor, 0, targetEditor.Height, 5000);
                        }
                        if (c is ALWaveformSetupParamEditor) {
                            ALWaveformSetupParamEditor targetEditor = c as ALWaveformSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                            this.toolTip1.Show(((ISetupParamEditor)targetEditor).Description, targetEditor, 0, targetEditor.Height, 5000);
                        }
                    }
                }
            } else {
                for (int i = 0; i < this.controls.Count; i++) {
                    Control c = this.controls[i];
                    if (c.ContainsFocus) {
                        if (c is NumericSetupParamEditor) {
                            NumericSetupParamEditor targetEditor = c as NumericSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is ResourceSetupParamEditor) {
                            ResourceSetupParamEditor targetEditor = c as ResourceSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is StringSetupParamEditor) {
                            StringSetupParamEditor targetEditor = c as StringSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is TerminalSetupParamEditor) {
                            TerminalSetupParamEditor targetEditor = c as TerminalSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is VectorSetupParamEditor) {
                            VectorSetupParamEditor targetEditor = c as VectorSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is ALWaveformSetupParamEditor) {
                            ALWaveformSetupParamEditor targetEditor = c as ALWaveformSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only the first Scroll after a focus change does any work: it clears the flag set by the
        /// focus handlers and hides the focused editor's tip. Later scrolls do nothing until focus
        /// moves again.
        /// </summary>
        private void basepanel_Scroll(object sender, ScrollEventArgs e) {
            if (this.basepanel.AutoScrollControlIntoView) {
                this.basepanel.AutoScrollControlIntoView = false;
                for (int i = 0; i < this.controls.Count; i++) {
                    Control c = this.controls[i];
                    if (c.ContainsFocus) {
                        if (c is NumericSetupParamEditor) {
                            NumericSetupParamEditor targetEditor = c as NumericSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is ResourceSetupParamEditor) {
                            ResourceSetupParamEditor targetEditor = c as ResourceSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is StringSetupParamEditor) {
                            StringSetupParamEditor targetEditor = c as StringSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is TerminalSetupParamEditor) {
                            TerminalSetupParamEditor targetEditor = c as TerminalSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is VectorSetupParamEditor) {
                            VectorSetupParamEditor targetEditor = c as VectorSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                        if (c is ALWaveformSetupParamEditor) {
                            ALWaveformSetupParamEditor targetEditor = c as ALWaveformSetupParamEditor;
                            this.toolTip1.Hide(targetEditor);
                        }
                    }
                }
            }
        }
        #region IEditMenu members
        /// <summary>
        /// Every control whose ContainsFocus is true receives the call, searched from the last
        /// index back. Each such control must implement IEditMenu, because the cast throws
        /// otherwise.
        /// </summary>
        public void Cut() {
            if (controls != null) {
                int count = controls.Count;
                for (int i = count - 1; 0 <= i; i--) {
                    Control c = controls[i];
                    if (c.ContainsFocus) {
                        IEditMenu editor = (IEditMenu)controls[i];
                        editor.Cut();
                    }
                }
            }
        }
        /// <summary>
        /// Same search and the same IEditMenu requirement as Cut.
        /// </summary>
        public void Copy() {
            if (controls != null) {
                int count = controls.Count;
                for (int i = count - 1; 0 <= i; i--) {
                    Control c = controls[i];
                    if (c.ContainsFocus) {
                        IEditMenu editor = (IEditMenu)controls[i];
                        editor.Copy();
                    }
                }
            }
        }
        /// <summary>
        /// Same search and the same IEditMenu requirement as Cut.
        /// </summary>
        public void Paste() {
            if (controls != null) {
                int count = controls.Count;
                for (int i = count - 1; 0 <= i; i--) {
                    Control c = controls[i];
                    if (c.ContainsFocus) {
                        IEditMenu editor = (IEditMenu)controls[i];
                        editor.Paste();
                    }
                }
            }
        }
        public void Rename() {
            // do nothing
        }
        public void Delete() {
            // do nothing
        }
        public void DeleteAll() {
            // do nothing
        }
        /// <summary>
        /// Implemented explicitly, so it can be reached only through an IEditMenu reference and
        /// does not hide the inherited Control.Select.
        /// </summary>
        void IEditMenu.Select() {
            // do nothing
        }
        public void SelectAll() {
            // do nothing
        }
        public void UnSelectAll() {
            // do nothing
        }
        public void Extended() {
            // do nothing
        }
        public void RemarkFlag() {
            // do nothing
        }
        #endregion

        #region Generated code for Designer

        /// <summary>
        /// components owns toolTip1, so disposing components also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// toolTipLabel is shrunk to zero size and anchored only top and left, so it no longer
        /// stretches with the pane. Its Visible flag is still set by the base focus handlers and
        /// read by ParentForm_LocationChanged. Enter, Leave and basepanel's Scroll are wired here.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTipLabel
            // 
            this.toolTipLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.toolTipLabel.Size = new System.Drawing.Size(0, 0);
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.label_Caption.Size = new System.Drawing.Size(608, 22);
            this.label_Caption.TabIndex = 1;
            this.label_Caption.Text = "Device Parameters";
            // 
            // basepanel
            // 
            this.basepanel.Size = new System.Drawing.Size(608, 154);
            this.basepanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.basepanel_Scroll);
            // 
            // DUTParamSetupPane
            // 
            this.Name = "DUTParamSetupPane";
            this.Size = new System.Drawing.Size(608, 176);
            this.Enter += new System.EventHandler(this.DUTParamSetupPane_Enter);
            this.Leave += new System.EventHandler(this.DUTParamSetupPane_Leave);
            this.ResumeLayout(false);

		}
        #endregion
    }
}
