/*
 * Action with fixed id 100 that shows the safe-mode window on a left double-click.
 * CancelSafeModeAction, with id 101, hides it. The left-button-up handler is empty.
 */
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Forms;
using System.Drawing;
using System.Reflection;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class SafeModeAction : ActionBase
    {

        public SafeModeAction()
            : base(100, Dralavex.Pos.PlugIns.InstrumentPrograms.Localization.Strings.STR_DEACTIVATE_SAFE_MODE)
        {
            Description = Dralavex.Pos.PlugIns.InstrumentPrograms.Localization.Strings.STR_DEACTIVATE_SAFE_MODE;
            string resource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.deactivate_safemode.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(resource));

            // Shows the window only on a double-click, through the registered delegate rather than
            // an Execute override.
            RegisterActionDelegate(OnExecute, ActionFireEvent.MouseLeftDoubleClick);
            RegisterActionDelegate(OnRelease, ActionFireEvent.MouseLeftButtonUp);
        }

        public void OnExecute ( )
        {
            SafeModeForm.ShowWindow();
        }

        public void OnRelease ( )
        {

        }
    }
}
