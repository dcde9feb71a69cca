namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to fill the cup.
    /// </summary>
    public class StartCupFillerAction : InstrumentActionBase
    {
        /// <summary>
        /// Initializes a new instance of the StartCupFillerAction class.
        /// </summary>
        public StartCupFillerAction()
            : base(
                (int)CommonActionsIds.StartCupFillerAction,
                Strings.STR_START_CUP_FILLER,
                Strings.STR_START_CUP_FILLER_DESCRIPTION)
        {
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.cup-filler.png";

            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public override void Execute()
        {
            this.Xo4Unit.StartCupFiller();
        }
    }
}
