/*
 * Defines a hold-to-deflate lumbar action. The constructor passes a fixed id and localized name
 * and description to the base, then loads an embedded PNG as the button image. Button-down starts
 * deflation through the unit and button-up stops it.
 */
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Services.Gui.Interface;
using Dralavex.Pos.Unit.Interfaces;

using System.Drawing;
using System.Reflection;


namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class LumbarDeflateAction : InstrumentActionBase
    {
        public LumbarDeflateAction() :
            base(
                (int)CommonActionsIds.LumbarDeflateAction,
                Strings.STR_LUMBAR_DEFLATE,
                Strings.STR_LUMBAR_DEFLATE_DESCRIPTION
            )
        {
            const string RESOURCE_LUMBAR_BUTTON = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.lumbar_deflate.png";
            // The resource name must match the embedded file's full manifest name exactly, or no
            // stream is found for the image.
            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(RESOURCE_LUMBAR_BUTTON));

            RegisterActionDelegate(OnExecute, ActionFireEvent.ExecuteOnButtonDown);
            // Pairing button-up with StopLumbar ends deflation on release; nothing else here stops
            // it.
            RegisterActionDelegate(OnRelease, ActionFireEvent.ExecuteOnButtonUp);
        }

        private void OnExecute()
        {
            xo4Unit.DeflateLumbar();
        }

        private void OnRelease()
        {
            xo4Unit.StopLumbar();
        }
    }
}
