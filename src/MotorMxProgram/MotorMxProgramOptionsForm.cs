namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram
{
    /// <summary>
    /// Options dialog of the MX motor program.
    /// </summary>
    public class MotorMxProgramOptionsForm : Forms.ProgramOptionsForm<Dralavex.Pos.Unit.Interfaces.MotorMxProgram>
    {
        /// <summary>
        /// Initializes a new instance of the MotorMxProgramOptionsForm class.
        /// </summary>
        public MotorMxProgramOptionsForm()
        {
            this.Text = "MX motor program options";
        }
    }
}
