using Dralavex.Pos.Unit.Interfaces;
using System.Drawing;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    /// <summary>
    /// Cycles the spray selection. Its image shows the current state, and Disabled reuses the
    /// strike-out flag.
    /// </summary>
    public class SpraySelect3LevelsAction : InstrumentActionBase
    {
        private Image image1;
        private Image image2;
        private Image image3;
        private Image image4;
        private Image image5;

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
            this.image1 = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_air_to_nothing.png");
            this.image2 = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_nothing_to_water_and_air.png");
            this.image3 = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_and_air_to_air.png");
            this.image4 = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.air_only_to_spray_water.png");
            this.image5 = this.LoadImage(@"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_to_nothing.png");
            this.Image = image1;
        }

        /// <summary>
        /// Maps the current spray selection to an image. In air mode, image1 is used when the
        /// program has four states disabled and image4 otherwise. Any water level maps to image5
        /// and Off maps to image2. Every other value falls through to image3.
        /// </summary>
        public void SpraySelectionChanged(Dralavex.Pos.Unit.Interfaces.MotorMxProgram program, MotorMxCurrentValueSet currentValueSet)
        {
            if (currentValueSet.CurrentSpraySelect == SprayLevel.SprayAir)
            {
                if (program.FourStatesDisabled)
                    this.Image = image1;
                else
                    this.Image = image4;
            }
            else if (currentValueSet.CurrentSpraySelect == SprayLevel.SprayWaterLevel1 || currentValueSet.CurrentSpraySelect == SprayLevel.SprayWaterLevel2 || currentValueSet.CurrentSpraySelect == SprayLevel.SprayWaterLevel3)
            {
                this.Image = image5;
            }
            else if (currentValueSet.CurrentSpraySelect == SprayLevel.SprayOff)
            {
                this.Image = image2;
            }
            else
            {
                this.Image = image3;
            }
        }

        public override void Execute()
        {
            if (!this.Disabled)
                this.xo4Unit.InstrumentSetup.CycleSpraySelection();
        }
    }
}
