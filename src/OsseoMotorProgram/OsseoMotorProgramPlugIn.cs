namespace Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram
{
    using System.Windows.Forms;
    using Dralavex.Pos.Interfaces.Public;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram;
    using Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram.Actions;
    using Dralavex.Pos.Unit.Interfaces;

    /// <summary>
    /// Instrument plug-in for the Osseo Motor program.
    /// </summary>
    public class OsseoMotorProgramPlugIn : InstrumentProgramPlugIn
    {
        /// <summary>
        /// These references are kept so that Load, OnProgramChanged and OnCurrentValueSetChanged
        /// can reach individual actions after they are added to Actions.
        /// </summary>
        private RotateClockwiseAction rotateClockwiseAction;
        private RotateCounterClockwiseAction rotateCounterClockwiseAction;
        private IncreaseWaterFlowAction increaseWaterFlowAction;
        private DecreaseWaterFlowAction decreaseWaterFlowAction;
        private IncreaseMaximumSpeedAction increaseMaximumSpeedAction;
        private DecreaseMaximumSpeedAction decreaseMaximumSpeedAction;
        private SpraySelect2LevelsAction spraySelect2LevelsAction;
        private PeristalticPump peristalticPumpAction;

        /// <summary>
        /// Gets the primary functional action of this plug-in.
        /// </summary>
        protected override IAction ActivateInstrumentAction
        {
            get
            {
                return this.rotateClockwiseAction;
            }
        }

        /// <summary>
        /// Gets the secondary functional action of this plug-in.
        /// </summary>
        protected override IAction ActivateInstrumentReverseAction
        {
            get
            {
                return this.rotateCounterClockwiseAction;
            }
        }

        /// <summary>
        /// Gets invoked when the program used by this plug-in changes values.
        /// </summary>
        /// <para>Changes in the CurrentValueSet may trigger changes on the UI of the instrument.</para>
        /// <param name="currentValueSet">Object that contains the status values of the PosPlugIn.
        /// In this case it contains the most current values.</param>
        protected override void OnCurrentValueSetChanged(CurrentValueSet currentValueSet)
        {
            // Null and value sets of other instrument types are ignored.
            if (!(currentValueSet is OsseoMotorCurrentValueSet))
            {
                return;
            }

            // This assumes the current program is an OsseoMotorProgram, and the cast throws
            // otherwise.
            OsseoMotorProgram osseoMotorProgram = (OsseoMotorProgram)this.program;
            OsseoMotorCurrentValueSet osseoMotorCurrentValueSet = (OsseoMotorCurrentValueSet)currentValueSet;

            // Notify some of the action that the settings in the programs
            // changed.
            this.increaseWaterFlowAction.SpraySelectionChanged(osseoMotorProgram, osseoMotorCurrentValueSet);
            this.decreaseWaterFlowAction.SpraySelectionChanged(osseoMotorProgram, osseoMotorCurrentValueSet);
            // Only the spray and water-flow actions react to value changes here. The speed,
            // rotation and pump actions are not notified.
            this.spraySelect2LevelsAction.SpraySelectionChanged(osseoMotorProgram, osseoMotorCurrentValueSet);
        }

        /// <summary>
        /// Gets invoked when the program used by this plug-in changes
        /// to a new program entirely.
        /// </summary>
        /// <para>Changes to a new program may trigger changes on the UI.</para>
        protected override void OnProgramChanged()
        {
            // The cast throws if the new program is not an OsseoMotorProgram.
            OsseoMotorProgram motorProgram = (OsseoMotorProgram)this.program;

            // Update Spray Select 2 levels action to reflect the settings
            // in the new program
            this.spraySelect2LevelsAction.Disabled = motorProgram.SprayDisabled;
        }

        /// <summary>
        /// Initializes a new instance of the OsseoMotorProgramPlugIn class.
        /// </summary>
        public OsseoMotorProgramPlugIn()
            : base(Instrument.OsseoMotor, 1, "Dralavex.Pos.PlugIns.InstrumentPrograms.OsseoMotorProgram", "Osseo motor program")
        {
            // The IDs must be unique within this plug-in. IDs 3 to 6 are not used here. The
            // actions with IDs 1 and 2 are returned as the primary and reverse activation actions.
            this.rotateClockwiseAction = new RotateClockwiseAction(1);
            this.rotateCounterClockwiseAction = new RotateCounterClockwiseAction(2);
            this.increaseWaterFlowAction = new IncreaseWaterFlowAction(7);
            this.decreaseWaterFlowAction = new DecreaseWaterFlowAction(8);
            this.increaseMaximumSpeedAction = new IncreaseMaximumSpeedAction(9);
            this.decreaseMaximumSpeedAction = new DecreaseMaximumSpeedAction(10);
            this.spraySelect2LevelsAction = new SpraySelect2LevelsAction(11);
            this.peristalticPumpAction = new PeristalticPump(12);

            // add actions to this plug-ins list of actions
            this.Actions.AddRange(new IAction[]
            {
                this.rotateClockwiseAction,
                this.rotateCounterClockwiseAction,
                this.increaseWaterFlowAction,
                this.decreaseWaterFlowAction,
                this.increaseMaximumSpeedAction,
                this.decreaseMaximumSpeedAction,
                this.spraySelect2LevelsAction,
                this.peristalticPumpAction
            });
        }

        /// <summary>
        /// Loads the plug-in and assigns the unit to its actions.
        /// </summary>
        /// <param name="id">unique id of the plug-in</param>
        /// <param name="configuration">binary action configuration</param>
        public override void Load(int id, byte[] configuration)
        {
            // It is very important that the InstrumentPlugIn gets initialized
            // before its actions.
            base.Load(id, configuration);

            // intialize actions that need a reference to a running XO-Unit
            this.increaseWaterFlowAction.Xo4Unit = this.unitAccessObject;
            // The rotate actions get no Xo4Unit here.
            this.decreaseWaterFlowAction.Xo4Unit = this.unitAccessObject;
            this.increaseMaximumSpeedAction.Xo4Unit = this.unitAccessObject;
            this.decreaseMaximumSpeedAction.Xo4Unit = this.unitAccessObject;
            this.spraySelect2LevelsAction.Xo4Unit = this.unitAccessObject;
            this.peristalticPumpAction.Xo4Unit = this.unitAccessObject;
        }

        /// <summary>
        /// If actions hold references (objects that do not need to be persisted
        /// during the application's execution only),
        /// you should unload (that is: free) them here.
        /// </summary>
        /// <param name="userCfg">the return value of this method will be 
        /// passed to GetPlugInConfiguration by the engine</param>
        public override void Unload(ref byte[] userCfg)
        {
            // unload objects other than being persisted during the applications's run
            this.rotateClockwiseAction = null;
            // The fields are not recreated afterwards. Once unloaded, a later Load or value-set
            // notification would dereference null.
            this.rotateCounterClockwiseAction = null;
            this.increaseWaterFlowAction = null;
            this.decreaseWaterFlowAction = null;
            this.increaseMaximumSpeedAction = null;
            this.decreaseMaximumSpeedAction = null;
            this.spraySelect2LevelsAction = null;
            this.peristalticPumpAction = null;

            // unload all the rest ...
            base.Unload(ref userCfg);
        }

        /// <summary>
        /// Gets a default program for this plug-in.
        /// </summary>
        protected override InstrumentProgramBase DefaultProgram
        {
            get
            {
                // A new instance is built on every get, so callers can change it without affecting
                // other copies.
                OsseoMotorProgram newProgram = new OsseoMotorProgram();

                newProgram.ActivationCurve = ActivationCurve.Abrupt;

                newProgram.ContraAngle = new ContraAngle();
                newProgram.ContraAngle.GearRatio = new GearRatio(1, 1);
                newProgram.ContraAngle.HeadGearRatio = new GearRatio(1, 1);
                newProgram.ContraAngle.Efficiency = 70;

                newProgram.DefaultSpeedLevel = SpeedLevel.LowSpeed;
                newProgram.DefaultSprayLevel = SprayLevel.Level5;
                newProgram.DefaultSpraySelect = SprayLevel.Water;

                newProgram.Description = "N/A";
                newProgram.FourStatesDisabled = true;

                // All three levels start equal, so switching level makes no difference until the
                // program is edited. MinimumSpeed starts below them.
                newProgram.MaximumSpeedLevel3 = 40000;
                newProgram.MaximumSpeedLevel2 = 40000;
                newProgram.MaximumSpeedLevel1 = 40000;
                newProgram.MinimumSpeed = 2000;

                newProgram.SafeMode = false;

                // The three spray water levels also start equal.
                newProgram.SprayWaterLevel3 = 60;
                newProgram.SprayWaterLevel2 = 60;
                newProgram.SprayWaterLevel1 = 60;
                newProgram.SprayDisabled = false;

                newProgram.Torque = 1.0F;

                // "New" is within the 8-character unit name limit and has no parentheses, so the
                // name editor accepts it unchanged.
                newProgram.UnitName = "New";
                newProgram.Name = "New";

                return newProgram;
            }
        }

        /// <summary>
        /// Displays the program's options form for editing.
        /// </summary>
        /// <param name="program">Program to display.</param>
        /// <returns>true if the user clicked OK.</returns>
        protected override bool ShowOptionsForm(ref InstrumentProgramBase program)
        {
            // Any exception while building or showing the form is reported and treated like
            // Cancel.
            try
            {
                OsseoMotorOptionsForm optionsForm = new OsseoMotorOptionsForm();

                // A program of another type fails this cast, which is caught below and returns
                // false.
                optionsForm.Program = (OsseoMotorProgram)program;

                DialogResult result = optionsForm.ShowDialog();
                optionsForm.Dispose();
                if (result == DialogResult.OK)
                {
                    // program is never reassigned. Only the plug-in's Description is refreshed,
                    // and only on OK.
                    this.Description = program.Description;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
