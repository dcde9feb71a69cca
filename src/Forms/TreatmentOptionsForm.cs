/*
 * Modal editor for a treatment and its motor programs. Setting Treatment clones it, fills the name
 * fields and the step list, and selects the first step; one ProgramOptionsControl serves every
 * step, so each selection change first saves the edits of the step leaving the panel. OK saves the
 * step still shown, then copies names, programs and step names from the copy into the original.
 */
namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Forms
{
    using System;
    using System.Windows.Forms;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Controls;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Options dialog of a treatment of motor programs. The dialog edits a copy; OK writes the
    /// copy into Treatment, Cancel leaves Treatment as it was.
    /// </summary>
    public class TreatmentOptionsForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label treatmentNameLabel;
        private TextBox treatmentNameTextBox;
        private Label treatmentUnitNameLabel;
        private TextBox treatmentUnitNameTextBox;
        private Label treatmentDescriptionLabel;
        private TextBox treatmentDescriptionTextBox;
        private Label stepsLabel;
        private ListBox stepsListBox;
        private ProgramOptionsControl programOptionsControl;
        private Button okButton;
        private Button cancelButton;
        private TreatmentBase treatment;
        private TreatmentBase workingCopy;
        /// <summary>
        /// Index of the step whose program the panel holds now; -1 means none, so nothing is saved
        /// before a step is first shown.
        /// </summary>
        private int shownStep = -1;

        /// <summary>
        /// Initializes a new instance of the TreatmentOptionsForm class.
        /// </summary>
        public TreatmentOptionsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the treatment to edit.
        /// </summary>
        public TreatmentBase Treatment
        {
            get
            {
                return this.treatment;
            }

            set
            {
                this.treatment = value;
                this.workingCopy = (TreatmentBase)value.Clone();
                // Reset before the list is refilled, so a step of an earlier treatment is never
                // applied to this one and selecting index 0 below counts as a change.
                this.shownStep = -1;
                this.treatmentNameTextBox.Text = this.workingCopy.Name;
                this.treatmentUnitNameTextBox.Text = this.workingCopy.UnitName;
                this.treatmentDescriptionTextBox.Text = this.workingCopy.Description;
                this.stepsListBox.Items.Clear();
                foreach (TreatmentStep step in this.workingCopy.Steps)
                {
                    this.stepsListBox.Items.Add(step.Name);
                }

                this.programOptionsControl.Enabled = this.stepsListBox.Items.Count > 0;
                if (this.stepsListBox.Items.Count > 0)
                {
                    this.stepsListBox.SelectedIndex = 0;
                }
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

        private void ApplyStep(int index)
        {
            // Programs and Steps are matched by index, so both lists need an entry at index.
            MotorProgramBase program = (MotorProgramBase)this.workingCopy.Programs[index];
            this.programOptionsControl.Apply(program);
            // The step and its list entry take the program's name, so renaming a program renames
            // its step.
            this.workingCopy.Steps[index].Name = program.Name;
            this.stepsListBox.Items[index] = program.Name;
        }

        private void stepsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.stepsListBox.SelectedIndex;
            if (index < 0 || index == this.shownStep)
            {
                return;
            }

            int previous = this.shownStep;
            // Changed before ApplyStep, so an event raised while the list entry is rewritten sees
            // index == shownStep and returns. Example: with step 0 shown, picking step 1 saves
            // step 0's edits, then shows step 1.
            this.shownStep = index;
            if (previous >= 0)
            {
                this.ApplyStep(previous);
            }

            this.programOptionsControl.Show((MotorProgramBase)this.workingCopy.Programs[index]);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The shown step's edits are still only in the panel, so they go into the copy first.
            if (this.shownStep >= 0)
            {
                this.ApplyStep(this.shownStep);
            }

            this.treatment.Name = this.treatmentNameTextBox.Text;
            this.treatment.UnitName = this.treatmentUnitNameTextBox.Text;
            this.treatment.Description = this.treatmentDescriptionTextBox.Text;
            for (int i = 0; i < this.workingCopy.Programs.Count; i++)
            {
                // The original receives the copy's program objects themselves and is indexed by
                // the copy's counts, so its lists must be at least as long.
                this.treatment.Programs[i] = this.workingCopy.Programs[i];
            }

            for (int i = 0; i < this.workingCopy.Steps.Count; i++)
            {
                this.treatment.Steps[i].Name = this.workingCopy.Steps[i].Name;
            }
        }

        private void InitializeComponent()
        {
            this.treatmentNameLabel = new System.Windows.Forms.Label();
            this.treatmentNameTextBox = new System.Windows.Forms.TextBox();
            this.treatmentUnitNameLabel = new System.Windows.Forms.Label();
            this.treatmentUnitNameTextBox = new System.Windows.Forms.TextBox();
            this.treatmentDescriptionLabel = new System.Windows.Forms.Label();
            this.treatmentDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.stepsLabel = new System.Windows.Forms.Label();
            this.stepsListBox = new System.Windows.Forms.ListBox();
            this.programOptionsControl = new Dralavex.Pos.PlugIns.InstrumentPrograms.Controls.ProgramOptionsControl();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // treatmentNameLabel
            this.treatmentNameLabel.AutoSize = true;
            this.treatmentNameLabel.Location = new System.Drawing.Point(6, 9);
            this.treatmentNameLabel.Name = "treatmentNameLabel";
            this.treatmentNameLabel.TabIndex = 0;
            this.treatmentNameLabel.Text = "Treatment name:";

            // treatmentNameTextBox
            this.treatmentNameTextBox.Location = new System.Drawing.Point(6, 25);
            this.treatmentNameTextBox.Name = "treatmentNameTextBox";
            this.treatmentNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.treatmentNameTextBox.TabIndex = 1;

            // treatmentUnitNameLabel
            this.treatmentUnitNameLabel.AutoSize = true;
            this.treatmentUnitNameLabel.Location = new System.Drawing.Point(6, 51);
            this.treatmentUnitNameLabel.Name = "treatmentUnitNameLabel";
            this.treatmentUnitNameLabel.TabIndex = 2;
            this.treatmentUnitNameLabel.Text = "Name (used on the unit):";

            // treatmentUnitNameTextBox
            this.treatmentUnitNameTextBox.Location = new System.Drawing.Point(6, 67);
            this.treatmentUnitNameTextBox.Name = "treatmentUnitNameTextBox";
            this.treatmentUnitNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.treatmentUnitNameTextBox.TabIndex = 3;

            // treatmentDescriptionLabel
            this.treatmentDescriptionLabel.AutoSize = true;
            this.treatmentDescriptionLabel.Location = new System.Drawing.Point(6, 93);
            this.treatmentDescriptionLabel.Name = "treatmentDescriptionLabel";
            this.treatmentDescriptionLabel.TabIndex = 4;
            this.treatmentDescriptionLabel.Text = "Description:";

            // treatmentDescriptionTextBox
            this.treatmentDescriptionTextBox.AcceptsReturn = true;
            this.treatmentDescriptionTextBox.Location = new System.Drawing.Point(6, 109);
            this.treatmentDescriptionTextBox.Multiline = true;
            this.treatmentDescriptionTextBox.Name = "treatmentDescriptionTextBox";
            this.treatmentDescriptionTextBox.Size = new System.Drawing.Size(200, 80);
            this.treatmentDescriptionTextBox.TabIndex = 5;

            // stepsLabel
            this.stepsLabel.AutoSize = true;
            this.stepsLabel.Location = new System.Drawing.Point(6, 195);
            this.stepsLabel.Name = "stepsLabel";
            this.stepsLabel.TabIndex = 6;
            this.stepsLabel.Text = "Steps:";

            // stepsListBox
            this.stepsListBox.IntegralHeight = false;
            this.stepsListBox.Location = new System.Drawing.Point(6, 211);
            this.stepsListBox.Name = "stepsListBox";
            this.stepsListBox.Size = new System.Drawing.Size(200, 259);
            this.stepsListBox.TabIndex = 7;
            this.stepsListBox.SelectedIndexChanged += new System.EventHandler(this.stepsListBox_SelectedIndexChanged);

            // programOptionsControl
            this.programOptionsControl.Location = new System.Drawing.Point(218, 6);
            this.programOptionsControl.Name = "programOptionsControl";
            this.programOptionsControl.Size = new System.Drawing.Size(618, 464);
            this.programOptionsControl.TabIndex = 8;

            // okButton
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(680, 476);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);

            // cancelButton
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(761, 476);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;

            // TreatmentOptionsForm
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(842, 505);
            this.Controls.Add(this.treatmentNameLabel);
            this.Controls.Add(this.treatmentNameTextBox);
            this.Controls.Add(this.treatmentUnitNameLabel);
            this.Controls.Add(this.treatmentUnitNameTextBox);
            this.Controls.Add(this.treatmentDescriptionLabel);
            this.Controls.Add(this.treatmentDescriptionTextBox);
            this.Controls.Add(this.stepsLabel);
            this.Controls.Add(this.stepsListBox);
            this.Controls.Add(this.programOptionsControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TreatmentOptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Treatment options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
