using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions
{
    /// <summary>
    /// Action that lowers the instrument's maximum speed through the unit's instrument setup.
    /// </summary>
    public class DecreaseMaximumSpeedAction : InstrumentActionBase
    {
        /// <summary>
        /// Creates a new DecreaseMaximumSpeedAction
        /// </summary>
        /// <param name="id">ID of the action</param>
        public DecreaseMaximumSpeedAction(int id)
            : base(
            id,
            Strings.STR_MOTOR_DECREASE_MAX_SPEED_NAME,
            Strings.STR_MOTOR_DECREASE_MAX_SPEED_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.maximum_speed_decrease.png")
        {
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public override void Execute()
        {
            xo4Unit.InstrumentSetup.DecreaseSpeed();
        }
    }
}
