namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram
{
    /// <summary>
    /// Options dialog of the osseo motor program.
    /// </summary>
    public class OsseoMotorOptionsForm : Forms.ProgramOptionsForm<Dralavex.Pos.Unit.Interfaces.OsseoMotorProgram>
    {
        /// <summary>
        /// Initializes a new instance of the OsseoMotorOptionsForm class.
        /// </summary>
        public OsseoMotorOptionsForm()
        {
            this.Text = "Osseo motor program options";
        }
    }
}
