/*
 * Holds the English display texts for the instrument-program plug-ins as compile-time constants.
 * Most come as pairs of a short name and a longer description, which action constructors pass to
 * InstrumentActionBase together with an embedded image path. The other groups feed form labels,
 * group captions, an error message and the icon-selection dialog. C# copies a const value into
 * each place that uses it, so code in another assembly keeps the old text until it is rebuilt;
 * changing a value here alone does not update callers that are already compiled.
 */
namespace Dralavex.Pos.PlugIns.InstrumentPrograms.Localization
{
    /// <summary>
    /// English texts shown by the plug-ins.
    /// </summary>
    public static class Strings
    {
        // Chair and backrest
        public const string STR_BACKREST_UP = "Backrest up";
        /// <summary>
        /// Each action text is a name constant followed by a matching _DESCRIPTION constant. Keep
        /// the pair together when renaming, because the constructors take both side by side.
        /// </summary>
        public const string STR_BACKREST_UP_DESCRIPTION = "Moves the backrest up while the button is held";
        public const string STR_BACKREST_DOWN = "Backrest down";
        public const string STR_BACKREST_DOWN_DESCRIPTION = "Moves the backrest down while the button is held";
        /// <summary>
        /// Texts that say "while the button is held" describe press-and-hold behaviour. If the
        /// action bound to one of them is changed to act once per press, its description becomes
        /// wrong.
        /// </summary>
        public const string STR_CHAIR_UP = "Chair up";
        public const string STR_CHAIR_UP_DESCRIPTION = "Moves the chair up while the button is held";
        public const string STR_CHAIR_DOWN = "Chair down";
        public const string STR_CHAIR_DOWN_DESCRIPTION = "Moves the chair down while the button is held";
        public const string STR_CHAIR_TO_POSITION_1 = "Chair to position 1";
        public const string STR_CHAIR_TO_POSITION_1_DESCRIPTION = "Moves the chair to position 1";
        public const string STR_CHAIR_TO_POSITION_2 = "Chair to position 2";
        public const string STR_CHAIR_TO_POSITION_2_DESCRIPTION = "Moves the chair to position 2";
        public const string STR_CHAIR_TO_RINSE_POSITION = "Chair to rinse position";
        public const string STR_CHAIR_TO_RINSE_POSITION_DESCRIPTION = "Moves the chair to the rinse position";
        public const string STR_CHAIR_TO_LAST_POSITION = "Chair to last position";
        public const string STR_CHAIR_TO_LAST_POSITION_DESCRIPTION = "Moves the chair back to its last position";

        // Other unit functions
        public const string STR_CALL_NURSE = "Call nurse";
        public const string STR_CALL_NURSE_DESCRIPTION = "Calls the nurse";
        public const string STR_LAMP_INTENSITY = "Lamp intensity";
        public const string STR_LAMP_INTENSITY_DESCRIPTION = "Sets the operating lamp to its next intensity level";
        public const string STR_LAMP_ON_OFF = "Lamp on/off";
        public const string STR_LAMP_ON_OFF_DESCRIPTION = "Turns the operating lamp on or off";
        public const string STR_LUMBAR_DEFLATE = "Deflate lumbar support";
        public const string STR_LUMBAR_DEFLATE_DESCRIPTION = "Deflates the lumbar support while the button is held";
        public const string STR_LUMBAR_INFLATE = "Inflate lumbar support";
        public const string STR_LUMBAR_INFLATE_DESCRIPTION = "Inflates the lumbar support while the button is held";
        /// <summary>
        /// The combined inflate/deflate pair sits beside separate inflate and deflate pairs. Its
        /// description leaves out the press-and-hold wording that the single-direction texts use.
        /// </summary>
        public const string STR_LUMBAR_INFLATE_DEFLATE = "Inflate/deflate lumbar support";
        public const string STR_LUMBAR_INFLATE_DEFLATE_DESCRIPTION = "Inflates or deflates the lumbar support";
        public const string STR_START_CUP_FILLER = "Start cup filler";
        public const string STR_START_CUP_FILLER_DESCRIPTION = "Starts filling the cup";
        /// <summary>
        /// The identifier says LITTLE while the visible text says small. Search by the identifier,
        /// not by the wording on screen, when tracing where this text is used.
        /// </summary>
        public const string STR_START_LITTLE_SUCTION = "Start small suction";
        public const string STR_START_LITTLE_SUCTION_DESCRIPTION = "Runs the small suction while the button is held";
        public const string STR_START_SUCTION = "Start suction";
        public const string STR_START_SUCTION_DESCRIPTION = "Runs the suction while the button is held";
        public const string STR_CUSPIDOR_FLUSH = "Cuspidor flush";
        public const string STR_CUSPIDOR_FLUSH_DESCRIPTION = "Flushes the cuspidor";

        // Safe mode
        public const string STR_DEACTIVATE_SAFE_MODE = "Deactivate safe mode";
        /// <summary>
        /// Unlike the action groups, the three texts here have no _DESCRIPTION partners. They read
        /// as a button caption, a second caption and a status message.
        /// </summary>
        public const string STR_CANCEL_SAFE_MODE = "Cancel safe mode";
        public const string STR_SAFE_MODE_DEACTIVATED = "Safe mode is deactivated";

        // Chip blow
        public const string STR_CHIPBLOW = "Chip blow";
        /// <summary>
        /// STR_CHIPBLOW names the one-shot chip blow action. STR_MOTOR_SWITCH_CHIPBLOW_NAME is a
        /// separate constant, used by the actions that switch chip blow on or off.
        /// </summary>
        public const string STR_CHIPBLOW_DESCRIPTION = "Blows air to clear chips";

        // Lamp program
        public const string STR_LC_LAMP_START_NAME = "Start lamp";
        /// <summary>
        /// The lamp program's pair uses the _NAME/_DESCRIPTION suffixes of the instrument groups
        /// below, not the bare-name scheme of the chair texts above.
        /// </summary>
        public const string STR_LC_LAMP_START_DESCRIPTION = "Starts the curing lamp";

        // Motor programs
        public const string STR_MOTOR_DECREASE_MAX_SPEED_NAME = "Decrease maximum speed";
        /// <summary>
        /// The motor, osseo, scaler and turbine groups reuse the same visible names, such as "Spray
        /// selection", "Peristaltic pump" and "Decrease maximum speed". Only the descriptions name
        /// the instrument, so a name alone cannot tell two instruments' actions apart.
        /// </summary>
        public const string STR_MOTOR_DECREASE_MAX_SPEED_DESCRIPTION = "Decreases the maximum speed of the motor";
        public const string STR_MOTOR_INCREASE_MAX_SPEED_NAME = "Increase maximum speed";
        public const string STR_MOTOR_INCREASE_MAX_SPEED_DESCRIPTION = "Increases the maximum speed of the motor";
        public const string STR_MOTOR_DECREASE_MAX_WATER_NAME = "Decrease maximum water";
        public const string STR_MOTOR_DECREASE_MAX_WATER_DESCRIPTION = "Decreases the maximum spray water of the motor";
        public const string STR_MOTOR_INCREASE_MAX_WATER_NAME = "Increase maximum water";
        public const string STR_MOTOR_INCREASE_MAX_WATER_DESCRIPTION = "Increases the maximum spray water of the motor";
        /// <summary>
        /// The MX motor's PeristalticPumpAction also uses this pair. That action starts the pump on
        /// Execute and stops it on Release.
        /// </summary>
        public const string STR_MOTOR_PERISTALTIC_PUMP_NAME = "Peristaltic pump";
        public const string STR_MOTOR_PERISTALTIC_PUMP_DESCRIPTION = "Turns the peristaltic pump on or off";
        public const string STR_MOTOR_ROTATE_CLOCKWISE_NAME = "Rotate clockwise";
        public const string STR_MOTOR_ROTATE_CLOCKWISE_DESCRIPTION = "Makes the motor rotate clockwise";
        public const string STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_NAME = "Rotate counter-clockwise";
        public const string STR_MOTOR_ROTATE_COUNTER_CLOCKWISE_DESCRIPTION = "Makes the motor rotate counter-clockwise";
        /// <summary>
        /// This pair names the action that cycles the spray setting. The MX three-level action uses
        /// it together with an image chosen for each spray level.
        /// </summary>
        public const string STR_MOTOR_SPRAY_SELECTION_NAME = "Spray selection";
        public const string STR_MOTOR_SPRAY_SELECTION_DESCRIPTION = "Selects the next spray setting of the motor";
        public const string STR_MOTOR_SWITCH_AUTOSTOP_NAME = "Switch auto stop";
        public const string STR_MOTOR_SWITCH_AUTOSTOP_DESCRIPTION = "Turns the auto stop of the motor on or off";
        public const string STR_MOTOR_SWITCH_CHIPBLOW_NAME = "Switch chip blow";
        public const string STR_MOTOR_SWITCH_CHIPBLOW_DESCRIPTION = "Turns the chip blow of the motor on or off";

        // Osseo motor programs
        public const string STR_OSSEO_DECREASE_WATER_NAME = "Decrease water";
        /// <summary>
        /// The osseo texts say water flow, while the motor texts say maximum spray water. Keep that
        /// wording distinct when editing so the two groups stay easy to tell apart.
        /// </summary>
        public const string STR_OSSEO_DECREASE_WATER_DESCRIPTION = "Decreases the water flow of the osseo motor";
        public const string STR_OSSEO_INCREASE_WATER_NAME = "Increase water";
        public const string STR_OSSEO_INCREASE_WATER_DESCRIPTION = "Increases the water flow of the osseo motor";
        public const string STR_OSSEO_SPRAY_SELECTION_NAME = "Spray selection";
        public const string STR_OSSEO_SPRAY_SELECTION_DESCRIPTION = "Selects the next spray setting of the osseo motor";

        // Scaler programs
        public const string STR_SCALER_DECREASE_IRRIGATION_NAME = "Decrease irrigation";
        public const string STR_SCALER_DECREASE_IRRIGATION_DESCRIPTION = "Decreases the irrigation of the scaler";
        public const string STR_SCALER_DECREASE_MAX_POWER_NAME = "Decrease maximum power";
        public const string STR_SCALER_DECREASE_MAX_POWER_DESCRIPTION = "Decreases the maximum power of the scaler";
        public const string STR_SCALER_PERISTALTIC_PUMP_NAME = "Peristaltic pump";
        public const string STR_SCALER_PERISTALTIC_PUMP_DESCRIPTION = "Turns the peristaltic pump of the scaler on or off";

        // Turbine programs
        public const string STR_TURBINE_DECREASE_MAX_SPEED_NAME = "Decrease maximum speed";
        public const string STR_TURBINE_DECREASE_MAX_SPEED_DESCRIPTION = "Decreases the maximum speed of the turbine";
        public const string STR_TURBINE_INCREASE_MAX_SPEED_NAME = "Increase maximum speed";
        public const string STR_TURBINE_INCREASE_MAX_SPEED_DESCRIPTION = "Increases the maximum speed of the turbine";
        public const string STR_TURBINE_SPRAY_SELECTION_NAME = "Spray selection";
        public const string STR_TURBINE_SPRAY_SELECTION_DESCRIPTION = "Selects the next spray setting of the turbine";
        public const string STR_TURBINE_START_NAME = "Start turbine";
        public const string STR_TURBINE_START_DESCRIPTION = "Starts the turbine";

        // Program name control
        public const string STR_CTL_NAME_GROUP_NAME = "Name";
        /// <summary>
        /// These constants caption the program-name control. The label texts end in a colon and the
        /// group caption does not.
        /// </summary>
        public const string STR_CTL_NAME_LBL_NAME = "Name:";
        public const string STR_CTL_NAME_LBL_UNIT_NAME = "Unit name:";
        public const string STR_CTL_NAME_LBL_ICON = "Icon:";
        public const string STR_CTL_NAME_BTN_CHANGE_ICON = "Change icon...";
        /// <summary>
        /// The help text separates two names: the name shown on screen and the unit name shown on
        /// the unit's display. STR_UNIT_NAME_ERROR constrains the unit name.
        /// </summary>
        public const string STR_FORM_CONFIG_LBL_HELP_NAME = "The name is shown on the screen, the unit name on the unit's display.";
        /// <summary>
        /// The message states two rules: at most 8 characters and no parentheses. If the check that
        /// shows this message changes either rule, this text must change with it.
        /// </summary>
        public const string STR_UNIT_NAME_ERROR = "The unit name may have at most 8 characters and must not contain parentheses.";

        // Speed control
        public const string STR_CTL_SPEED_GROUP_MAX_SPEED = "Maximum speed";
        public const string STR_CTL_SPEED_GROUP_MIN_SPEED = "Minimum speed";
        public const string STR_CTL_SPEED_LBL_MAXIMUM_SPEED = "Maximum:";
        public const string STR_LBL_MINIMUM = "Minimum:";
        public const string STR_CTL_SPEED_MAX_SPEED_DESCRIPTION = "The highest speed the instrument reaches at each speed level.";
        public const string STR_CTL_SPEED_MIN_SPEED_DESCRIPTION = "The speed the instrument starts at when the pedal is first pressed.";
        public const string STR_LINK_LABEL = "... more";

        // Icon selection form
        public const string STR_FORM_ICON_SELECTION_CAPTION = "Select icon";
        public const string STR_FORM_ICON_SELECTION_BTN_OK = "OK";
        public const string STR_FORM_ICON_SELECTION_BTN_CANCEL = "Cancel";
        public const string STR_FORM_ICON_SELECTION_LBL_ICON_DESCRIPTION = "Choose an icon for the program:";
        public const string STR_FORM_ICON_SELECTION_LBL_ICON_PREVIEW = "Preview";
    }
}
