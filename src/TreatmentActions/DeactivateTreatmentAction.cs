/*
 * Action that ends the current treatment step of its owning TreatmentPlugIn on release, while
 * pressing it does nothing.
 */
using Dralavex.Pos.Interfaces.Public;
using System.Reflection;
using System.Drawing;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.TreatmentActions
{
    public class DeactivateTreatmentAction : ActionBase
    {
        /// <summary>
        /// The owning plug-in is set once in the constructor and must be non-null, because Release
        /// calls it without a check.
        /// </summary>
        private TreatmentPlugIn parent;

        public DeactivateTreatmentAction(int id, TreatmentPlugIn parent)
            : base(id)
        {
            // Name is fixed English text, not a localized string.
            Name = "Deactivate treatment action";
            this.parent = parent;

            string resource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.deactivate_treatment_step.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(resource));
        }

        public override void Execute()
        {
            
        }

        public override void Release()
        {
            // The step is ended on release, not on press.
            parent.DeactivateTreatmentStep();
        }
    }
}
