/*
 * Button action that sends one MakeChipBlow command to the unit's instrument setup on each
 * Execute, without the struck-out check that the switch actions make.
 */
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions
{
    class ChipBlowAction : InstrumentActionBase
    {
        public ChipBlowAction(int id) : base(
            id,
            Strings.STR_CHIPBLOW,
            Strings.STR_CHIPBLOW_DESCRIPTION,
            "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Graphics.chipblow.png")
        {

        }

        public override void Execute()
        {
            xo4Unit.InstrumentSetup.MakeChipBlow();
        }
    }
}
