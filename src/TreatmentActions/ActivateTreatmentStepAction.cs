/*
 * Turns a treatment plug-in's step activation into an action. The constructor stores the plug-in,
 * sets a fixed name, keeps the action out of user configuration and loads its icon from an
 * embedded resource. Execute forwards to the plug-in.
 */
using System.Drawing;
using System.Reflection;
using Dralavex.Pos.Interfaces.Public;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.TreatmentActions
{
    public class ActivateTreatmentStepAction : ActionBase
    {
        private readonly TreatmentPlugIn parent;

        public ActivateTreatmentStepAction(int id, TreatmentPlugIn parent)
            : base(id)
        {
            Name = "Activate treatment step";
            this.parent = parent;
            const string imageName = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.activate_treatment_step.png";
          
            AllowInUserConfiguration = false;
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageName));           
        }

        /// <summary>
        /// The constructor never checks the parent, so it must be non-null when the action runs.
        /// </summary>
        public override void Execute()
        {
            parent.ActivateTreatmentStep();
        }
    }
}
