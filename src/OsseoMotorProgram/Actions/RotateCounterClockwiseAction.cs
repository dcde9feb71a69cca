/*
 * Declares a counterclockwise-rotation action that gives InstrumentActionBase its id, localized
 * name and description, and image path, then marks itself pedal-only. It overrides no method, so
 * pressing and releasing it work as the base class defines.
 */
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions
{
    public class RotateCounterClockwiseAction : InstrumentActionBase
    {
        public RotateCounterClockwiseAction(int id)
            : base(id, Strings.STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_NAME, Strings.STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_DESCRIPTION,
                   "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.rotatecounterclockwise.png")
        {
            this.InputBindingRestriction = InputBindingRestriction.PedalOnly;
        }
    }
}
