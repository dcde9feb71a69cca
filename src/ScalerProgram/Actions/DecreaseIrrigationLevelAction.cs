/*
 * Scaler button that lowers the irrigation level on the unit. It strikes itself out when spray is
 * disabled or no spray is selected, and the strike-out blocks execution.
 */
using System.Drawing;
using System.Windows.Forms;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.ScalerProgram.Actions
{
    public class DecreaseIrrigationLevelAction : InstrumentActionBase
    {
        public bool Disabled
        {
            get { return ImageStrikedOut; }
            set { ImageStrikedOut = value; }
        }

        public void SpraySelectionChanged(Unit.Interfaces.ScalerProgram program, ScalerCurrentValueSet currentValueSet)
        {
            // For example, if the program's spray is enabled but the selection is Off, the button
            // is struck out. Any selection other than None or Off clears the strike-out.
            if (program.SprayDisabled || currentValueSet.CurrentSpraySelect == SprayLevel.None || currentValueSet.CurrentSpraySelect == SprayLevel.Off)
            {
                ImageStrikedOut = true;
            }
            else
            {
                ImageStrikedOut = false;
            }
        }

        public DecreaseIrrigationLevelAction(int id)
            : base(id, Strings.STR_SCALER_DECREASE_IRRIGATION_NAME, Strings.STR_SCALER_DECREASE_IRRIGATION_DESCRIPTION, 
                "Dralavex.Pos.PlugIns.InstrumentPrograms.ScalerProgram.Graphics.irrigation_decrease.png")
        {

        }

        public override void Execute()
        {
            // This checks the same strike-out flag that Disabled exposes, so setting either one
            // blocks the decrease.
            if (!ImageStrikedOut)
            {
                xo4Unit.InstrumentSetup.DecreaseSpray();
            }
        }
    }
}
