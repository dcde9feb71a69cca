/*
 * Each Execute asks the unit's instrument setup to increase the speed. No limit or current value
 * is checked in this class.
 */
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    public class IncreaseMaximumSpeedAction : InstrumentActionBase
    {
        public IncreaseMaximumSpeedAction(int id)
            :
                base(id, Localization.Strings.STR_MOTOR_INCREASE_MAX_SPEED_NAME, Localization.Strings.STR_MOTOR_INCREASE_MAX_SPEED_DESCRIPTION,
                     @"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.maximum_speed_increase.png")
        {
            
        }
        public override void Execute()
        {
            // The xo4Unit field is used without a null check, so the unit must be assigned before
            // Execute.
            this.xo4Unit.InstrumentSetup.IncreaseSpeed();   
        }
    }
}
