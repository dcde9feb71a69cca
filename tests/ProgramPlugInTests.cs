/*
 * Drives the instrument-program plug-ins through a Host test harness and checks the unit calls
 * each command produces. It then saves the configuration with Unload and loads it into a fresh
 * Host to see the edited program come back. Host.Run takes commands such as select, activate,
 * press N or default on, and returns the unit calls they caused as text. LoadOutput holds the
 * calls made while loading. A third test writes a program with BinaryFormatter and reads it back
 * through Version400TypeBinder.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Tests
{
    using Dralavex.Pos.Unit.Interfaces;

    public class ProgramPlugInTests
    {
        [Fact]
        public void MotorMxProgramRunsOnTheUnitAndComesBackFromItsConfiguration()
        {
            Host host = new Host("MotorMxProgramPlugIn");
            Assert.Contains("unit: AddProgram(New, New, 1)", host.LoadOutput);
            // A fresh plug-in adds a program named New but does not select it on load; selection
            // comes only from the select command below.
            Assert.DoesNotContain("SelectProgram", host.LoadOutput);
            Assert.Equal("New", host.Session.PlugIn.Name);

            // The six presses are checked only as a set: the loop asserts that each call appears
            // somewhere in the output, not the order they come in.
            string calls = host.Run("select", "activate", "press 9", "press 10", "press 7", "press 8", "press 13", "press 6");
            Assert.Contains("unit: SelectProgram(MotorMx, 0, 1)", calls);
            Assert.Contains("unit: InstrumentProgramSelected(-, New)", calls);
            Assert.Contains("unit: InstrumentProgramActivated(-, New)", calls);
            Assert.Contains("unit: EnterActiveMode(True, False, True, True)", calls);
            foreach (string call in new[] { "IncreaseSpeed", "DecreaseSpeed", "IncreaseSpray", "DecreaseSpray", "MakeChipBlow", "SwitchChipBlow" })
                Assert.Contains("unit: " + call + "()", calls);

            // Medium -> Maximum: no more water up; -> Off: no water either way.
            host.Run("press 11");
            // After one press 11 only action 7 is struck out; after a second press both 7 and 8
            // are.
            Assert.True(host.StruckOut(7));
            Assert.False(host.StruckOut(8));
            host.Run("press 11");
            Assert.True(host.StruckOut(7) && host.StruckOut(8));

            string ended = host.Run("deactivate", "deselect");
            Assert.Contains("unit: LeaveActiveMode()", ended);
            Assert.Contains("unit: InstrumentProgramDeactivated(New)", ended);
            Assert.Contains("unit: InstrumentProgramDeselected(New)", ended);

            // Edits go straight to the program object the unit holds at Programs[1]; the default
            // on command then marks it default, which the reload checks through IsDefault.
            MotorMxProgram program = (MotorMxProgram)host.Session.Unit.Programs[1];
            program.Name = "Drill";
            program.MaximumSpeedLevel3 = 35000;
            program.UsePeristalticPump = true;
            host.Run("default on");
            // Unload hands back the stored configuration, and a new Host loads it as a second
            // session; unlike the first load, this one is expected to select the program, since it
            // is now the default.
            Host reloaded = new Host("MotorMxProgramPlugIn", host.Unload());

            Assert.Contains("unit: SelectProgram(MotorMx, 0, 1)", reloaded.LoadOutput);
            Assert.Equal("Drill", reloaded.Session.PlugIn.Name);
            MotorMxProgram back = (MotorMxProgram)reloaded.Session.Unit.Programs[1];
            Assert.Equal(35000, back.MaximumSpeedLevel3);
            Assert.True(back.UsePeristalticPump && back.IsDefault);
            // Action 12 is expected not to be struck out in the reloaded session.
            Assert.False(reloaded.StruckOut(12));
        }

        [Fact]
        public void OsseoMotorProgramRunsOnTheUnitAndComesBackFromItsConfiguration()
        {
            Host host = new Host("OsseoMotorProgramPlugIn");
            Assert.Contains("unit: AddProgram(New, New, 1)", host.LoadOutput);

            string calls = host.Run("select", "activate", "press 7", "press 8", "press 9", "press 10", "press 11", "press 12", "release 12");
            Assert.Contains("unit: SelectProgram(OsseoMotor, 0, 1)", calls);
            Assert.Contains("unit: EnterActiveMode(True, False, True, True)", calls);
            foreach (string call in new[] { "IncreaseWaterFlow", "DecreaseWaterFlow", "IncreaseSpeed", "DecreaseSpeed", "CycleSpraySelection", "StartPeristalticPump", "StopPeristalticPump" })
                Assert.Contains("unit: " + call + "()", calls);
            Assert.Contains("unit: CurrentValueSetChanged(Off)", calls);

            // The default program's spray selection is one the spray action shows without a complaint.
            OsseoMotorProgram made = (OsseoMotorProgram)host.Session.Unit.Programs[1];
            // Action 11 is cast to its concrete spray action, so its SpraySelectionChanged handler
            // can be called directly with the program's DefaultSpraySelect.
            var spray = (Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions.SpraySelect2LevelsAction)host.Session.PlugIn.Actions.First(action => action.Id == 11);
            Assert.Empty(Dialogs.Drive(() => spray.SpraySelectionChanged(made, new OsseoMotorCurrentValueSet { CurrentSpraySelect = made.DefaultSpraySelect })));

            ((OsseoMotorProgram)host.Session.Unit.Programs[1]).MinimumSpeed = 3000;
            host.Run("default on");
            Host reloaded = new Host("OsseoMotorProgramPlugIn", host.Unload());

            Assert.Contains("unit: SelectProgram(OsseoMotor, 0, 1)", reloaded.LoadOutput);
            OsseoMotorProgram back = (OsseoMotorProgram)reloaded.Session.Unit.Programs[1];
            Assert.Equal(3000, back.MinimumSpeed);
            // MaximumSpeedLevel1 was never set, so 40000 is the value a new program carries, and
            // it must survive the round trip next to the edited MinimumSpeed.
            Assert.Equal(40000, back.MaximumSpeedLevel1);
        }

        [Fact]
        public void Version400TypeBinderReadsABinaryProgramBackAsTheSameType()
        {
            MotorMxProgram program = new MotorMxProgram { Name = "Saved", MinimumSpeed = 2500, DefaultMode = MotorMxMode.Right, ContraAngle = new ContraAngle { Efficiency = 70 } };
            MemoryStream stream = new MemoryStream();
            // The program is written with a plain BinaryFormatter; the binder must map the stored
            // type back to MotorMxProgram, keeping the nested ContraAngle and the enum
            // DefaultMode.
            new BinaryFormatter().Serialize(stream, program);
            stream.Position = 0;

            BinaryFormatter formatter = new BinaryFormatter { Binder = new Version400TypeBinder() };
            MotorMxProgram back = Assert.IsType<MotorMxProgram>(formatter.Deserialize(stream));
            Assert.Equal("Saved", back.Name);
            Assert.Equal(2500, back.MinimumSpeed);
            Assert.Equal(MotorMxMode.Right, back.DefaultMode);
            Assert.Equal(70, back.ContraAngle.Efficiency);

            // A stored assembly that is not loaded is left to the default binding.
            Assert.Null(new Version400TypeBinder().BindToType("Missing.Assembly, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "Missing.Type"));
        }
    }
}
