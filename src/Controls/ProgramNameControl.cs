namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Controls
{
    using System.Drawing;
    using System.Windows.Forms;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

    /// <summary>
    /// Control for displaying and editing a program's name.
    /// </summary>
    public partial class ProgramNameControl : UserControl
    {
        /// <summary>
        /// Maximum number of characters of the name used on the unit.
        /// </summary>
        private const int MaximumUnitNameLength = 8;

        private string dataDirectory;

        private string description;

        /// <summary>
        /// Sets the help text to display next to the controls.
        /// </summary>
        public string Description
        {
            set
            {
                this.description = value;
                this.lblDescription.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the program name handed over to the XO Unit 
        /// and displayed there.
        /// </summary>
        public string UnitName
        {
            get
            {
                return this.textBox_unitName.Text;
            }

            set
            {
                this.textBox_unitName.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the program name used during Smart Link configuration.
        /// </summary>
        public string POSName
        {
            get
            {
                return this.textBox_posName.Text;
            }

            set
            {
                this.textBox_posName.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the image to use for the XO Bar icon.
        /// </summary>
        public Image Icon
        {
            get
            {
                return this.pbProgramImage.Image;
            }

            set
            {
                this.pbProgramImage.Image = value;
            }
        }

        /// <summary>
        /// Gets or sets the data directory where to load and save
        /// program-specific data.
        /// This directory is set up to point to a specific 
        /// directory for each program.
        /// </summary>
        public string DataDirectory
        {
            get
            {
                return this.dataDirectory;
            }

            set
            {
                this.dataDirectory = value;
            }
        }

        /// <summary>
        /// Event handler for updates on the unit name textbox.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void tb_unitName_TextChanged(object sender, System.EventArgs e)
        {
            string txt = this.textBox_unitName.Text;

            // remove all special characters from text
            char[] txtChars = new char[ProgramNameControl.MaximumUnitNameLength];
            // idx counts the kept characters and never exceeds 8, which is the size of txtChars.
            int idx = 0;
            // Only the first MaximumUnitNameLength characters are scanned, so longer input is also
            // cut to 8. For example, "AB(C)DEFGHI" scans "AB(C)DEF" and keeps "ABCDEF" (idx 6).
            for (int loop = 0; loop < System.Math.Min(txt.Length, ProgramNameControl.MaximumUnitNameLength); loop++)
            {
                if (txt[loop] != ')' && txt[loop] != '(')
                {
                    txtChars[idx++] = txt[loop];
                }
            }

            // This differs when a parenthesis was dropped or the text was longer than 8
            // characters. Writing Text back raises TextChanged again, but that pass finds length
            // equal to idx and stops. Empty text gives 0 == 0, so nothing happens. Setting
            // UnitName from code also runs this check and can show the message.
            if (txt.Length != idx)
            {
                // some special characters were removed from text string
                // write back "cleaned" string
                this.textBox_unitName.Text = new string(txtChars, 0, idx);
                MessageBox.Show(Strings.STR_UNIT_NAME_ERROR);
            }
        }

        /// <summary>
        /// Initializes a new instance of the ProgramNameControl class.
        /// </summary>
        public ProgramNameControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The change icon button was clicked.
        /// Open the icon selection form.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void btnChangeIcon_Click(object sender, System.EventArgs e)
        {
            Dralavex.Pos.PlugIns.InstrumentPrograms.Forms.IconSelectionForm iconSel =
                new Forms.IconSelectionForm();
            // set controls
            if (this.pbProgramImage.Image != null)
            {
                iconSel.SelectedImage = this.pbProgramImage.Image;
            }

            // On cancel the current icon stays unchanged.
            if (iconSel.ShowDialog() == DialogResult.OK)
            {
                this.pbProgramImage.Image = iconSel.SelectedImage;
            }

            iconSel.Dispose();
        }

        /// <summary>
        /// The program name control is being loaded.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void ProgramNameControl_Load(object sender, System.EventArgs e)
        {
            this.groupProgramName.Text = Strings.STR_CTL_NAME_GROUP_NAME;
            this.lblSLName.Text = Strings.STR_CTL_NAME_LBL_NAME;
            this.lblUnitName.Text = Strings.STR_CTL_NAME_LBL_UNIT_NAME;
            this.lblIcon.Text = Strings.STR_CTL_NAME_LBL_ICON;
            this.btnChangeIcon.Text = Strings.STR_CTL_NAME_BTN_CHANGE_ICON;
            // The default help text stands unless a Description was assigned.
            this.lblDescription.Text = this.description ?? Strings.STR_FORM_CONFIG_LBL_HELP_NAME;
        }

        /// <summary>
        /// The "load from disk" button was clicked.
        /// Load an image from a file selected by the user.
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">event arguments</param>
        private void loadFromDiskButton_Click(object sender, System.EventArgs e)
        {
            // ask for target folder
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Load icon from disk";
            openFileDialog.Filter = "Image (*.png)|*.png|All files (*.*)|*.*";

            // show dialog
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream stream = null;
                try
                {
                    // Any failure here or while decoding, such as a missing file or a file that is
                    // not an image, shows the message and keeps the current icon.
                    stream = System.IO.File.Open(openFileDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    // The picture is copied, so it no longer needs the stream that closes below.
                    using (Image image = System.Drawing.Image.FromStream(stream))
                    {
                        this.pbProgramImage.Image = new Bitmap(image);
                    }
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Failed to open file");
                }
                finally
                {
                    // stream is still null if File.Open threw.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
        }
    }
}
