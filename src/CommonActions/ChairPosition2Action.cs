namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.Interfaces.Public;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to move the chair to position 2.
    /// </summary>
    public class ChairPosition2Action : InstrumentActionBase
    {
        /// <summary>
        /// Triggered when the chair moves to position 2.
        /// </summary>
        public event System.EventHandler LumbarDeflatedEvent;

        /// <summary>
        /// Initializes a new instance of the ChairPosition2Action class.
        /// </summary>
        public ChairPosition2Action()
            : base(
                (int)CommonActionsIds.ChairPosition2Action,
                Strings.STR_CHAIR_TO_POSITION_2,
                Strings.STR_CHAIR_TO_POSITION_2_DESCRIPTION)
        {
            // load the Image outside this base class 
            // instead of passing a parameter to the base-constructor, 
            // as this way the object's static initialisation is more 
            // easily controlled ...
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.position2.png";

            // The resource name must match the embedded file exactly, or no image stream is found.
            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));

            // Press and release are bound through delegates here instead of overriding Execute and
            // Release.
            this.RegisterActionDelegate(new ActionInvokedDelegate(this.OnExecute), ActionFireEvent.Press);
            this.RegisterActionDelegate(new ActionInvokedDelegate(this.OnRelease), ActionFireEvent.Release);
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public void OnExecute()
        {
            // The event below is raised only when ChairTo reports success and there is at least
            // one subscriber.
            bool result = this.Xo4Unit.Chair.ChairTo(ChairPosition.Position2);

            if (result && this.LumbarDeflatedEvent != null)
            {
                // trigger event that chair moved to position 2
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
