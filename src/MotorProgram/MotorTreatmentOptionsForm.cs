namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram
{
    /// <summary>
    /// Options dialog of the motor treatment.
    /// </summary>
    public class MotorTreatmentOptionsForm : Forms.TreatmentOptionsForm
    {
        /// <summary>
        /// Initializes a new instance of the MotorTreatmentOptionsForm class.
        /// </summary>
        public MotorTreatmentOptionsForm()
        {
            this.Text = "Motor treatment options";
        }
    }
}
