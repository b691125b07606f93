/*
 * Runs a modal password-change dialog with three boxes: the old password, a new one and a retype.
 * ChangePassword turns each non-empty entry into a lowercase hex MD5 digest of its Shift_JIS
 * bytes. It then checks the old digest against the profile's stored value unless overwrite is set,
 * and checks that the two new digests match. A failure shows a resource message and returns false;
 * on success the new digest stays in newPassword, readable through GetValueNewPassword. The OK and
 * Cancel buttons only raise ClickedOk and ClickedCancel, and nothing in the dialog calls
 * ChangePassword itself.
 */
using System;
using System.Text;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Operation.ApplicationTest.Properties;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using System.Resources;
using Agilent.B1500.Profile;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	/// <summary>
	/// Plug-In共通パスワード設定ダイアログ
	/// </summary>
	public class ApplicationTestPasswordSettingDialog : Form
	{
		/// <summary>
		/// Coordinators of the three text fields; each one gets a StringProxy that routes the
		/// field's value through the matching Set/Get pair below.
		/// </summary>
		private IStringTextFieldCoordinator strCoordinatorOldPassword = null;
		private IStringTextFieldCoordinator strCoordinatorNewPassword = null;
		private IStringTextFieldCoordinator strCoordinatorNewPassword2 = null;
		/// <summary>
		/// The proxy setters write into these, and ChangePassword later overwrites them with
		/// digests, or with string.Empty for an empty box.
		/// </summary>
		private string newPassword;
		private string newPassword2;
		private string oldPassword;
		private string inputNewPassword;
		private string inputNewPassword2;
		private string inputOldPassword;
		private bool overwrite = false;	// true のとき、旧パスワードは入力しなくてよい

		private ResourceManager resources;          // NlsMessage用

		// 自前でメッセージダイアログを表示するために追加
		private IMessenger messageDialog = null;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ApplicationTestPasswordSettingDialog()
		{
			// Must run first: it creates the text boxes and sets their PasswordChar to '\0', which
			// the next lines then override with '*'.
			this.InitializeComponent();

			// パスワード表示文字を*に設定
			this.newPasswordTextBox.PasswordChar = '*';
			this.newPassword2TextBox.PasswordChar = '*';
			this.oldPasswordTextBox.PasswordChar = '*';

			this.newPassword = string.Empty;
			this.newPassword2 = string.Empty;
			this.inputOldPassword = string.Empty;
			this.inputNewPassword = string.Empty;
			this.inputNewPassword2 = string.Empty;
			this.oldPassword = string.Empty;

			// 旧パスワード文字列
			this.strCoordinatorOldPassword = this.oldPasswordTextBox.Coordinator;
			// Wires this field's proxy to SetValueOldPassword and GetValueOldPassword; the new and
			// retype fields below follow the same pattern with their own pairs.
			this.strCoordinatorOldPassword.Proxy = new StringProxy(
				this.SetValueOldPassword,
				this.GetValueOldPassword,
				null,
				null,
				this.GetCandidates);
			// 新パスワード文字列
			this.strCoordinatorNewPassword = this.newPasswordTextBox.Coordinator;
			this.strCoordinatorNewPassword.Proxy = new StringProxy(
				this.SetValueNewPassword,
				this.GetValueNewPassword,
				null,
				null,
				this.GetCandidates);

			// 確認パスワード文字列
			this.strCoordinatorNewPassword2 = this.newPassword2TextBox.Coordinator;
			this.strCoordinatorNewPassword2.Proxy = new StringProxy(
				this.SetValueNewPassword2,
				this.GetValueNewPassword2,
				null,
				null,
				this.GetCandidates);

			// Strength display handler, attached in addition to the empty handler that
			// InitializeComponent puts on the same event.
			this.newPasswordTextBox.TextChanged += new System.EventHandler(this.NewPasswordTextBox_TextChanged);

			// 自前でメッセージを表示するために追加
			this.messageDialog = new DefaultMessenger();

            // Source of the NlsMessage strings that ChangePassword shows on failure.
            this.resources = new ResourceManager(typeof(ApplicationTestPasswordSettingDialog));
        }

		/// <summary>
		/// ダイアログオープン
		/// </summary>
		public void ShowGuiWsOperation(IApplicationTestProfile profile)
		{
			// Clears both the stored values and the visible boxes so each opening starts empty;
			// clearing a non-empty new box also fires the strength handler and redraws the stars.
			this.newPassword = string.Empty;
			this.newPassword2 = string.Empty;
			this.oldPassword = string.Empty;

			this.newPasswordTextBox.Text = string.Empty;
			this.newPassword2TextBox.Text = string.Empty;
			this.oldPasswordTextBox.Text = string.Empty;

			// タイトルを変更
			this.Text = "Change Password";

			// Blocks until the form closes; only the Cancel button carries a DialogResult, so
			// pressing OK alone does not close the dialog.
			ShowDialog();
		}

		/// <summary>
		/// Also reached by Enter, since buttonOK is the AcceptButton; closing after OK is left to
		/// whoever handles ClickedOk.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (null != ClickedOk)
			{
				ClickedOk(this, e);
			}
		}

		/// <summary>
		/// The DialogResult.Cancel on buttonCancel closes the modal dialog after this event, and
		/// Escape reaches here through CancelButton.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (null != ClickedCancel)
			{
				ClickedCancel(this, e);
			}
		}

		/// <summary>
		/// パスワード変更
		/// </summary>
		public bool ChangePassword(IApplicationTestProfile profile)
		{
			// Reset so that a box left empty yields string.Empty rather than a stale digest or
			// text left by a proxy setter.
			this.oldPassword = string.Empty;
			this.newPassword = string.Empty;
			this.newPassword2 = string.Empty;

			// Only non-empty text is hashed, so an empty old-password box compares string.Empty
			// against profile.Password.
			if (0 < this.oldPasswordTextBox.Text.Length)
			{
				this.oldPassword = ConvertMD5Hash(this.oldPasswordTextBox.Text);
			}
			if (0 < this.newPasswordTextBox.Text.Length)
			{
				this.newPassword = ConvertMD5Hash(this.newPasswordTextBox.Text);
			}
			if (0 < this.newPassword2TextBox.Text.Length)
			{
				this.newPassword2 = ConvertMD5Hash(this.newPassword2TextBox.Text);
			}

			// With overwrite set, the old password is not checked at all, which matches the
			// disabled old-password box.
			if (!this.overwrite)
			{
				if (this.oldPassword != profile.Password)			// 正規の比較
				{
					// 自前でダイアログを表示
					this.messageDialog.Notify(this.resources.GetString("ApplicationTestPasswordSettingOldPasswordError.NlsMessage"));
					return (false);

				}
			}

			// Compared as digests: equal texts give equal digests, and two empty boxes both stay
			// string.Empty and pass.
			if (this.newPassword != this.newPassword2)
			{
				// 自前でダイアログを表示
				this.messageDialog.Notify(this.resources.GetString("ApplicationTestPasswordSettingNewPasswordError.NlsMessage"));
				return (false);
			}

			// On this path newPassword holds the new digest, or string.Empty if the new box was
			// empty.
			return (true);
		}
		
		/// <summary>
		/// パスワードをHashに変換
		/// </summary>
		/// <param name="source">パスワードソース</param>
		/// <returns>Hashstring</returns>
		internal static string ConvertMD5Hash(string source)
		{
			// Stored digests only match input hashed from the same bytes, so the encoding must
			// stay Shift_JIS.
			byte[] sourceBytes = Encoding.GetEncoding("SHIFT_JIS").GetBytes(source);
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] md5Bytes = md5.ComputeHash(sourceBytes);

			StringBuilder md5Str = new StringBuilder();
			for (int i = 0; i < md5Bytes.Length; i++)
			{
				// Each of the 16 digest bytes becomes two lowercase hex digits, e.g. 0x0A gives
				// "0a", for a 32-character result.
				md5Str.Append(md5Bytes[i].ToString("x2"));
			}

			return md5Str.ToString();
		}

		private void oldPasswordTextBox_TextChanged(object sender, EventArgs e)
		{

		}

		private void newPasswordTextBox_TextChanged(object sender, EventArgs e)
		{

		}

		private void newPassword2TextBox_TextChanged(object sender, EventArgs e)
		{

		}

		protected override void OnLoad(EventArgs e)
		{
			// Raises Load, so ApplicationTestPasswordSettingDialog_Load runs before the messenger
			// is replaced below.
			base.OnLoad(e);

			// Replaces the owner-less messenger from the constructor with one built from this
			// form, which is the one ChangePassword uses after the form has loaded.
			this.messageDialog = new DefaultMessenger(this.FindForm(), true);

			// Applies the shared field-label styling to the three caption labels.
			FieldLabelTraits traits = new FieldLabelTraits();
			traits.ApplyTo(this.label1);
			traits.ApplyTo(this.label2);
			traits.ApplyTo(this.label3);
		}

		/// <summary>
		/// 指定テキストを旧パスワードに設定
		/// </summary>
		/// <param name="text"></param>
		private void SetValueOldPassword(string text)
		{
			this.oldPassword = text;
		}
		/// <summary>
		/// 旧パスワードを取得
		/// </summary>
		/// <returns></returns>
		private string GetValueOldPassword()
		{
			return this.oldPassword;
		}
		/// <summary>
		/// 指定テキストを新パスワードに設定
		/// </summary>
		/// <param name="text"></param>
		private void SetValueNewPassword(string text)
		{
			this.newPassword = text;
		}
		/// <summary>
		/// 新パスワードを取得
		/// </summary>
		/// <returns></returns>
		public string GetValueNewPassword()
		{
			// Public so a caller can read the stored new value; after a successful ChangePassword
			// this is the digest.
			return this.newPassword;
		}
		/// <summary>
		/// 指定テキストを確認パスワードに設定
		/// </summary>
		/// <param name="text"></param>
		private void SetValueNewPassword2(string text)
		{
			this.newPassword2 = text;
		}
		/// <summary>
		/// 確認パスワードを取得
		/// </summary>
		/// <returns></returns>
		private string GetValueNewPassword2()
		{
			return this.newPassword2;
		}
		/// <summary>
		/// 該当なし
		/// </summary>
		/// <returns></returns>
		private string[] GetCandidates()
		{
			// Used as the candidate source by all three proxies.
			return null;
		}

		/// <summary>
		/// Passwordの強度表示を実施する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NewPasswordTextBox_TextChanged(object sender, EventArgs e)
		{
			// Strength is judged on the plain text in the new box, not on its digest.
			int passWordStrength = UserAccountControl.JudgePasswordStrength(this.newPasswordTextBox.Text);

			// A strength of n fills the first n stars and clears the rest; e.g. 3 sets boxes 1 to
			// 3 and clears 4 and 5.
			switch (passWordStrength)
			{
				case 0:
					this.passwordScorePictureBox1.Image = null;
					this.passwordScorePictureBox2.Image = null;
					this.passwordScorePictureBox3.Image = null;
					this.passwordScorePictureBox4.Image = null;
					this.passwordScorePictureBox5.Image = null;
					return;
				case 1:
					this.passwordScorePictureBox1.Image = Resources.Star30x30;
					this.passwordScorePictureBox2.Image = null;
					this.passwordScorePictureBox3.Image = null;
					this.passwordScorePictureBox4.Image = null;
					this.passwordScorePictureBox5.Image = null;
					return;
				case 2:
					this.passwordScorePictureBox1.Image = Resources.Star30x30;
					this.passwordScorePictureBox2.Image = Resources.Star30x30;
					this.passwordScorePictureBox3.Image = null;
					this.passwordScorePictureBox4.Image = null;
					this.passwordScorePictureBox5.Image = null;
					return;
				case 3:
					this.passwordScorePictureBox1.Image = Resources.Star30x30;
					this.passwordScorePictureBox2.Image = Resources.Star30x30;
					this.passwordScorePictureBox3.Image = Resources.Star30x30;
					this.passwordScorePictureBox4.Image = null;
					this.passwordScorePictureBox5.Image = null;
					return;
				case 4:
					this.passwordScorePictureBox1.Image = Resources.Star30x30;
					this.passwordScorePictureBox2.Image = Resources.Star30x30;
					this.passwordScorePictureBox3.Image = Resources.Star30x30;
					this.passwordScorePictureBox4.Image = Resources.Star30x30;
					this.passwordScorePictureBox5.Image = null;
					return;
				case 5:
					this.passwordScorePictureBox1.Image = Resources.Star30x30;
					this.passwordScorePictureBox2.Image = Resources.Star30x30;
					this.passwordScorePictureBox3.Image = Resources.Star30x30;
					this.passwordScorePictureBox4.Image = Resources.Star30x30;
					this.passwordScorePictureBox5.Image = Resources.Star30x30;
					return;
				// Any value outside 0 to 5 clears every star, the same as 0.
				default:
					this.passwordScorePictureBox1.Image = null;
					this.passwordScorePictureBox2.Image = null;
					this.passwordScorePictureBox3.Image = null;
					this.passwordScorePictureBox4.Image = null;
					this.passwordScorePictureBox5.Image = null;
					return;
			}
		}

		/// <summary>
		/// 旧パスワード入力フィールドの 必要性を設定
		/// </summary>
		/// <param name="value">true :旧パスワードの入力不要</param>
		public void SetOverwrite(bool value)
		{
			// Call this before showing the dialog: the Load handler picks the focused box from the
			// Enabled state set here.
			this.overwrite = value;
			if(value)
			{
				this.oldPasswordTextBox.Enabled = false;
			}
			else
			{
				this.oldPasswordTextBox.Enabled = true;
			}
		}

		/// <summary>
		/// With overwrite set, the old box is disabled, so focus goes straight to the new-password
		/// box.
		/// </summary>
		private void ApplicationTestPasswordSettingDialog_Load(object sender, EventArgs e)
		{
			// 初期表示時に入力可能な最初のパスワード入力枠にフォーカスする
			this.ActiveControl = this.oldPasswordTextBox.Enabled ? this.oldPasswordTextBox : this.newPasswordTextBox;
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナのサポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.oldPasswordTextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.newPasswordTextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.label2 = new System.Windows.Forms.Label();
            this.newPassword2TextBox = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.label3 = new System.Windows.Forms.Label();
            this.passwordScorePictureBox5 = new System.Windows.Forms.PictureBox();
            this.passwordScorePictureBox4 = new System.Windows.Forms.PictureBox();
            this.passwordScorePictureBox3 = new System.Windows.Forms.PictureBox();
            this.passwordScorePictureBox2 = new System.Windows.Forms.PictureBox();
            this.passwordScorePictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(201, 258);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 32);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Location = new System.Drawing.Point(109, 258);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(86, 32);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Old Password :";
            // 
            // oldPasswordTextBox
            // 
            this.oldPasswordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.oldPasswordTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oldPasswordTextBox.Location = new System.Drawing.Point(7, 39);
            this.oldPasswordTextBox.Name = "oldPasswordTextBox";
            this.oldPasswordTextBox.PasswordChar = '\0';
            this.oldPasswordTextBox.ReadOnly = false;
            this.oldPasswordTextBox.Size = new System.Drawing.Size(280, 21);
            this.oldPasswordTextBox.TabIndex = 1;
            this.oldPasswordTextBox.TextChanged += new System.EventHandler(this.oldPasswordTextBox_TextChanged);
            // 
            // newPasswordTextBox
            // 
            this.newPasswordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.newPasswordTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newPasswordTextBox.Location = new System.Drawing.Point(7, 104);
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            this.newPasswordTextBox.PasswordChar = '\0';
            this.newPasswordTextBox.ReadOnly = false;
            this.newPasswordTextBox.Size = new System.Drawing.Size(280, 21);
            this.newPasswordTextBox.TabIndex = 2;
            this.newPasswordTextBox.TextChanged += new System.EventHandler(this.newPasswordTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "New Password :";
            // 
            // newPassword2TextBox
            // 
            this.newPassword2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.newPassword2TextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newPassword2TextBox.Location = new System.Drawing.Point(7, 167);
            this.newPassword2TextBox.Name = "newPassword2TextBox";
            this.newPassword2TextBox.PasswordChar = '\0';
            this.newPassword2TextBox.ReadOnly = false;
            this.newPassword2TextBox.Size = new System.Drawing.Size(280, 21);
            this.newPassword2TextBox.TabIndex = 3;
            this.newPassword2TextBox.TextChanged += new System.EventHandler(this.newPassword2TextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Retype New Password :";
            // 
            // passwordScorePictureBox5
            // 
            this.passwordScorePictureBox5.Location = new System.Drawing.Point(159, 205);
            this.passwordScorePictureBox5.Name = "passwordScorePictureBox5";
            this.passwordScorePictureBox5.Size = new System.Drawing.Size(30, 33);
            this.passwordScorePictureBox5.TabIndex = 25;
            this.passwordScorePictureBox5.TabStop = false;
            // 
            // passwordScorePictureBox4
            // 
            this.passwordScorePictureBox4.Location = new System.Drawing.Point(123, 205);
            this.passwordScorePictureBox4.Name = "passwordScorePictureBox4";
            this.passwordScorePictureBox4.Size = new System.Drawing.Size(30, 33);
            this.passwordScorePictureBox4.TabIndex = 26;
            this.passwordScorePictureBox4.TabStop = false;
            // 
            // passwordScorePictureBox3
            // 
            this.passwordScorePictureBox3.Location = new System.Drawing.Point(87, 205);
            this.passwordScorePictureBox3.Name = "passwordScorePictureBox3";
            this.passwordScorePictureBox3.Size = new System.Drawing.Size(30, 33);
            this.passwordScorePictureBox3.TabIndex = 24;
            this.passwordScorePictureBox3.TabStop = false;
            // 
            // passwordScorePictureBox2
            // 
            this.passwordScorePictureBox2.Location = new System.Drawing.Point(51, 205);
            this.passwordScorePictureBox2.Name = "passwordScorePictureBox2";
            this.passwordScorePictureBox2.Size = new System.Drawing.Size(30, 33);
            this.passwordScorePictureBox2.TabIndex = 22;
            this.passwordScorePictureBox2.TabStop = false;
            // 
            // passwordScorePictureBox1
            // 
            this.passwordScorePictureBox1.Location = new System.Drawing.Point(15, 205);
            this.passwordScorePictureBox1.Name = "passwordScorePictureBox1";
            this.passwordScorePictureBox1.Size = new System.Drawing.Size(30, 33);
            this.passwordScorePictureBox1.TabIndex = 23;
            this.passwordScorePictureBox1.TabStop = false;
            // 
            // ApplicationTestPasswordSettingDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(306, 302);
            this.Controls.Add(this.passwordScorePictureBox5);
            this.Controls.Add(this.passwordScorePictureBox4);
            this.Controls.Add(this.passwordScorePictureBox3);
            this.Controls.Add(this.passwordScorePictureBox2);
            this.Controls.Add(this.passwordScorePictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.newPassword2TextBox);
            this.Controls.Add(this.newPasswordTextBox);
            this.Controls.Add(this.oldPasswordTextBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationTestPasswordSettingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ApplicationTestPasswordSettingDialog";
            this.Load += new System.EventHandler(this.ApplicationTestPasswordSettingDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordScorePictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  選択されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The constructor wires the Coordinator of each of these fields to its proxy methods.
		/// </summary>
		private Agilent.B1500.GuiModels.TextBoxStringField oldPasswordTextBox;
		private Agilent.B1500.GuiModels.TextBoxStringField newPasswordTextBox;
		private Agilent.B1500.GuiModels.TextBoxStringField newPassword2TextBox;
		private System.Windows.Forms.PictureBox passwordScorePictureBox5;
		private System.Windows.Forms.PictureBox passwordScorePictureBox4;
		private System.Windows.Forms.PictureBox passwordScorePictureBox3;
		private System.Windows.Forms.PictureBox passwordScorePictureBox2;
		private System.Windows.Forms.PictureBox passwordScorePictureBox1;

		/// <summary>
		/// OKボタンを押したときのイベント
		/// </summary>
		internal event EventHandler ClickedOk;

		/// <summary>
		/// Cancelボタンを押したときのイベント
		/// </summary>
		internal event EventHandler ClickedCancel;
	}
}
