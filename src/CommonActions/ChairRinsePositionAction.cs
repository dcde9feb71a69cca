/*
 * Sends the chair to its rinse position on a left double-click and raises LumbarDeflatedEvent only
 * when the unit reports the move succeeded. Left button up is routed to OnRelease, whose body is
 * empty.
 */
using System;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;
using System.Reflection;
using System.Drawing;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class ChairRinsePositionAction : InstrumentActionBase
    {
        #region Events

        /// <summary>
        /// Raised only after ChairTo returns true. Listeners receive this action as sender and
        /// empty EventArgs.
        /// </summary>
        public event EventHandler LumbarDeflatedEvent;

        #endregion

        #region Constructors

        public ChairRinsePositionAction() :
            base((int)CommonActionsIds.ChairRinsePositionAction, Localization.Strings.STR_CHAIR_TO_RINSE_POSITION, Localization.Strings.STR_CHAIR_TO_RINSE_POSITION_DESCRIPTION)
        {
            string imageResource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.rinse-position.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageResource));

            // The mouse events are wired to these handlers through RegisterActionDelegate; Execute
            // and Release are not overridden here.
            RegisterActionDelegate(OnExecute, ActionFireEvent.MouseLeftDoubleClick);
            RegisterActionDelegate(OnRelease, ActionFireEvent.MouseLeftButtonUp);
        }

        #endregion

        #region Public methods

        public void OnExecute()
        {
            // When ChairTo returns false, the method ends without raising the event.
            bool success = Xo4Unit.Chair.ChairTo(ChairPosition.RinsePosition);

            if (success)
            {
                // The null check skips raising the event when no handler is attached.
                if (LumbarDeflatedEvent != null)
                    LumbarDeflatedEvent(this, new EventArgs());
            }
        }

        public void OnRelease()
        {


        }

        #endregion
    }
}
