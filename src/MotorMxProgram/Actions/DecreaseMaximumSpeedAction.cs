/*
 * An action that calls the instrument setup's DecreaseSpeed once per run, with no state of its
 * own; the caller supplies the id, and the icon path points into the MotorProgram graphics folder.
 */
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    public class DecreaseMaximumSpeedAction : InstrumentActionBase
    {
        #region ctor

        public DecreaseMaximumSpeedAction(int id) : base(
            id,
            Strings.STR_MOTOR_DECREASE_MAX_SPEED_NAME,
            Strings.STR_MOTOR_DECREASE_MAX_SPEED_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.maximum_speed_decrease.png")
        {
        }

        #endregion

        public override void Execute()
        {
            xo4Unit.InstrumentSetup.DecreaseSpeed();
        }

    }
}
