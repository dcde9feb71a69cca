/*
 * Button action that lowers the MX motor's spray water. SpraySelectionChanged recomputes the
 * struck-out flag from the program and the current spray level. Execute sends DecreaseSpray to the
 * unit only while that flag is clear, so the button is only as current as the last notification.
 */
using Dralavex.Pos.Unit.Interfaces;


namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    public class DecreaseMaximumWaterAction : InstrumentActionBase
    {
        #region ctor

        public DecreaseMaximumWaterAction(int id) : base(
            id,
            Localization.Strings.STR_MOTOR_DECREASE_MAX_WATER_NAME,
            Localization.Strings.STR_MOTOR_DECREASE_MAX_WATER_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_decrease.png")
        {}

        #endregion

        #region Properties

        /// <summary>
        /// Disabled shares its storage with ImageStrikedOut, so a value written here holds only
        /// until the next SpraySelectionChanged call overwrites it.
        /// </summary>
        public bool Disabled
        {
            get { return ImageStrikedOut; }
            set { ImageStrikedOut = value; }
        }

        #endregion

        #region Methods

        public void SpraySelectionChanged(Dralavex.Pos.Unit.Interfaces.MotorMxProgram program, MotorMxCurrentValueSet currentValueSet)
        {
            // Spray cannot be lowered when the program disables it, spray is off, or it is already
            // at the lowest level; those states strike the button out.
            if (program.SprayDisabled ||
                currentValueSet.CurrentSpraySelect == SprayLevel.Off ||
                currentValueSet.CurrentSpraySelect == SprayLevel.Low)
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
                xo4Unit.InstrumentSetup.DecreaseSpray();
        }
    }
}
