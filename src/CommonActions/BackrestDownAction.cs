namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to move the chair's backrest down.
    /// </summary>
    public class BackrestDownAction : InstrumentActionBase
    {
        /// <summary>
        /// Initializes a new instance of the BackrestDownAction class.
        /// </summary>
        public BackrestDownAction()
            : base(
                (int)CommonActionsIds.BackrestDownAction,
                Strings.STR_BACKREST_DOWN,
                Strings.STR_BACKREST_DOWN_DESCRIPTION)
        {
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.chair-backrest-down.png";

            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public override void Execute()
        {
            this.Xo4Unit.Chair.BeginMovingBackrestDown();
        }

        /// <summary>
        /// Stop action.
        /// </summary>
        public override void Release()
        {
            this.Xo4Unit.Chair.EndMovingBackrestDown();
        }
    }
}
