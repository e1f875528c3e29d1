using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MovieSaver
{
	/// <summary>
	/// Offers a new version of the program. The caller fills the Up fields and calls UpdateLoad
	/// before it shows the dialog.
	/// </summary>
	public partial class Update : Form
	{
		public string UpTitle = "";
		public string UpText = "";
		public string UpLink = "";
		public string UpBtnYes = "";
		public string UpBtnNo = "";

		public Update()
		{
			InitializeComponent();
		}

		public void UpdateLoad()
		{
			this.Text = UpTitle;
			label_Text.Text = UpText;
			label_Link.Text = UpLink;
			button_Yes.Text = UpBtnYes;
			button_No.Text = UpBtnNo;
		}

		private void button_Yes_Click(object sender, EventArgs e)
		{
			Process oProcess = new Process();
			oProcess.StartInfo.FileName = UpLink;
			try
			{
				oProcess.Start();
			}
			catch
			{
				// do nothing
			}
			this.Close();
		}

		private void button_No_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
