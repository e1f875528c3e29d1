/*
 * Shows the trial state, lets the user continue, quit or open an order page, and takes a
 * registration key in five six-character boxes, typed or pasted from the clipboard. The
 * constructor reads the remaining trial days from the registration object, sets the days label and
 * the length of the red bar, scales two dialog heights, and opens the short layout. Enter key
 * grows the form and shows the entry boxes; Check joins the boxes into a dashed serial and passes
 * it to the registration object, whose returned number must match today's date before Register is
 * shown. Register repeats that date test on the number returned by registration and closes the
 * dialog with OK when it passes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EMRegSysLib;

namespace MovieSaver
{
    public partial class NagScreen : Form
    {
        /// <summary>
        /// Length of the trial in days; passed to the registration object and used as the
        /// denominator of the trial bar fraction.
        /// </summary>
        private const int c_nDemoPeriod = 7;
        /// <summary>
        /// Form heights at the default font, without and with the key entry controls; the
        /// constructor scales both when the laid-out form is taller than 377.
        /// </summary>
        private const int m_nRegularHeightWithoutTextBoxes = 283;
        private const int m_nRegularHeightWithTextBoxes = 377;

        /// <summary>
        /// Localized message strings, looked up by key such as TXT_FORM_INVALIDKEY.
        /// </summary>
        private System.Resources.ResourceManager resources = new System.Resources.ResourceManager("MovieSaver.WinFormStrings", typeof(NagScreen).Assembly);

        /// <summary>
        /// Every key check and registration goes through this object, supplied by the caller.
        /// </summary>
        private IEMRegSys m_oRegSys;
        /// <summary>
        /// Heights actually applied when switching layouts, fixed once in the constructor after any
        /// scaling.
        /// </summary>
        private int m_nDialogHeightWithoutTextBoxes;
        private int m_nDialogHeightWithTextBoxes;
        private string m_sTitle;
        private string m_sProductName;
        /// <summary>
        /// Built by Check and passed by ref, so the registration object may rewrite it; Register
        /// reuses it, which is why Register is only shown after Check passes.
        /// </summary>
        private string m_sSerial;

        private MessageForm messageBox = new MessageForm();
        private FormMovieSaver m_mainForm;

        public NagScreen(IEMRegSys oRegSys, FormMovieSaver mainForm)
        {
            m_mainForm = mainForm;

            // center the dialog in the parent form
            StartPosition = FormStartPosition.CenterParent;

            // Must run before the code below, which writes to the controls it creates.
            InitializeComponent();

            m_oRegSys = oRegSys;

            // A value of zero or less takes the expired branch.
            int nDays = oRegSys.GetRemainingDemoDaysEx(c_nDemoPeriod);

            if (nDays > 0)
            {
                label_DemoInfo.Text = resources.GetString("TXT_FORM_RUNNINGDEMO");
                label_NumberOfDays.Text = nDays.ToString();
                // The bar fills the grey background less 2 pixels of border, in proportion to days
                // left. Example: 3 days with a 202-pixel background gives 3/7 * 200 = 85.7,
                // truncated to 85.
                pic_TrialTimeBar.Width = (int)(((float)nDays / (float)c_nDemoPeriod) * (float)(pic_TrialTimeBackgound.Width - 2));
                // Places the day count right after the text label.
                label_NumberOfDays.Left = label_RemainingDaysText.Right;
            }
            else
            {
                label_DemoInfo.Text = resources.GetString("TXT_FORM_DEMOEXPIRED");
                pic_TrialTimeBar.Width = 0;
                label_NumberOfDays.Visible = false;
                label_RemainingDaysText.Text = resources.GetString("TXT_FORM_DEMOPERIODEXPIRED");
                // Once expired, the only ways out are Quit or registering.
                button_ContinueTrial.Enabled = false;
            }

            // A form taller than the default means a larger font scaled the layout, so both
            // heights get the same factor. Example: height 471 gives factor 471/377 = 1.249, so
            // 471 with the boxes and 283 * 1.249 = 353.6, rounded to 354, without.
            if (this.Height > m_nRegularHeightWithTextBoxes)
            {  // the font is bigger
                float fFacor = (float)this.Height / m_nRegularHeightWithTextBoxes;
                m_nDialogHeightWithTextBoxes = (int)Math.Round(m_nRegularHeightWithTextBoxes * fFacor);
                m_nDialogHeightWithoutTextBoxes = (int)Math.Round(m_nRegularHeightWithoutTextBoxes * fFacor);
            }
            else
            {
                m_nDialogHeightWithTextBoxes = m_nRegularHeightWithTextBoxes;
                m_nDialogHeightWithoutTextBoxes = m_nRegularHeightWithoutTextBoxes;
            }
            // The dialog opens in the short layout; Enter key switches to the taller one.
            this.Height = m_nDialogHeightWithoutTextBoxes;

            // get the current product name
            System.Reflection.AssemblyTitleAttribute oTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
            // The title names the registry subkey read for the order page; the product name is the
            // caption of every message box.
            m_sTitle = oTitle.Title;
            AssemblyProductAttribute oProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
            m_sProductName = oProduct.Product;
        }

        /// <summary>
        /// hideEnterKeyControls also hides Cancel and the prompt, so these are shown again after
        /// it.
        /// </summary>
        private void showRegisterButton()
        {
            this.hideEnterKeyControls();
            label_ClickRegister.Show();
            button_Cancel.Show();
            button_Register.Show();
        }

        /// <summary>
        /// Enter key is hidden here because it is the button that opens these controls.
        /// </summary>
        private void showEnterKeyControls()
        { // all controls to enter the key are shown
            textBox_KeyBoxOne.Show();
            textBox_KeyBoxTwo.Show();
            textBox_KeyBoxThree.Show();
            textBox_KeyBoxFour.Show();
            textBox_KeyBoxFive.Show();
            button_CheckKey.Show();
            button_PasteFromClipboard.Show();
            button_EnterKey.Hide();
            button_Cancel.Show();
        }

        /// <summary>
        /// Also hides Register and its prompt, so one call clears both the entry stage and the
        /// register stage.
        /// </summary>
        private void hideEnterKeyControls()
        { // all controls to enter the key are hidden
            textBox_KeyBoxOne.Hide();
            textBox_KeyBoxTwo.Hide();
            textBox_KeyBoxThree.Hide();
            textBox_KeyBoxFour.Hide();
            textBox_KeyBoxFive.Hide();
            button_CheckKey.Hide();
            button_Register.Hide();
            button_Cancel.Hide();
            button_PasteFromClipboard.Hide();
            label_ClickRegister.Hide();
        }

        /// <summary>
        /// Any exception from starting the process is ignored and the dialog stays open.
        /// </summary>
        private void goToWebPage(string WebUrl)
        {
            System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
            oProcess.StartInfo.FileName = WebUrl;
            try
            {
                oProcess.Start();
            }
            catch
            {
                // do nothing
            }
        }

        /// <summary>
        /// Trims non-letter, non-digit characters from both ends, then splits the text into the
        /// five boxes: text with a dash must be exactly 34 characters, text without one must be
        /// exactly 30, and anything else shows the invalid format message.
        /// </summary>
        private void button_PasteFromClipboard_Click(object sender, EventArgs e)
        {
            string sClipboardText = Clipboard.GetText();  // get the key or serial from the clipboard

            // delete all non-alpha-numeric characters at the end and at the beginning of the string
            // delete all non-alpha-numeric characters at the beginning of the string
            for (int i = 0; i < sClipboardText.Length; i++)
            {
                // At the first letter or digit the leading junk is cut and i is set to the length,
                // ending the loop.
                if (Char.IsLetterOrDigit(sClipboardText, i))
                {
                    sClipboardText = sClipboardText.Remove(0, i);
                    i = sClipboardText.Length;
                }
            }
            // delete all non-alpha-numeric characters at the end of the string
            for (int i = sClipboardText.Length - 1; i >= 0; i--)
            {
                // At the last letter or digit anything after it is cut; setting i to 0 lets the
                // decrement end the loop.
                if (Char.IsLetterOrDigit(sClipboardText, i))
                {
                    if (sClipboardText.Length > i + 1)
                    {
                        sClipboardText = sClipboardText.Remove(i + 1);
                    }
                    i = 0;
                }
            }

            if (sClipboardText.Contains("-"))
            { // the user pasted the serial
                try
                {
                    // 34 is five six-character groups plus four dashes.
                    if (sClipboardText.Length != 34)
                    {
                        messageBox.Show(this, resources.GetString("TXT_FORM_INVALIDSERIALFORMAT"), m_sProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                    }
                    // Each step takes the text before the next dash, then drops 7 characters, six
                    // plus the dash. Example: "AAAAAA-BBBBBB-..." puts "AAAAAA" in box one and
                    // leaves "BBBBBB-...". If no dash is left, IndexOf gives -1, Remove throws,
                    // and the catch reports the format error.
                    textBox_KeyBoxOne.Text = sClipboardText.Remove(sClipboardText.IndexOf("-"));
                    sClipboardText = sClipboardText.Remove(0, 7);
                    textBox_KeyBoxTwo.Text = sClipboardText.Remove(sClipboardText.IndexOf("-"));
                    sClipboardText = sClipboardText.Remove(0, 7);
                    textBox_KeyBoxThree.Text = sClipboardText.Remove(sClipboardText.IndexOf("-"));
                    sClipboardText = sClipboardText.Remove(0, 7);
                    textBox_KeyBoxFour.Text = sClipboardText.Remove(sClipboardText.IndexOf("-"));
                    sClipboardText = sClipboardText.Remove(0, 7);
                    textBox_KeyBoxFive.Text = sClipboardText;
                }
                catch
                { // could not convert the serial
                    messageBox.Show(this, resources.GetString("TXT_FORM_INVALIDSERIALFORMAT"), m_sProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (sClipboardText.Length == 30)
            { // we have a key in the clipboard
                try
                {
                    // Without dashes the 30 characters are cut into fixed six-character slices.
                    textBox_KeyBoxOne.Text = sClipboardText.Remove(6);
                    sClipboardText = sClipboardText.Remove(0, 6);
                    textBox_KeyBoxTwo.Text = sClipboardText.Remove(6);
                    sClipboardText = sClipboardText.Remove(0, 6);
                    textBox_KeyBoxThree.Text = sClipboardText.Remove(6);
                    sClipboardText = sClipboardText.Remove(0, 6);
                    textBox_KeyBoxFour.Text = sClipboardText.Remove(6);
                    sClipboardText = sClipboardText.Remove(0, 6);
                    textBox_KeyBoxFive.Text = sClipboardText;
                }
                catch
                { // could not convert the serial
                    messageBox.Show(this, resources.GetString("TXT_FORM_INVALIDSERIALFORMAT"), m_sProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {  // invalid serial
                messageBox.Show(this, resources.GetString("TXT_FORM_INVALIDSERIALFORMAT"), m_sProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each box moves focus on when it holds exactly six characters; longer text is cut to six,
        /// and that assignment raises TextChanged again with length six.
        /// </summary>
        private void textBox_KeyBoxOne_TextChanged(object sender, EventArgs e)
        {
            if (textBox_KeyBoxOne.Text.Length == 6)
                textBox_KeyBoxTwo.Focus();
            if (textBox_KeyBoxOne.Text.Length > 6)
            {
                textBox_KeyBoxOne.Text = textBox_KeyBoxOne.Text.Remove(6);
                textBox_KeyBoxTwo.Focus();
            }
        }

        private void textBox_KeyBoxTwo_TextChanged(object sender, EventArgs e)
        {
            if (textBox_KeyBoxTwo.Text.Length == 6)
                textBox_KeyBoxThree.Focus();
            if (textBox_KeyBoxTwo.Text.Length > 6)
            {
                textBox_KeyBoxTwo.Text = textBox_KeyBoxTwo.Text.Remove(6);
                textBox_KeyBoxThree.Focus();
            }
        }

        private void textBox_KeyBoxThree_TextChanged(object sender, EventArgs e)
        {
            if (textBox_KeyBoxThree.Text.Length == 6)
                textBox_KeyBoxFour.Focus();
            if (textBox_KeyBoxThree.Text.Length > 6)
            {
                textBox_KeyBoxThree.Text = textBox_KeyBoxThree.Text.Remove(6);
                textBox_KeyBoxFour.Focus();
            }
        }

        private void textBox_KeyBoxFour_TextChanged(object sender, EventArgs e)
        {
            if (textBox_KeyBoxFour.Text.Length == 6)
                textBox_KeyBoxFive.Focus();
            if (textBox_KeyBoxFour.Text.Length > 6)
            {
                textBox_KeyBoxFour.Text = textBox_KeyBoxFour.Text.Remove(6);
                textBox_KeyBoxFive.Focus();
            }
        }

        private void textBox_KeyBoxFive_TextChanged(object sender, EventArgs e)
        {
            // The last box hands focus to Check instead of another box.
            if (textBox_KeyBoxFive.Text.Length == 6)
                button_CheckKey.Focus();
            if (textBox_KeyBoxFive.Text.Length > 6)
            {
                textBox_KeyBoxFive.Text = textBox_KeyBoxFive.Text.Remove(6);
                button_CheckKey.Focus();
            }
        }

        private void button_CheckKey_Click(object sender, EventArgs e)
        {
            // Rebuilds the same 34-character dashed form that pasting accepts.
            m_sSerial = textBox_KeyBoxOne.Text + "-" + textBox_KeyBoxTwo.Text + "-" + textBox_KeyBoxThree.Text + "-" + textBox_KeyBoxFour.Text + "-" + textBox_KeyBoxFive.Text;

            double dWinkey = m_oRegSys.CheckKey(ref m_sSerial);

            DateTime oToday = System.DateTime.Now;
            // Passes only when the integer part mod 100 equals today's day, the integer part
            // divided by 1000 mod 100 equals the month, and the first four fractional digits minus
            // 456 equal the year, all read from the local clock.
            if ((int)dWinkey % 100 == oToday.Day &&
                (int)(dWinkey / 1000) % 100 == oToday.Month &&
                ((int)((dWinkey % 1) * 10000) % 10000 - 456) == oToday.Year)
            { // winkey is correct
                showRegisterButton();
            }
            else // winkey does not match
            {
                String sMessage = resources.GetString("TXT_FORM_INVALIDKEY");
                // The #key# placeholder in the message is replaced by the quoted serial.
                sMessage = sMessage.Replace("#key#", "\"" + m_sSerial + "\"");
                messageBox.Show(this, sMessage, m_sProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button_ContinueTrial_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form and returns OK to the caller of
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void button_Quit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void button_Register_Click(object sender, EventArgs e)
        {
            try
            {
                // Same date test as Check, applied to the number returned by registration; any
                // exception from this block is ignored and the dialog stays as it is.
                double oEnhancedSerial = m_oRegSys.Register(ref m_sSerial);
                DateTime oToday = DateTime.Now;

                if ((int)oEnhancedSerial % 100 == oToday.Day &&
                    (int)(oEnhancedSerial / 1000) % 100 == oToday.Month &&
                    ((int)((oEnhancedSerial % 1) * 10000) % 10000 - 456) == oToday.Year)
                {
                    messageBox.Show(this, resources.GetString("TXT_FORM_REGISTERED"), m_sProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    String sMessage = resources.GetString("TXT_FORM_INVALIDKEY");
                    sMessage = sMessage.Replace("#key#", "\"" + m_sSerial + "\"");
                    messageBox.Show(this, sMessage, m_sProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure the dialog goes back to the short layout with Enter key showing.
                    hideEnterKeyControls();
                    button_EnterKey.Show();
                    this.Height = m_nDialogHeightWithoutTextBoxes;
                }
            }
            catch
            {
                // do nothing
            }
        }

        private void button_EnterKey_Click(object sender, EventArgs e)
        {
            // The form grows before the entry controls are shown.
            this.Height = m_nDialogHeightWithTextBoxes;
            showEnterKeyControls();
            button_EnterKey.Hide();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Returns to the short layout from either the entry stage or the register stage.
            hideEnterKeyControls();
            button_EnterKey.Show();
            this.Height = m_nDialogHeightWithoutTextBoxes;
        }

        private void button_RegisteredTrial_Click(object sender, EventArgs e)
        {
            String WebUrl = null;
            // OpenSubKey gives null when the subkey is missing, and GetValue gives null when
            // KeyUrl is missing; either makes the read throw, and the catch falls back to a fixed
            // order page address.
            Microsoft.Win32.RegistryKey oRegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Ralbevel Media\\" + m_sTitle);
            try
            {
                // get the key url
                WebUrl = oRegKey.GetValue("KeyUrl").ToString();
            }
            catch
            { // registry is not set, yet
                // set the website url
                WebUrl = "http://www.order-page.example";
            }
            // Opens the order page in whatever handles the address.
            this.goToWebPage(WebUrl); // go to the order website
        }

    }
}
