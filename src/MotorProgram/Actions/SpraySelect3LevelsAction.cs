/*
 * Cycle button for the motor's spray selection. Each Execute asks the instrument setup to step the
 * selection, and SpraySelectionChanged swaps in the icon for the current selection. The five icons
 * are loaded once in the constructor and reused. Disabled is the struck-out flag and blocks
 * Execute while set.
 */
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;
using System.Drawing;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    public class SpraySelect3LevelsAction : InstrumentActionBase
    {
        /// <summary>
        /// These images are loaded once and then only assigned to Image, so each switch reuses the
        /// same instance.
        /// </summary>
        private Image airToNothingImage;
        private Image nothingToWaterAndAirImage;
        private Image waterAndAirToAirImage;
        private Image airOnlyToSprayWaterImage;
        private Image sprayWaterToNothingImage;

        /// <summary>
        /// Disabled has no field of its own and reads and writes ImageStrikedOut.
        /// </summary>
        public bool Disabled
        {
            set
            {
                this.ImageStrikedOut = value;
            }
            get
            {
                return this.ImageStrikedOut;
            }
        }

        public SpraySelect3LevelsAction(int id)
            : base(id, Localization.Strings.STR_MOTOR_SPRAY_SELECTION_NAME, Localization.Strings.STR_MOTOR_SPRAY_SELECTION_DESCRIPTION)
        {
            // All five icons must load before Image is first assigned below.
            this.airToNothingImage = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_air_to_nothing.png");
            this.nothingToWaterAndAirImage = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_nothing_to_water_and_air.png");
            this.waterAndAirToAirImage = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_and_air_to_air.png");
            this.airOnlyToSprayWaterImage = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.air_only_to_spray_water.png");
            this.sprayWaterToNothingImage = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_to_nothing.png");
            // airToNothingImage is shown until the first SpraySelectionChanged call arrives.
            this.Image = airToNothingImage;
        }

        /// <summary>
        /// Maps the current spray selection to an image. In air mode, airToNothingImage is used when
        /// the program has four states disabled and airOnlyToSprayWaterImage otherwise. Any water
        /// level maps to sprayWaterToNothingImage and Off maps to nothingToWaterAndAirImage. Every
        /// other value falls through to waterAndAirToAirImage.
        /// </summary>
        public void SpraySelectionChanged(Dralavex.Pos.Unit.Interfaces.MotorProgram program, MotorCurrentValueSet currentValueSet)
        {
            // The tests run in order: air, the three water levels, off, then everything else.
            if (currentValueSet.CurrentSpraySelect == SprayLevel.SprayAir)
            {
                // Example: an air selection keeps airToNothingImage when FourStatesDisabled is
                // true and shows airOnlyToSprayWaterImage when it is false.
                if (program.FourStatesDisabled)
                    this.Image = airToNothingImage;
                else
                    this.Image = airOnlyToSprayWaterImage;
            }
            else if (currentValueSet.CurrentSpraySelect == SprayLevel.SprayWaterLevel1 || currentValueSet.CurrentSpraySelect == SprayLevel.SprayWaterLevel2 || currentValueSet.CurrentSpraySelect == SprayLevel.SprayWaterLevel3)
            {
                this.Image = sprayWaterToNothingImage;
            }
            else if (currentValueSet.CurrentSpraySelect == SprayLevel.SprayOff)
            {
                Image = nothingToWaterAndAirImage;
            }
            else 
            {
               // Any SprayLevel not tested above ends here, for example SprayLevel.SprayLevel2,
               // which the MX default program uses for spray select.
               this.Image = waterAndAirToAirImage;
            }
        }

        /// <summary>
        /// Does nothing while disabled. The icon is not changed here; it changes only when
        /// SpraySelectionChanged is called.
        /// </summary>
        public override void Execute()
        {
            if (!this.Disabled)
                this.xo4Unit.InstrumentSetup.CycleSpraySelection();
        }
    }
}
