using System.Drawing;
using System.Reflection;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    public class LumbarInflateDeflateAction : InstrumentActionBase
    {
        #region Fields

        /// <summary>
        /// This tracks only presses on this action, so the lumbar moved elsewhere leaves it out of
        /// step.
        /// </summary>
        private bool inflated;

        #endregion

        #region Ctor

        public LumbarInflateDeflateAction() : base(
            (int)CommonActionsIds.LumbarInflateDeflateAction,
            Strings.STR_LUMBAR_INFLATE_DEFLATE,
            Strings.STR_LUMBAR_INFLATE_DEFLATE_DESCRIPTION)
        {
            var imageResource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.lumbar_inflate_deflate.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageResource));
        }

        #endregion

        public override void Execute()
        {
            if (inflated)
            {
                xo4Unit.DeflateLumbar();
            }
            else
            {
                xo4Unit.InflateLumbar();
            }

            inflated = !inflated;
        }

        /// <summary>
        /// Empty override: releasing the button leaves the lumbar as the press set it.
        /// </summary>
        public override void Release() { }
    }
}
