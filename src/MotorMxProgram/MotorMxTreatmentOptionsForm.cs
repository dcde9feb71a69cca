namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram
{
    /// <summary>
    /// Options dialog of the MX motor treatment.
    /// </summary>
    public class MotorMxTreatmentOptionsForm : Forms.TreatmentOptionsForm
    {
        /// <summary>
        /// Initializes a new instance of the MotorMxTreatmentOptionsForm class.
        /// </summary>
        public MotorMxTreatmentOptionsForm()
        {
            this.Text = "MX motor treatment options";
        }
    }
}
