// Stand-in for the framework type GuiModels.DescriptionDialog: see README.md, "Stand-ins".
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// An "About" dialog: a title over a read-only, scrollable description and an OK button.
	/// The title is also the window caption.
	/// </summary>
	public class DescriptionDialog : Form
	{
		#region Private Members
		private Label titleLabel;
		private TextBox descriptionBox;
		private Button okButton;
		#endregion

		#region Construction

		/// <summary>
		/// Creates the dialog, centred on <paramref name="owner"/>.
		/// </summary>
		/// <param name="owner">The form the dialog belongs to; may be null.</param>
		public DescriptionDialog(Form owner)
		{
			InitializeComponent();
			this.Owner = owner;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The title, shown as the caption and above the description.
		/// </summary>
		public string Title
		{
			get { return this.titleLabel.Text; }
			set
			{
				this.titleLabel.Text = value;
				this.Text = value;
			}
		}

		/// <summary>
		/// The description text; line breaks may be "\n" or "\r\n".
		/// </summary>
		public string Description
		{
			get { return this.descriptionBox.Text; }
			set
			{
				string text = value == null ? string.Empty : value.Replace("\r\n", "\n");
				this.descriptionBox.Text = text.Replace("\n", Environment.NewLine);
				this.descriptionBox.Select(0, 0);
			}
		}

		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.titleLabel = new Label();
			this.descriptionBox = new TextBox();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.titleLabel.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.titleLabel.Location = new Point(12, 12);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new Size(396, 22);
			this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// descriptionBox
			// 
			this.descriptionBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionBox.BackColor = SystemColors.Window;
			this.descriptionBox.Font = new Font("Tahoma", 9F);
			this.descriptionBox.Location = new Point(12, 40);
			this.descriptionBox.Multiline = true;
			this.descriptionBox.Name = "descriptionBox";
			this.descriptionBox.ReadOnly = true;
			this.descriptionBox.ScrollBars = ScrollBars.Vertical;
			this.descriptionBox.Size = new Size(396, 190);
			this.descriptionBox.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Font = new Font("Tahoma", 9F);
			this.okButton.Location = new Point(322, 240);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(86, 24);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			// 
			// DescriptionDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new Size(420, 276);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.descriptionBox);
			this.Controls.Add(this.okButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(300, 200);
			this.Name = "DescriptionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
