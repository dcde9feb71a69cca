/*
 * Defines a clockwise motor rotation action whose id comes from the caller. It passes localized
 * name and description plus an embedded image path to the base, and restricts its input binding to
 * pedals only.
 */
using System.Drawing;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions
{
    public class RotateClockwiseAction : InstrumentActionBase
    {
        public RotateClockwiseAction(int id)
            : base(id, Strings.STR_MOTOR_ROTATE_CLOCKWISE_NAME, Strings.STR_MOTOR_ROTATE_CLOCKWISE_DESCRIPTION,
                   "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.rotateclockwise.png")
        {
            this.InputBindingRestriction = InputBindingRestriction.PedalOnly;
        }
    }
}
