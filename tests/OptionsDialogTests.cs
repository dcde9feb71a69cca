/*
 * Runs the options dialogs of program and treatment plug-ins through the host with Dialogs.Drive.
 * Cancel must leave the plug-in and the unit's programs as they were, while OK must write through
 * the names, description, image, spray setting and speeds. Two more tests drive ProgramNameControl
 * and SpeedControl directly. They cover how names are cut, how files that are not images are
 * refused and how typed speeds are taken, closing and counting the message boxes these raise.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Controls;
using Xunit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Tests
{
    using Dralavex.Pos.Unit.Interfaces;

    public class OptionsDialogTests
    {
        [Theory]
        [InlineData("MotorMxProgramPlugIn")]
        [InlineData("OsseoMotorProgramPlugIn")]
        public void ProgramOptionsWriteTheProgramOnOkAndNothingOnCancel(string plugIn)
        {
            Host host = new Host(plugIn);
            Bitmap icon = new Bitmap(34, 34);
            string shownName = null, shownDescription = null, printed = null;
            Dialogs.Drive(() => printed = host.Run("options"), form =>
            {
                shownName = Dialogs.Find<TextBox>(form, "textBox_posName").Text;
                shownDescription = Dialogs.Find<TextBox>(form, "descriptionTextBox").Text;
                Dialogs.Find<TextBox>(form, "textBox_posName").Text = "Drill";
                Dialogs.Find<CheckBox>(form, "sprayDisabledCheckBox").Checked = true;
                Dialogs.Click(form, "cancelButton");
                return true;
            });
            Assert.Equal("New", shownName);
            Assert.Equal("N/A", shownDescription);
            // Nothing typed before Cancel may reach the unit or the plug-in. No UpdateProgram line
            // may print, the name must stay New, and the program the session's unit keeps at index
            // 1 must keep spray enabled.
            Assert.DoesNotContain("UpdateProgram", printed);
            Assert.Equal("New", host.Session.PlugIn.Name);
            Assert.False(((MotorProgramBase)host.Session.Unit.Programs[1]).SprayDisabled);

            // The select command runs while the name is still New, so a selection line naming
            // Drill can only come from the OK path announcing the selected program again.
            // UpdateProgram names program number 1, the index read from Unit.Programs below.
            Dialogs.Drive(() => printed = host.Run("select", "options"), form =>
            {
                Dialogs.Find<TextBox>(form, "textBox_posName").Text = "Drill";
                Dialogs.Find<TextBox>(form, "textBox_unitName").Text = "Drl";
                Dialogs.Find<TextBox>(form, "descriptionTextBox").Text = "Slow drill";
                Dialogs.Find<PictureBox>(form, "pbProgramImage").Image = icon;
                Dialogs.Find<CheckBox>(form, "sprayDisabledCheckBox").Checked = true;
                // Focus is moved into each speed box before its text is set. The minimum of 22000
                // is above the maximum of 15000 typed first, and the assertions below expect
                // MinimumSpeed and MaximumSpeedLevel3 both to end at 22000.
                form.ActiveControl = Dialogs.Find<TextBox>(form, "txtMaxSpeedValue");
                form.ActiveControl.Text = "15000";
                form.ActiveControl = Dialogs.Find<TextBox>(form, "txtMinSpeedValue");
                form.ActiveControl.Text = "22000";
                Dialogs.Click(form, "okButton");
                return true;
            });
            Assert.Contains("unit: UpdateProgram(Drill, Drl, 1)", printed);
            Assert.Contains("unit: InstrumentProgramSelected(-, Drill)", printed);
            Assert.Equal("Drill", host.Session.PlugIn.Name);
            Assert.Equal("Slow drill", host.Session.PlugIn.Description);
            Assert.Same(icon, host.Session.PlugIn.Image);
            // Disabling spray and pressing OK strikes out action 11, the same id that ActionTests
            // checks.
            Assert.True(host.StruckOut(11));
            MotorProgramBase program = (MotorProgramBase)host.Session.Unit.Programs[1];
            Assert.Equal(22000, program.MinimumSpeed);
            Assert.Equal(22000, program.MaximumSpeedLevel3);
        }

        [Theory]
        [InlineData("MotorTreatmentPlugIn")]
        [InlineData("MotorMxTreatmentPlugIn")]
        [InlineData("OsseoMotorTreatmentPlugIn")]
        public void TreatmentOptionsWriteTheTreatmentAndItsStepsOnOkAndNothingOnCancel(string plugIn)
        {
            Host host = new Host(plugIn);
            string name = host.Session.PlugIn.Name;
            int steps = 0;
            string printed = null;
            Dialogs.Drive(() => printed = host.Run("options"), form =>
            {
                steps = Dialogs.Find<ListBox>(form, "stepsListBox").Items.Count;
                Dialogs.Find<TextBox>(form, "treatmentNameTextBox").Text = "Implant";
                Dialogs.Click(form, "cancelButton");
                return true;
            });
            // The default treatment is expected to have two steps.
            Assert.Equal(2, steps);
            Assert.DoesNotContain("UpdateProgram", printed);
            Assert.Equal(name, host.Session.PlugIn.Name);

            Dialogs.Drive(() => printed = host.Run("options"), form =>
            {
                Dialogs.Find<TextBox>(form, "treatmentNameTextBox").Text = "Implant";
                Dialogs.Find<TextBox>(form, "treatmentDescriptionTextBox").Text = "Two drills";
                // The name typed after selecting index 1 must end up on the second step's program
                // and on the step itself, as the unload below checks.
                Dialogs.Find<ListBox>(form, "stepsListBox").SelectedIndex = 1;
                Dialogs.Find<TextBox>(form, "textBox_posName").Text = "Deep";
                Dialogs.Click(form, "okButton");
                return true;
            });
            Assert.Contains("unit: UpdateProgram(", printed);
            Assert.Equal("Implant", host.Session.PlugIn.Name);
            Assert.Equal("Two drills", host.Session.PlugIn.Description);
            // Actions 21 and 20 then have to lead the plug-in to send the renamed second program
            // to the unit.
            Assert.Contains("unit: UpdateProgram(Deep, ", host.Run("release 21", "press 20"));

            // The unloaded bytes are read back as a serialized treatment, with types resolved
            // against the assembly that holds TreatmentBase.
            TreatmentBase saved = (TreatmentBase)SerializationUtillity.Deserialize(host.Unload(), typeof(TreatmentBase).Assembly);
            Assert.Equal("Deep", saved.Steps[1].Name);
            Assert.Equal("Deep", saved.Programs[1].Name);
        }

        [Fact]
        public void ProgramNameControlCutsTheUnitNameAndLoadsOnlyImagesFromDisk()
        {
            ProgramNameControl control = new ProgramNameControl();
            Form owner = new Form();
            owner.Controls.Add(control);
            owner.Show();
            try
            {
                // Ten letters are cut to eight, and the parentheses are dropped from "(AB)C" to
                // leave ABC. Each change raises one message box, which CloseMessageBox closes and
                // which is counted over both drives.
                var told = Dialogs.Drive(() => control.UnitName = "ABCDEFGHIJ", Dialogs.CloseMessageBox);
                Assert.Equal("ABCDEFGH", control.UnitName);
                told.AddRange(Dialogs.Drive(() => control.UnitName = "(AB)C", Dialogs.CloseMessageBox));
                Assert.Equal("ABC", control.UnitName);
                Assert.Equal(2, told.Count(Dialogs.IsMessageBox));
                // A name that needs no change opens no window, so Drive returns an empty list.
                Assert.Empty(Dialogs.Drive(() => control.UnitName = "Drill"));

                // The drill.png under the output folder's Data/Icons is expected to load as a 32
                // by 32 icon.
                string png = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "Icons", "drill.png");
                Dialogs.Drive(() => Dialogs.Click(control, "loadFromDiskButton"), form => OpenFile(form, png));
                Assert.Equal(new Size(32, 32), control.Icon.Size);

                string notImage = System.IO.Path.GetTempFileName();
                System.IO.File.WriteAllText(notImage, "not an image");
                Image before = control.Icon;
                // A text file must be refused with a message box, and the control must keep the
                // very same icon object.
                var refused = Dialogs.Drive(() => Dialogs.Click(control, "loadFromDiskButton"), form => OpenFile(form, notImage), Dialogs.CloseMessageBox);
                Assert.Contains(refused, Dialogs.IsMessageBox);
                Assert.Same(before, control.Icon);
            }
            finally
            {
                owner.Close();
            }
        }

        /// <summary>Types a path into a file dialog and opens it.</summary>
        private static bool OpenFile(Form form, string path)
        {
            // Only the file dialog is taken, found by its runtime type name. Returning false lets
            // Drive pass any other window to later handlers or close it.
            if (form.GetType().Name != "DialogForm")
                return false;
            // The file name box is the first control of exactly type ComboBox, not a subclass,
            // whose text is still empty. The Open button is matched after removing '&' mnemonic
            // markers from its text.
            Dialogs.All<ComboBox>(form).First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
            Dialogs.All<Button>(form).First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            return true;
        }

        [Fact]
        public void SpeedControlTakesTypedSpeedsInRangeSnappedAndInOrder()
        {
            SpeedControl control = new SpeedControl { Minimum = 0, Maximum = 40000 };
            control.MaximumSpeed = 30000;
            control.MinimumSpeed = 2000;
            TextBox max = Dialogs.Find<TextBox>(control, "txtMaxSpeedValue");
            TextBox min = Dialogs.Find<TextBox>(control, "txtMinSpeedValue");

            // The control shows 35000 as "35.000", so '.' is a group separator here. "25.049" is
            // therefore read as 25049 and snapped to 25000.
            max.Text = "25.049";
            Assert.Equal(25000, control.MaximumSpeed);
            // A minimum above the maximum raises the maximum to match, giving 35000 for both. A
            // lower minimum afterwards leaves the maximum where it is.
            min.Text = "35000";
            Assert.Equal(35000, control.MinimumSpeed);
            Assert.Equal(35000, control.MaximumSpeed);
            min.Text = "1000";
            Assert.Equal(1000, control.MinimumSpeed);

            int speed = 0;
            // Text that is not a number, and then a speed above Maximum, each raise a message box
            // and leave the maximum at 35000. After the first, the box text is put back to
            // "35.000".
            var told = Dialogs.Drive(() => { max.Text = "fast"; speed = control.MaximumSpeed; }, Dialogs.CloseMessageBox);
            Assert.Equal(35000, speed);
            Assert.Equal("35.000", max.Text);
            told.AddRange(Dialogs.Drive(() => { max.Text = "50000"; speed = control.MaximumSpeed; }, Dialogs.CloseMessageBox));
            Assert.Equal(35000, speed);
            Assert.Equal(2, told.Count(Dialogs.IsMessageBox));
        }
    }
}
