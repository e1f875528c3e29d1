namespace MovieSaver
{
	partial class Splash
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
			this.pictureBox_BoxShot = new System.Windows.Forms.PictureBox();
			this.label_Title = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_BoxShot)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox_BoxShot
			// 
			this.pictureBox_BoxShot.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox_BoxShot.Image = global::MovieSaver.Properties.Resources.moviesaver2box;
			this.pictureBox_BoxShot.Location = new System.Drawing.Point(16, 16);
			this.pictureBox_BoxShot.Name = "pictureBox_BoxShot";
			this.pictureBox_BoxShot.Size = new System.Drawing.Size(120, 150);
			this.pictureBox_BoxShot.TabStop = false;
			// 
			// label_Title
			// 
			this.label_Title.BackColor = System.Drawing.Color.Transparent;
			this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
			this.label_Title.ForeColor = System.Drawing.Color.White;
			this.label_Title.Location = new System.Drawing.Point(152, 72);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(200, 32);
			this.label_Title.Text = "Movie Saver 2.0";
			// 
			// Splash
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = global::MovieSaver.Properties.Resources.purebackground;
			this.ClientSize = new System.Drawing.Size(368, 182);
			this.Controls.Add(this.label_Title);
			this.Controls.Add(this.pictureBox_BoxShot);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_BoxShot)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox_BoxShot;
		private System.Windows.Forms.Label label_Title;
	}
}
