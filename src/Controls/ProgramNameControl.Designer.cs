namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Controls
{
    /// <summary>
    /// Layout of the control for displaying and editing a program's name.
    /// </summary>
    public partial class ProgramNameControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupProgramName;
        private System.Windows.Forms.Label lblUnitName;
        private System.Windows.Forms.TextBox textBox_unitName;
        private System.Windows.Forms.TextBox textBox_posName;
        private System.Windows.Forms.Label lblSLName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox pbProgramImage;
        private System.Windows.Forms.Button btnChangeIcon;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Button loadFromDiskButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupProgramName = new System.Windows.Forms.GroupBox();
            this.btnChangeIcon = new System.Windows.Forms.Button();
            this.lblIcon = new System.Windows.Forms.Label();
            this.pbProgramImage = new System.Windows.Forms.PictureBox();
            this.lblUnitName = new System.Windows.Forms.Label();
            this.textBox_unitName = new System.Windows.Forms.TextBox();
            this.textBox_posName = new System.Windows.Forms.TextBox();
            this.lblSLName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.loadFromDiskButton = new System.Windows.Forms.Button();
            this.groupProgramName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgramImage)).BeginInit();
            this.SuspendLayout();

            // groupProgramName
            this.groupProgramName.Controls.Add(this.loadFromDiskButton);
            this.groupProgramName.Controls.Add(this.btnChangeIcon);
            this.groupProgramName.Controls.Add(this.lblIcon);
            this.groupProgramName.Controls.Add(this.pbProgramImage);
            this.groupProgramName.Controls.Add(this.lblUnitName);
            this.groupProgramName.Controls.Add(this.textBox_unitName);
            this.groupProgramName.Controls.Add(this.textBox_posName);
            this.groupProgramName.Controls.Add(this.lblSLName);
            this.groupProgramName.Controls.Add(this.lblDescription);
            this.groupProgramName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupProgramName.Location = new System.Drawing.Point(0, 0);
            this.groupProgramName.Name = "groupProgramName";
            this.groupProgramName.Size = new System.Drawing.Size(616, 120);
            this.groupProgramName.TabIndex = 1;
            this.groupProgramName.TabStop = false;
            this.groupProgramName.Text = "Program name";

            // btnChangeIcon
            this.btnChangeIcon.Location = new System.Drawing.Point(258, 69);
            this.btnChangeIcon.Name = "btnChangeIcon";
            this.btnChangeIcon.Size = new System.Drawing.Size(115, 23);
            this.btnChangeIcon.TabIndex = 7;
            this.btnChangeIcon.Text = "Change icon ...";
            this.btnChangeIcon.UseVisualStyleBackColor = true;
            this.btnChangeIcon.Click += new System.EventHandler(this.btnChangeIcon_Click);

            // lblIcon
            this.lblIcon.AutoSize = true;
            this.lblIcon.Location = new System.Drawing.Point(255, 16);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(67, 13);
            this.lblIcon.TabIndex = 6;
            this.lblIcon.Text = "XO Bar icon:";

            // pbProgramImage
            this.pbProgramImage.Location = new System.Drawing.Point(258, 32);
            this.pbProgramImage.Name = "pbProgramImage";
            this.pbProgramImage.Size = new System.Drawing.Size(34, 34);
            this.pbProgramImage.TabIndex = 5;
            this.pbProgramImage.TabStop = false;

            // lblUnitName
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.Location = new System.Drawing.Point(6, 58);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(125, 13);
            this.lblUnitName.TabIndex = 4;
            this.lblUnitName.Text = "Name (used on XO Unit):";

            // textBox_unitName
            this.textBox_unitName.BackColor = System.Drawing.Color.Black;
            this.textBox_unitName.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_unitName.ForeColor = System.Drawing.Color.Red;
            this.textBox_unitName.Location = new System.Drawing.Point(6, 74);
            this.textBox_unitName.Name = "textBox_unitName";
            this.textBox_unitName.Size = new System.Drawing.Size(65, 20);
            this.textBox_unitName.TabIndex = 3;
            this.textBox_unitName.Text = "12345678";
            this.textBox_unitName.TextChanged += new System.EventHandler(this.tb_unitName_TextChanged);

            // textBox_posName
            this.textBox_posName.Location = new System.Drawing.Point(6, 32);
            this.textBox_posName.Name = "textBox_posName";
            this.textBox_posName.Size = new System.Drawing.Size(189, 20);
            this.textBox_posName.TabIndex = 2;

            // lblSLName
            this.lblSLName.AutoSize = true;
            this.lblSLName.Location = new System.Drawing.Point(6, 16);
            this.lblSLName.Name = "lblSLName";
            this.lblSLName.Size = new System.Drawing.Size(152, 13);
            this.lblSLName.TabIndex = 1;
            this.lblSLName.Text = "Name (used in XO Smart Link):";

            // lblDescription
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDescription.Location = new System.Drawing.Point(430, 16);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(183, 101);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Name of the program. You may specify one name for use in XO Smart Link and one used with the unit.";

            // loadFromDiskButton
            this.loadFromDiskButton.Location = new System.Drawing.Point(258, 93);
            this.loadFromDiskButton.Name = "loadFromDiskButton";
            this.loadFromDiskButton.Size = new System.Drawing.Size(115, 23);
            this.loadFromDiskButton.TabIndex = 8;
            this.loadFromDiskButton.Text = "Load from disk ...";
            this.loadFromDiskButton.UseVisualStyleBackColor = true;
            this.loadFromDiskButton.Click += new System.EventHandler(this.loadFromDiskButton_Click);

            // ProgramNameControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupProgramName);
            this.Name = "ProgramNameControl";
            this.Size = new System.Drawing.Size(616, 120);
            this.Load += new System.EventHandler(this.ProgramNameControl_Load);
            this.groupProgramName.ResumeLayout(false);
            this.groupProgramName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgramImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
