/*
 * Show sets the caption, text and icon, rebuilds the button row for the requested
 * MessageBoxButtons, then blocks in ShowDialog until a button or the close box ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MovieSaver
{
	/// <summary>
	/// The program's message box. Its buttons are captioned in the program's language from
	/// WinFormStrings, and each closes the dialog with its DialogResult.
	/// </summary>
	public partial class MessageForm : Form
	{
		public MessageForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Closing through the title bar returns Cancel, even when only OK is shown.
		/// </summary>
		public DialogResult Show(IWin32Window owner, string sText, string sCaption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			this.Text = sCaption;
			label_Message.Text = sText;
			pictureBox_Icon.Image = GetIconImage(icon);

			// The panel flows right to left, so the buttons are added from the right.
			panel_Buttons.Controls.Clear();
			switch (buttons)
			{
				// For YesNoCancel the adds run Cancel, No, Yes, so the buttons read Yes, No,
				// Cancel from left to right.
				case MessageBoxButtons.OKCancel:
					AddButton(WinFormStrings.TXT_FORM_CANCEL, DialogResult.Cancel);
					AddButton(WinFormStrings.TXT_FORM_OK, DialogResult.OK);
					break;
				case MessageBoxButtons.YesNo:
					AddButton(WinFormStrings.TXT_FORM_NO, DialogResult.No);
					AddButton(WinFormStrings.TXT_FORM_YES, DialogResult.Yes);
					break;
				case MessageBoxButtons.YesNoCancel:
					AddButton(WinFormStrings.TXT_FORM_CANCEL, DialogResult.Cancel);
					AddButton(WinFormStrings.TXT_FORM_NO, DialogResult.No);
					AddButton(WinFormStrings.TXT_FORM_YES, DialogResult.Yes);
					break;
				case MessageBoxButtons.RetryCancel:
					AddButton(WinFormStrings.TXT_FORM_CANCEL, DialogResult.Cancel);
					AddButton(WinFormStrings.TXT_FORM_RETRY, DialogResult.Retry);
					break;
				// Covers OK and every other value, such as AbortRetryIgnore, which also gets a
				// single OK.
				default:
					AddButton(WinFormStrings.TXT_FORM_OK, DialogResult.OK);
					break;
			}
			return this.ShowDialog(owner);
		}

		private void AddButton(string sText, DialogResult result)
		{
			Button oButton = new Button();
			oButton.Text = sText;
			oButton.DialogResult = result;
			panel_Buttons.Controls.Add(oButton);
		}

		/// <summary>
		/// None returns null, which leaves the picture box empty; Hand and Stop equal Error,
		/// Exclamation equals Warning and Asterisk equals Information, so they take those cases.
		/// </summary>
		private static Image GetIconImage(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error:
					return SystemIcons.Error.ToBitmap();
				case MessageBoxIcon.Warning:
					return SystemIcons.Warning.ToBitmap();
				case MessageBoxIcon.Information:
					return SystemIcons.Information.ToBitmap();
				case MessageBoxIcon.Question:
					return SystemIcons.Question.ToBitmap();
				default:
					return null;
			}
		}
	}
}
