/*
 * Runs each treatment plug-in through the Host harness and checks that its steps reach the unit in
 * turn. Activation sends step 1 with UpdateProgram; release 21 then press 20 moves on to step 2,
 * and press 22 then press 20 goes back to step 1. A second test edits the steps' programs and
 * checks which actions are struck out as the current step changes.
 */
using System.Reflection;
using Xunit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Tests
{
    using Dralavex.Pos.Unit.Interfaces;

    public class TreatmentPlugInTests
    {
        [Theory]
        [InlineData("MotorTreatmentPlugIn", "Motor", "New motor treatment", "New step 1", "New step 2")]
        [InlineData("MotorMxTreatmentPlugIn", "MotorMx", "New motor (MX) treatment", "New step 1", "New step 2")]
        [InlineData("OsseoMotorTreatmentPlugIn", "OsseoMotor", "new", "step 1", "step 2")]
        public void TreatmentStepsRunOnTheUnitInTurnAndComeBackFromTheConfiguration(string plugIn, string instrument, string name, string step1, string step2)
        {
            // The default treatment and step names differ by plug-in, so they come in through
            // InlineData.
            Host host = new Host(plugIn);
            Assert.Contains("unit: AddProgram(", host.LoadOutput);
            Assert.Equal(name, host.Session.PlugIn.Name);

            string calls = host.Run("select", "activate", "press 20");
            Assert.Contains("unit: SelectProgram(" + instrument + ", 0, 1)", calls);
            Assert.Contains("unit: UpdateProgram(" + step1 + ", ", calls);
            Assert.Contains("unit: InstrumentProgramActivated(" + name + ", " + step1 + ")", calls);

            calls = host.Run("release 21", "press 20");
            Assert.Contains("unit: InstrumentProgramDeactivated(" + step1 + ")", calls);
            Assert.Contains("unit: UpdateProgram(" + step2 + ", ", calls);
            Assert.Contains("unit: UpdateProgram(" + step1 + ", ", host.Run("press 22", "press 20"));

            host.Run("default on");
            Host reloaded = new Host(plugIn, host.Unload());
            Assert.Contains("unit: SelectProgram(" + instrument + ", 0, 1)", reloaded.LoadOutput);
            Assert.Equal(name, reloaded.Session.PlugIn.Name);
            // In the reloaded session, release 21 followed by press 20 still leads to step 2.
            Assert.Contains("unit: UpdateProgram(" + step2 + ", ", reloaded.Run("release 21", "press 20"));
        }

        [Theory]
        [InlineData("MotorTreatmentPlugIn")]
        [InlineData("MotorMxTreatmentPlugIn")]
        public void ActionsFollowTheCurrentStep(string plugIn)
        {
            // The default configuration is read back as a TreatmentBase. Step 1 gets the
            // peristaltic pump and step 2 has spray disabled, and the edited treatment is loaded
            // into a new Host.
            TreatmentBase treatment = (TreatmentBase)SerializationUtillity.Deserialize(new Host(plugIn).Unload(), typeof(TreatmentBase).Assembly);
            ((MotorProgramBase)treatment.Programs[0]).UsePeristalticPump = true;
            ((MotorProgramBase)treatment.Programs[1]).SprayDisabled = true;
            Host host = new Host(plugIn, SerializationUtillity.Serialize(treatment));

            host.Run("activate");
            // On step 1 none of actions 11, 7, 8 and 12 are struck out; once release 21 moves to
            // step 2, all four are.
            Assert.False(host.StruckOut(11) || host.StruckOut(7) || host.StruckOut(8) || host.StruckOut(12));
            host.Run("release 21");
            Assert.True(host.StruckOut(11) && host.StruckOut(7) && host.StruckOut(8) && host.StruckOut(12));

            // The current step's values meet the unit's new spray selection.
            host.Run("press 21", "release 21", "press 11");
            Assert.True(host.StruckOut(7));
        }
    }
}
