namespace MovieSaver
{
	partial class About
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
			this.label_Product = new System.Windows.Forms.Label();
			this.label_Version = new System.Windows.Forms.Label();
			this.label_Company = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Product
			// 
			this.label_Product.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label_Product.Location = new System.Drawing.Point(12, 12);
			this.label_Product.Name = "label_Product";
			this.label_Product.Size = new System.Drawing.Size(260, 20);
			// 
			// label_Version
			// 
			this.label_Version.Location = new System.Drawing.Point(12, 36);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(260, 20);
			// 
			// label_Company
			// 
			this.label_Company.Location = new System.Drawing.Point(12, 60);
			this.label_Company.Name = "label_Company";
			this.label_Company.Size = new System.Drawing.Size(260, 20);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(197, 88);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 25);
			// 
			// About
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(284, 125);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_Company);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.label_Product);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label label_Product;
		private System.Windows.Forms.Label label_Version;
		private System.Windows.Forms.Label label_Company;
		private System.Windows.Forms.Button button_OK;
	}
}
