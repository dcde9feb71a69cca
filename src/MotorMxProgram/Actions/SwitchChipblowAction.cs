/*
 * Button action that toggles the MX motor's chip blow. CurrentValuesChanged strikes it out while
 * the program disables chip blow, and Execute sends SwitchChipBlow to the unit only when it is not
 * struck out.
 */
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    public class SwitchChipblowAction : InstrumentActionBase
    {
        #region ctor

        public SwitchChipblowAction(int id) : base(
            id,
            Localization.Strings.STR_MOTOR_SWITCH_CHIPBLOW_NAME,
            Localization.Strings.STR_MOTOR_SWITCH_CHIPBLOW_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.switch_chipblow.png")
        {}

        #endregion

        #region Methods

        /// <summary>
        /// The current value set is accepted but never read; only the program's ChipBlowDisabled
        /// setting decides the button state.
        /// </summary>
        public void CurrentValuesChanged(Dralavex.Pos.Unit.Interfaces.MotorMxProgram program, MotorMxCurrentValueSet currentValueSet)
        {
            // A program that disables chip blow strikes the button out.
            if (program.ChipBlowDisabled)
            {
                ImageStrikedOut = true;
            }
            else
            {
                ImageStrikedOut = false;
            }
        }

        #endregion

        public override void Execute()
        {
            if (!ImageStrikedOut)
                xo4Unit.InstrumentSetup.SwitchChipBlow();
        }
    }
}
