namespace Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Actions
{
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Impelement increase maximum speed of turbine action
    /// </summary>
    public class IncreaseMaximumSpeedAction : InstrumentActionBase
    {
        /// <summary>
        /// Creates a new IncreaseMaximumSpeedAction
        /// </summary>
        /// <param name="id">ID of the action</param>
        public IncreaseMaximumSpeedAction(int id)
            : base(
            id,
            Strings.STR_TURBINE_INCREASE_MAX_SPEED_NAME,
            Strings.STR_TURBINE_INCREASE_MAX_SPEED_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Graphics.maximum_speed_increase.png")
        {
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public override void Execute()
        {
            // This class does not set xo4Unit itself. The owning plug-in has to assign it before
            // the first press.
            xo4Unit.InstrumentSetup.IncreaseSpeed();
        }
    }
}
