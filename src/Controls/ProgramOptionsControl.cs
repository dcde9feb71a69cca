/*
 * Editor panel for the settings every motor program has: Show copies a program's names, icon,
 * speeds, description and three flags into the child controls, and Apply writes the same fields
 * back. Hosts call Show first and Apply later, so the pair round-trips the values, and any
 * property Apply does not list is left unchanged.
 */
namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Controls
{
    using System.Windows.Forms;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Control for displaying and editing the settings that all motor programs share.
    /// </summary>
    public class ProgramOptionsControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ProgramNameControl programNameControl;
        private SpeedControl speedControl;
        private GroupBox groupDescription;
        private TextBox descriptionTextBox;
        private GroupBox groupOptions;
        private CheckBox safeModeCheckBox;
        private CheckBox sprayDisabledCheckBox;
        private CheckBox peristalticPumpCheckBox;

        /// <summary>
        /// Initializes a new instance of the ProgramOptionsControl class.
        /// </summary>
        public ProgramOptionsControl()
        {
            this.InitializeComponent();
            // Set after InitializeComponent because the child controls exist only from then on.
            this.programNameControl.DataDirectory = InstrumentPlugIn.DataDirectory;
            // The speed range is fixed here, before any Show, so speeds taken from a program are
            // set against these bounds.
            this.speedControl.Minimum = 0;
            this.speedControl.Maximum = 40000;
        }

        /// <summary>
        /// Fills the controls from the given program.
        /// </summary>
        /// <param name="program">program to show</param>
        public void Show(MotorProgramBase program)
        {
            this.programNameControl.POSName = program.Name;
            this.programNameControl.UnitName = program.UnitName;
            this.programNameControl.Icon = program.Image;
            this.speedControl.MinimumSpeed = program.MinimumSpeed;
            // The upper speed shown is MaximumSpeedLevel3, and Apply writes it back to that same
            // property.
            this.speedControl.MaximumSpeed = program.MaximumSpeedLevel3;
            this.descriptionTextBox.Text = program.Description;
            this.safeModeCheckBox.Checked = program.SafeMode;
            this.sprayDisabledCheckBox.Checked = program.SprayDisabled;
            this.peristalticPumpCheckBox.Checked = program.UsePeristalticPump;
        }

        /// <summary>
        /// Writes the values of the controls into the given program.
        /// </summary>
        /// <param name="program">program to change</param>
        public void Apply(MotorProgramBase program)
        {
            // Edits the given object in place; a null program throws NullReferenceException at
            // this first line.
            program.Name = this.programNameControl.POSName;
            program.UnitName = this.programNameControl.UnitName;
            program.Image = this.programNameControl.Icon;
            program.MinimumSpeed = this.speedControl.MinimumSpeed;
            program.MaximumSpeedLevel3 = this.speedControl.MaximumSpeed;
            program.Description = this.descriptionTextBox.Text;
            program.SafeMode = this.safeModeCheckBox.Checked;
            program.SprayDisabled = this.sprayDisabledCheckBox.Checked;
            program.UsePeristalticPump = this.peristalticPumpCheckBox.Checked;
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
        /// Stacks the four parts top to bottom at y 0, 124, 350 and 418; the last group ends at 418
        /// + 46 = 464, the control's height.
        /// </summary>
        private void InitializeComponent()
        {
            this.programNameControl = new Dralavex.Pos.PlugIns.InstrumentPrograms.Controls.ProgramNameControl();
            this.speedControl = new Dralavex.Pos.PlugIns.InstrumentPrograms.Controls.SpeedControl();
            this.groupDescription = new System.Windows.Forms.GroupBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.safeModeCheckBox = new System.Windows.Forms.CheckBox();
            this.sprayDisabledCheckBox = new System.Windows.Forms.CheckBox();
            this.peristalticPumpCheckBox = new System.Windows.Forms.CheckBox();
            this.groupDescription.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.SuspendLayout();

            // programNameControl
            this.programNameControl.Location = new System.Drawing.Point(0, 0);
            this.programNameControl.Name = "programNameControl";
            this.programNameControl.Size = new System.Drawing.Size(618, 120);
            this.programNameControl.TabIndex = 0;

            // speedControl
            this.speedControl.Location = new System.Drawing.Point(0, 124);
            this.speedControl.Name = "speedControl";
            this.speedControl.Size = new System.Drawing.Size(618, 222);
            this.speedControl.TabIndex = 1;

            // groupDescription
            this.groupDescription.Controls.Add(this.descriptionTextBox);
            this.groupDescription.Location = new System.Drawing.Point(0, 350);
            this.groupDescription.Name = "groupDescription";
            this.groupDescription.Size = new System.Drawing.Size(618, 64);
            this.groupDescription.TabIndex = 2;
            this.groupDescription.TabStop = false;
            this.groupDescription.Text = "Description";

            // descriptionTextBox
            this.descriptionTextBox.AcceptsReturn = true;
            this.descriptionTextBox.Location = new System.Drawing.Point(6, 16);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(606, 40);
            this.descriptionTextBox.TabIndex = 0;

            // groupOptions
            this.groupOptions.Controls.Add(this.safeModeCheckBox);
            this.groupOptions.Controls.Add(this.sprayDisabledCheckBox);
            this.groupOptions.Controls.Add(this.peristalticPumpCheckBox);
            this.groupOptions.Location = new System.Drawing.Point(0, 418);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.Size = new System.Drawing.Size(618, 46);
            this.groupOptions.TabIndex = 3;
            this.groupOptions.TabStop = false;
            this.groupOptions.Text = "Options";

            // safeModeCheckBox
            this.safeModeCheckBox.AutoSize = true;
            this.safeModeCheckBox.Location = new System.Drawing.Point(6, 19);
            this.safeModeCheckBox.Name = "safeModeCheckBox";
            this.safeModeCheckBox.TabIndex = 0;
            this.safeModeCheckBox.Text = "Safe mode";
            this.safeModeCheckBox.UseVisualStyleBackColor = true;

            // sprayDisabledCheckBox
            this.sprayDisabledCheckBox.AutoSize = true;
            this.sprayDisabledCheckBox.Location = new System.Drawing.Point(206, 19);
            this.sprayDisabledCheckBox.Name = "sprayDisabledCheckBox";
            this.sprayDisabledCheckBox.TabIndex = 1;
            this.sprayDisabledCheckBox.Text = "Spray disabled";
            this.sprayDisabledCheckBox.UseVisualStyleBackColor = true;

            // peristalticPumpCheckBox
            this.peristalticPumpCheckBox.AutoSize = true;
            this.peristalticPumpCheckBox.Location = new System.Drawing.Point(406, 19);
            this.peristalticPumpCheckBox.Name = "peristalticPumpCheckBox";
            this.peristalticPumpCheckBox.TabIndex = 2;
            this.peristalticPumpCheckBox.Text = "Use peristaltic pump";
            this.peristalticPumpCheckBox.UseVisualStyleBackColor = true;

            // ProgramOptionsControl
            this.Controls.Add(this.programNameControl);
            this.Controls.Add(this.speedControl);
            this.Controls.Add(this.groupDescription);
            this.Controls.Add(this.groupOptions);
            this.Name = "ProgramOptionsControl";
            this.Size = new System.Drawing.Size(618, 464);
            this.groupDescription.ResumeLayout(false);
            this.groupDescription.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
