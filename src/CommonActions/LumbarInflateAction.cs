/*
 * Hold-to-run action for the lumbar support: the constructor loads the button image from an
 * embedded resource and wires two private handlers to button down and button up, which start and
 * stop inflation on the unit.
 */
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Unit.Interfaces;

using System.Drawing;
using System.Reflection;


namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class LumbarInflateAction : InstrumentActionBase
    {
        public LumbarInflateAction() :
            base(
                (int)CommonActionsIds.LumbarInflateAction,
                Strings.STR_LUMBAR_INFLATE,
                Strings.STR_LUMBAR_INFLATE_DESCRIPTION
            )
        {
            const string RESOURCE_LUMBAR_BUTTON = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.lumbar_inflate.png";
            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCE_LUMBAR_BUTTON));

            // Inflation runs only while the button is held: button down starts it, button up stops
            // it.
            RegisterActionDelegate(OnExecute, ActionFireEvent.ExecuteOnButtonDown);
            RegisterActionDelegate(OnRelease, ActionFireEvent.ExecuteOnButtonUp);
        }

        /// <summary>
        /// Private, as it runs only through the delegate registered in the constructor.
        /// </summary>
        private void OnExecute()
        {
            xo4Unit.InflateLumbar();
        }

        /// <summary>
        /// Stops what OnExecute started; it is reached on button up.
        /// </summary>
        private void OnRelease()
        {
            xo4Unit.StopLumbar();
        }
    }
}
