/*
 * Modal editor for one motor program: setting Program fills the embedded ProgramOptionsControl at
 * once, and the OK Click handler copies the edited values back into that same program object as
 * the dialog closes with DialogResult.OK.
 */
namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Forms
{
    using System;
    using System.Windows.Forms;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Controls;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Options dialog of one motor program. OK writes the changes into Program, Cancel leaves
    /// it as it was.
    /// </summary>
    /// <typeparam name="T">type of the program</typeparam>
    public class ProgramOptionsForm<T> : Form where T : MotorProgramBase
    {
        private System.ComponentModel.IContainer components = null;
        private ProgramOptionsControl programOptionsControl;
        private Button okButton;
        private Button cancelButton;
        private T program;

        /// <summary>
        /// Initializes a new instance of the ProgramOptionsForm class.
        /// </summary>
        public ProgramOptionsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the program to edit.
        /// </summary>
        public T Program
        {
            get
            {
                return this.program;
            }

            set
            {
                // Stored before Show so that OK later applies to the very object that was
                // displayed.
                this.program = value;
                this.programOptionsControl.Show(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Program must be set before OK is clicked, since Apply writes straight through it; Enter
        /// reaches here too, as okButton is the AcceptButton.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.programOptionsControl.Apply(this.program);
        }

        private void InitializeComponent()
        {
            this.programOptionsControl = new Dralavex.Pos.PlugIns.InstrumentPrograms.Controls.ProgramOptionsControl();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // programOptionsControl
            this.programOptionsControl.Location = new System.Drawing.Point(6, 6);
            this.programOptionsControl.Name = "programOptionsControl";
            this.programOptionsControl.Size = new System.Drawing.Size(618, 464);
            this.programOptionsControl.TabIndex = 0;

            // okButton
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(468, 476);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);

            // cancelButton
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(549, 476);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;

            // ProgramOptionsForm
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(630, 505);
            this.Controls.Add(this.programOptionsControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramOptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program options";
            this.ResumeLayout(false);
        }
    }
}
