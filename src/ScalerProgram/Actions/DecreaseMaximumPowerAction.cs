/*
 * Scaler program button whose Execute calls DecreaseSpeed on the unit's instrument setup. The base
 * constructor receives its id, its localized name and description, and the resource name of its
 * icon.
 */
using System.Drawing;

using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.ScalerProgram.Actions
{
    /// <summary>
    /// This is the "Decrease maximum power" action
    /// </summary>
    public class DecreaseMaximumPowerAction : InstrumentActionBase
    {

        #region constructor

        public DecreaseMaximumPowerAction(int id)
            : base(id, Strings.STR_SCALER_DECREASE_MAX_POWER_NAME, Strings.STR_SCALER_DECREASE_MAX_POWER_DESCRIPTION, @"Dralavex.Pos.PlugIns.InstrumentPrograms.ScalerProgram.Graphics.decrease_maximum_power.png")
        {
        }
        #endregion

        public override void Execute()
        {
            // There is no enabled check, so each execution sends the command.
            xo4Unit.InstrumentSetup.DecreaseSpeed();
        }
    }
}
