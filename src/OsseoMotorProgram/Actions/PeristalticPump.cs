using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions
{
    /// <summary>
    /// Control of the Peristaltic pump
    /// </summary>
    class PeristalticPump : InstrumentActionBase
    {
        /// <summary>
        /// Construct the PeristalticPump action
        /// </summary>
        /// <param name="id">ID of the action</param>
        public PeristalticPump(int id)
            : base(
            id,
            Strings.STR_MOTOR_PERISTALTIC_PUMP_NAME,
            Strings.STR_MOTOR_PERISTALTIC_PUMP_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Graphics.peristaltic_pump.PNG")
        {
        }

        /// <summary>
        /// Execute the action.
        /// </summary>
        public override void Execute()
        {
            xo4Unit.StartPeristalticPump();
        }

        /// <summary>
        /// Releases the action.
        /// </summary>
        public override void Release()
        {
            xo4Unit.StopPeristalticPump();
        }
    }
}
