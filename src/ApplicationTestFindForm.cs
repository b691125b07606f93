/*
 * Lists the application tests of a catalog as icons, filters them from a search box, shows the
 * model, category and description of a single selected test, and reports the user's choice through
 * two events. Preset must run before the list holds anything: it fills `categorized` from the
 * catalog and hands the selector one icon pair per descriptor. Activation and Select raise
 * TestSelected for the matching `categorized` entry. Open raises OpenRequested for the selected
 * items, and only when the login account has write access. Search text and the regular-expression
 * check box both lead to the same filtering of the selector.
 */
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Creation.ApplicationTest;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Profile.UserAccountData;
using Agilent.B1500.Profile;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;
using System.Runtime.CompilerServices;
using Agilent.B1500.Test.Creation.ApplicationTest.Design;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	public class ApplicationTestFindForm : Form
	{
		/// <summary>
		/// The constructor subscribes a no-op handler to this event and to OpenRequested, so
		/// raising either one directly never meets a null delegate.
		/// </summary>
		public event ApplicationTestOperationEventHandler TestSelected;
		public event ApplicationTestOperationEventHandler OpenRequested;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private IContainer components;
		private LanguageFilter filter;
		private Panel panel3;
		private TextBoxStringField searchBox;
		private IconifiedListViewItemSelector itemSelector;
		private Label labelCategoryName;
		private Label labelModleName;
		private Label labelCategory;
		private Label labelModle;
		private Label label2;
		private Label label1;
		private Button buttonClose;
		private Button buttonOpen;
		private IApplicationTestCatalog catalog;
		/// <summary>
		/// Descriptors the selector was last filled from; item events are matched back to this
		/// array by Equals.
		/// </summary>
		private IApplicationTestDescriptor[] categorized;
		/// <summary>
		/// Cache of icon pairs kept across Categorize calls, so each descriptor's bitmap is created
		/// once.
		/// </summary>
		private DescriptorIconPairCollection createdPairs;
		private UserAccountClass loginUserClass;
		/// <summary>
		/// Backing value for the search box proxy, read and written through GetFilterKeywords and
		/// SetFilterKeywords.
		/// </summary>
		private string filterKeywords;
		private Button buttonSelect;
		private ResourceManager resources;
		private Label labelInfo;
		private TextBox textBoxInfo;
		private CheckBox checkBox_RegularExpression;
		
		public ApplicationTestFindForm(IApplicationTestCatalog catalog) 
		{
			// Controls must exist before the lines below set their properties and handlers, so
			// this runs ahead of the null check.
			InitializeComponent();

			if (catalog == null)
			{
				throw new ArgumentNullException();
			}
			this.filter = new Agilent.B1500.DataModels.LanguageFilter();
			this.itemSelector.ItemActivate += this.itemSelector_ItemActivate;
			this.itemSelector.SelectionChanged += this.itemSelector_SelectionChanged;
			// InitializeComponent sets ShowFindForm to true, and this later assignment overrides
			// it.
			this.itemSelector.ShowFindForm = false;
			checkBox_RegularExpression.Checked = false;
			itemSelector.RegularExpression = false;

			this.TestSelected += Fallback;
			this.OpenRequested += Fallback;

			this.catalog = catalog;
			this.categorized = new IApplicationTestDescriptor[0];
			this.createdPairs = new DescriptorIconPairCollection();
			this.loginUserClass = UserAccountControl.LoginAccountClass;
			this.labelModleName.Text = "";
			this.labelCategoryName.Text = "";

			this.filterKeywords = this.searchBox.Text;

			this.searchBox.TextChanged += this.searchBox_TextChanged;
			// Binds the search box to filterKeywords through the getter and setter below, so that
			// field follows the box's value.
			this.searchBox.Coordinator.Proxy = new StringProxy(this.SetFilterKeywords, this.GetFilterKeywords,
				null, null, null);

			this.setViewStyle(true);

			this.resources = new ResourceManager(typeof(ApplicationTestFindForm));
		}
		/// <summary>
		/// Returns the form itself, so a caller can write new
		/// ApplicationTestFindForm(catalog).Preset() and then show it.
		/// </summary>
		public ApplicationTestFindForm Preset() 
		{
			this.Categorize();
			return this;
		}
		private void Categorize() 
		{
			this.categorized = this.catalog.Uncategorize();

			int length = this.catalog.Uncategorize().Length;
			DescriptorIconPair[] viewItems = new DescriptorIconPair[length];

			for (int i = 0; i < length; i = i + 1)
			{
				// A cached pair is reused. Only a descriptor not seen before gets a new bitmap and
				// a new entry in createdPairs.
				viewItems[i] = this.createdPairs.Find(this.categorized[i]);
				if (viewItems[i] == null)
				{
					// A profile whose Password equals string.Empty is added with false as the
					// third argument. Every other profile is added with true.
					if (this.categorized[i].Profile.Password == string.Empty)
					{
						viewItems[i] = this.createdPairs.Add(
							this.categorized[i],
							((ITestProfile)this.categorized[i].Profile).IconBearer.CreateBitmap(), false ,
							this.categorized[i].Profile.ReadOnly);
					}
					else
					{
						viewItems[i] = this.createdPairs.Add(
							this.categorized[i],
							((ITestProfile)this.categorized[i].Profile).IconBearer.CreateBitmap(), true,
							this.categorized[i].Profile.ReadOnly);
					}
				}
			}
			
			this.itemSelector.RenewItems(viewItems);
		}

		private void SetFilterKeywords(string text)
		{
			this.filterKeywords = text;
		}

		private string GetFilterKeywords()
		{
			return this.filterKeywords;
		}

		private void OnTestSelected(ApplicationTestOperationEventArgs e) 
		{
			TestSelected(this, e);
		}
		
		/// <summary>
		/// Raises TestSelected once for each entry in `categorized` that equals the activated item.
		/// </summary>
		private void itemSelector_ItemActivate(object sender, ItemSelectorEventArgs e) 
		{
			for (int i = 0; i < categorized.Length; i++) 
			{
				if (categorized[i].Equals(e.Item)) 
				{
					this.OnTestSelected(new ApplicationTestOperationEventArgs(categorized[i]));
				}
			}
		}

		private void setViewStyle(bool bLarge)
		{
			this.itemSelector.SetViewStyle(bLarge ? View.LargeIcon : View.Details);
		}

		private void menuViewLargeIcons_Click(object sender, System.EventArgs e)
		{
			this.setViewStyle(true);
		}

		private void menuViewSmallIcons_Click(object sender, System.EventArgs e)
		{
			this.setViewStyle(false);
		}		

		
		private void itemSelector_SelectionChanged(object sender, Agilent.B1500.Test.Creation.ApplicationTest.ItemSelectorEventArgs e)
		{
			Cursor previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// The fields are cleared first, so they stay blank when no item or several items are
			// selected.
			this.labelModleName.Text = "";
			this.labelCategoryName.Text = "";
			this.textBoxInfo.Text = "";
			
			try
			{
				if (this.itemSelector.GetSelectedIndices().Length == 1)
				{
					for (int i = 0; i < categorized.Length; i++)
					{
						if (categorized[i].Equals(e.Item))
						{
							string[] targetModels = categorized[i].Profile.TargetModels;
							string modelNames = "";

							// Joins the target models with ", " and puts no separator after the
							// last one, so A, B and C give "A, B, C".
							for (int j=0; j < targetModels.Length; j++)
							{
								if ((j != targetModels.Length - 1))
								{
									modelNames += targetModels[j] + ", ";
								}

								else
								{
									modelNames += targetModels[j];
								}
							}
							this.labelModleName.Text = modelNames;
							this.labelCategoryName.Text = categorized[i].Profile.Categories.ToString();

							// The description goes through the language filter, and its
							// GetProperText result is what the info box shows.
							filter.SetText(categorized[i].Description);

							this.textBoxInfo.Text = filter.GetProperText();
							break;
						}
					}
				}
			}
			finally
			{
				Cursor.Current = previousCursor;
			}
		}

		private void searchBox_TextChanged(object sender, System.EventArgs e)
		{
            if (checkBox_RegularExpression.Checked)
            {
                // In regular-expression mode the whole text goes to FilterTest as one pattern.
                this.itemSelector.FilterTest(new string[] { this.searchBox.Text });
		    }
			else
			{
                // Otherwise the text is split on runs of whitespace into keywords, so "iv  sweep"
                // gives "iv" and "sweep".
                Regex reg = new Regex(@"\s+");
                this.itemSelector.Filter(reg.Split(this.searchBox.Text));
            }
		}						

		private void buttonOpen_Click(object sender, System.EventArgs e)
        {
			Cursor previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				int[] selectedIndices = this.itemSelector.GetSelectedIndices();
				// If anything is selected and the account lacks write access, the warning is shown
				// and nothing is opened.
				if (selectedIndices.Length >= 1 && UserAccountControl.WriteAccess == false)
				{
					MessageBox.Show(resources.GetString("NowAllowedForOperator.NlsMessage"), "User Account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if (selectedIndices.Length > 0) 
				{
					int length = selectedIndices.Length;

					for (int index = 0; index < length; index = index + 1)
					{
						this.OpenRequested(this, new ApplicationTestOperationEventArgs((IApplicationTestDescriptor)this.itemSelector.Items[selectedIndices[index]].Descriptor));
						// Stops after the third request, so at most three selected tests are
						// opened per click.
						if (index == 2)
						{
							break;
						}
					}
				}
			}
			finally
			{
				Cursor.Current = previousCursor;
			}
		}

		private void buttonSelect_Click(object sender, System.EventArgs e) 
		{
			int[] selectedIndices = this.itemSelector.GetSelectedIndices();
			// Acts only when exactly one item is selected.
			if (selectedIndices.Length == 1) 
			{
				for (int i = 0; i < categorized.Length; i++) 
				{
					if (categorized[i].Equals(this.itemSelector.Items[selectedIndices[0]].Descriptor)) 
					{
						this.OnTestSelected(new ApplicationTestOperationEventArgs(categorized[i]));
					}
				}
			}
		}	

		/// <summary>
		/// Applies the filtering of searchBox_TextChanged again with the new mode, so the current
		/// text is filtered again as soon as the box is toggled.
		/// </summary>
		private void checkBox_RegularExpression_CheckedChanged(object sender, System.EventArgs e)
		{
			Cursor previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				CheckBox theBox = (CheckBox)sender;
				if (theBox.Checked)
				{
					this.itemSelector.FilterTest(new string[] { this.searchBox.Text });
				}
				else 
				{
					Regex reg = new Regex(@"\s+");
					this.itemSelector.Filter(reg.Split(this.searchBox.Text));
				}
			}
			finally
			{
				Cursor.Current = previousCursor;
			}
        }

        private static void Fallback(object sender, ApplicationTestOperationEventArgs e)
        {
        }

		/// <summary>
		/// Builds the dialog layout. buttonClose is both AcceptButton and CancelButton and returns
		/// DialogResult.OK, so Enter and Escape both close the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.searchBox = new TextBoxStringField();
			this.panel3 = new Panel();
			this.checkBox_RegularExpression = new CheckBox();
			this.labelInfo = new Label();
			this.buttonSelect = new Button();
			this.textBoxInfo = new TextBox();
			this.buttonOpen = new Button();
			this.buttonClose = new Button();
			this.labelCategoryName = new Label();
			this.labelModleName = new Label();
			this.labelCategory = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.labelModle = new Label();
			this.itemSelector = new IconifiedListViewItemSelector();
			this.panel3.SuspendLayout();
			this.SuspendLayout();

			this.searchBox.BorderStyle = BorderStyle.Fixed3D;
			this.searchBox.Font = new Font("Tahoma", 9F);
			this.searchBox.Location = new Point(114, 20);
			this.searchBox.Name = "searchBox";
			this.searchBox.PasswordChar = '\0';
			this.searchBox.ReadOnly = false;
			this.searchBox.Size = new Size(400, 26);
			this.searchBox.TabIndex = 0;

			this.panel3.Controls.Add(this.checkBox_RegularExpression);
			this.panel3.Controls.Add(this.labelInfo);
			this.panel3.Controls.Add(this.buttonSelect);
			this.panel3.Controls.Add(this.textBoxInfo);
			this.panel3.Controls.Add(this.buttonOpen);
			this.panel3.Controls.Add(this.buttonClose);
			this.panel3.Controls.Add(this.labelCategoryName);
			this.panel3.Controls.Add(this.labelModleName);
			this.panel3.Controls.Add(this.labelCategory);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.labelModle);
			this.panel3.Controls.Add(this.searchBox);
			this.panel3.Controls.Add(this.itemSelector);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(764, 641);
			this.panel3.TabIndex = 2;

			this.checkBox_RegularExpression.AutoSize = true;
			this.checkBox_RegularExpression.Font = new Font("Tahoma", 9.75F);
			this.checkBox_RegularExpression.Location = new Point(550, 20);
			this.checkBox_RegularExpression.Name = "checkBox_RegularExpression";
			this.checkBox_RegularExpression.Size = new Size(136, 20);
			this.checkBox_RegularExpression.TabIndex = 1;
			this.checkBox_RegularExpression.Text = "Regular Expression";
			this.checkBox_RegularExpression.UseVisualStyleBackColor = true;
			this.checkBox_RegularExpression.CheckedChanged += new EventHandler(this.checkBox_RegularExpression_CheckedChanged);

			this.labelInfo.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo.ImageAlign = ContentAlignment.MiddleLeft;
			this.labelInfo.Location = new Point(7, 379);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new Size(95, 21);
			this.labelInfo.TabIndex = 17;
			this.labelInfo.Text = "Information :";

			this.buttonSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonSelect.Font = new Font("Tahoma", 9.75F);
			this.buttonSelect.Location = new Point(571, 602);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new Size(86, 26);
			this.buttonSelect.TabIndex = 111;
			this.buttonSelect.Text = "&Select";
			this.buttonSelect.UseVisualStyleBackColor = true;
			this.buttonSelect.Click += new EventHandler(this.buttonSelect_Click);

			this.textBoxInfo.Font = new Font("Tahoma", 9F);
			this.textBoxInfo.Location = new Point(114, 379);
			this.textBoxInfo.Multiline = true;
			this.textBoxInfo.Name = "textBoxInfo";
			this.textBoxInfo.ReadOnly = true;
			this.textBoxInfo.ScrollBars = ScrollBars.Vertical;
			this.textBoxInfo.Size = new Size(630, 216);
			this.textBoxInfo.TabIndex = 3;
			this.textBoxInfo.TabStop = false;

			this.buttonOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOpen.Font = new Font("Tahoma", 9.75F);
			this.buttonOpen.Location = new Point(479, 602);
			this.buttonOpen.Name = "buttonOpen";
			this.buttonOpen.Size = new Size(86, 26);
			this.buttonOpen.TabIndex = 110;
			this.buttonOpen.Text = "&Open";
			this.buttonOpen.UseVisualStyleBackColor = true;
			this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);

			this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonClose.DialogResult = DialogResult.OK;
			this.buttonClose.Font = new Font("Tahoma", 9.75F);
			this.buttonClose.Location = new Point(666, 602);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size(86, 26);
			this.buttonClose.TabIndex = 112;
			this.buttonClose.Text = "&Close";
			this.buttonClose.UseVisualStyleBackColor = true;

			this.labelCategoryName.AutoSize = true;
			this.labelCategoryName.Font = new Font("Tahoma", 10F);
			this.labelCategoryName.Location = new Point(114, 340);
			this.labelCategoryName.Name = "labelCategoryName";
			this.labelCategoryName.Size = new Size(126, 17);
			this.labelCategoryName.TabIndex = 8;
			this.labelCategoryName.Text = "labelCategoryName";

			this.labelModleName.AutoSize = true;
			this.labelModleName.Font = new Font("Tahoma", 10F);
			this.labelModleName.Location = new Point(114, 301);
			this.labelModleName.Name = "labelModleName";
			this.labelModleName.Size = new Size(104, 17);
			this.labelModleName.TabIndex = 8;
			this.labelModleName.Text = "labelModleName";

			this.labelCategory.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelCategory.ImageAlign = ContentAlignment.MiddleLeft;
			this.labelCategory.Location = new Point(24, 340);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Size = new Size(77, 17);
			this.labelCategory.TabIndex = 7;
			this.labelCategory.Text = "Category :";

			this.label2.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label2.ImageAlign = ContentAlignment.MiddleLeft;
			this.label2.Location = new Point(38, 64);
			this.label2.Name = "label2";
			this.label2.Size = new Size(71, 17);
			this.label2.TabIndex = 7;
			this.label2.Text = "Library :";

			this.label1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label1.ImageAlign = ContentAlignment.MiddleLeft;
			this.label1.Location = new Point(19, 24);
			this.label1.Name = "label1";
			this.label1.Size = new Size(84, 17);
			this.label1.TabIndex = 7;
			this.label1.Text = "Find What :";

			this.labelModle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelModle.ImageAlign = ContentAlignment.MiddleLeft;
			this.labelModle.Location = new Point(45, 301);
			this.labelModle.Name = "labelModle";
			this.labelModle.Size = new Size(55, 17);
			this.labelModle.TabIndex = 7;
			this.labelModle.Text = "Model :";

			this.itemSelector.AutoSize = true;
			this.itemSelector.Font = new Font("Tahoma", 11.25F);
			this.itemSelector.Location = new Point(114, 64);
			this.itemSelector.Name = "itemSelector";
			this.itemSelector.RegularExpression = false;
			this.itemSelector.ShowFindForm = true;
			this.itemSelector.Size = new Size(630, 217);
			this.itemSelector.TabIndex = 2;

			this.AcceptButton = this.buttonClose;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(764, 641);
			this.Controls.Add(this.panel3);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplicationTestFindForm";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Library Finder";
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
