/*
 * Action that carries only a name, a description and an image. It overrides nothing, so executing
 * it runs whatever InstrumentActionBase defines.
 */
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    public class RotateClockwiseAction : InstrumentActionBase
    {
        public RotateClockwiseAction(int id)
            :
            base(id, Localization.Strings.STR_MOTOR_ROTATE_CLOCKWISE_NAME, Localization.Strings.STR_MOTOR_ROTATE_CLOCKWISE_DESCRIPTION,
                 @"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.rotateclockwise.png")
        {
            // This is assigned after the base constructor runs, so it replaces any restriction set
            // there.
            InputBindingRestriction = InputBindingRestriction.ForbidInput;
        }
    }
}
