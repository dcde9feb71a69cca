/*
 * User control for editing a maximum and a minimum motor speed, each with a track bar, a text box
 * and range labels. Every value passes through SpeedConstants.Speed, which snaps it to an allowed
 * speed, and is shown with FormatString's thousands dot. Track bar changes are mirrored into the
 * text boxes, and typed text is parsed back on Return, on leaving the box, or when MaximumSpeed or
 * MinimumSpeed is read. Scrolling and text validation keep the minimum at or below the maximum by
 * moving the other bar. Set Minimum and Maximum before the speed values, since the speed setters
 * clamp to the bars' current range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Controls
{
    /// <summary>
    /// Summary description for a SpeedControl.
    /// </summary>
    public class SpeedControl : System.Windows.Forms.UserControl
    {
        private double gearFactor = 1.0;

        /// <summary>
        /// Raised when the "more" link is clicked, so the host can show help; the null check in the
        /// handler means nobody has to subscribe.
        /// </summary>
        public event EventHandler OnHelpRequested;

        private void speedLevelsInfoLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (OnHelpRequested != null)
                OnHelpRequested(this, new EventArgs());
        }
        private System.ComponentModel.IContainer components;
        public SpeedControl()
        {
            InitializeComponent();

            // Allows a transparent BackColor on this control; without this style WinForms rejects
            // Color.Transparent.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Overrides the designer's TabStop = true, so tabbing skips the link label.
            speedLevelsInfoLabel.TabStop = false;
        }

        public int Maximum
        {
            set
            {
                // Rounds up to an allowed speed and gives that top to both bars and their max
                // labels. Tick spacing is a tenth of the range by integer division, e.g. 0..40000
                // gives a tick every 4000.
                int maxspeed = Unit.Interfaces.SpeedConstants.Speed(value, Unit.Interfaces.SpeedConstants.Round.Up);
                tbMaxSpeed.Maximum = maxspeed;
                tbMinSpeed.Maximum = maxspeed;
                lblMaxSpeedMaxValue.Text = FormatString(maxspeed.ToString());
                lblMinSpeedMaxValue.Text = FormatString(maxspeed.ToString());
                tbMaxSpeed.TickFrequency = tbMinSpeed.TickFrequency = (tbMaxSpeed.Maximum - tbMaxSpeed.Minimum) / 10;
            }
        }

        public int Minimum
        {
            set
            {
                // Rounds down, so the bottom of the range is an allowed speed at or below the
                // requested value; tick spacing is recomputed from the new range.
                int minspeed = Unit.Interfaces.SpeedConstants.Speed(value, Unit.Interfaces.SpeedConstants.Round.Down);
                tbMaxSpeed.Minimum = minspeed;
                tbMinSpeed.Minimum = minspeed;
                lblMaxSpeedMinValue.Text = FormatString(minspeed.ToString());
                lblMinSpeedMinValue.Text = FormatString(minspeed.ToString());
                tbMaxSpeed.TickFrequency = tbMinSpeed.TickFrequency = (tbMaxSpeed.Maximum - tbMaxSpeed.Minimum) / 10;
            }
        }

        public int MaximumSpeed
        {
            get 
            {
                // Commits any typed text first, which may show a message box and reset the text if
                // it is invalid.
                ValidateMaxSpeed();
                int value = Unit.Interfaces.SpeedConstants.Speed(tbMaxSpeed.Value);
                // Caps the snapped value at the bar's Maximum in case snapping moved it above.
                if (value > tbMaxSpeed.Maximum)
                    return tbMaxSpeed.Maximum;

                return value; 
            }
            set 
            {
                // Snaps, then clamps into the bar's range; e.g. a snapped value below Minimum puts
                // the bar at Minimum. Unlike scrolling, this does not move the minimum bar.
                int actualValue = Unit.Interfaces.SpeedConstants.Speed(value);
                if (actualValue >= tbMaxSpeed.Minimum && actualValue <= tbMaxSpeed.Maximum)
                    tbMaxSpeed.Value = actualValue;
                else if (actualValue < tbMaxSpeed.Minimum)
                    tbMaxSpeed.Value = tbMaxSpeed.Minimum;
                else
                    tbMaxSpeed.Value = tbMaxSpeed.Maximum;
                // Written directly because ValueChanged does not fire when the bar value is
                // unchanged, which would leave stale typed text.
                txtMaxSpeedValue.Text = FormatString(tbMaxSpeed.Value.ToString());
            }
        }

        public int MinimumSpeed
        {
            get 
            {
                ValidateMinSpeed();
                int value = Unit.Interfaces.SpeedConstants.Speed(tbMinSpeed.Value);
                // Returns the larger of the snapped value and the bar's position, so the result is
                // never below the bar.
                if (value < tbMinSpeed.Value)
                    return tbMinSpeed.Value;
                return value; 
            }
            set 
            {
                // Same clamping as the MaximumSpeed setter; the maximum bar is not adjusted here.
                int actualValue = Unit.Interfaces.SpeedConstants.Speed(value);
                if (actualValue >= tbMinSpeed.Minimum && actualValue <= tbMinSpeed.Maximum)
                    tbMinSpeed.Value = actualValue;
                else if (actualValue < tbMinSpeed.Minimum)
                    tbMinSpeed.Value = tbMinSpeed.Minimum;
                else
                    tbMinSpeed.Value = tbMinSpeed.Maximum;
                txtMinSpeedValue.Text = FormatString(tbMinSpeed.Value.ToString());
            }
        }

        

        public string MaxDescription
        {
            get { return lblMaximumDescription.Text; }
            set { lblMaximumDescription.Text = value; }
        }

        public string MinDescription
        {
            get { return lblMinimumDescription.Text; }
            set { lblMinimumDescription.Text = value; }
        }

        public double GearFactor
        {
            get { return gearFactor; }
            set { gearFactor = value; }
        }

        public string MaxHeadline
        {
            get { return this.groupBox_maximum.Text;}
            set{ this.groupBox_maximum.Text = value;}
        }

        public string MinHeadline
        {
            get { return this.groupBox_minimum.Text; }
            set { this.groupBox_minimum.Text = value; }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
                if (components != null)
                    components.Dispose();

            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeedControl));
            this.speedLevelsInfoLabel = new System.Windows.Forms.LinkLabel();
            this.groupBox_maximum = new System.Windows.Forms.GroupBox();
            this.lblMaxSpeed = new System.Windows.Forms.Label();
            this.txtMaxSpeedValue = new System.Windows.Forms.TextBox();
            this.lblMaxSpeedMaxValue = new System.Windows.Forms.Label();
            this.lblMaxSpeedMinValue = new System.Windows.Forms.Label();
            this.tbMaxSpeed = new System.Windows.Forms.TrackBar();
            this.lblMaximumDescription = new System.Windows.Forms.Label();
            this.groupBox_minimum = new System.Windows.Forms.GroupBox();
            this.txtMinSpeedValue = new System.Windows.Forms.TextBox();
            this.lblMinSpeedMaxValue = new System.Windows.Forms.Label();
            this.lblMinimumDescription = new System.Windows.Forms.Label();
            this.lblMinSpeedMinValue = new System.Windows.Forms.Label();
            this.tbMinSpeed = new System.Windows.Forms.TrackBar();
            this.lblMinSpeed = new System.Windows.Forms.Label();
            this.groupBox_maximum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxSpeed)).BeginInit();
            this.groupBox_minimum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // speedLevelsInfoLabel
            // 
            this.speedLevelsInfoLabel.AutoSize = true;
            this.speedLevelsInfoLabel.Location = new System.Drawing.Point(570, 123);
            this.speedLevelsInfoLabel.Name = "speedLevelsInfoLabel";
            this.speedLevelsInfoLabel.Size = new System.Drawing.Size(42, 13);
            this.speedLevelsInfoLabel.TabIndex = 0;
            this.speedLevelsInfoLabel.TabStop = true;
            this.speedLevelsInfoLabel.Text = "... more";
            this.speedLevelsInfoLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.speedLevelsInfoLabel_LinkClicked);
            // 
            // groupBox_maximum
            // 
            this.groupBox_maximum.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_maximum.Controls.Add(this.lblMaxSpeed);
            this.groupBox_maximum.Controls.Add(this.txtMaxSpeedValue);
            this.groupBox_maximum.Controls.Add(this.lblMaxSpeedMaxValue);
            this.groupBox_maximum.Controls.Add(this.lblMaxSpeedMinValue);
            this.groupBox_maximum.Controls.Add(this.tbMaxSpeed);
            this.groupBox_maximum.Controls.Add(this.speedLevelsInfoLabel);
            this.groupBox_maximum.Controls.Add(this.lblMaximumDescription);
            this.groupBox_maximum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_maximum.Location = new System.Drawing.Point(0, 0);
            this.groupBox_maximum.Name = "groupBox_maximum";
            this.groupBox_maximum.Size = new System.Drawing.Size(618, 142);
            this.groupBox_maximum.TabIndex = 1;
            this.groupBox_maximum.TabStop = false;
            this.groupBox_maximum.Text = "Maximum speed";
            // 
            // lblMaxSpeed
            //
            this.lblMaxSpeed.AutoSize = true;
            this.lblMaxSpeed.Location = new System.Drawing.Point(3, 35);
            this.lblMaxSpeed.Name = "lblMaxSpeed";
            this.lblMaxSpeed.Size = new System.Drawing.Size(51, 13);
            this.lblMaxSpeed.TabIndex = 12;
            this.lblMaxSpeed.Text = "Maximum";
            // 
            // txtMaxSpeedValue
            // 
            this.txtMaxSpeedValue.Location = new System.Drawing.Point(327, 28);
            this.txtMaxSpeedValue.Name = "txtMaxSpeedValue";
            this.txtMaxSpeedValue.Size = new System.Drawing.Size(66, 20);
            this.txtMaxSpeedValue.TabIndex = 0;
            this.txtMaxSpeedValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaxSpeedValue_KeyDown);
            this.txtMaxSpeedValue.Leave += new System.EventHandler(this.txtMaxSpeedValue_Leave);
            // 
            // lblMaxSpeedMaxValue
            // 
            this.lblMaxSpeedMaxValue.Location = new System.Drawing.Point(238, 16);
            this.lblMaxSpeedMaxValue.Name = "lblMaxSpeedMaxValue";
            this.lblMaxSpeedMaxValue.Size = new System.Drawing.Size(71, 12);
            this.lblMaxSpeedMaxValue.TabIndex = 11;
            this.lblMaxSpeedMaxValue.Text = "40000";
            this.lblMaxSpeedMaxValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMaxSpeedMinValue
            // 
            this.lblMaxSpeedMinValue.AutoSize = true;
            this.lblMaxSpeedMinValue.Location = new System.Drawing.Point(72, 15);
            this.lblMaxSpeedMinValue.Name = "lblMaxSpeedMinValue";
            this.lblMaxSpeedMinValue.Size = new System.Drawing.Size(13, 13);
            this.lblMaxSpeedMinValue.TabIndex = 10;
            this.lblMaxSpeedMinValue.Text = "0";
            // 
            // tbMaxSpeed
            // 
            this.tbMaxSpeed.BackColor = System.Drawing.Color.White;
            this.tbMaxSpeed.Location = new System.Drawing.Point(64, 28);
            this.tbMaxSpeed.Name = "tbMaxSpeed";
            this.tbMaxSpeed.Size = new System.Drawing.Size(257, 45);
            this.tbMaxSpeed.TabIndex = 2;
            this.tbMaxSpeed.TabStop = false;
            this.tbMaxSpeed.ValueChanged += new System.EventHandler(this.tbMaxSpeed_ValueChanged);
            this.tbMaxSpeed.Scroll += new System.EventHandler(this.tbMaxSpeed_Scroll);
            // 
            // lblMaximumDescription
            // 
            this.lblMaximumDescription.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMaximumDescription.Location = new System.Drawing.Point(432, 16);
            this.lblMaximumDescription.Name = "lblMaximumDescription";
            this.lblMaximumDescription.Size = new System.Drawing.Size(183, 123);
            this.lblMaximumDescription.TabIndex = 0;
            this.lblMaximumDescription.Text = resources.GetString("lblMaximumDescription.Text");
            // 
            // groupBox_minimum
            // 
            this.groupBox_minimum.Controls.Add(this.txtMinSpeedValue);
            this.groupBox_minimum.Controls.Add(this.lblMinSpeedMaxValue);
            this.groupBox_minimum.Controls.Add(this.lblMinimumDescription);
            this.groupBox_minimum.Controls.Add(this.lblMinSpeedMinValue);
            this.groupBox_minimum.Controls.Add(this.tbMinSpeed);
            this.groupBox_minimum.Controls.Add(this.lblMinSpeed);
            this.groupBox_minimum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_minimum.Location = new System.Drawing.Point(0, 142);
            this.groupBox_minimum.Name = "groupBox_minimum";
            this.groupBox_minimum.Size = new System.Drawing.Size(618, 80);
            this.groupBox_minimum.TabIndex = 2;
            this.groupBox_minimum.TabStop = false;
            this.groupBox_minimum.Text = "Minimum speed";
            // 
            // txtMinSpeedValue
            // 
            this.txtMinSpeedValue.Location = new System.Drawing.Point(327, 29);
            this.txtMinSpeedValue.Name = "txtMinSpeedValue";
            this.txtMinSpeedValue.Size = new System.Drawing.Size(66, 20);
            this.txtMinSpeedValue.TabIndex = 0;
            this.txtMinSpeedValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMinSpeedValue_KeyDown);
            this.txtMinSpeedValue.Leave += new System.EventHandler(this.txtMinSpeedValue_Leave);
            // 
            // lblMinSpeedMaxValue
            // 
            this.lblMinSpeedMaxValue.Location = new System.Drawing.Point(238, 18);
            this.lblMinSpeedMaxValue.Name = "lblMinSpeedMaxValue";
            this.lblMinSpeedMaxValue.Size = new System.Drawing.Size(71, 11);
            this.lblMinSpeedMaxValue.TabIndex = 20;
            this.lblMinSpeedMaxValue.Text = "40000";
            this.lblMinSpeedMaxValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMinimumDescription
            // 
            this.lblMinimumDescription.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMinimumDescription.Location = new System.Drawing.Point(432, 16);
            this.lblMinimumDescription.Name = "lblMinimumDescription";
            this.lblMinimumDescription.Size = new System.Drawing.Size(183, 61);
            this.lblMinimumDescription.TabIndex = 0;
            this.lblMinimumDescription.Text = "The minimum speed of the motor. Must be less than or equal to maximum speed.";
            // 
            // lblMinSpeedMinValue
            // 
            this.lblMinSpeedMinValue.AutoSize = true;
            this.lblMinSpeedMinValue.Location = new System.Drawing.Point(72, 16);
            this.lblMinSpeedMinValue.Name = "lblMinSpeedMinValue";
            this.lblMinSpeedMinValue.Size = new System.Drawing.Size(13, 13);
            this.lblMinSpeedMinValue.TabIndex = 19;
            this.lblMinSpeedMinValue.Text = "0";
            // 
            // tbMinSpeed
            // 
            this.tbMinSpeed.BackColor = System.Drawing.Color.White;
            this.tbMinSpeed.Location = new System.Drawing.Point(64, 29);
            this.tbMinSpeed.Name = "tbMinSpeed";
            this.tbMinSpeed.Size = new System.Drawing.Size(257, 45);
            this.tbMinSpeed.TabIndex = 16;
            this.tbMinSpeed.TabStop = false;
            this.tbMinSpeed.ValueChanged += new System.EventHandler(this.tbMinSpeed_ValueChanged);
            this.tbMinSpeed.Scroll += new System.EventHandler(this.tbMinSpeed_Scroll);
            // 
            // lblMinSpeed
            // 
            this.lblMinSpeed.AutoSize = true;
            this.lblMinSpeed.Location = new System.Drawing.Point(6, 36);
            this.lblMinSpeed.Name = "lblMinSpeed";
            this.lblMinSpeed.Size = new System.Drawing.Size(51, 13);
            this.lblMinSpeed.TabIndex = 17;
            this.lblMinSpeed.Text = "Minimum:";
            // 
            // SpeedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox_maximum);
            this.Controls.Add(this.groupBox_minimum);
            this.Name = "SpeedControl";
            this.Size = new System.Drawing.Size(618, 222);
            this.Load += new System.EventHandler(this.SpeedControl_Load);
            this.groupBox_maximum.ResumeLayout(false);
            this.groupBox_maximum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMaxSpeed)).EndInit();
            this.groupBox_minimum.ResumeLayout(false);
            this.groupBox_minimum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMinSpeed)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private LinkLabel speedLevelsInfoLabel;
        private GroupBox groupBox_maximum;
        private TrackBar tbMaxSpeed;
        private Label lblMaximumDescription;
        private GroupBox groupBox_minimum;
        private Label lblMinimumDescription;
        private Label lblMaxSpeedMinValue;
        private System.Windows.Forms.TextBox txtMaxSpeedValue;
        private Label lblMaxSpeedMaxValue;
        private Label lblMinSpeedMaxValue;
        private Label lblMinSpeedMinValue;
        private TrackBar tbMinSpeed;
        private System.Windows.Forms.TextBox txtMinSpeedValue;
        private System.Windows.Forms.Label lblMinSpeed;
        private System.Windows.Forms.Label lblMaxSpeed;
        #region helpers

        /// <summary>
        /// Inserts a dot before the last three characters as a thousands separator, e.g. "40000"
        /// becomes "40.000". Strings of three or fewer characters come back unchanged, and only one
        /// dot is ever added, so "1234567" becomes "1234.567".
        /// </summary>
        private String FormatString(String s)
        {
            if (s.Length > 3)
                return s.Substring(0, s.Length - 3) + "." + s.Substring(s.Length - 3, 3);

            return s;
        }

        /// <summary>
        /// Parses the text box into Value. When parsing or the range check fails, it shows a
        /// message box, restores the text from the bar's current value, returns false and leaves
        /// Value untouched.
        /// </summary>
        private Boolean ValidateUnsignedIntegerString(System.Windows.Forms.TextBox text, System.Windows.Forms.TrackBar trackBar, ref int Value)
        {
            uint value = 0;
            String st = text.Text;

            // Removes the dot FormatString puts before the last three digits, e.g. "40.000"
            // becomes "40000"; a dot anywhere else makes parsing fail.
            if (text.Text.Length >= 5 && text.Text[text.Text.Length - 4] == '.')
                st = text.Text.Remove(text.Text.Length - 4, 1);

            try
            {
                // uint.Parse rejects empty text, negative numbers, letters and numbers too large
                // for uint, and all of these go to the catch.
                value = uint.Parse(st);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("'" + text.Text + "' is not valid");
                text.Text = FormatString(trackBar.Value.ToString());
                return false;
            }
            if (value < trackBar.Minimum || value > trackBar.Maximum)
            {
                System.Windows.Forms.MessageBox.Show("Value '" + value + "' is out of range");
                text.Text = FormatString(trackBar.Value.ToString());
                return false;
            }
            Value = (int)value;
            return true;
        }

        #endregion

        #region event handler

        /// <summary>
        /// Scroll fires only for user moves, not for Value set in code. Dragging the maximum below
        /// the minimum drags the minimum with it, and the minimum bar's ValueChanged then updates
        /// its text box.
        /// </summary>
        private void tbMaxSpeed_Scroll(object sender, System.EventArgs e)
        {
            if (tbMaxSpeed.Value < tbMinSpeed.Value)
            {
                tbMinSpeed.Value = tbMaxSpeed.Value;
            }
        }

        private void tbMinSpeed_Scroll(object sender, System.EventArgs e)
        {
            if (tbMinSpeed.Value > tbMaxSpeed.Value)
            {
                tbMaxSpeed.Value = tbMinSpeed.Value;
            }
        }

        private void tbMinSpeed_ValueChanged(object sender, System.EventArgs e)
        {
            int result = Unit.Interfaces.SpeedConstants.Speed(tbMinSpeed.Value);
            txtMinSpeedValue.Text = FormatString(result.ToString());
        }

        private void tbMaxSpeed_ValueChanged(object sender, System.EventArgs e)
        {
            int result = Unit.Interfaces.SpeedConstants.Speed(tbMaxSpeed.Value);
            txtMaxSpeedValue.Text = FormatString(result.ToString());
        }

        /// <summary>
        /// Commits the maximum text: it parses and range-checks it, snaps it, writes it to the bar
        /// and text box, then pulls the minimum bar down if the minimum is now higher. On failure
        /// only the text is restored.
        /// </summary>
        private void ValidateMaxSpeed()
        {
            int value = 1;
            if (ValidateUnsignedIntegerString(txtMaxSpeedValue, tbMaxSpeed, ref value))
            {
                value = Unit.Interfaces.SpeedConstants.Speed(value);
                tbMaxSpeed.Value = value;
                txtMaxSpeedValue.Text = FormatString(value.ToString());
                if (value < tbMinSpeed.Value)
                    tbMinSpeed.Value = value;
            }
        }

        /// <summary>
        /// Mirror of ValidateMaxSpeed for the minimum; it pushes the maximum bar up instead.
        /// </summary>
        private void ValidateMinSpeed()
        {
            int value = 0;
            if (ValidateUnsignedIntegerString(txtMinSpeedValue, tbMinSpeed, ref value))
            {
                value = Unit.Interfaces.SpeedConstants.Speed(value);
                tbMinSpeed.Value = value;
                txtMinSpeedValue.Text = FormatString(value.ToString());
                if (value > tbMaxSpeed.Value)
                    tbMaxSpeed.Value = value;
            }
        }

        private void txtMaxSpeedValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return commits immediately, and the Leave handler commits when focus moves, so
            // either path applies the typed text.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                ValidateMaxSpeed();
            }
        }

        private void txtMinSpeedValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                ValidateMinSpeed();
            }
        }

        private void txtMaxSpeedValue_Leave(object sender, System.EventArgs e)
        {
            ValidateMaxSpeed();
        }

        private void txtMinSpeedValue_Leave(object sender, System.EventArgs e)
        {
            ValidateMinSpeed();
        }
        #endregion

        /// <summary>
        /// Replaces the designer texts with localized strings when the control loads, overwriting
        /// any MaxHeadline, MinHeadline, MaxDescription or MinDescription set earlier.
        /// </summary>
        private void SpeedControl_Load(object sender, EventArgs e)
        {
            lblMinSpeed.Text = Localization.Strings.STR_LBL_MINIMUM;
            lblMaxSpeed.Text = Localization.Strings.STR_CTL_SPEED_LBL_MAXIMUM_SPEED;
            groupBox_maximum.Text = Localization.Strings.STR_CTL_SPEED_GROUP_MAX_SPEED;
            groupBox_minimum.Text = Localization.Strings.STR_CTL_SPEED_GROUP_MIN_SPEED;
            lblMaximumDescription.Text = Localization.Strings.STR_CTL_SPEED_MAX_SPEED_DESCRIPTION;
            lblMinimumDescription.Text = Localization.Strings.STR_CTL_SPEED_MIN_SPEED_DESCRIPTION;
            speedLevelsInfoLabel.Text = Localization.Strings.STR_LINK_LABEL;
        }
	
    }
}
