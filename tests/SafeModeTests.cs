/*
 * Loads a MotorMx program saved with SafeMode on and checks the safe_mode_state it adds to the
 * input graph. Firing action 100 should show one SafeModeForm, which press 101 closes. Turning
 * safe mode off and on through the options dialog should remove the state and add it back only
 * once.
 */
using System.Linq;
using System.Windows.Forms;
using Dralavex.Pos.Interfaces.Unit.Graph.PlugIn;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Forms;
using Xunit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Tests
{
    using Dralavex.Pos.Unit.Interfaces;

    public class SafeModeTests
    {
        private static bool SafeModeWindowShown()
        {
            // Counts only visible forms, so a SafeModeForm that is open but hidden reads as not
            // shown.
            return Application.OpenForms.OfType<SafeModeForm>().Any(form => form.Visible);
        }

        private static int SafeModeStates(Host host)
        {
            // A count above one would mean the state was added twice.
            return host.Session.PlugInManager.GetPlugInGraphObject(1).States.Count(state => state.Name == "safe_mode_state");
        }

        [Fact]
        public void SafeModeProgramGetsItsStateAndShowsTheWindowWhileDeactivated()
        {
            MotorMxProgram program = new MotorMxProgram { Name = "Safe", UnitName = "Safe", SafeMode = true };
            // The configuration comes from serializing a program directly, so the first load
            // already has SafeMode set.
            Host host = new Host("MotorMxProgramPlugIn", SerializationUtillity.Serialize(program));

            string graph = host.Run("graph");
            Assert.Contains("North -> safe_mode_state: 100 on press", graph);
            Assert.Contains("state safe_mode_state", graph);
            Assert.Contains("Down -> initial_state: 101 on press", graph);
            Assert.Contains("Left -> initial_state: 101 on release", graph);
            Assert.Contains("North -> initial_state: -1 on release", graph);

            host.Run("fire 100 MouseLeftDoubleClick");
            Assert.True(SafeModeWindowShown());
            host.Run("fire 100 MouseLeftDoubleClick");
            // A second double-click must not open another window; exactly one SafeModeForm stays
            // open.
            Assert.Single(Application.OpenForms.OfType<SafeModeForm>());
            host.Run("press 101");
            Assert.False(SafeModeWindowShown());
            // After activate and deactivate the window is expected hidden, even though action 100
            // fired while active.
            host.Run("press 101", "activate", "fire 100 MouseLeftDoubleClick", "deactivate");
            Assert.False(SafeModeWindowShown());

            // Off through the options dialog removes the state and restores the placeholder; on again adds it once.
            SetSafeModeThroughOptions(host, false);
            Assert.Equal(0, SafeModeStates(host));
            // With safe mode off, North on the initial state goes back to action -1 firing on
            // release.
            PlugInTransition north = host.Session.PlugInManager.GetPlugInGraphObject(1).InitialState.TransitionMap[Xo4UnitInputSet.North];
            Assert.Equal(-1, north.Actions.Single().Id);
            Assert.True(north.FireOnRelease);
            SetSafeModeThroughOptions(host, true);
            SetSafeModeThroughOptions(host, true);
            Assert.Equal(1, SafeModeStates(host));
        }

        private static void SetSafeModeThroughOptions(Host host, bool on)
        {
            // Dialogs.Drive runs the options command; message boxes are closed, and the options
            // form gets its safeModeCheckBox set and okButton clicked.
            Dialogs.Drive(() => host.Run("options"), Dialogs.CloseMessageBox, form =>
            {
                Dialogs.Find<CheckBox>(form, "safeModeCheckBox").Checked = on;
                Dialogs.Click(form, "okButton");
                return true;
            });
        }
    }
}
