using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    /// <summary>
    /// Switches the motor's auto stop on or off. The action is struck out while the program
    /// disables auto stop.
    /// </summary>
    public class SwitchAutoStopAction : InstrumentActionBase
    {
        public void CurrentValueSetChanged(Dralavex.Pos.Unit.Interfaces.MotorProgram program, MotorCurrentValueSet currentValueSet)
        {
            if (program.AutoStopDisabled)
                this.ImageStrikedOut = true;
            else
                this.ImageStrikedOut = false;
        }

        public SwitchAutoStopAction(int id)
            :
                base(id, Localization.Strings.STR_MOTOR_SWITCH_AUTOSTOP_NAME, Localization.Strings.STR_MOTOR_SWITCH_AUTOSTOP_DESCRIPTION,
                     @"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.switch_autostop.png")
        {

        }


        public override void Execute()
        {
            if (!this.ImageStrikedOut)
            {
                this.xo4Unit.InstrumentSetup.SwitchAutoStop();
            }
        }
    }
}
