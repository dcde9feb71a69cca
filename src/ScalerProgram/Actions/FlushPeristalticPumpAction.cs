/*
 * Runs the peristaltic pump for as long as the action is held: Execute starts it and Release stops
 * it through the unit object. The class is internal to its assembly.
 */
using Dralavex.Pos.Interfaces.Unit;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.ScalerProgram.Actions
{
    class FlushPeristalticPumpAction : InstrumentActionBase
    {
        public FlushPeristalticPumpAction(int id)
            :
                base(id,
                     Localization.Strings.STR_SCALER_PERISTALTIC_PUMP_NAME,
                     Localization.Strings.STR_SCALER_PERISTALTIC_PUMP_DESCRIPTION,
                     @"Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Graphics.peristaltic_pump.PNG")
        {
        }

        public override void Execute()
        {
            // xo4Unit is used without a null check, so it must be assigned before the first
            // Execute.
            this.xo4Unit.StartPeristalticPump();
        }

        public override void Release()
        {
            // Stops the pump on every Release, even one with no matching Execute.
            this.xo4Unit.StopPeristalticPump();
        }
    }
}
