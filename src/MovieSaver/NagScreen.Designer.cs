namespace MovieSaver
{
    partial class NagScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NagScreen));
            this.textBox_KeyBoxOne = new System.Windows.Forms.TextBox();
            this.textBox_KeyBoxThree = new System.Windows.Forms.TextBox();
            this.textBox_KeyBoxFive = new System.Windows.Forms.TextBox();
            this.textBox_KeyBoxFour = new System.Windows.Forms.TextBox();
            this.button_CheckKey = new System.Windows.Forms.Button();
            this.button_ContinueTrial = new System.Windows.Forms.Button();
            this.button_PasteFromClipboard = new System.Windows.Forms.Button();
            this.button_Quit = new System.Windows.Forms.Button();
            this.pic_TrialTimeBar = new System.Windows.Forms.PictureBox();
            this.pic_TrialTimeBackgound = new System.Windows.Forms.PictureBox();
            this.textBox_KeyBoxTwo = new System.Windows.Forms.TextBox();
            this.button_Register = new System.Windows.Forms.Button();
            this.label_DemoInfo = new System.Windows.Forms.Label();
            this.label_SerialNeeded = new System.Windows.Forms.Label();
            this.label_BuyOrEnter = new System.Windows.Forms.Label();
            this.label_RemainingDaysText = new System.Windows.Forms.Label();
            this.label_NumberOfDays = new System.Windows.Forms.Label();
            this.button_EnterKey = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_ClickRegister = new System.Windows.Forms.Label();
            this.pictureBox_BoxShot = new System.Windows.Forms.PictureBox();
            this.button_RegisteredTrial = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TrialTimeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TrialTimeBackgound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BoxShot)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_KeyBoxOne
            // 
            resources.ApplyResources(this.textBox_KeyBoxOne, "textBox_KeyBoxOne");
            this.textBox_KeyBoxOne.Name = "textBox_KeyBoxOne";
            this.textBox_KeyBoxOne.TextChanged += new System.EventHandler(this.textBox_KeyBoxOne_TextChanged);
            // 
            // textBox_KeyBoxThree
            // 
            resources.ApplyResources(this.textBox_KeyBoxThree, "textBox_KeyBoxThree");
            this.textBox_KeyBoxThree.Name = "textBox_KeyBoxThree";
            this.textBox_KeyBoxThree.TextChanged += new System.EventHandler(this.textBox_KeyBoxThree_TextChanged);
            // 
            // textBox_KeyBoxFive
            // 
            resources.ApplyResources(this.textBox_KeyBoxFive, "textBox_KeyBoxFive");
            this.textBox_KeyBoxFive.Name = "textBox_KeyBoxFive";
            this.textBox_KeyBoxFive.TextChanged += new System.EventHandler(this.textBox_KeyBoxFive_TextChanged);
            // 
            // textBox_KeyBoxFour
            // 
            resources.ApplyResources(this.textBox_KeyBoxFour, "textBox_KeyBoxFour");
            this.textBox_KeyBoxFour.Name = "textBox_KeyBoxFour";
            this.textBox_KeyBoxFour.TextChanged += new System.EventHandler(this.textBox_KeyBoxFour_TextChanged);
            // 
            // button_CheckKey
            // 
            this.button_CheckKey.BackColor = System.Drawing.Color.Transparent;
            this.button_CheckKey.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_CheckKey.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_CheckKey.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_CheckKey, "button_CheckKey");
            this.button_CheckKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_CheckKey.Name = "button_CheckKey";
            this.button_CheckKey.UseVisualStyleBackColor = false;
            this.button_CheckKey.Click += new System.EventHandler(this.button_CheckKey_Click);
            // 
            // button_ContinueTrial
            // 
            this.button_ContinueTrial.BackColor = System.Drawing.Color.Transparent;
            this.button_ContinueTrial.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_ContinueTrial.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_ContinueTrial.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_ContinueTrial, "button_ContinueTrial");
            this.button_ContinueTrial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_ContinueTrial.Name = "button_ContinueTrial";
            this.button_ContinueTrial.UseVisualStyleBackColor = false;
            this.button_ContinueTrial.Click += new System.EventHandler(this.button_ContinueTrial_Click);
            // 
            // button_PasteFromClipboard
            // 
            this.button_PasteFromClipboard.BackColor = System.Drawing.Color.Transparent;
            this.button_PasteFromClipboard.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_PasteFromClipboard.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_PasteFromClipboard.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_PasteFromClipboard, "button_PasteFromClipboard");
            this.button_PasteFromClipboard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_PasteFromClipboard.Name = "button_PasteFromClipboard";
            this.button_PasteFromClipboard.UseVisualStyleBackColor = false;
            this.button_PasteFromClipboard.Click += new System.EventHandler(this.button_PasteFromClipboard_Click);
            // 
            // button_Quit
            // 
            this.button_Quit.BackColor = System.Drawing.Color.Transparent;
            this.button_Quit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Quit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_Quit.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_Quit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_Quit, "button_Quit");
            this.button_Quit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_Quit.Name = "button_Quit";
            this.button_Quit.UseVisualStyleBackColor = false;
            this.button_Quit.Click += new System.EventHandler(this.button_Quit_Click);
            // 
            // pic_TrialTimeBar
            // 
            resources.ApplyResources(this.pic_TrialTimeBar, "pic_TrialTimeBar");
            this.pic_TrialTimeBar.Image = global::MovieSaver.Properties.Resources.nag_bar_red;
            this.pic_TrialTimeBar.Name = "pic_TrialTimeBar";
            this.pic_TrialTimeBar.TabStop = false;
            // 
            // pic_TrialTimeBackgound
            // 
            this.pic_TrialTimeBackgound.Image = global::MovieSaver.Properties.Resources.nag_bar_grey;
            resources.ApplyResources(this.pic_TrialTimeBackgound, "pic_TrialTimeBackgound");
            this.pic_TrialTimeBackgound.Name = "pic_TrialTimeBackgound";
            this.pic_TrialTimeBackgound.TabStop = false;
            // 
            // textBox_KeyBoxTwo
            // 
            resources.ApplyResources(this.textBox_KeyBoxTwo, "textBox_KeyBoxTwo");
            this.textBox_KeyBoxTwo.Name = "textBox_KeyBoxTwo";
            this.textBox_KeyBoxTwo.TextChanged += new System.EventHandler(this.textBox_KeyBoxTwo_TextChanged);
            // 
            // button_Register
            // 
            this.button_Register.BackColor = System.Drawing.Color.Transparent;
            this.button_Register.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_Register.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_Register.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_Register, "button_Register");
            this.button_Register.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_Register.Name = "button_Register";
            this.button_Register.UseVisualStyleBackColor = false;
            this.button_Register.Click += new System.EventHandler(this.button_Register_Click);
            // 
            // label_DemoInfo
            // 
            this.label_DemoInfo.BackColor = System.Drawing.Color.Transparent;
            this.label_DemoInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this.label_DemoInfo, "label_DemoInfo");
            this.label_DemoInfo.Name = "label_DemoInfo";
            // 
            // label_SerialNeeded
            // 
            this.label_SerialNeeded.BackColor = System.Drawing.Color.Transparent;
            this.label_SerialNeeded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this.label_SerialNeeded, "label_SerialNeeded");
            this.label_SerialNeeded.Name = "label_SerialNeeded";
            // 
            // label_BuyOrEnter
            // 
            this.label_BuyOrEnter.BackColor = System.Drawing.Color.Transparent;
            this.label_BuyOrEnter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this.label_BuyOrEnter, "label_BuyOrEnter");
            this.label_BuyOrEnter.Name = "label_BuyOrEnter";
            // 
            // label_RemainingDaysText
            // 
            resources.ApplyResources(this.label_RemainingDaysText, "label_RemainingDaysText");
            this.label_RemainingDaysText.BackColor = System.Drawing.Color.Transparent;
            this.label_RemainingDaysText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.label_RemainingDaysText.Name = "label_RemainingDaysText";
            // 
            // label_NumberOfDays
            // 
            resources.ApplyResources(this.label_NumberOfDays, "label_NumberOfDays");
            this.label_NumberOfDays.BackColor = System.Drawing.Color.Transparent;
            this.label_NumberOfDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.label_NumberOfDays.Name = "label_NumberOfDays";
            // 
            // button_EnterKey
            // 
            this.button_EnterKey.BackColor = System.Drawing.Color.Transparent;
            this.button_EnterKey.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_EnterKey.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_EnterKey.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_EnterKey, "button_EnterKey");
            this.button_EnterKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_EnterKey.Name = "button_EnterKey";
            this.button_EnterKey.UseVisualStyleBackColor = false;
            this.button_EnterKey.Click += new System.EventHandler(this.button_EnterKey_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.button_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_ClickRegister
            // 
            this.label_ClickRegister.BackColor = System.Drawing.Color.Transparent;
            this.label_ClickRegister.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            resources.ApplyResources(this.label_ClickRegister, "label_ClickRegister");
            this.label_ClickRegister.Name = "label_ClickRegister";
            // 
            // pictureBox_BoxShot
            // 
            this.pictureBox_BoxShot.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_BoxShot.Image = global::MovieSaver.Properties.Resources.moviesaver2box;
            resources.ApplyResources(this.pictureBox_BoxShot, "pictureBox_BoxShot");
            this.pictureBox_BoxShot.Name = "pictureBox_BoxShot";
            this.pictureBox_BoxShot.TabStop = false;
            // 
            // button_RegisteredTrial
            // 
            this.button_RegisteredTrial.BackColor = System.Drawing.Color.Transparent;
            this.button_RegisteredTrial.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_RegisteredTrial.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button_RegisteredTrial.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.AppWorkspace;
            resources.ApplyResources(this.button_RegisteredTrial, "button_RegisteredTrial");
            this.button_RegisteredTrial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(223)))), ((int)(((byte)(223)))));
            this.button_RegisteredTrial.Name = "button_RegisteredTrial";
            this.button_RegisteredTrial.UseVisualStyleBackColor = false;
            this.button_RegisteredTrial.Click += new System.EventHandler(this.button_RegisteredTrial_Click);
            // 
            // NagScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MovieSaver.Properties.Resources.purebackground;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.button_Quit);
            this.Controls.Add(this.button_ContinueTrial);
            this.Controls.Add(this.label_NumberOfDays);
            this.Controls.Add(this.label_RemainingDaysText);
            this.Controls.Add(this.label_BuyOrEnter);
            this.Controls.Add(this.label_SerialNeeded);
            this.Controls.Add(this.button_RegisteredTrial);
            this.Controls.Add(this.pic_TrialTimeBar);
            this.Controls.Add(this.pic_TrialTimeBackgound);
            this.Controls.Add(this.label_DemoInfo);
            this.Controls.Add(this.pictureBox_BoxShot);
            this.Controls.Add(this.label_ClickRegister);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_EnterKey);
            this.Controls.Add(this.button_Register);
            this.Controls.Add(this.button_PasteFromClipboard);
            this.Controls.Add(this.button_CheckKey);
            this.Controls.Add(this.textBox_KeyBoxFour);
            this.Controls.Add(this.textBox_KeyBoxFive);
            this.Controls.Add(this.textBox_KeyBoxThree);
            this.Controls.Add(this.textBox_KeyBoxTwo);
            this.Controls.Add(this.textBox_KeyBoxOne);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NagScreen";
            ((System.ComponentModel.ISupportInitialize)(this.pic_TrialTimeBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TrialTimeBackgound)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BoxShot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox textBox_KeyBoxOne;
        private System.Windows.Forms.TextBox textBox_KeyBoxThree;
        private System.Windows.Forms.TextBox textBox_KeyBoxFive;
        private System.Windows.Forms.TextBox textBox_KeyBoxFour;
        private System.Windows.Forms.Button button_CheckKey;
        private System.Windows.Forms.Button button_ContinueTrial;
        private System.Windows.Forms.Button button_PasteFromClipboard;
        private System.Windows.Forms.PictureBox pic_TrialTimeBackgound;
        private System.Windows.Forms.PictureBox pic_TrialTimeBar;
        private System.Windows.Forms.Button button_Quit;
        private System.Windows.Forms.TextBox textBox_KeyBoxTwo;
        private System.Windows.Forms.Button button_Register;
        private System.Windows.Forms.Label label_DemoInfo;
        private System.Windows.Forms.Label label_SerialNeeded;
        private System.Windows.Forms.Label label_BuyOrEnter;
        private System.Windows.Forms.Label label_RemainingDaysText;
        private System.Windows.Forms.Label label_NumberOfDays;
        private System.Windows.Forms.Button button_EnterKey;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_ClickRegister;
        private System.Windows.Forms.PictureBox pictureBox_BoxShot;
        private System.Windows.Forms.Button button_RegisteredTrial;
    }
}
