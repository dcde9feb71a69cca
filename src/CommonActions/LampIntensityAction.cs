/*
 * Button action that, when released, steps the unit's operations lamp to its next intensity level.
 * The constructor gives it its id, localized name and description, loads its icon from an embedded
 * resource and registers the release handler.
 */
using System.Drawing;
using System.Reflection;

using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    /// <summary>
    /// Implementation of the LampIntensityAction
    /// </summary>
    public class LampIntensityAction: InstrumentActionBase
    {
        public LampIntensityAction() :
            base((int)CommonActionsIds.LampIntensityAction,  Strings.STR_LAMP_INTENSITY , Strings.STR_LAMP_INTENSITY_DESCRIPTION)
        {
            const string imageName = @"Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.lamp_lux.png";
            // GetManifestResourceStream returns null for an unknown name, so this string must
            // match the embedded resource's full name.
            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageName));
            RegisterActionDelegate(new ActionInvokedDelegate(OnExecuteRelease), ActionFireEvent.Release);

        }

        public void OnExecuteRelease()
        {
            base.xo4Unit.OperationsLamp.OperationsLampNextLevel();
        }

    }
}
