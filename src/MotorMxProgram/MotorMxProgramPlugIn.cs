/*
 * Plug-in for the MX motor instrument. It builds ten actions with fixed ids and publishes them
 * through Actions. Load hands them the unit access object. The plug-in keeps their images and
 * disabled state in step with the current program and live values: OnProgramChanged applies
 * program switches and OnCurrentValueSetChanged forwards value updates. DefaultProgram supplies
 * the settings for a new program, and ShowOptionsForm edits one in a modal dialog. Unload clears
 * action references before the base unloads.
 */
using System;
using System.Collections.Generic;
using Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram.Actions;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Interfaces.Unit;
using System.Windows.Forms;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram
{
    public class MotorMxProgramPlugIn : InstrumentProgramPlugIn
    {

        #region Action variables

        /// <summary>
        /// Each action instance is created once in the constructor and added to Actions in this
        /// same order.
        /// </summary>
        private RotateClockwiseAction rotateClockwiseAction;
        private RotateCounterClockwiseAction rotateCounterClockwiseAction;
        private SwitchChipblowAction switchChipblowAction;
        private IncreaseMaximumWaterAction increaseMaximumWaterAction;
        private DecreaseMaximumWaterAction decreaseMaximumWaterAction;
        private IncreaseMaximumSpeedAction increaseMaximumSpeedAction;
        private DecreaseMaximumSpeedAction decreaseMaximumSpeedAction;
        private SpraySelect3LevelsAction spraySelect3LevelsAction;
        private PeristalticPumpAction peristalticPumpAction;
        private ChipBlowAction chipBlowAction;
        #endregion Action variables

        #region Properties

        /// <summary>
        /// Clockwise rotation serves as the activating action and counter-clockwise as the reverse
        /// one.
        /// </summary>
        protected override IAction ActivateInstrumentAction
        {
            get { return rotateClockwiseAction; }
        }

        protected override IAction ActivateInstrumentReverseAction
        {
            get { return rotateCounterClockwiseAction; }
        }

        #endregion Properties

        #region Protected methods

        /// <summary>
        /// Value sets of any other type are ignored. For a MotorMxCurrentValueSet, the two water
        /// actions, the spray selector and the pump action get SpraySelectionChanged, and the
        /// chip-blow switch gets CurrentValuesChanged. Each action can then update its image or
        /// state from the program and the live values.
        /// </summary>
        protected override void OnCurrentValueSetChanged(CurrentValueSet currentValueSet)
        {
            if (!(currentValueSet is MotorMxCurrentValueSet))
                return;

            // this.program is cast without a type check, so it must hold a MotorMxProgram here;
            // any other type throws InvalidCastException.
            Dralavex.Pos.Unit.Interfaces.MotorMxProgram program = (Dralavex.Pos.Unit.Interfaces.MotorMxProgram) this.program;
            MotorMxCurrentValueSet motorMxCurrentValueSet = (MotorMxCurrentValueSet)currentValueSet;
            this.increaseMaximumWaterAction.SpraySelectionChanged(program, motorMxCurrentValueSet);
            this.decreaseMaximumWaterAction.SpraySelectionChanged(program, motorMxCurrentValueSet);
            this.spraySelect3LevelsAction.SpraySelectionChanged(program, motorMxCurrentValueSet);
            this.switchChipblowAction.CurrentValuesChanged(program, motorMxCurrentValueSet);
            this.peristalticPumpAction.SpraySelectionChanged(program,motorMxCurrentValueSet);
        }

        /// <summary>
        /// Applies the program's fixed switches. SprayDisabled disables the spray selector and both
        /// water actions, and UsePeristalticPump set to false strikes out the pump image. Example:
        /// with SprayDisabled true and UsePeristalticPump true, all three spray actions are
        /// disabled but the pump image stays normal.
        /// </summary>
        protected override void OnProgramChanged()
        {
            // The same unchecked cast applies, so a program of another type throws here.
            Dralavex.Pos.Unit.Interfaces.MotorMxProgram program = (Dralavex.Pos.Unit.Interfaces.MotorMxProgram) this.program;
            this.spraySelect3LevelsAction.Disabled = program.SprayDisabled;
            this.increaseMaximumWaterAction.Disabled = program.SprayDisabled;
            this.decreaseMaximumWaterAction.Disabled = program.SprayDisabled;
            this.peristalticPumpAction.ImageStrikedOut = !program.UsePeristalticPump;
        }

        #endregion
        #region Constructors

        /// <summary>
        /// The base receives the instrument type, a namespace-style identifier and the display
        /// name.
        /// </summary>
        public MotorMxProgramPlugIn() : base(Instrument.MotorMx, 1, "Dralavex.Pos.PlugIns.InstrumentPrograms.MotorMxProgram", "Motor program (MX)")
        {

            #region ActionInstances

            // Ids are fixed per action and run from 1 to 13, with 3 to 5 not assigned in this
            // class.
            this.rotateClockwiseAction = new RotateClockwiseAction(1);
            this.rotateCounterClockwiseAction = new RotateCounterClockwiseAction(2);
            this.switchChipblowAction = new SwitchChipblowAction(6);
            this.increaseMaximumWaterAction = new IncreaseMaximumWaterAction(7);
            this.decreaseMaximumWaterAction = new DecreaseMaximumWaterAction(8);
            this.increaseMaximumSpeedAction = new IncreaseMaximumSpeedAction(9);
            this.decreaseMaximumSpeedAction = new DecreaseMaximumSpeedAction(10);
            this.spraySelect3LevelsAction = new SpraySelect3LevelsAction(11);
            this.peristalticPumpAction = new PeristalticPumpAction(12);
            this.chipBlowAction = new ChipBlowAction(13);

            #endregion ActionInstances

            #region Add actions to action collection

            #region Add the action accessible to the user
            // All ten actions are exposed through Actions, in the order given to AddRange.
            this.Actions.AddRange(new ActionBase[] { 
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
            #endregion Add the action accessible to the user


            #endregion Add actions to action collection

        }


        #endregion Constructors

        #region Public methods

        public override void Load(int id, byte[] configuration)
        {
            // base.Load runs before unitAccessObject is handed to the actions below.
            base.Load(id, configuration);

            // Actions that call the unit through xo4Unit receive the unit access object here, so
            // they can only run after Load.
            this.switchChipblowAction.Xo4Unit = this.unitAccessObject;
            this.increaseMaximumWaterAction.Xo4Unit = this.unitAccessObject;
            this.decreaseMaximumWaterAction.Xo4Unit = this.unitAccessObject;
            this.increaseMaximumSpeedAction.Xo4Unit = this.unitAccessObject;
            this.decreaseMaximumSpeedAction.Xo4Unit = this.unitAccessObject;
            this.spraySelect3LevelsAction.Xo4Unit = this.unitAccessObject;
            this.peristalticPumpAction.Xo4Unit = this.unitAccessObject;
            this.chipBlowAction.Xo4Unit = this.unitAccessObject;
        }
        /// <summary>
        /// Action fields are cleared before the base Unload, so the cleared fields no longer reach
        /// their actions afterwards.
        /// </summary>
        public override void Unload(ref byte[] userCfg)
        {
            this.rotateClockwiseAction = null;
            this.rotateCounterClockwiseAction = null;
            this.switchChipblowAction = null;
            this.increaseMaximumWaterAction = null;
            this.decreaseMaximumWaterAction = null;
            this.increaseMaximumSpeedAction = null;
            this.decreaseMaximumSpeedAction = null;
            this.spraySelect3LevelsAction = null;
            this.peristalticPumpAction = null;
            base.Unload(ref userCfg);
        }

        #endregion Public methods


        #region InstrumentProgram PlugIn Implementation

        /// <summary>
        /// Builds a new object on every read, so callers may change the result without touching
        /// later defaults. Example defaults are clockwise rotation with chip blow on, speed and
        /// spray level 2, and speed limits of 20000, 30000 and 40000 for levels 1 to 3 with a
        /// minimum of 2000. The contra-angle is 1:1 with efficiency 100, and torque is at maximum
        /// with the limit off.
        /// </summary>
        protected override InstrumentProgramBase DefaultProgram
        {
            get {
                Dralavex.Pos.Unit.Interfaces.MotorMxProgram defaultProgram = new Dralavex.Pos.Unit.Interfaces.MotorMxProgram();
                defaultProgram.ActivationCurve = Dralavex.Pos.Unit.Interfaces.ActivationCurve.LinearLow;
                defaultProgram.DefaultMode = MotorMxMode.Clockwise;
                defaultProgram.ChipBlowDisabled = false;
                defaultProgram.ContraAngle = new ContraAngle();
                defaultProgram.ContraAngle.GearRatio = new GearRatio(1, 1);
                defaultProgram.ContraAngle.HeadGearRatio = new GearRatio(1, 1);
                defaultProgram.ContraAngle.Efficiency = 100;
                defaultProgram.DefaultChipOn = true;
                defaultProgram.DefaultSpeedLevel = SpeedLevel.Level2;
                defaultProgram.DefaultSprayLevel = SprayLevel.SprayLevel2;
                defaultProgram.DefaultSpraySelect = SprayLevel.SprayLevel2;
                defaultProgram.Description = "N/A";
                defaultProgram.FourStatesDisabled = true;
                defaultProgram.MaximumSpeedLevel3 = 40000;
                defaultProgram.MaximumSpeedLevel2 = 30000;
                defaultProgram.MaximumSpeedLevel1 = 20000;
                defaultProgram.MinimumSpeed = 2000;
                defaultProgram.SafeMode = false;
                defaultProgram.SprayAir = 60;
                defaultProgram.SprayWaterLevel3 = 60;
                defaultProgram.SprayWaterLevel2 = 50;
                defaultProgram.SprayWaterLevel1 = 50;
                defaultProgram.SprayDisabled = false;
                defaultProgram.TorqueLimited = false;
                defaultProgram.Torque = TorqueConstants.MaxTorque;
                defaultProgram.UnitName = "New";
                defaultProgram.Name = "New";
                return defaultProgram;
            }
        }

        /// <summary>
        /// Edits the given program in a modal options form. On OK, the plug-in's Description is
        /// copied from the program and true is returned. Cancel returns false, and so does any
        /// exception, after showing its message. Example: a program that is not a MotorMxProgram
        /// throws at the cast, so the user sees that error and false comes back.
        /// </summary>
        protected override bool ShowOptionsForm(ref InstrumentProgramBase program)
        {
            try
            {
                MotorMxProgramOptionsForm form = new MotorMxProgramOptionsForm();
                form.Program = (Dralavex.Pos.Unit.Interfaces.MotorMxProgram)program;
                System.Windows.Forms.DialogResult result = form.ShowDialog();
                // The form is disposed right after ShowDialog; only the captured DialogResult is
                // used after that.
                form.Dispose();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The program reference is not replaced, so Description is read from the same
                    // object that was given to the form.
                    base.Description = program.Description;
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        #endregion

    }
}
