// Stand-in for the dental unit (a device, not here): prints each call it gets and keeps the
// little state its answers need.
using System;
using System.Collections.Generic;
using System.IO;
using Dralavex.Pos.Interfaces.Unit;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.Host
{
    public class UnitStandIn : IXo4Unit, IInstrumentSetup, IChair, IOperationsLamp
    {
        private static readonly Dictionary<Instrument, SprayLevel[]> SprayCycles = new Dictionary<Instrument, SprayLevel[]>
        {
            { Instrument.Motor, new[] { SprayLevel.SprayWaterLevel1, SprayLevel.SprayAir, SprayLevel.SprayOff } },
            { Instrument.MotorMx, new[] { SprayLevel.Medium, SprayLevel.Maximum, SprayLevel.Off } },
            { Instrument.OsseoMotor, new[] { SprayLevel.Spray, SprayLevel.Off } },
        };

        private readonly TextWriter output;
        private readonly Dictionary<int, InstrumentProgramBase> programs = new Dictionary<int, InstrumentProgramBase>();
        private Instrument selectedInstrument;
        private CurrentValueSet currentValueSet = new NoInstrumentCurrentValueSet();

        public UnitStandIn(TextWriter output)
        {
            this.output = output;
        }

        public event CurrentValueSetChanged CurrentValueSetChanged;

        public int PositionOfLastActiveInstrument { get; private set; }
        public int CurrentlyActiveProgramNumber { get; private set; }
        public IInstrumentSetup InstrumentSetup { get { return this; } }
        public IChair Chair { get { return this; } }
        public IOperationsLamp OperationsLamp { get { return this; } }

        /// <summary>The programs the unit holds, by number.</summary>
        public IDictionary<int, InstrumentProgramBase> Programs { get { return programs; } }

        private void Print(string call, params object[] args)
        {
            output.WriteLine("unit: " + call + "(" + string.Join(", ", args) + ")");
        }

        private static string NameOf(InstrumentProgramBase program)
        {
            return program == null ? "-" : program.Name;
        }

        public void EnterActiveMode(bool left, bool reverseLeft, bool right, bool reverseRight)
        {
            Print("EnterActiveMode", left, reverseLeft, right, reverseRight);
        }

        public void LeaveActiveMode() { Print("LeaveActiveMode"); }

        public CurrentValueSet GetCurrentValueSetForPosition(int position)
        {
            return currentValueSet;
        }

        public void SelectProgram(Instrument instrument, int position, int programNumber)
        {
            Print("SelectProgram", instrument, position, programNumber);
            PositionOfLastActiveInstrument = position;
            CurrentlyActiveProgramNumber = programNumber;
            selectedInstrument = instrument;
            currentValueSet = instrument == Instrument.Motor ? new MotorCurrentValueSet()
                : instrument == Instrument.MotorMx ? (CurrentValueSet)new MotorMxCurrentValueSet() : new OsseoMotorCurrentValueSet();
            currentValueSet.CurrentSpraySelect = SprayCycles[instrument][0];
        }

        public void InstrumentProgramSelected(TreatmentBase treatment, InstrumentProgramBase program)
        {
            Print("InstrumentProgramSelected", treatment == null ? "-" : treatment.Name, NameOf(program));
        }

        public void InstrumentProgramActivated(TreatmentBase treatment, InstrumentProgramBase program)
        {
            Print("InstrumentProgramActivated", treatment == null ? "-" : treatment.Name, NameOf(program));
        }

        public void InstrumentProgramDeselected(InstrumentProgramBase program) { Print("InstrumentProgramDeselected", NameOf(program)); }
        public void InstrumentProgramDeactivated(InstrumentProgramBase program) { Print("InstrumentProgramDeactivated", NameOf(program)); }

        public int AddProgram(InstrumentProgramBase program)
        {
            int number = programs.Count + 1;
            programs[number] = program;
            Print("AddProgram", NameOf(program), program.UnitName, number);
            return number;
        }

        public void UpdateProgram(InstrumentProgramBase program, int programNumber)
        {
            programs[programNumber] = program;
            Print("UpdateProgram", NameOf(program), program.UnitName, programNumber);
        }

        /// <summary>Moves the spray selection on and tells the plug-ins.</summary>
        public void CycleSpraySelection()
        {
            Print("CycleSpraySelection");
            if (currentValueSet is NoInstrumentCurrentValueSet)
            {
                return;
            }

            SprayLevel[] cycle = SprayCycles[selectedInstrument];
            currentValueSet.CurrentSpraySelect = cycle[(Array.IndexOf(cycle, currentValueSet.CurrentSpraySelect) + 1) % cycle.Length];
            Print("CurrentValueSetChanged", currentValueSet.CurrentSpraySelect);
            if (CurrentValueSetChanged != null)
            {
                CurrentValueSetChanged(currentValueSet, true);
            }
        }

        public void IncreaseSpeed() { Print("IncreaseSpeed"); }
        public void DecreaseSpeed() { Print("DecreaseSpeed"); }
        public void IncreaseSpray() { Print("IncreaseSpray"); }
        public void DecreaseSpray() { Print("DecreaseSpray"); }
        public void IncreaseWaterFlow() { Print("IncreaseWaterFlow"); }
        public void DecreaseWaterFlow() { Print("DecreaseWaterFlow"); }
        public void MakeChipBlow() { Print("MakeChipBlow"); }
        public void SwitchChipBlow() { Print("SwitchChipBlow"); }
        public void SwitchAutoStop() { Print("SwitchAutoStop"); }

        public void BeginMovingChairUp() { Print("BeginMovingChairUp"); }
        public void EndMovingChairUp() { Print("EndMovingChairUp"); }
        public void BeginMovingChairDown() { Print("BeginMovingChairDown"); }
        public void EndMovingChairDown() { Print("EndMovingChairDown"); }
        public void BeginMovingBackrestUp() { Print("BeginMovingBackrestUp"); }
        public void EndMovingBackrestUp() { Print("EndMovingBackrestUp"); }
        public void BeginMovingBackrestDown() { Print("BeginMovingBackrestDown"); }
        public void EndMovingBackrestDown() { Print("EndMovingBackrestDown"); }

        public bool ChairTo(ChairPosition position)
        {
            Print("ChairTo", position);
            return true;
        }

        public void StopChair() { Print("StopChair"); }
        public void OperationsLampNextLevel() { Print("OperationsLampNextLevel"); }
        public void OperationsLampOnOff() { Print("OperationsLampOnOff"); }

        public void InflateLumbar() { Print("InflateLumbar"); }
        public void DeflateLumbar() { Print("DeflateLumbar"); }
        public void StopLumbar() { Print("StopLumbar"); }
        public void StartLittleSuction() { Print("StartLittleSuction"); }
        public void StopLittleSuction() { Print("StopLittleSuction"); }
        public void StartSuction() { Print("StartSuction"); }
        public void StopSuction() { Print("StopSuction"); }
        public void StartPeristalticPump() { Print("StartPeristalticPump"); }
        public void StopPeristalticPump() { Print("StopPeristalticPump"); }
        public void CallNurse() { Print("CallNurse"); }
        public void StartCupFiller() { Print("StartCupFiller"); }
        public void FlushCuspidor() { Print("FlushCuspidor"); }
    }
}
