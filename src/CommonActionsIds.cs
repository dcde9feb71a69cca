/*
 * Gives each shared chair, lamp, lumbar, suction and water action a fixed integer id. The values
 * run one after another from 1000 to 1016, so a new entry placed after CuspidorFlushAction would
 * take 1017 and not reuse an id.
 */
namespace Dralavex.Pos.PlugIns.InstrumentPrograms
{
    public enum CommonActionsIds
    {
        BackrestDownAction = 1000,
        BackrestUpAction = 1001,
        ChairDownAction = 1002,
        ChairUpAction = 1003,
        ChairPosition1Action = 1004,
        ChairPosition2Action = 1005,
        ChairRinsePositionAction = 1006,
        CallNurseAction = 1007,
        LampIntensityAction = 1008,
        LampOnOffAction = 1009,
        LumbarDeflateAction = 1010,
        LumbarInflateAction = 1011,
        LumbarInflateDeflateAction = 1012,
        StartCupFillerAction = 1013,
        StartLittleSuctionAction = 1014,
        StartSuctionAction = 1015,
        CuspidorFlushAction = 1016,
    }
}
