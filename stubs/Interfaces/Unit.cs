// Stand-in for the host program: what the plug-ins call on the dental unit (a device, not here).
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.Interfaces.Unit
{
    public delegate void CurrentValueSetChanged(CurrentValueSet currentValueSet, bool isActiveInstrument);

    public interface IXo4Unit
    {
        event CurrentValueSetChanged CurrentValueSetChanged;

        int PositionOfLastActiveInstrument { get; }
        int CurrentlyActiveProgramNumber { get; }
        IInstrumentSetup InstrumentSetup { get; }
        IChair Chair { get; }
        IOperationsLamp OperationsLamp { get; }

        void EnterActiveMode(bool left, bool reverseLeft, bool right, bool reverseRight);
        void LeaveActiveMode();
        CurrentValueSet GetCurrentValueSetForPosition(int position);
        void SelectProgram(Instrument instrument, int position, int programNumber);
        void InstrumentProgramSelected(TreatmentBase treatment, InstrumentProgramBase program);
        void InstrumentProgramActivated(TreatmentBase treatment, InstrumentProgramBase program);
        void InstrumentProgramDeselected(InstrumentProgramBase program);
        void InstrumentProgramDeactivated(InstrumentProgramBase program);

        void InflateLumbar();
        void DeflateLumbar();
        void StopLumbar();
        void StartLittleSuction();
        void StopLittleSuction();
        void StartSuction();
        void StopSuction();
        void StartPeristalticPump();
        void StopPeristalticPump();
        void CallNurse();
        void StartCupFiller();
        void FlushCuspidor();
    }

    public interface IInstrumentSetup
    {
        int AddProgram(InstrumentProgramBase program);
        void UpdateProgram(InstrumentProgramBase program, int programNumber);
        void IncreaseSpeed();
        void DecreaseSpeed();
        void IncreaseSpray();
        void DecreaseSpray();
        void IncreaseWaterFlow();
        void DecreaseWaterFlow();
        void CycleSpraySelection();
        void MakeChipBlow();
        void SwitchChipBlow();
        void SwitchAutoStop();
    }

    public interface IChair
    {
        void BeginMovingChairUp();
        void EndMovingChairUp();
        void BeginMovingChairDown();
        void EndMovingChairDown();
        void BeginMovingBackrestUp();
        void EndMovingBackrestUp();
        void BeginMovingBackrestDown();
        void EndMovingBackrestDown();
        bool ChairTo(ChairPosition position);
        void StopChair();
    }

    public interface IOperationsLamp
    {
        void OperationsLampNextLevel();
        void OperationsLampOnOff();
    }
}
