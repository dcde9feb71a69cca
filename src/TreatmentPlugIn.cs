using System;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Services.Gui.Interface;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.PlugIns.InstrumentPrograms.TreatmentActions;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms
{
    /// <summary>
    /// This class is used for PlugIns that implements treatments: several steps, each a program.
    /// </summary>
    [Serializable]
    public abstract class TreatmentPlugIn : InstrumentPlugIn
    {
        // actions
        protected ActivateTreatmentStepAction activateTreatmentStepAction;
        protected DeactivateTreatmentAction deactivateTreatmentAction;
        protected DeselectTreatmentStepAction deselectTreatmentStepAction;

        // the treatment
        protected TreatmentBase treatment;

        /// <summary>
        /// Index of the current step in treatment.Programs.
        /// </summary>
        protected int currentStep;

        // custom variables
        protected int programNumber;

        /// <summary>
        /// Used as a template: Load clones it when there is no saved configuration.
        /// </summary>
        protected abstract TreatmentBase DefaultTreatment { get; }

        /// <summary>
        /// The program the unit lists for this treatment.
        /// </summary>
        protected abstract InstrumentProgramBase DummyProgram { get; }

        /// <summary>
        /// Show the options dialog.
        /// </summary>
        protected abstract bool ShowOptionsForm(ref TreatmentBase treatment);

        /// <summary>
        /// This method is called when the treatment has been changed (i.e. ShowOptionsForm() returns true)
        /// </summary>
        protected abstract void OnTreatmentChanged();

        /// <summary>
        /// This method is called when currentStep has been changed.
        /// </summary>
        protected virtual void OnCurrentTreatmentStepChanged()
        {
        }

        /// <summary></summary>
        /// <param name="instrument"></param>
        /// <param name="version">Version of this plugIn.</param>
        /// <param name="referenceName">This PlugIn's reference name (unique name).</param>
        /// <param name="name">The name that will be listed in the desktop application.</param>
        public TreatmentPlugIn(Instrument instrument, int version, string referenceName, string name)
            : base(instrument, version, referenceName, name)
        {
            this.activateTreatmentStepAction = new ActivateTreatmentStepAction(20, this);
            this.deactivateTreatmentAction = new DeactivateTreatmentAction(21, this);
            this.deselectTreatmentStepAction = new DeselectTreatmentStepAction(22, this);

            base.Actions.Add(this.activateTreatmentStepAction);
            base.Actions.Add(this.deactivateTreatmentAction);
            base.Actions.Add(this.deselectTreatmentStepAction);
        }

        private InstrumentProgramBase CurrentProgram
        {
            get { return this.treatment.Programs[this.currentStep]; }
        }

        /// <summary>
        /// Gives the unit the current step's program.
        /// </summary>
        public void ActivateTreatmentStep()
        {
            this.unitAccessObject.InstrumentSetup.UpdateProgram(this.CurrentProgram, this.programNumber);
            this.unitAccessObject.InstrumentProgramActivated(this.treatment, this.CurrentProgram);
        }

        /// <summary>
        /// Ends the current step and moves on to the next one.
        /// </summary>
        public void DeactivateTreatmentStep()
        {
            this.unitAccessObject.InstrumentProgramDeactivated(this.CurrentProgram);
            this.currentStep = (this.currentStep + 1) % this.treatment.Programs.Count;
            OnCurrentTreatmentStepChanged();
        }

        /// <summary>
        /// Loads the PlugIn.
        /// </summary>
        /// <param name="id">This plug-in's id.</param>
        /// <param name="configuration">This plug-in's configuration.</param>
        public override void Load(int id, byte[] configuration)
        {
            base.Load(id, configuration);

            // get the GUI service
            if (!base.ServiceManager.Exists("XO_CARE_GUI_SERVICE"))
            {
                throw new Exception("GUI service not found");
            }

            PosService service = base.ServiceManager.Get("XO_CARE_GUI_SERVICE");
            this.guiService = (IGuiService)service.Get();

            // without a configuration a copy of the default treatment is used, otherwise the saved treatment is deserialized
            if (configuration == null)
            {
                this.treatment = (TreatmentBase)DefaultTreatment.Clone();
            }
            else
            {
                this.treatment = (TreatmentBase)SerializationUtillity.Deserialize(configuration, typeof(TreatmentBase).Assembly);
            }

            this.currentStep = 0;
            base.Description = this.treatment.Description;
            OnTreatmentChanged();
            OnCurrentTreatmentStepChanged();

            this.programNumber = unitAccessObject.InstrumentSetup.AddProgram(DummyProgram);
            if (this.treatment.IsDefault)
            {
                // A default treatment is selected at position 0 when loaded.
                this.unitAccessObject.SelectProgram(instrument, 0, this.programNumber);
            }

            this.Name = this.treatment.Name;
        }

        /// <summary>
        /// Unloads the PlugIn.
        /// </summary>
        /// <param name="userCfg">This plug-in's configuration.</param>
        public override void Unload(ref byte[] userCfg)
        {
            userCfg = SerializationUtillity.Serialize(this.treatment);

            base.Unload(ref userCfg);

            base.Actions.Clear();
            this.activateTreatmentStepAction = null;
            this.deactivateTreatmentAction = null;
            this.deselectTreatmentStepAction = null;
            this.plugInManagerService = null;
            this.treatment = null;
            this.unitAccessObject = null;
            base.Description = null;
            base.Name = null;
        }

        /// <summary></summary>
        public override void Activated()
        {
            base.Activated();

            this.unitAccessObject.InstrumentProgramActivated(this.treatment, this.CurrentProgram);
            SetUnitActiveMode();
        }

        /// <summary></summary>
        public override void Deactivated()
        {
            this.unitAccessObject.LeaveActiveMode();

            base.Deactivated();

            this.unitAccessObject.InstrumentProgramDeactivated(this.CurrentProgram);
        }

        /// <summary></summary>
        public override void Selected()
        {
            this.unitAccessObject.SelectProgram(this.instrument, this.unitAccessObject.PositionOfLastActiveInstrument, this.programNumber);
            this.unitAccessObject.InstrumentProgramSelected(this.treatment, this.CurrentProgram);

            base.Selected();
        }

        /// <summary></summary>
        public override void Deselected()
        {
            this.unitAccessObject.InstrumentProgramDeselected(this.CurrentProgram);
        }

        /// <summary></summary>
        public override void ShowOptions()
        {
            // The dialog edits a clone; if it is cancelled, this.treatment stays as it was.
            TreatmentBase newTreatment = (TreatmentBase)this.treatment.Clone();

            this.guiService.ClearSecondaryIconList();

            if (ShowOptionsForm(ref newTreatment))
            {
                this.treatment = newTreatment;
                if (this.currentStep >= this.treatment.Programs.Count)
                {
                    this.currentStep = 0;
                }

                OnTreatmentChanged();
                OnCurrentTreatmentStepChanged();

                this.unitAccessObject.InstrumentSetup.UpdateProgram(DummyProgram, this.programNumber);
                this.Name = this.treatment.Name;

                if (this.unitAccessObject.CurrentlyActiveProgramNumber == this.programNumber)
                {
                    this.unitAccessObject.InstrumentProgramSelected(this.treatment, this.CurrentProgram);
                }

                SetUnitActiveMode();
            }
        }

        /// <summary></summary>
        /// <param name="isDefault"></param>
        public override void DefaultChanged(bool isDefault)
        {
            this.treatment.IsDefault = isDefault;
        }
    }
}
