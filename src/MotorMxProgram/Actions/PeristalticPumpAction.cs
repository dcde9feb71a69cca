using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions
{
    /// <summary>
    /// Control of the Peristaltic pump
    /// </summary>
    class PeristalticPumpAction : InstrumentActionBase
    {
        /// <summary>
        /// Construct the PeristalticPumpAction
        /// </summary>
        /// <param name="id">ID of the action</param>
        public PeristalticPumpAction(int id)
            : base(
            id,
            Strings.STR_MOTOR_PERISTALTIC_PUMP_NAME,
            Strings.STR_MOTOR_PERISTALTIC_PUMP_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Graphics.peristaltic_pump.PNG")
        {
        }

        /// <summary>
        /// Receives notification about spray selection changes.
        /// </summary>
        /// <param name="program">The program of the instrument.</param>
        /// <param name="currentValueSet">The new current value set.</param>
        public void SpraySelectionChanged(Dralavex.Pos.Unit.Interfaces.MotorMxProgram program, MotorMxCurrentValueSet currentValueSet)
        {
            // show action as striked-out, if not supported:
            this.ImageStrikedOut = !program.UsePeristalticPump;
        }

        /// <summary>
        /// Execute the action.
        /// </summary>
        public override void Execute()
        {
            if (!this.ImageStrikedOut)
            {
                xo4Unit.StartPeristalticPump();
            }
        }

        /// <summary>
        /// Releases the action.
        /// </summary>
        public override void Release()
        {
            xo4Unit.StopPeristalticPump();
        }
    }
}
