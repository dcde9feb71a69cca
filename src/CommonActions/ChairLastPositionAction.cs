namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.Interfaces.Public;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to move the chair back to its last position.
    /// </summary>
    public class ChairLastPositionAction : InstrumentActionBase
    {
        /// <summary>
        /// Initializes a new instance of the ChairLastPositionAction class.
        /// </summary>
        public ChairLastPositionAction()
            : base(
                1017,
                Strings.STR_CHAIR_TO_LAST_POSITION,
                Strings.STR_CHAIR_TO_LAST_POSITION_DESCRIPTION)
        {
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.chair-last-position.png";

            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));

            this.RegisterActionDelegate(new ActionInvokedDelegate(this.OnExecute), ActionFireEvent.Press);
            this.RegisterActionDelegate(new ActionInvokedDelegate(this.OnRelease), ActionFireEvent.Release);
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public void OnExecute()
        {
            this.Xo4Unit.Chair.ChairTo(ChairPosition.LastPosition);
        }

        /// <summary>
        /// Release action.
        /// </summary>
        public void OnRelease()
        {
            // stop chair movements
            this.Xo4Unit.Chair.StopChair();
        }
    }
}
