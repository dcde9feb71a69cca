/*
 * Two-state spray selection button for the osseo motor. It swaps between two preloaded images to
 * match the unit's current spray selection and asks the unit to cycle the selection when executed,
 * unless the button is struck out.
 */
using System.Drawing;
using System.Windows.Forms;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions
{
    public class SpraySelect2LevelsAction : InstrumentActionBase
    {
        private Image waterToNothingImage;
        private Image nothingToWaterImage;

        public SpraySelect2LevelsAction(int id)
            : base(id, Strings.STR_OSSEO_SPRAY_SELECTION_NAME, Strings.STR_OSSEO_SPRAY_SELECTION_DESCRIPTION)
        {
            // Both images are loaded once here so that later selection changes only swap
            // references. The button starts with the water-to-nothing image.
            waterToNothingImage =
                LoadImage(
                    "Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Graphics.spray_water_to_nothing.png");
            nothingToWaterImage =
                LoadImage(
                    "Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Graphics.spray_nothing_to_water.png");
            Image = waterToNothingImage;
        }

        public bool Disabled
        {
            get { return ImageStrikedOut; }
            set { ImageStrikedOut = value; }
        }

        /// <summary>
        /// Water, Air and Spray all show the water-to-nothing image, and Off shows
        /// nothing-to-water. Any other value, None included, pops up a message box and keeps the
        /// current image. The program argument is not read.
        /// </summary>
        public void SpraySelectionChanged(Unit.Interfaces.OsseoMotorProgram program, OsseoMotorCurrentValueSet currentValueSet)
        {
            switch (currentValueSet.CurrentSpraySelect)
            {
                case SprayLevel.Water:
                case SprayLevel.Air:
                case SprayLevel.Spray:
                    Image = waterToNothingImage;
                    break;

                case SprayLevel.Off:
                    Image = nothingToWaterImage;
                    break;

                default:
                    MessageBox.Show("Invalid spray select");
                    break;
            }
        }

        public override void Execute()
        {
            // A struck-out button does nothing. Otherwise, cycling the selection goes through
            // xo4Unit, which must already be assigned.
            if (!Disabled)
                xo4Unit.InstrumentSetup.CycleSpraySelection();
        }
    }
}
