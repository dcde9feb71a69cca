/*
 * Drives the change-icon dialog of a ProgramNameControl on a shown form. The handler reads the
 * listed icon descriptions, picks the first icon, types a caption and confirms. The test then
 * checks the icon the control holds. A second round starts from an indexed-colour image and checks
 * that the caption path still gives a new image of the same size.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Controls;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Forms;
using Xunit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Tests
{
    public class IconSelectionFormTests
    {
        [Fact]
        public void ChangeIconListsTheDataIconsAndReturnsTheIconWithItsCaption()
        {
            // Only the effect of loading a plug-in matters here; the Host object itself is not
            // used again.
            new Host("MotorMxProgramPlugIn");
            ProgramNameControl control = new ProgramNameControl();
            Form owner = new Form();
            owner.Controls.Add(control);
            owner.Show();
            string[] names = null;
            Bitmap listed = null;
            // An icon file opened elsewhere for reading is still listed.
            System.IO.Stream held = System.IO.File.OpenRead(System.IO.Path.Combine(InstrumentPlugIn.DataDirectory, "Icons", "drill.png"));
            try
            {
                Dialogs.Drive(() => Dialogs.Click(control, "btnChangeIcon"), form =>
                {
                    ListBox icons = Dialogs.Find<ListBox>(form, "lbIcons");
                    // List items are read through reflection by property name, so the test needs
                    // no reference to the item type.
                    names = icons.Items.Cast<object>().Select(item => (string)item.GetType().GetProperty("Description").GetValue(item)).ToArray();
                    icons.SelectedIndex = 0;
                    listed = (Bitmap)icons.Items[0].GetType().GetProperty("Icon").GetValue(icons.Items[0]);
                    Dialogs.Find<TextBox>(form, "txtIconName").Text = "AB";
                    Dialogs.Click(form, "btnOk");
                    return form is IconSelectionForm;
                });

                // Order is not asserted, only that exactly these three icons are listed.
                Assert.Equal(new[] { "drill", "implant", "scaler" }, names.OrderBy(name => name));
                Bitmap chosen = (Bitmap)control.Icon;
                // The chosen icon must be a new bitmap, not the listed one drawn over.
                Assert.NotSame(listed, chosen);
                Assert.Equal(new Size(34, 34), chosen.Size);
                // Range(25, 9) covers rows 25 to 33, the bottom nine rows of the 34-pixel icon,
                // and any pixel there that differs from the listed icon counts as the caption.
                // Calling GetPixel on the listed icon at the same points requires it to be at
                // least 34 by 34 as well.
                bool captionDrawn = Enumerable.Range(0, 34).Any(x => Enumerable.Range(25, 9).Any(y => chosen.GetPixel(x, y) != listed.GetPixel(x, y)));
                Assert.True(captionDrawn);

                // Graphics.FromImage throws on an indexed pixel format such as this one. The test
                // therefore expects a new image object of the same 32 by 32 size rather than the
                // one it set.
                Bitmap palette = new Bitmap(32, 32, PixelFormat.Format8bppIndexed);
                control.Icon = palette;
                Dialogs.Drive(() => Dialogs.Click(control, "btnChangeIcon"), form =>
                {
                    Dialogs.Find<TextBox>(form, "txtIconName").Text = "AB";
                    Dialogs.Click(form, "btnOk");
                    return form is IconSelectionForm;
                });
                Assert.NotSame(palette, control.Icon);
                Assert.Equal(new Size(32, 32), control.Icon.Size);
            }
            finally
            {
                // Closing the held stream frees the icon file for later tests.
                held.Close();
                owner.Close();
            }
        }
    }
}
