/*
 * Action that calls the owning TreatmentPlugIn's DeactivateTreatmentStep on Execute.
 * DeactivateTreatmentAction makes the same call on Release and uses the same icon.
 */
using Dralavex.Pos.Interfaces.Public;
using System.Reflection;
using System.Drawing;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.TreatmentActions
{
    public class DeselectTreatmentStepAction : ActionBase
    {
        /// <summary>
        /// The owner is set once in the constructor and used without a null check.
        /// </summary>
        private TreatmentPlugIn parent;

        public DeselectTreatmentStepAction(int id, TreatmentPlugIn parent) : base (id)
        {
            Name = "Deselect treatment step";
            this.parent = parent;

            string resource = "Dralavex.Pos.PlugIns.InstrumentPrograms.Graphics.deactivate_treatment_step.png";
            Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(resource));
        }

        public override void Execute()
        {
            // Acts on press, since no Release override exists in this class.
            parent.DeactivateTreatmentStep();
        }
    }
}
