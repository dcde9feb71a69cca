using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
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
        /// Generic method to receive notification about value set changes.
        /// </summary>
        /// <param name="program">The program of the instrument.</param>
        /// <param name="currentValueSet">The new current value set.</param>
        public void CurrentValueSetChanged(Dralavex.Pos.Unit.Interfaces.MotorProgram program, MotorCurrentValueSet currentValueSet)
        {
            // show action as striked-out, if not supported:
            if (!program.UsePeristalticPump)
            {
                // The strike-out flag also gates Execute, so a program without the pump cannot
                // start it.
                this.ImageStrikedOut = true;
                return;
            }
            this.ImageStrikedOut = false;
        }

        /// <summary>
        /// Execute the action.
        /// </summary>
        public override void Execute()
        {
            // While the action is struck out a press does nothing. Until the first notification,
            // the flag keeps the base default.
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
            // The stop is sent on every release, even when the press did not start the pump.
            xo4Unit.StopPeristalticPump();
        }
    }
}
