/*
 * Motor-instrument treatment plug-in that owns eleven actions, keeps their display state in step
 * with the unit, and supplies default and placeholder motor programs. The constructor builds the
 * actions and registers them in Actions. Load then hands the unit access object to nine of them.
 * While a treatment runs, step changes and motor value-set changes read the program at currentStep
 * from treatment.Programs and push its spray, pump, chip-blow and auto-stop state into the
 * matching actions. Unload nulls every action field before the base unloads. After that, only the
 * value-set handler is guarded against the missing actions.
 */
using System;
using System.Windows.Forms;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram.Actions;
using Dralavex.Pos.Services.Gui.Interface;
using Dralavex.Pos.Unit.Interfaces;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram
{
    public class MotorTreatmentPlugIn : TreatmentPlugIn
    {
        /// <summary>
        /// Each field is set in the constructor and cleared in Unload, always together. That lets a
        /// null check on one field stand for all of them.
        /// </summary>
        private RotateClockwiseAction rotateClockwiseAction;
        private RotateCounterClockwiseAction rotateCounterClockwiseAction;
        private SwitchAutoStopAction switchAutoStopAction;
        private SwitchChipblowAction switchChipblowAction;
        private IncreaseMaximumWaterAction increaseMaximumWaterAction;
        private DecreaseMaximumWaterAction decreaseMaximumWaterAction;
        private IncreaseMaximumSpeedAction increaseMaximumSpeedAction;
        private DecreaseMaximumSpeedAction decreaseMaximumSpeedAction;
        private SpraySelect3LevelsAction spraySelect3LevelsAction;
        private PeristalticPumpAction peristalticPumpAction;
        private ChipBlowAction chipBlowAction;

        /// <summary>
        /// The base class uses these two properties to start the instrument forward or in reverse.
        /// After Unload they return null.
        /// </summary>
        protected override IAction ActivateInstrumentAction
        {
            get { return rotateClockwiseAction; }
        }

        protected override IAction ActivateInstrumentReverseAction
        {
            get { return rotateCounterClockwiseAction; }
        }

        /// <summary>
        /// Builds a new placeholder program on every read. It takes the unit name from the current
        /// treatment and uses default-constructed gear ratios, speed level 2, medium spray level
        /// and spray selection off.
        /// </summary>
        protected override Unit.Interfaces.InstrumentProgramBase DummyProgram
        {
            get
            {
                return new Unit.Interfaces.MotorProgram
                    {
                        UnitName = treatment.UnitName,
                        ContraAngle = new ContraAngle
                            {
                                GearRatio = new GearRatio(),
                                HeadGearRatio = new GearRatio()
                            },
                        DefaultSpeedLevel = SpeedLevel.Level2,
                        DefaultSprayLevel = SprayLevel.Medium,
                        DefaultSpraySelect = SprayLevel.Off
                    };
            }
        }

        /// <summary>
        /// Value sets for other instruments are ignored. For a motor set, the program at
        /// currentStep is cast to MotorProgram, which throws if that entry is of another program
        /// type. Only six actions are refreshed. The speed and chip-blow actions get nothing from
        /// the value set.
        /// </summary>
        protected override void OnCurrentValueSetChanged(CurrentValueSet currentValueSet)
        {
            if (!(currentValueSet is MotorCurrentValueSet)) return;

            var currentProgram = (Unit.Interfaces.MotorProgram)treatment.Programs[currentStep];

            // After Unload this field is null, so the check skips all six updates. The other five
            // fields are never tested, because they are always null or set along with this one.
            if (increaseMaximumWaterAction != null)
            {
                increaseMaximumWaterAction.CurrentValueSetChanged(currentProgram, (MotorCurrentValueSet)currentValueSet);
                decreaseMaximumWaterAction.CurrentValueSetChanged(currentProgram, (MotorCurrentValueSet)currentValueSet);

                peristalticPumpAction.CurrentValueSetChanged(currentProgram, (MotorCurrentValueSet)currentValueSet);
                switchChipblowAction.CurrentValueSetChanged(currentProgram, (MotorCurrentValueSet)currentValueSet);
                switchAutoStopAction.CurrentValueSetChanged(currentProgram, (MotorCurrentValueSet)currentValueSet);
                spraySelect3LevelsAction.SpraySelectionChanged(currentProgram, (MotorCurrentValueSet)currentValueSet);
            }
        }

        protected override void OnCurrentTreatmentStepChanged()
        {
            base.OnCurrentTreatmentStepChanged();

            // Unlike OnCurrentValueSetChanged, there is no null guard here. Running this after
            // Unload throws a NullReferenceException.
            var currentProgram = (Unit.Interfaces.MotorProgram)treatment.Programs[currentStep];

            // When the step's program has spray disabled, the spray selector and both water
            // buttons are struck out together. The pump icon is struck out when the step does not
            // use the peristaltic pump.
            spraySelect3LevelsAction.Disabled = currentProgram.SprayDisabled;
            increaseMaximumWaterAction.Disabled = currentProgram.SprayDisabled;
            decreaseMaximumWaterAction.Disabled = currentProgram.SprayDisabled;

            peristalticPumpAction.ImageStrikedOut = !currentProgram.UsePeristalticPump;
        }

        /// <summary>
        /// Left empty, so the base implementation is not called when the treatment changes.
        /// </summary>
        protected override void OnTreatmentChanged()
        {
        }


        /// <summary>
        /// Ids 1, 2 and 5 to 13 are passed to the actions. Registering them in Actions in this
        /// order fixes the order the base class sees.
        /// </summary>
        public MotorTreatmentPlugIn()
            : base(Unit.Interfaces.Instrument.Motor, 1,
                "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorProgram", "Motor program")
        {
            rotateClockwiseAction = new RotateClockwiseAction(1);
            rotateCounterClockwiseAction = new RotateCounterClockwiseAction(2);
            switchAutoStopAction = new SwitchAutoStopAction(5);
            switchChipblowAction = new SwitchChipblowAction(6);
            increaseMaximumWaterAction = new IncreaseMaximumWaterAction(7);
            decreaseMaximumWaterAction = new DecreaseMaximumWaterAction(8);
            increaseMaximumSpeedAction = new IncreaseMaximumSpeedAction(9);
            decreaseMaximumSpeedAction = new DecreaseMaximumSpeedAction(10);
            spraySelect3LevelsAction = new SpraySelect3LevelsAction(11);
            peristalticPumpAction = new PeristalticPumpAction(12);
            chipBlowAction = new ChipBlowAction(13);

            Actions.AddRange(new ActionBase[]
                {
                    rotateClockwiseAction, rotateCounterClockwiseAction, switchAutoStopAction, switchChipblowAction,
                    increaseMaximumWaterAction, decreaseMaximumWaterAction, increaseMaximumSpeedAction,
                    decreaseMaximumSpeedAction, spraySelect3LevelsAction, peristalticPumpAction, chipBlowAction
                });
        }

        /// <summary>
        /// Runs after base.Load, so the actions receive whatever unitAccessObject holds once the
        /// base has loaded. The two rotate actions are given no unit here.
        /// </summary>
        public override void Load(int id, byte[] configuration)
        {
            base.Load(id, configuration);
            switchAutoStopAction.Xo4Unit = unitAccessObject;
            switchChipblowAction.Xo4Unit = unitAccessObject;
            increaseMaximumWaterAction.Xo4Unit = unitAccessObject;
            decreaseMaximumWaterAction.Xo4Unit = unitAccessObject;
            increaseMaximumSpeedAction.Xo4Unit = unitAccessObject;
            decreaseMaximumSpeedAction.Xo4Unit = unitAccessObject;
            spraySelect3LevelsAction.Xo4Unit = unitAccessObject;
            peristalticPumpAction.Xo4Unit = unitAccessObject;
            chipBlowAction.Xo4Unit = unitAccessObject;
        }

        /// <summary>
        /// The fields are nulled before base.Unload runs. Any callback the base raises during
        /// unload would therefore meet null actions.
        /// </summary>
        public override void Unload(ref byte[] userCfg)
        {
            rotateClockwiseAction = null;
            rotateCounterClockwiseAction = null;
            switchAutoStopAction = null;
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

        /// <summary>
        /// Builds a fresh two-step treatment on every read. The local treatment hides the field of
        /// the same name. Step 1 sets all three speed levels and the minimum speed to 40000 with
        /// water 50 on each level. Step 2 uses 30000 and 60. Every other setting is the same in
        /// both steps.
        /// </summary>
        protected override Unit.Interfaces.TreatmentBase DefaultTreatment
        {
            get
            {
                var treatment = new Unit.Interfaces.MotorTreatment("New")
                    {
                        Name = "New motor treatment"
                    };

                var motorProgram1 = new Unit.Interfaces.MotorProgram
                    {
                        Name = "New step 1",
                        UnitName = "Step 1",
                        ActivationCurve = ActivationCurve.Linear,
                        AutoStopDisabled = true,
                        ChipBlowDisabled = false,
                        ContraAngle = new ContraAngle
                            {
                                GearRatio = new GearRatio(1.0, 1.0),
                                HeadGearRatio = new GearRatio(1.0, 1.0),
                                Efficiency = 70.0
                            },
                        DefaultAutoStopOn = false,
                        DefaultChipOn = true,
                        DefaultSpeedLevel = SpeedLevel.Level1,
                        DefaultSprayLevel = SprayLevel.Low,
                        DefaultSpraySelect = SprayLevel.Low,
                        Description = "N/A",
                        FourStatesDisabled = true,
                        MaximumSpeedLevel3 = 40000,
                        MaximumSpeedLevel2 = 40000,
                        MaximumSpeedLevel1 = 40000,
                        MinimumSpeed = 40000,
                        SafeMode = false,
                        SprayAir = 60,
                        SprayWaterLevel3 = 50,
                        SprayWaterLevel2 = 50,
                        SprayWaterLevel1 = 50,
                        SprayDisabled = false,
                        Torque = 1.0,
                    };

                var motorProgram2 = new Unit.Interfaces.MotorProgram
                    {
                        Name = "New step 2",
                        UnitName = "Step 2",
                        ActivationCurve = ActivationCurve.Linear,
                        AutoStopDisabled = true,
                        ChipBlowDisabled = false,
                        ContraAngle = new ContraAngle
                            {
                                GearRatio = new GearRatio(1.0, 1.0),
                                HeadGearRatio = new GearRatio(1.0, 1.0),
                                Efficiency = 70.0
                            },
                        DefaultAutoStopOn = false,
                        DefaultChipOn = true,
                        DefaultSpeedLevel = SpeedLevel.Level1,
                        DefaultSprayLevel = SprayLevel.Low,
                        DefaultSpraySelect = SprayLevel.Low,
                        Description = "N/A",
                        FourStatesDisabled = true,
                        MaximumSpeedLevel3 = 30000,
                        MaximumSpeedLevel2 = 30000,
                        MaximumSpeedLevel1 = 30000,
                        MinimumSpeed = 30000,
                        SafeMode = false,
                        SprayAir = 60,
                        SprayWaterLevel3 = 60,
                        SprayWaterLevel2 = 60,
                        SprayWaterLevel1 = 60,
                        SprayDisabled = false,
                        Torque = 1.0,
                    };

                // Each program is added together with a step named after it, so Programs and Steps
                // stay the same length and share indexes. currentStep relies on that when it
                // indexes Programs.
                treatment.Programs.Add(motorProgram1);
                treatment.Steps.Add(new TreatmentStep(motorProgram1.Name));

                treatment.Programs.Add(motorProgram2);
                treatment.Steps.Add(new TreatmentStep(motorProgram2.Name));

                return treatment;
            }
        }

        protected override bool ShowOptionsForm(ref Unit.Interfaces.TreatmentBase treatment)
        {
            // A null treatment is rejected by an explicit throw rather than being passed to the
            // form.
            if (treatment == null)
            {
                throw new NullReferenceException();

            }

            MotorTreatmentOptionsForm frm = new MotorTreatmentOptionsForm();
            frm.Treatment = treatment;

            // The dialog is modal. The form is disposed before its result is checked, which is
            // fine because the result is already held in a local.
            DialogResult result = frm.ShowDialog();
            frm.Dispose();
            // Only on OK is the plug-in's Description copied from the treatment and true returned.
            // Cancel or any other result returns false and leaves Description unchanged.
            if (result == DialogResult.OK)
            {
                Description = treatment.Description;
                return true;
            }

            return false;
        }
    }
}
