using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    /// <summary>
    /// Raises the spray water level. The action is disabled, shown by a struck-out image, whenever
    /// spray is off or air-only.
    /// </summary>
    public class IncreaseMaximumWaterAction : InstrumentActionBase
    {
        /// <summary>
        /// Disabled and ImageStrikedOut share one flag, so setting either one changes both.
        /// </summary>
        public bool Disabled
        {
            get { return this.ImageStrikedOut; }
            set { this.ImageStrikedOut = value; }
        }

        public void CurrentValueSetChanged(Dralavex.Pos.Unit.Interfaces.MotorProgram program, MotorCurrentValueSet currentValueSet)
        {
            // Water cannot be raised while spray is disabled by the program, air-only, or off, so
            // the action is struck out in those states.
            if (program.SprayDisabled || currentValueSet.CurrentSpraySelect == SprayLevel.SprayAir || currentValueSet.CurrentSpraySelect == SprayLevel.SprayOff)
                this.ImageStrikedOut = true;
            else
                this.ImageStrikedOut = false;
        }

        public IncreaseMaximumWaterAction(int id)
            :
                base(id, Localization.Strings.STR_MOTOR_INCREASE_MAX_WATER_NAME, Localization.Strings.STR_MOTOR_INCREASE_MAX_WATER_DESCRIPTION,
                     @"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_increase.png")
        {

        }


        public override void Execute()
        {
            if (!this.ImageStrikedOut)
            {
                this.xo4Unit.InstrumentSetup.IncreaseSpray();
            }
        }
    }
}
