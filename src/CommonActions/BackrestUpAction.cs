namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to move the chair's backrest up.
    /// </summary>
    public class BackrestUpAction : InstrumentActionBase
    {
        /// <summary>
        /// Initializes a new instance of the BackrestUpAction class.
        /// </summary>
        public BackrestUpAction()
            : base(
                (int)CommonActionsIds.BackrestUpAction,
                Strings.STR_BACKREST_UP,
                Strings.STR_BACKREST_UP_DESCRIPTION)
        {
            // load the Image outside this base class 
            // instead of passing a parameter to the base-constructor, 
            // as this way the object's static initialisation is more 
            // easily controlled ...
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.chair-backrest-up.png";

            // The name must match the embedded resource path exactly. Otherwise no stream is found
            // and the constructor throws.
            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public override void Execute()
        {
            // The backrest keeps moving until Release ends the movement.
            this.Xo4Unit.Chair.BeginMovingBackrestUp();
        }

        /// <summary>
        /// Stop action.
        /// </summary>
        public override void Release()
        {
            this.Xo4Unit.Chair.EndMovingBackrestUp();
        }
    }
}
