/*
 * Chair-down button. Execute starts a downward move on the unit's chair and Release ends it, so
 * the motion spans the time between the two calls. Each Release should follow an Execute, because
 * Release sends the end command without checking that a move was started.
 */
using System;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Public;
using System.Reflection;
using System.Drawing;
using Dralavex.Pos.Interfaces.Unit;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class ChairDownAction : InstrumentActionBase
    {
        #region Variables

        #endregion

        #region Public methods

        public override void Execute()
        {
            // Xo4Unit is dereferenced without a null check, so it must be assigned before the
            // first Execute or Release.
            Xo4Unit.Chair.BeginMovingChairDown();
        }

        public override void Release()
        {
            Xo4Unit.Chair.EndMovingChairDown();
        }

        #endregion

        #region Constructors

        public ChairDownAction()
            : base((int)CommonActionsIds.ChairDownAction, Localization.Strings.STR_CHAIR_DOWN, Localization.Strings.STR_CHAIR_DOWN_DESCRIPTION)            
        {
            String imageResource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.chair-down.png";
            // The icon comes from an embedded resource in this assembly, and a wrong name makes
            // the constructor throw.
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageResource));            
        }

        #endregion

    }
}
