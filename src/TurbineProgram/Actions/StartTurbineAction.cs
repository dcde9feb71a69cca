/*
 * Turbine start action with a localized name, a description and an icon. It defines no Execute of
 * its own.
 */
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Actions
{
    public class StartTurbineAction : InstrumentActionBase
    {
        public StartTurbineAction(int id)
            :
            base(id, Localization.Strings.STR_TURBINE_START_NAME, Localization.Strings.STR_TURBINE_START_DESCRIPTION,
                 @"Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Graphics.rotate_clockwise.png")
        {
            // Sets InputBindingRestriction to ForbidInput, as RotateClockwiseAction does.
            InputBindingRestriction = InputBindingRestriction.ForbidInput;
        }


        
    }
}
