namespace Dralavex.Pos.PlugIns.InstrumentPrograms.LampProgram.Actions
{
    using System.Drawing;
    using System.Reflection;
    using Dralavex.Pos.Interfaces.Public;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

    /// <summary>
    /// Action class that will be called
    /// when the lamp's Start button is pressed.
    /// </summary>
    public class LampOnAction : ActionBase
    {
        /// <summary>
        /// Initializes a new instance of the LampOnAction class.
        /// </summary>
        /// <param name="id">Unique ID for this action</param>
        /// <param name="name">Not used</param>
        public LampOnAction(int id, string name)
            : base(id, name)
        {
            // The name argument has already gone to the base constructor, and this line replaces
            // it with the localized name.
            this.Name = Strings.STR_LC_LAMP_START_NAME;
            this.Description = Strings.STR_LC_LAMP_START_DESCRIPTION;

            const string imageLocation = "Dralavex.Pos.PlugIns.InstrumentPrograms.LampProgram.Graphics.lampon.png";

            // The resource name must match the embedded file exactly, or no image stream is found.
            this.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageLocation));
            this.InputBindingRestriction = InputBindingRestriction.MomentarySwitchOnly;
        }
    }
}
