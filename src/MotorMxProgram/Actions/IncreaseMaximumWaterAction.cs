/*
 * Increases spray through the instrument setup only while this action's image isn't struck out;
 * SpraySelectionChanged recomputes that flag from the program and the current spray selection, and
 * Execute reads it.
 */
using System.Windows.Forms;
using Dralavex.Pos.Services.Settings.Interface;
using Dralavex.Pos.Unit.Interfaces;


namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    public class IncreaseMaximumWaterAction : InstrumentActionBase
    {
        #region ctor

        public IncreaseMaximumWaterAction(int id) : base(
            id,
            Localization.Strings.STR_MOTOR_INCREASE_MAX_WATER_NAME,
            Localization.Strings.STR_MOTOR_INCREASE_MAX_WATER_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_increase.png")
        {}

        #endregion

        #region Properties

        /// <summary>
        /// Same flag as ImageStrikedOut under another name.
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
            // Struck out when the program disables spray or the selection is Off or already
            // Maximum, so Execute skips the increase; any other level re-enables it.
            if (program.SprayDisabled || 
                currentValueSet.CurrentSpraySelect == SprayLevel.Off ||
                currentValueSet.CurrentSpraySelect == SprayLevel.Maximum)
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
                xo4Unit.InstrumentSetup.IncreaseSpray();
        }
    }
}
