/*
 * Lets the user choose an export folder by typing a path or picking one in a folder dialog, and
 * reports every text change through ExportPathNameChanged. The path is read trimmed, and the
 * control counts as complete once that trimmed path is not empty. The text box's coordinator gets
 * a string proxy whose only delegate is a getter that returns the same trimmed path.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.ApplicationTest {
    public class TestDefinitionFolderPathUI : UserControl, ITestDefinitionFolderPathUI {
        /// <summary>
        /// Starts as the no-op Fallback and gains subscribers through the event accessors, so it is
        /// never null when invoked.
        /// </summary>
        private EventHandler _exportPathNameChangedHandler;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.GroupBox exportFolderGroup;
        private System.Windows.Forms.Label folderPathLabel;
        private System.Windows.Forms.Button expotFolderBrowseButton;
        private Agilent.B1500.GuiModels.TextBoxStringField exportFolderTextBox;
        private System.Windows.Forms.FolderBrowserDialog exportFolderDialog;

        public TestDefinitionFolderPathUI() {
            InitializeComponent();

            _exportPathNameChangedHandler = Fallback;

            exportFolderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            // Set before TextChanged is hooked, so construction raises no change event.
            exportFolderTextBox.Text = string.Empty;

            exportFolderTextBox.TextChanged += 
                new EventHandler(exportFolderTextBox_TextChanged);

            exportFolderTextBox.Coordinator.Proxy = 
                    new StringProxy(
                        null, 
                        new StringProxy.GetValueMethod(GetExportFolderPath),
                        null,
                        null,
                        null);

        }

        #region ITestDefinitionFolderPathUI メンバ

        public event System.EventHandler ExportPathNameChanged {
            add { _exportPathNameChangedHandler += value; }
            remove { _exportPathNameChangedHandler -= value; }
        }

        public string ExportPathName {
            get { return GetExportFolderPath(); }
            // Null or whitespace becomes empty; any other value is stored trimmed. Changing the
            // text raises ExportPathNameChanged.
            set { exportFolderTextBox.Text = 
                        (value == null || value.Trim() == string.Empty) ?
                            string.Empty : value.Trim(); 
            }
        }


        /// <summary>
        /// Text made only of whitespace counts as incomplete, because the path is read trimmed.
        /// </summary>
        public bool IsComplete() {
            return (this.ExportPathName != string.Empty);
        }

        #endregion

        #region -- support --
        private string GetExportFolderPath() {
            return exportFolderTextBox.Text.Trim();
        }

        private void exportFolderTextBox_TextChanged(object sender, System.EventArgs e) {
            // Subscribers receive the text box as the sender.
            _exportPathNameChangedHandler(sender, e);
        }

        private void expotFolderBrowseButton_Click(object sender, System.EventArgs e) {

            // Seeds the dialog with the current untrimmed text so it opens there; an empty box
            // leaves the dialog's earlier selection in place.
            if (exportFolderTextBox.Text.Length > 0) {
                exportFolderDialog.SelectedPath = exportFolderTextBox.Text;
            }
            if (exportFolderDialog.ShowDialog() == DialogResult.OK) {
                // Cancel leaves the text unchanged; OK replaces it, which raises the change event.
                exportFolderTextBox.Text = exportFolderDialog.SelectedPath;
            }
        }

        private static void Fallback(object sender, System.EventArgs e) { }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.panel = new System.Windows.Forms.Panel();
            this.exportFolderGroup = new System.Windows.Forms.GroupBox();
            this.folderPathLabel = new System.Windows.Forms.Label();
            this.expotFolderBrowseButton = new System.Windows.Forms.Button();
            this.exportFolderTextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.exportFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panel.SuspendLayout();
            this.exportFolderGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.exportFolderGroup);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(430, 80);
            this.panel.TabIndex = 1;
            // 
            // exportFolderGroup
            // 
            this.exportFolderGroup.Controls.Add(this.folderPathLabel);
            this.exportFolderGroup.Controls.Add(this.expotFolderBrowseButton);
            this.exportFolderGroup.Controls.Add(this.exportFolderTextBox);
            this.exportFolderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportFolderGroup.Font = new System.Drawing.Font("Tahoma", 10F);
            this.exportFolderGroup.Location = new System.Drawing.Point(0, 0);
            this.exportFolderGroup.Name = "exportFolderGroup";
            this.exportFolderGroup.Size = new System.Drawing.Size(430, 80);
            this.exportFolderGroup.TabIndex = 2;
            this.exportFolderGroup.TabStop = false;
            this.exportFolderGroup.Text = "Destination for Export";
            // 
            // folderPathLabel
            // 
            this.folderPathLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.folderPathLabel.Location = new System.Drawing.Point(24, 22);
            this.folderPathLabel.Name = "folderPathLabel";
            this.folderPathLabel.Size = new System.Drawing.Size(106, 22);
            this.folderPathLabel.TabIndex = 0;
            this.folderPathLabel.Text = "Folder Path :";
            // 
            // expotFolderBrowseButton
            // 
            this.expotFolderBrowseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.expotFolderBrowseButton.BackColor = System.Drawing.SystemColors.Control;
            this.expotFolderBrowseButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.expotFolderBrowseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.expotFolderBrowseButton.Location = new System.Drawing.Point(338, 47);
            this.expotFolderBrowseButton.Name = "expotFolderBrowseButton";
            this.expotFolderBrowseButton.Size = new System.Drawing.Size(86, 24);
            this.expotFolderBrowseButton.TabIndex = 2;
            this.expotFolderBrowseButton.Text = "B&rowse...";
            this.expotFolderBrowseButton.UseVisualStyleBackColor = false;
            this.expotFolderBrowseButton.Click += new System.EventHandler(this.expotFolderBrowseButton_Click);
            // 
            // exportFolderTextBox
            // 
            this.exportFolderTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.exportFolderTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.exportFolderTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportFolderTextBox.Location = new System.Drawing.Point(24, 47);
            this.exportFolderTextBox.Name = "exportFolderTextBox";
            this.exportFolderTextBox.ReadOnly = false;
            this.exportFolderTextBox.Size = new System.Drawing.Size(310, 24);
            this.exportFolderTextBox.TabIndex = 1;
            // 
            // TestDefinitionFolderPathUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "TestDefinitionFolderPathUI";
            this.Size = new System.Drawing.Size(430, 80);
            this.panel.ResumeLayout(false);
            this.exportFolderGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
