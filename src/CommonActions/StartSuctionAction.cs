/*
 * Toggle action for suction: each Execute flips between starting and stopping suction on the unit,
 * and Release does nothing, so one full press switches the state.
 */
using System.Drawing;
using System.Reflection;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class StartSuctionAction : InstrumentActionBase
    {
        #region Fields

        /// <summary>
        /// False at construction, so the first press starts suction; only Execute changes it, so
        /// suction started or stopped elsewhere leaves it out of step.
        /// </summary>
        private bool on;

        #endregion

        #region Ctor

        public StartSuctionAction() : base(
            (int)CommonActionsIds.StartSuctionAction,
            Strings.STR_START_SUCTION,
            Strings.STR_START_SUCTION_DESCRIPTION)
        {
            var imageResource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.suction.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageResource));
        }

        #endregion

        public override void Execute()
        {
            if (on)
            {
                xo4Unit.StopSuction();
            }
            else
            {
                xo4Unit.StartSuction();
            }

            on = !on;
        }

        public override void Release() { }
    }
}
