/*
 * Defines a motor-program action that, when executed, raises the speed on the connected unit's
 * instrument setup.
 */
using System;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    public class IncreaseMaximumSpeedAction : InstrumentActionBase
    {
        public IncreaseMaximumSpeedAction(Int32 id)
            : base(id, Strings.STR_MOTOR_INCREASE_MAX_SPEED_NAME, Strings.STR_MOTOR_INCREASE_MAX_SPEED_DESCRIPTION, "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.maximum_speed_increase.png")
        {
        }

        #region IAction Members

        /// <summary>
        /// Hands the work to the instrument setup through the inherited xo4Unit field, so that
        /// field must be assigned before Execute runs.
        /// </summary>
        public override void Execute()
        {
            this.xo4Unit.InstrumentSetup.IncreaseSpeed();
        }

        #endregion
    }
}
