/*
 * Checks that the plug-ins' actions turn presses, releases and other fire events into the expected
 * calls on the unit. UnitCalls reduces printed text to the unit calls in order, so each assertion
 * compares a whole call sequence. The first test replays one command script on five plug-ins. The
 * second reads strike-out marks from the action listing after activation. The third builds scaler
 * and turbine actions directly on a UnitStandIn, with no host session.
 */
using System;
using System.IO;
using System.Linq;
using Dralavex.Pos.Host;
using Dralavex.Pos.PlugIns.InstrumentPrograms.ScalerProgram.Actions;
using Dralavex.Pos.PlugIns.InstrumentPrograms.TurbineProgram.Actions;
using Xunit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Tests
{
    using Dralavex.Pos.Unit.Interfaces;

    public class ActionTests
    {
        /// <summary>
        /// Only lines beginning with "unit: " are kept, with those six characters cut off. Trim
        /// also drops the carriage return that a Windows line end leaves after splitting on '\n',
        /// so "unit: StopChair()\r" becomes "StopChair()".
        /// </summary>
        private static string[] UnitCalls(string printed)
        {
            return printed.Split('\n').Select(line => line.Trim()).Where(line => line.StartsWith("unit: ")).Select(line => line.Substring(6)).ToArray();
        }

        [Fact]
        public void CommonActionsOfEveryInstrumentPlugInReachTheUnit()
        {
            // One script and one expected list serve all five plug-ins, so ids 1000 to 1017 must
            // reach the same shared actions in each. The script has 31 commands and the list 30
            // calls, so at least one command must give no unit call. Assert.Equal on the arrays
            // also fails on any call out of order.
            string[] commands =
            {
                "press 1000", "release 1000", "press 1001", "release 1001", "press 1002", "release 1002", "press 1003", "release 1003",
                "press 1004", "release 1004", "press 1005", "release 1005", "press 1006", "fire 1006 MouseLeftDoubleClick",
                "press 1017", "release 1017", "press 1007", "release 1008", "release 1009",
                "press 1010", "release 1010", "press 1011", "release 1011", "press 1012", "press 1012",
                "press 1013", "press 1014", "press 1014", "press 1015", "press 1015", "press 1016",
            };
            string[] expected =
            {
                "BeginMovingBackrestDown()", "EndMovingBackrestDown()", "BeginMovingBackrestUp()", "EndMovingBackrestUp()",
                "BeginMovingChairDown()", "EndMovingChairDown()", "BeginMovingChairUp()", "EndMovingChairUp()",
                "ChairTo(Position1)", "StopChair()", "ChairTo(Position2)", "StopChair()", "ChairTo(RinsePosition)",
                "ChairTo(LastPosition)", "StopChair()", "CallNurse()", "OperationsLampNextLevel()", "OperationsLampOnOff()",
                "DeflateLumbar()", "StopLumbar()", "InflateLumbar()", "StopLumbar()", "InflateLumbar()", "DeflateLumbar()",
                "StartCupFiller()", "StartLittleSuction()", "StopLittleSuction()", "StartSuction()", "StopSuction()", "FlushCuspidor()",
            };

            // Each plug-in gets a fresh Host, so nothing toggled during one run carries into the
            // next.
            foreach (string plugIn in new[] { "MotorMxProgramPlugIn", "OsseoMotorProgramPlugIn", "MotorTreatmentPlugIn", "MotorMxTreatmentPlugIn", "OsseoMotorTreatmentPlugIn" })
            {
                Assert.Equal(expected, UnitCalls(new Host(plugIn).Run(commands)));
            }
        }

        [Fact]
        public void StrikeOutRulesFollowProgramAndCurrentValues()
        {
            // Motor: the default steps disable auto stop and use no pump; air only leaves no water to change.
            Host motor = new Host("MotorTreatmentPlugIn");
            // Each StruckOut call runs the actions command anew, so every check sees the state
            // after the commands run so far.
            motor.Run("activate");
            Assert.True(motor.StruckOut(5) && motor.StruckOut(12));
            Assert.False(motor.StruckOut(6) || motor.StruckOut(7) || motor.StruckOut(8));
            // DoesNotContain on a string is a substring test, so no printed text may mention
            // starting the pump while action 12 is struck out.
            Assert.DoesNotContain("StartPeristalticPump", motor.Run("press 12", "release 12"));
            // One press of action 11 reaches a selection where actions 7 and 8 are struck out, and
            // two more presses reach one where both are live again.
            motor.Run("press 11");
            Assert.True(motor.StruckOut(7) && motor.StruckOut(8));
            motor.Run("press 11", "press 11");
            Assert.False(motor.StruckOut(7) || motor.StruckOut(8));

            // MX: spray disabled in the program strikes out spray select and both water buttons;
            // chip blow disabled strikes out its switch.
            MotorMxProgram program = new MotorMxProgram { Name = "Dry", UnitName = "Dry", SprayDisabled = true, ChipBlowDisabled = true };
            // The serialized program is handed to the session as the plug-in's configuration, so
            // the plug-in starts with these disabled flags.
            Host mx = new Host("MotorMxProgramPlugIn", SerializationUtillity.Serialize(program));
            mx.Run("activate");
            Assert.True(mx.StruckOut(11) && mx.StruckOut(7) && mx.StruckOut(8) && mx.StruckOut(6) && mx.StruckOut(12));
            // The struck-out actions 7, 8 and 11 must print nothing containing "Spray" when
            // pressed.
            Assert.DoesNotContain("Spray", mx.Run("press 7", "press 8", "press 11"));

            // Osseo: spray disabled in the program leaves the spray selection as it is.
            Host osseo = new Host("OsseoMotorProgramPlugIn", SerializationUtillity.Serialize(new OsseoMotorProgram { Name = "Dry", UnitName = "Dry", SprayDisabled = true }));
            osseo.Run("activate");
            Assert.True(osseo.StruckOut(11));
            Assert.DoesNotContain("Spray", osseo.Run("press 11"));
        }

        [Fact]
        public void ScalerAndTurbineActionsReachTheUnitAndFollowTheSpraySelection()
        {
            // Every action below gets the same UnitStandIn through Xo4Unit, so all their calls
            // land in one writer that is read once at the end.
            StringWriter printed = new StringWriter();
            UnitStandIn unit = new UnitStandIn(printed);

            DecreaseIrrigationLevelAction irrigation = new DecreaseIrrigationLevelAction(1) { Xo4Unit = unit };
            irrigation.Execute();
            // Reporting the spray selection Off disables the irrigation action. Its second Execute
            // must then send nothing, since the final list holds only one DecreaseSpray.
            irrigation.SpraySelectionChanged(new Unit.Interfaces.ScalerProgram(), new ScalerCurrentValueSet { CurrentSpraySelect = SprayLevel.Off });
            Assert.True(irrigation.Disabled);
            irrigation.Execute();
            new DecreaseMaximumPowerAction(2) { Xo4Unit = unit }.Execute();
            // The pump-flush action is found by its full name in the plug-in assembly. Activator
            // then builds it with id 3, which needs a public constructor taking an int. A changed
            // name or namespace gives a null type and fails here.
            Type flushType = typeof(InstrumentPlugIn).Assembly.GetType("Dralavex.Pos.PlugIns.InstrumentPrograms.ScalerProgram.Actions.FlushPeristalticPumpAction");
            InstrumentActionBase flush = (InstrumentActionBase)Activator.CreateInstance(flushType, new object[] { 3 });
            flush.Xo4Unit = unit;
            // In the expected list, Execute starts the pump and Release stops it.
            flush.Execute();
            flush.Release();

            new IncreaseMaximumSpeedAction(4) { Xo4Unit = unit }.Execute();
            new DecreaseMaximumSpeedAction(5) { Xo4Unit = unit }.Execute();
            SpraySelect2LevelsAction spray = new SpraySelect2LevelsAction(6) { Xo4Unit = unit };
            spray.Execute();
            // The first image is kept to prove that, when the selection leaves Off, the action
            // goes back to that very image object rather than a new copy.
            System.Drawing.Image first = spray.Image;
            spray.SpraySelectionChanged(new Unit.Interfaces.TurbineProgram(), new TurbineCurrentValueSet { CurrentSpraySelect = SprayLevel.Off });
            Assert.NotSame(first, spray.Image);
            spray.SpraySelectionChanged(new Unit.Interfaces.TurbineProgram(), new TurbineCurrentValueSet { CurrentSpraySelect = SprayLevel.WaterToIrrigation });
            Assert.Same(first, spray.Image);

            // There are eight Execute or Release calls above but only seven expected calls,
            // because the disabled irrigation action adds none.
            Assert.Equal(new[] { "DecreaseSpray()", "DecreaseSpeed()", "StartPeristalticPump()", "StopPeristalticPump()", "IncreaseSpeed()", "DecreaseSpeed()", "CycleSpraySelection()" },
                UnitCalls(printed.ToString()));
        }
    }
}
