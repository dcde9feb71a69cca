/*
 * Chair-up button. Execute starts an upward move on the unit's chair and Release ends it, so the
 * motion lasts from one call to the other. It mirrors ChairDownAction, using its own id, strings
 * and icon.
 */
using System;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;
using System.Reflection;
using System.Drawing;
using Dralavex.Pos.Interfaces.Unit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class ChairUpAction : InstrumentActionBase
    {
        #region Variables

        #endregion

        #region Public methods

        public override void Execute()
        {
            // Xo4Unit is used without a null check, so it must be set before the first Execute.
            Xo4Unit.Chair.BeginMovingChairUp();
        }

        public override void Release()
        {
            // Sends the end command whether or not a move was started.
            Xo4Unit.Chair.EndMovingChairUp();
        }

        #endregion

        #region Constructors

        public ChairUpAction(): 
            base((int)CommonActionsIds.ChairUpAction, Localization.Strings.STR_CHAIR_UP, Localization.Strings.STR_CHAIR_UP_DESCRIPTION)            
        {
            String imageResource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.chair-up.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageResource));
        }

        #endregion

    }
}
