/*
 * Declares a counter-clockwise rotation action for an instrument. It passes the caller's id, a
 * localized name and description, and the path of an embedded image to the base class.
 */
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    public class RotateCounterClockwiseAction : InstrumentActionBase
    {
        public RotateCounterClockwiseAction(int id)
            : base(
                id,
                Strings.STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_NAME,
                Strings.STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_DESCRIPTION,
                "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.rotatecounterclockwise.png")
        {
            // Set after the base constructor has run, so it replaces any restriction the base
            // assigned.
            InputBindingRestriction = InputBindingRestriction.MouseOnly;
        }
    }
}
