namespace Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions
{
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Action to call the nurse.
    /// </summary>
    public class CallNurseAction : InstrumentActionBase
    {
        /// <summary>
        /// Initializes a new instance of the CallNurseAction class.
        /// </summary>
        public CallNurseAction()
            : base(
                (int)CommonActionsIds.CallNurseAction,
                Strings.STR_CALL_NURSE,
                Strings.STR_CALL_NURSE_DESCRIPTION)
        {
            const string ImageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.call-nurse.png";

            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageLocation));
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        public override void Execute()
        {
            this.Xo4Unit.CallNurse();
        }
    }
}
