namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.Interfaces.Public;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to move the chair to position 1.
    /// </summary>
    public class ChairPosition1Action : InstrumentActionBase
    {
        /// <summary>
        /// Triggered when the chair moves to position 1.
        /// </summary>
        public event System.EventHandler LumbarDeflatedEvent;

        /// <summary>
        /// Initializes a new instance of the ChairPosition1Action class.
        /// </summary>
        public ChairPosition1Action()
            : base(
                (int)CommonActionsIds.ChairPosition1Action,
                Strings.STR_CHAIR_TO_POSITION_1,
                Strings.STR_CHAIR_TO_POSITION_1_DESCRIPTION)
        {
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.position1.png";

            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));

            this.RegisterActionDelegate(new ActionInvokedDelegate(this.OnExecute), ActionFireEvent.Press);
            this.RegisterActionDelegate(new ActionInvokedDelegate(this.OnRelease), ActionFireEvent.Release);
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public void OnExecute()
        {
            bool result = this.Xo4Unit.Chair.ChairTo(ChairPosition.Position1);

            if (result && this.LumbarDeflatedEvent != null)
            {
                // trigger event that chair moved to position 1
                // (warn client of "unfavourable condition")
                this.LumbarDeflatedEvent(this, new System.EventArgs());
            }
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
