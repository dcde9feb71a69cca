/*
 * Toolbar action that works the operations lamp: it loads its button image from an embedded
 * resource and makes one call to the unit when the button is let go.
 */
using System.Drawing;
using System.Reflection;

using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    /// <summary>
    /// Implementation of the LampOnOffAction
    /// </summary>
    public class LampOnOffAction: InstrumentActionBase
    {
        public LampOnOffAction() :
            base((int)CommonActionsIds.LampOnOffAction, Strings.STR_LAMP_ON_OFF, Strings.STR_LAMP_ON_OFF_DESCRIPTION)
        {
            const string imageName = @"Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.lamp_on_off.png";
            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageName));
            // Only the release event is registered, so pressing does nothing and each release
            // makes exactly one OperationsLampOnOff call.
            RegisterActionDelegate(new ActionInvokedDelegate(OnExecuteRelease), ActionFireEvent.Release);
        }

        public void OnExecuteRelease()
        {
            base.xo4Unit.OperationsLamp.OperationsLampOnOff();
        }

    }
}
