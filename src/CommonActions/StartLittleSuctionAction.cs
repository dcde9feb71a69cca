/*
 * Toggles the unit's small suction: each Execute call starts or stops it depending on a private
 * flag, then flips the flag, and the constructor loads the icon from an embedded resource.
 */
using System.Drawing;
using System.Reflection;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class StartLittleSuctionAction : InstrumentActionBase
    {
        #region Fields

        /// <summary>
        /// False after construction, so the first Execute starts suction; it tracks only calls made
        /// through this instance.
        /// </summary>
        private bool on;

        #endregion

        #region Ctor

        public StartLittleSuctionAction() : base(
            (int)CommonActionsIds.StartLittleSuctionAction,
            Strings.STR_START_LITTLE_SUCTION,
            Strings.STR_START_LITTLE_SUCTION_DESCRIPTION)
        {
            var imageResource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.suction-small.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageResource));
        }

        #endregion

        public override void Execute()
        {
            if (on)
            {
                xo4Unit.StopLittleSuction();
            }
            else
            {
                xo4Unit.StartLittleSuction(); 
            }

            on = !on;
        }

        public override void Release() { }
    }
}
