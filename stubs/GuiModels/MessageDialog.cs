// Stand-in for the framework type GuiModels.MessageDialog: see README.md, "Stand-ins".
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
	/// <summary>
	/// The default messenger: a message box over the active form of the program. A call from a worker
	/// thread is shown on the form's own thread.
	/// </summary>
	public class MessageDialog : IMessenger
	{
		/// <summary>Creates the messenger.</summary>
		public MessageDialog()
		{
		}

		#region IMessenger members

		/// <summary>Shows a message.</summary>
		public void Notify(string message)
		{
			this.Show(message, "Message", this.MessageIcon);
		}

		/// <summary>Shows the message of an error.</summary>
		public void Notify(Exception exception)
		{
			this.Show(exception.Message, "Error", MessageBoxIcon.Error);
		}

		/// <summary>Shows a message under a caption.</summary>
		public void Notify(string message, string caption)
		{
			this.Show(message, caption, this.MessageIcon);
		}

		#endregion

		#region Protected members

		/// <summary>The form the message boxes belong to: the active form, else the first open one, else none.</summary>
		protected virtual Form Owner
		{
			get
			{
				Form owner = Form.ActiveForm;
				if (owner == null && Application.OpenForms.Count > 0)
				{
					owner = Application.OpenForms[0];
				}
				return owner;
			}
		}

		/// <summary>The icon of a message that is no error.</summary>
		protected virtual MessageBoxIcon MessageIcon
		{
			get { return MessageBoxIcon.Information; }
		}

		/// <summary>Shows a modal message box over <see cref="Owner"/>, on the owner's thread.</summary>
		protected void Show(string message, string caption, MessageBoxIcon icon)
		{
			Form owner = this.Owner;
			if (owner != null && !owner.IsDisposed && owner.InvokeRequired)
			{
				owner.Invoke(new MethodInvoker(delegate { MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, icon); }));
			}
			else if (owner != null && !owner.IsDisposed)
			{
				MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, icon);
			}
			else
			{
				MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
			}
		}

		#endregion
	}
}
