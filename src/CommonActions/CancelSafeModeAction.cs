/*
 * Toolbar action with fixed id 101 that hides the safe-mode window when it executes.
 * SafeModeAction, with id 100, shows that window.
 */
using System.Windows.Forms;
using Dralavex.Pos.Interfaces.Public;
using System.Reflection;
using System.Drawing;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Forms;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class CancelSafeModeAction : ActionBase
    {
        
        public CancelSafeModeAction() : 
            base ( 101, Dralavex.Pos.PlugIns.InstrumentPrograms.Localization.Strings.STR_CANCEL_SAFE_MODE)
        {
            Description = Dralavex.Pos.PlugIns.InstrumentPrograms.Localization.Strings.STR_CANCEL_SAFE_MODE;
            // Only this action in the shown code sets AllowInUserConfiguration to false.
            AllowInUserConfiguration = false;
            string resource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.return_safemode.png";
            // GetManifestResourceStream returns null for a name it does not find, and
            // Image.FromStream then throws, so the constructor fails.
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(resource));
        }

        public override void Execute()
        {
            SafeModeForm.HideWindow();
        }

    }
}
