namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram
{
    /// <summary>
    /// Options dialog of the osseo motor treatment.
    /// </summary>
    public class OsseoMotorTreatmentOptionsForm : Forms.TreatmentOptionsForm
    {
        /// <summary>
        /// Initializes a new instance of the OsseoMotorTreatmentOptionsForm class.
        /// </summary>
        public OsseoMotorTreatmentOptionsForm()
        {
            this.Text = "Osseo motor treatment options";
        }
    }
}
