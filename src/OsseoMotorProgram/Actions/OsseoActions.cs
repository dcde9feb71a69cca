/*
 * Two buttons for the Osseo motor program that raise or lower water flow through the unit's
 * instrument setup. Each uses its strike-out image flag as its enabled state.
 * SpraySelectionChanged strikes the button out when the program disables spray or the spray level
 * is NothingToWater or WaterToIrrigation, and Execute sends the command only when the button is
 * not struck out. The two classes differ only in name, icon and command.
 */
using System.Drawing;

using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions
{
    /// <summary>
    /// This is the "Increase water flow" action
    /// </summary>
    public class IncreaseWaterFlowAction : InstrumentActionBase
    {
        /// <summary>
        /// Alias for ImageStrikedOut, so setting it both strikes out the icon and stops Execute
        /// from sending the command.
        /// </summary>
        public bool Disabled
        {
            set { ImageStrikedOut = value; }
            get { return ImageStrikedOut; }
        }

        public void SpraySelectionChanged(Unit.Interfaces.OsseoMotorProgram program, OsseoMotorCurrentValueSet currentValueSet)
        {
            // Any other spray level enables the action; each selection change replaces any earlier
            // Disabled setting.
            if (program.SprayDisabled || currentValueSet.CurrentSpraySelect == SprayLevel.NothingToWater || currentValueSet.CurrentSpraySelect == SprayLevel.WaterToIrrigation)
            {
                ImageStrikedOut = true;
            }
            else
            {
                ImageStrikedOut = false;
            }
        }

        /// <summary>
        /// The base constructor receives the icon's resource name instead of this class loading the
        /// image itself.
        /// </summary>
        public IncreaseWaterFlowAction(int id)
            : base(id, Strings.STR_OSSEO_INCREASE_WATER_NAME, Strings.STR_OSSEO_INCREASE_WATER_DESCRIPTION, @"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_increase.png")
        {
            
        }

        public override void Execute()
        {
            if (!ImageStrikedOut)
            {
                Xo4Unit.InstrumentSetup.IncreaseWaterFlow();
            }
        }
    }

    /// <summary>
    /// This is the "Decrease water flow" action
    /// </summary>
    public class DecreaseWaterFlowAction : InstrumentActionBase
    {
        public bool Disabled
        {
            set { ImageStrikedOut = value; }
            get { return ImageStrikedOut; }
        }

        public void SpraySelectionChanged(Unit.Interfaces.OsseoMotorProgram program, OsseoMotorCurrentValueSet currentValueSet)
        {
            if (program.SprayDisabled || currentValueSet.CurrentSpraySelect == SprayLevel.NothingToWater || currentValueSet.CurrentSpraySelect == SprayLevel.WaterToIrrigation)
            {
                ImageStrikedOut = true;
            }
            else
            {
                ImageStrikedOut = false;
            }
        }

        public DecreaseWaterFlowAction(int id)
            : base(id, Strings.STR_OSSEO_DECREASE_WATER_NAME, Strings.STR_OSSEO_DECREASE_WATER_DESCRIPTION, @"Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.spray_water_decrease.png")
        {
        }

        /// <summary>
        /// Does nothing at all while struck out.
        /// </summary>
        public override void Execute()
        {
            if (!ImageStrikedOut)
            {
                xo4Unit.InstrumentSetup.DecreaseWaterFlow();
            }
        }
    }

}
