using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    /// <summary>
    /// Switches the motor's chip blow on or off. The action is struck out while the program
    /// disables chip blow.
    /// </summary>
    public class SwitchChipblowAction : InstrumentActionBase
    {
        public void CurrentValueSetChanged(Dralavex.Pos.Unit.Interfaces.MotorProgram program, MotorCurrentValueSet currentValueSet)
        {
            if (program.ChipBlowDisabled)
                this.ImageStrikedOut = true;
            else
                this.ImageStrikedOut = false;
        }

        public SwitchChipblowAction(int id)
            :
                base(id, Localization.Strings.STR_MOTOR_SWITCH_CHIPBLOW_NAME, Localization.Strings.STR_MOTOR_SWITCH_CHIPBLOW_DESCRIPTION,
                     @"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.switch_chipblow.png")
        {

        }


        public override void Execute()
        {
            if (!this.ImageStrikedOut)
            {
                this.xo4Unit.InstrumentSetup.SwitchChipBlow();
            }
        }
    }
}
