/*
 * Provides the treatment plug-in for the MotorMx instrument on top of TreatmentPlugIn. The
 * constructor creates ten action objects, registers them in the inherited Actions list and keeps
 * typed references to them so the later hooks can push state into them. Load gives eight of the
 * actions the inherited unitAccessObject, step changes and value-set changes refresh the actions
 * from the program at treatment.Programs[currentStep], and Unload drops the references before
 * handing off to the base class. DefaultTreatment and DummyProgram return newly built
 * MotorMxTreatment and MotorMxProgram objects, and ShowOptionsForm edits a treatment through a
 * modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions;
using Dralavex.Pos.Services.Gui.Interface;
using Dralavex.Pos.Services.Settings.Interface;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram
{
    /// <summary>
    /// The base class calls the protected overrides below, and most of them read the inherited
    /// treatment, currentStep and unitAccessObject fields.
    /// </summary>
    public class MotorMxTreatmentPlugIn : TreatmentPlugIn
    {
        #region Constructors

        /// <summary>
        /// Passes the instrument, the value 1, an identifier string and a display name to the base
        /// constructor, then builds each action with a distinct integer argument.
        /// </summary>
        public MotorMxTreatmentPlugIn() :
            base(Instrument.MotorMx, 1, "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram", "Motor (MX) program")
        {
            rotateClockwiseAction = new RotateClockwiseAction(1);
            rotateCounterClockwiseAction = new RotateCounterClockwiseAction(2);
            switchChipblowAction = new SwitchChipblowAction(6);
            increaseMaximumWaterAction = new IncreaseMaximumWaterAction(7);
            decreaseMaximumWaterAction = new DecreaseMaximumWaterAction(8);
            increaseMaximumSpeedAction = new IncreaseMaximumSpeedAction(9);
            decreaseMaximumSpeedAction = new DecreaseMaximumSpeedAction(10);
            spraySelect3LevelsAction = new SpraySelect3LevelsAction(11);
            peristalticPumpAction = new PeristalticPumpAction(12);
            chipBlowAction = new ChipBlowAction(13);
            
            // The same objects are held both here and in the typed fields, so the hooks can call
            // members that only the concrete types have, such as SpraySelectionChanged.
            Actions.AddRange(new ActionBase[]
                                 {
                                     rotateClockwiseAction, 
                                     rotateCounterClockwiseAction,
                                     switchChipblowAction,
                                     increaseMaximumWaterAction,
                                     decreaseMaximumWaterAction,
                                     increaseMaximumSpeedAction,
                                     decreaseMaximumSpeedAction,
                                     spraySelect3LevelsAction,
                                     peristalticPumpAction,
                                     chipBlowAction
                                 });
        } 
        
        #endregion

        #region Protected

        /// <inherited />
        protected override IAction ActivateInstrumentAction
        {
            // Activating the instrument maps to the clockwise rotation action.
            get { return rotateClockwiseAction; }
        }

        /// <inherited />
        protected override IAction ActivateInstrumentReverseAction
        {
            // Reverse activation maps to the counter-clockwise rotation action.
            get { return rotateCounterClockwiseAction; }
        }

        /// <inherited />
        protected override InstrumentProgramBase DummyProgram
        {
            get
            {
                // A new program is built on every get. Only UnitName comes from the current
                // treatment, so treatment must already be set.
                var instrumentProgram = new Unit.Interfaces.MotorMxProgram();

                instrumentProgram.UnitName = treatment.UnitName;
                // The contra-angle and both gear ratios are created with their default
                // constructors so that these members are not null.
                instrumentProgram.ContraAngle = new ContraAngle();
                instrumentProgram.ContraAngle.GearRatio = new GearRatio();
                instrumentProgram.ContraAngle.HeadGearRatio = new GearRatio();
                instrumentProgram.DefaultSpeedLevel = SpeedLevel.Level1;
                instrumentProgram.DefaultSprayLevel = SprayLevel.Level2;
                instrumentProgram.DefaultSpraySelect = SprayLevel.Level3;

                return instrumentProgram;
            }
        }

        /// <inherited />
        protected override void OnCurrentValueSetChanged(CurrentValueSet currentValueSet)
        {
            // The as cast yields null for a null value set or one of another type, and the method
            // then returns without touching any action.
            var motorMxCurrentValueSet = currentValueSet as MotorMxCurrentValueSet;
            
            if (motorMxCurrentValueSet == null)
            {
                return;
            }

            // The direct cast throws InvalidCastException if the program at currentStep is not a
            // MotorMxProgram, and the index must lie within Programs.
            var currentProgram = ((Unit.Interfaces.MotorMxProgram)treatment.Programs[currentStep]);

            // Four actions get SpraySelectionChanged and the chip blow switch gets
            // CurrentValuesChanged. The speed actions, the rotate actions and chipBlowAction are
            // not updated here.
            increaseMaximumWaterAction.SpraySelectionChanged(currentProgram, motorMxCurrentValueSet);
            decreaseMaximumWaterAction.SpraySelectionChanged(currentProgram, motorMxCurrentValueSet);
            spraySelect3LevelsAction.SpraySelectionChanged(currentProgram, motorMxCurrentValueSet);
            switchChipblowAction.CurrentValuesChanged(currentProgram, motorMxCurrentValueSet);
            peristalticPumpAction.SpraySelectionChanged(currentProgram, motorMxCurrentValueSet);
        }

        /// <inherited />
        protected override void OnCurrentTreatmentStepChanged()
        {
            // Runs the base handling first, then applies the flags of the program for the new
            // currentStep.
            base.OnCurrentTreatmentStepChanged();

            var currentProgram = ((Unit.Interfaces.MotorMxProgram)treatment.Programs[currentStep]);
            
            // When the step disables spray, the three spray-related actions are disabled. The pump
            // action stays enabled and is only drawn struck out when UsePeristalticPump is false.
            spraySelect3LevelsAction.Disabled = currentProgram.SprayDisabled;
            increaseMaximumWaterAction.Disabled = currentProgram.SprayDisabled;
            decreaseMaximumWaterAction.Disabled = currentProgram.SprayDisabled;
            peristalticPumpAction.ImageStrikedOut = !currentProgram.UsePeristalticPump;
        }

        /// <inherited />
        protected override void OnTreatmentChanged()
        {
        }

        #endregion
        
        #region Public

        /// <inherited />
        public override void Load(Int32 id, Byte[] configuration)
        {
            // The actions receive unitAccessObject only after base.Load returns. The two rotate
            // actions are not given it.
            base.Load(id, configuration);

            switchChipblowAction.Xo4Unit = unitAccessObject;
            increaseMaximumWaterAction.Xo4Unit = unitAccessObject;
            decreaseMaximumWaterAction.Xo4Unit = unitAccessObject;
            increaseMaximumSpeedAction.Xo4Unit = unitAccessObject;
            decreaseMaximumSpeedAction.Xo4Unit = unitAccessObject;
            spraySelect3LevelsAction.Xo4Unit = unitAccessObject;
            peristalticPumpAction.Xo4Unit = unitAccessObject;
            chipBlowAction.Xo4Unit = unitAccessObject;
        }

        /// <inherited />
        public override void Unload(ref Byte[] userCfg)
        {
            // Once these fields are null, a later Load or step or value-set hook on this instance
            // would throw a NullReferenceException when it reaches an action.
            rotateClockwiseAction = null;
            rotateCounterClockwiseAction = null;
            switchChipblowAction = null;
            increaseMaximumWaterAction = null;
            decreaseMaximumWaterAction = null;
            increaseMaximumSpeedAction = null;
            decreaseMaximumSpeedAction = null;
            spraySelect3LevelsAction = null;
            peristalticPumpAction = null;
            chipBlowAction = null;
            
            base.Unload(ref userCfg);
        }

        #endregion

        #region Fields

        /// <summary>
        /// These fields are set in the constructor and cleared in Unload, and each one points to
        /// the same object that sits in Actions.
        /// </summary>
        RotateClockwiseAction rotateClockwiseAction;
        RotateCounterClockwiseAction rotateCounterClockwiseAction;
        SwitchChipblowAction switchChipblowAction;
        IncreaseMaximumWaterAction increaseMaximumWaterAction;
        DecreaseMaximumWaterAction decreaseMaximumWaterAction;
        IncreaseMaximumSpeedAction increaseMaximumSpeedAction;
        DecreaseMaximumSpeedAction decreaseMaximumSpeedAction;
        SpraySelect3LevelsAction spraySelect3LevelsAction;
        PeristalticPumpAction peristalticPumpAction;
        ChipBlowAction chipBlowAction;

        #endregion

        #region Properties

        /// <inherited />
        protected override TreatmentBase DefaultTreatment
        {
            get
            {
                // A new two-step treatment is built on every get. Each program is added to
                // Programs and a TreatmentStep with the same Name is added to Steps, so
                // Programs[i] and Steps[i] match.
                var treatment = new Unit.Interfaces.MotorMxTreatment("New");
                treatment.Name = "New motor (MX) treatment";


                var treatmentStep1 = new Unit.Interfaces.MotorMxProgram();
                treatmentStep1.Name = "New step 1";
                treatmentStep1.UnitName = "Step 1";
                treatmentStep1.ActivationCurve = ActivationCurve.Sinus;
                treatmentStep1.DefaultMode = Unit.Interfaces.MotorMxMode.Right;
                treatmentStep1.ChipBlowDisabled = false;
                
                treatmentStep1.ContraAngle = new ContraAngle();
                // Both gear ratios are built with the same arguments (1.0, 1).
                treatmentStep1.ContraAngle.GearRatio = new GearRatio(1.0, 1);
                treatmentStep1.ContraAngle.HeadGearRatio = new GearRatio(1.0, 1);
                treatmentStep1.ContraAngle.Efficiency = 70;

                treatmentStep1.DefaultChipOn = true;
                treatmentStep1.DefaultSpeedLevel = SpeedLevel.Level0;
                treatmentStep1.DefaultSprayLevel = SprayLevel.Level1;
                treatmentStep1.DefaultSpraySelect = SprayLevel.Level1;
                treatmentStep1.Description = "N/A";
                treatmentStep1.FourStatesDisabled = true;
                // All three maximum speed levels and MinimumSpeed share 40000, so the speed does
                // not vary across levels in this step.
                treatmentStep1.MaximumSpeedLevel3 = 40000;
                treatmentStep1.MaximumSpeedLevel2 = 40000;
                treatmentStep1.MaximumSpeedLevel1 = 40000;
                treatmentStep1.MinimumSpeed = 40000;
                treatmentStep1.SafeMode = false;
                treatmentStep1.SprayAir = 60;
                // The spray water is 50 for all three levels here and 60 in step 2. Spray air is
                // 60 in both steps.
                treatmentStep1.SprayWaterLevel3 = 50;
                treatmentStep1.SprayWaterLevel2 = 50;
                treatmentStep1.SprayWaterLevel1 = 50;
                treatmentStep1.SprayDisabled = false;
                treatmentStep1.Torque = 1.0;

                treatment.Programs.Add(treatmentStep1);
                treatment.Steps.Add(new TreatmentStep(treatmentStep1.Name));

                // Step 2 is set up like step 1 except for the 30000 speed values and the 60 water
                // values.
                var treatmentStep2 = new Unit.Interfaces.MotorMxProgram();
                treatmentStep2.Name = "New step 2";
                treatmentStep2.UnitName = "Step 2";
                treatmentStep2.ActivationCurve = ActivationCurve.Sinus;
                treatmentStep2.DefaultMode = Unit.Interfaces.MotorMxMode.Right;
                treatmentStep2.ChipBlowDisabled = false;

                treatmentStep2.ContraAngle = new ContraAngle();
                treatmentStep2.ContraAngle.GearRatio = new GearRatio(1.0, 1);
                treatmentStep2.ContraAngle.HeadGearRatio = new GearRatio(1.0, 1);
                treatmentStep2.ContraAngle.Efficiency = 70;

                treatmentStep2.DefaultChipOn = true;
                treatmentStep2.DefaultSpeedLevel = SpeedLevel.Level0;
                treatmentStep2.DefaultSprayLevel = SprayLevel.Level1;
                treatmentStep2.DefaultSpraySelect = SprayLevel.Level1;
                treatmentStep2.Description = "N/A";
                treatmentStep2.FourStatesDisabled = true;
                // As in step 1, the maximum speeds and the minimum speed are all the same, here
                // 30000.
                treatmentStep2.MaximumSpeedLevel3 = 30000;
                treatmentStep2.MaximumSpeedLevel2 = 30000;
                treatmentStep2.MaximumSpeedLevel1 = 30000;
                treatmentStep2.MinimumSpeed = 30000;
                treatmentStep2.SafeMode = false;
                treatmentStep2.SprayAir = 60;
                treatmentStep2.SprayWaterLevel3 = 60;
                treatmentStep2.SprayWaterLevel2 = 60;
                treatmentStep2.SprayWaterLevel1 = 60;
                treatmentStep2.SprayDisabled = false;
                treatmentStep2.Torque = 1.0;

                treatment.Programs.Add(treatmentStep2);
                treatment.Steps.Add(new TreatmentStep(treatmentStep2.Name));
                
                return treatment;
            }
        }

        #endregion

        #region Method Invocations

        /// <inherited />
        protected override Boolean ShowOptionsForm(ref TreatmentBase treatment)
        {
            // A null treatment is rejected by an explicit throw before any form is created.
            if (treatment == null) { throw new NullReferenceException(); }

            var treatmentOptions = new MotorMxTreatmentOptionsForm();
            treatmentOptions.Treatment = treatment;
            // ShowDialog blocks until the dialog closes, and the form is disposed right afterwards
            // whatever result it returns.
            DialogResult result = treatmentOptions.ShowDialog();
            treatmentOptions.Dispose();
            // Only OK copies the treatment's Description onto the plug-in and returns true. Cancel
            // or any other result returns false. The ref parameter is never reassigned here.
            if (result == DialogResult.OK)
            {
                Description = treatment.Description;
                return true;
            }

            return false;
        }

        #endregion
    }
}
