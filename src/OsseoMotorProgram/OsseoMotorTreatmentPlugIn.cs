/*
 * Sets up the osseo motor instrument as a treatment plug-in. It builds a fixed set of instrument
 * actions and exposes two of them as the forward and reverse activation actions. It also supplies
 * a default treatment and a dummy program for the on-line step list. The constructor creates and
 * registers the actions, Load gives the unit access object to four of them after the base class
 * has loaded, and Unload drops them all before the base unloads. When the current value set
 * changes, the three spray-related actions receive the current step's program together with the
 * new value set. Treatment editing goes through a modal options form, and only an OK result
 * updates the plug-in description.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dralavex.Pos.Interfaces.Public;

using Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Localization;

using Dralavex.Pos.Unit.Interfaces;


using Dralavex.Pos.Services.PlugInManager.Interface;


namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram
{
    public class OsseoMotorTreatmentPlugIn : TreatmentPlugIn
    {
        /// <summary>
        /// Each action is kept in its own field as well as in Actions, so the overrides below can
        /// reach a specific one; all of these fields are null after Unload.
        /// </summary>
        private RotateClockwiseAction rotateClockwiseAction = null;
        private RotateCounterClockwiseAction rotateCounterClockwiseAction = null;
        private IncreaseWaterFlowAction increaseWaterFlowAction = null;
        private DecreaseWaterFlowAction decreaseWaterFlowAction = null;
        private SpraySelect2LevelsAction spraySelect2LevelsAction = null;
        private PeristalticPump peristalticPumpAction = null;

        #region TreatmentPlugIn Members

        /// <summary>
        /// Forward activation maps to clockwise rotation, and it returns null once Unload has run.
        /// </summary>
        protected override IAction ActivateInstrumentAction
        {
            get
            {
                return this.rotateClockwiseAction;
            }
        }

        /// <summary>
        /// Reverse activation maps to counter-clockwise rotation.
        /// </summary>
        protected override IAction ActivateInstrumentReverseAction
        {
            get
            {
                return this.rotateCounterClockwiseAction;
            }
        }




        /// <summary>
        /// Returns true only when the form closes with OK. The ref parameter is never reassigned
        /// here, so any edits must be made on the treatment object itself.
        /// </summary>
        protected override Boolean ShowOptionsForm(ref TreatmentBase treatment)
        {

            if (treatment == null)
            {
                throw new NullReferenceException();
            }

            //
            // OsseoMotorTreatmentOptionsForm 
            //
            // This is the actual Windows form that belongs to this plug-in.

            OsseoMotorTreatmentOptionsForm dialog = new OsseoMotorTreatmentOptionsForm();

            // Give the treatment to the form.
            dialog.Treatment = treatment;


            // Reads the Treatment property back after assigning it, so a setter that does not keep
            // the value throws before the dialog opens.
            if (dialog.Treatment == null)
            {
                throw new NullReferenceException();
            }

            DialogResult result = dialog.ShowDialog();
            // The form is disposed as soon as ShowDialog returns, and only the captured result is
            // used after that.
            dialog.Dispose();
            if (result == DialogResult.OK)
            {
                // Copies the confirmed treatment's description onto the plug-in.
                this.Description = treatment.Description;
                return true;
            }
            return false;
        }

        #endregion

        protected override void OnTreatmentChanged()
        {
        }

        protected override void OnCurrentValueSetChanged(CurrentValueSet currentValueSet)
        {
            // Value sets of any other type are ignored.
            if (currentValueSet is OsseoMotorCurrentValueSet == false)
            {
                return;
            }

            // Indexes Programs by currentStep and casts the result, so the program at that step
            // must be an OsseoMotorProgram. For example, with currentStep 1 and the default
            // treatment, "step 2" is used.
            Unit.Interfaces.OsseoMotorProgram osseoMotorProgram = (Unit.Interfaces.OsseoMotorProgram)this.treatment.Programs[this.currentStep];
            OsseoMotorCurrentValueSet osseoMotorCurrentValueSet = (OsseoMotorCurrentValueSet)currentValueSet;
            this.increaseWaterFlowAction.SpraySelectionChanged(osseoMotorProgram, osseoMotorCurrentValueSet);
            this.decreaseWaterFlowAction.SpraySelectionChanged(osseoMotorProgram, osseoMotorCurrentValueSet);
            this.spraySelect2LevelsAction.SpraySelectionChanged(osseoMotorProgram, osseoMotorCurrentValueSet);
        }

        public OsseoMotorTreatmentPlugIn() :
            base(Instrument.OsseoMotor, 1, "Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorTreatment", "Osseo motor treatment")
        {
            this.rotateClockwiseAction = new RotateClockwiseAction(1);
            this.rotateCounterClockwiseAction = new RotateCounterClockwiseAction(2);
            this.increaseWaterFlowAction = new IncreaseWaterFlowAction(7);
            this.decreaseWaterFlowAction = new DecreaseWaterFlowAction(8);
            this.spraySelect2LevelsAction = new SpraySelect2LevelsAction(11);
            this.peristalticPumpAction = new PeristalticPump(12);

            // The actions are added to Actions in the same order in which they were created.
            this.Actions.AddRange(new IAction[] {
                this.rotateClockwiseAction,
                this.rotateCounterClockwiseAction,
                this.increaseWaterFlowAction,
                this.decreaseWaterFlowAction,
                this.spraySelect2LevelsAction,
                this.peristalticPumpAction
            });
        }

        /**
        * 
        * This method will be called during PlugIn loading.
        * 
        **/
        public override void Load(Int32 id, Byte[] configuration)
        {
            // Make sure the stuff is initialized before it is loaded.
            base.Load(id, configuration);

            // Now set all the stuff...
            this.increaseWaterFlowAction.Xo4Unit = this.unitAccessObject;
            // These assignments come after base.Load because they read unitAccessObject from the
            // base. The two rotation actions are not assigned here.
            this.decreaseWaterFlowAction.Xo4Unit = this.unitAccessObject;
            this.spraySelect2LevelsAction.Xo4Unit = this.unitAccessObject;
            this.peristalticPumpAction.Xo4Unit = this.unitAccessObject;   
        }

        public override void Unload(ref Byte[] userCfg)
        {
            // Fields are cleared before base.Unload is called, and from then on the activation
            // properties return null.
            this.rotateClockwiseAction = null;
            this.rotateCounterClockwiseAction = null;
            this.increaseWaterFlowAction = null;
            this.decreaseWaterFlowAction = null;
            this.spraySelect2LevelsAction = null;
            this.peristalticPumpAction = null;

            base.Unload(ref userCfg);
        }


        protected override InstrumentProgramBase DummyProgram
        {
            get
            {
                //Important - Define dummy program. It will be used to populate 
                //On-line mode step combo box.
                Unit.Interfaces.OsseoMotorProgram program = new Unit.Interfaces.OsseoMotorProgram();

                // Copies the unit name and default flag from the current treatment, so treatment
                // must be set when this getter runs.
                program.UnitName = this.treatment.UnitName;
                program.IsDefault = this.treatment.IsDefault;

                // The dummy program uses fixed defaults: water spray, speed level 1 and spray
                // level 6.
                program.DefaultSpraySelect = SprayLevel.Water;
                program.DefaultSpeedLevel = SpeedLevel.SPEED_1;
                program.DefaultSprayLevel = SprayLevel.LEVEL_6;


                return program;
            }
        }

        protected override TreatmentBase DefaultTreatment
        {
            get
            {
                // A new two-step treatment is built on every get, so callers never share an
                // instance.
                var program1 = new Unit.Interfaces.OsseoMotorProgram()
                {
                    Name = "step 1",
                    LongName = "step 1",
                    UnitName = "step 1",
                };
                var program2 = new Unit.Interfaces.OsseoMotorProgram()
                {
                    Name = "step 2",
                    LongName = "step 2",
                    UnitName = "step 2",
                };

                var treatment = new TreatmentBase("new")
                {
                    UnitName = "new"
                };

                // Each program is followed by a step created from its Name, which keeps Programs
                // and Steps in the same order.
                treatment.Programs.Add(program1);
                treatment.Steps.Add(new TreatmentStep(program1.Name));

                treatment.Programs.Add(program2);
                treatment.Steps.Add(new TreatmentStep(program2.Name));

                return treatment;
            }
        }
    }
}
