/*
 * Each Execute asks the unit's instrument setup to decrease the turbine speed. No limit or current
 * value is checked in this class.
 */
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Actions
{
    public class DecreaseMaximumSpeedAction : InstrumentActionBase
    {
        public DecreaseMaximumSpeedAction(int id)
            :
            base(id, Localization.Strings.STR_TURBINE_DECREASE_MAX_SPEED_NAME, Localization.Strings.STR_TURBINE_DECREASE_MAX_SPEED_DESCRIPTION, @"Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Graphics.maximum_speed_decrease.png")
        {
            
        }
        public override void Execute()
        {
            // The xo4Unit field must be assigned before Execute, because it is used without a null
            // check.
            this.xo4Unit.InstrumentSetup.DecreaseSpeed();
        }
    }
}
