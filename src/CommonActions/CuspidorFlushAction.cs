namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to flush the cuspidor.
    /// </summary>
    public class CuspidorFlushAction : InstrumentActionBase
    {
        /// <summary>
        /// Initializes a new instance of the CuspidorFlushAction class.
        /// </summary>
        public CuspidorFlushAction()
            : base(
                (int)CommonActionsIds.CuspidorFlushAction,
                Strings.STR_CUSPIDOR_FLUSH,
                Strings.STR_CUSPIDOR_FLUSH_DESCRIPTION)
        {
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.cuspidor-flush.png";

            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public override void Execute()
        {
            this.Xo4Unit.FlushCuspidor();
        }
    }
}
