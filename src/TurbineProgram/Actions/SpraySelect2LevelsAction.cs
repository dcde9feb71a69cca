/*
 * Spray selection button for the turbine program: Execute asks the unit to cycle the spray
 * selection, and SpraySelectionChanged swaps the icon to match the current level. Both icons are
 * loaded once in the constructor, and the nothing-to-water-and-air icon is shown until the first
 * change arrives.
 */
using System.Drawing;

using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Actions
{
    /// <summary>
    /// This is the "Spray selection" action for a "Turbine" Motor program (or an equivalent motor program)
    /// </summary>
    public class SpraySelect2LevelsAction : InstrumentActionBase
    {
        private System.Drawing.Image nothingToWaterAndAirImage;
        private System.Drawing.Image waterAndAirToNothingImage;

        /// <summary>
        /// Only strikes out the icon; Execute does not consult it.
        /// </summary>
        public bool Disabled
        {
            get { return ImageStrikedOut; }
            set { ImageStrikedOut = value; }
        }

        public SpraySelect2LevelsAction(int id)
            : base(id, Localization.Strings.STR_TURBINE_SPRAY_SELECTION_NAME, Localization.Strings.STR_TURBINE_SPRAY_SELECTION_DESCRIPTION)
        {
            nothingToWaterAndAirImage = LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Graphics.spray_nothing_to_water_and_air.png");
            waterAndAirToNothingImage = LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Graphics.spray_water_and_air_to_nothing.png");
            this.Image = nothingToWaterAndAirImage;
        }

        public void SpraySelectionChanged(Unit.Interfaces.TurbineProgram program, TurbineCurrentValueSet currentValueSet)
        {
            // Only WaterToIrrigation shows the nothing-to-water-and-air icon; every other level,
            // NothingToWater included, shows the water-and-air-to-nothing one.
            if (currentValueSet.CurrentSpraySelect == SprayLevel.WaterToIrrigation)
                Image = nothingToWaterAndAirImage;
            else
                Image = waterAndAirToNothingImage;
        }

        public override void Execute()
        {
            this.xo4Unit.InstrumentSetup.CycleSpraySelection();
        }

    }
}
