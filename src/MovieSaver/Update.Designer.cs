namespace MovieSaver
{
	partial class Update
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Text = new System.Windows.Forms.Label();
			this.label_Link = new System.Windows.Forms.Label();
			this.button_Yes = new System.Windows.Forms.Button();
			this.button_No = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Text
			// 
			this.label_Text.Location = new System.Drawing.Point(12, 12);
			this.label_Text.Name = "label_Text";
			this.label_Text.Size = new System.Drawing.Size(352, 48);
			// 
			// label_Link
			// 
			this.label_Link.ForeColor = System.Drawing.Color.Blue;
			this.label_Link.Location = new System.Drawing.Point(12, 64);
			this.label_Link.Name = "label_Link";
			this.label_Link.Size = new System.Drawing.Size(352, 20);
			// 
			// button_Yes
			// 
			this.button_Yes.Location = new System.Drawing.Point(196, 96);
			this.button_Yes.Name = "button_Yes";
			this.button_Yes.Size = new System.Drawing.Size(80, 25);
			this.button_Yes.Click += new System.EventHandler(this.button_Yes_Click);
			// 
			// button_No
			// 
			this.button_No.Location = new System.Drawing.Point(284, 96);
			this.button_No.Name = "button_No";
			this.button_No.Size = new System.Drawing.Size(80, 25);
			this.button_No.Click += new System.EventHandler(this.button_No_Click);
			// 
			// Update
			// 
			this.AcceptButton = this.button_Yes;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.button_No;
			this.ClientSize = new System.Drawing.Size(376, 133);
			this.Controls.Add(this.button_No);
			this.Controls.Add(this.button_Yes);
			this.Controls.Add(this.label_Link);
			this.Controls.Add(this.label_Text);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Update";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label label_Text;
		private System.Windows.Forms.Label label_Link;
		private System.Windows.Forms.Button button_Yes;
		private System.Windows.Forms.Button button_No;
	}
}
