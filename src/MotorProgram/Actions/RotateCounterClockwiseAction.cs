/*
 * Defines the motor instrument's counter-clockwise rotation action. It hands its id, localized
 * name and description, and an embedded image resource path to the base class, then forbids input
 * bindings for it.
 */
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    public class RotateCounterClockwiseAction : InstrumentActionBase
    {
        public RotateCounterClockwiseAction(int id)
            : base(id, Strings.STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_NAME,
                Strings.STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_DESCRIPTION,
                "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.rotatecounterclockwise.png")
        {
            InputBindingRestriction = Interfaces.Public.InputBindingRestriction.NotAllowed;
        }
    }
}
