/*
 * Adds an editable instrument program to the instrument plug-in: the program is registered on the
 * unit, persisted as the plug-in's configuration and can carry a safe mode. Load resolves the GUI
 * service and restores the program from the configuration bytes or from a clone of the default. It
 * then brings the plug-in graph's safe mode state in line with the program and registers the
 * program with the unit's instrument setup. Unload serializes the program back into the
 * configuration before clearing state. Selection, activation and their opposites report the
 * program to the unit, and ShowOptions edits a clone and applies it only when the subclass dialog
 * accepts. Safe mode is switched by rewriting the graph, where action id -1 marks the slot that
 * leads into safe mode.
 */
using System;
using System.Collections.Generic;
using Dralavex.Pos.Interfaces.Public;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Services.PlugInManager.Interface;
using Dralavex.Pos.Services.Gui.Interface;
using Dralavex.Pos.Interfaces.Unit.Graph.PlugIn;
using Dralavex.Pos.Interfaces.Unit;
using Dralavex.Pos.Interfaces.Unit.References;
using Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions;
using Dralavex.Pos.PlugIns.InstrumentPrograms.Forms;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms
{
    /// <summary>
    /// This class is used for PlugIns that implements programs.
    /// </summary>
    [Serializable]
    public abstract class InstrumentProgramPlugIn : InstrumentPlugIn
    {
        // actions
        protected CancelSafeModeAction cancelSafeModeAction;
        /// <summary>
        /// These two actions are appended after the base class's actions. Their
        /// AllowInUserConfiguration flags follow the program's safe mode setting in Load,
        /// SetSafeMode and UnsetSafeMode.
        /// </summary>
        protected SafeModeAction safeModeAction;

        // the program
        protected InstrumentProgramBase program;

        // custom variables
        protected int programNumber;

        /// <summary>
        /// Cloned in Load when there is no saved configuration, so later edits work on a copy
        /// rather than on the object this property returns.
        /// </summary>
        protected abstract InstrumentProgramBase DefaultProgram { get; }

        /// <summary>
        /// Show the options dialog.
        /// </summary>
        /// <param name="program"></param>
        /// <returns></returns>
        protected abstract bool ShowOptionsForm(ref InstrumentProgramBase program);

        /// <summary>
        /// This method is called when the program has been changed (i.e. ShowOptionsForm() returns true)
        /// </summary>
        protected virtual void OnProgramChanged()
        {
        }

        /// <summary></summary>
        /// <param name="instrument"></param>
        /// <param name="version">Version of this plugIn.</param>
        /// <param name="referenceName">This PlugIn's reference name (unique name).</param>
        /// <param name="name">The name that will be listed in the desktop application.</param>
        public InstrumentProgramPlugIn(Instrument instrument, int version, string referenceName, string name)
            : base(instrument, version, referenceName, name)
        {
            this.cancelSafeModeAction = new CancelSafeModeAction();
            this.safeModeAction = new SafeModeAction();

            // Added after the base constructor has run, so these two actions follow the shared
            // ones in the list.
            base.Actions.Add(this.cancelSafeModeAction);
            base.Actions.Add(this.safeModeAction);
        }

        /// <summary>
        /// Loads the PlugIn.
        /// </summary>
        /// <param name="id">This plug-in's id.</param>
        /// <param name="configuration">This plug-in's configuration.</param>
        public override void Load(int id, byte[] configuration)
        {
            // The base Load runs first because it resolves the unit and plug-in manager services
            // that CheckSafeMode, AddProgram and SelectProgram below depend on.
            base.Load(id, configuration);

            // get the GUI service
            if (!base.ServiceManager.Exists("XO_CARE_GUI_SERVICE"))
            {
                throw new Exception("GUI service not found");
            }

            PosService service = base.ServiceManager.Get("XO_CARE_GUI_SERVICE");
            this.guiService = (IGuiService)service.Get();

            // without a configuration a copy of the default program is used, otherwise the saved program is deserialized
            if (configuration == null)
            {
                this.program = (InstrumentProgramBase)DefaultProgram.Clone();
            }
            else
            {
                try
                {
                    // Deserialized against the assembly that defines InstrumentProgramBase. Only a
                    // failed cast is shown in a message box and rethrown; any other exception
                    // propagates unchanged.
                    this.program = (InstrumentProgramBase)SerializationUtillity.Deserialize(configuration, typeof(InstrumentProgramBase).Assembly);
                }
                catch (InvalidCastException e)
                {
                    string msg = "Failed to convert saved program to appropiate type. \n";
                    msg += "Source type: " + configuration.GetType().ToString();
                    msg += "(" + configuration.GetType().Assembly.FullName + ")\n";
                    msg += "Target type: " + typeof(InstrumentProgramBase).Name;
                    msg += "(" + typeof(InstrumentProgramBase).Assembly.FullName + ")\n";
                    System.Windows.Forms.MessageBox.Show(msg);
                    throw e;
                }
            }

            // Description, Image and Name are taken from the program. Image is replaced only when
            // the program has one; otherwise the plug-in keeps its current image.
            base.Description = this.program.Description;
            // Called once the program is in place, so a subclass can read the restored program.
            OnProgramChanged();

            if (this.program.Image != null)
            {
                base.Image = this.program.Image;
            }

            // Adjusts the graph to program.SafeMode before the action flag below is set, and needs
            // both the program and the plug-in manager service.
            this.CheckSafeMode();
            // The safe mode action may be placed by the user only while the program has safe mode
            // on.
            if (program.SafeMode)
            {
                this.safeModeAction.AllowInUserConfiguration = true;
            }
            else
            {
                this.safeModeAction.AllowInUserConfiguration = false;
            }

            // AddProgram returns the number the unit uses for this program. Selected, ShowOptions
            // and the active-program check all rely on that number.
            this.programNumber = unitAccessObject.InstrumentSetup.AddProgram(program);
            if (this.program.IsDefault)
            {
                // A program marked as default is selected on the unit immediately, at position 0.
                this.unitAccessObject.SelectProgram(instrument, 0, this.programNumber);
            }

            // this.name is set to the program name
            this.Name = this.program.Name;
        }

        /// <summary>
        /// Unloads the PlugIn.
        /// </summary>
        /// <param name="userCfg">This plug-in's configuration.</param>
        public override void Unload(ref byte[] userCfg)
        {
            // Serialized before base.Unload runs and before program is set to null, so the caller
            // receives the program through the ref parameter; the base Unload does not assign it.
            userCfg = SerializationUtillity.Serialize(this.program);

            base.Unload(ref userCfg);

            // This object's monitor is held while its state is cleared, so code that locks the
            // same object sees the clearing as one step.
            System.Threading.Monitor.Enter(this);

            // general
            base.Actions.Clear();
            base.Company = null;
            base.HasOptions = false;
            base.ReferenceName = null;
            base.ServiceManager = null;
            base.Version = 0;

            // programObject
            this.cancelSafeModeAction = null;
            this.safeModeAction = null;
            this.plugInManagerService = null;
            this.program = null;
            this.unitAccessObject = null;

            // from Description
            base.Description = null;

            // from PlugInBase
            base.Image = null;
            base.ImageStrikedOut = false;
            base.Name = null;

            System.Threading.Monitor.Exit(this);
        }

        /// <summary></summary>
        public override void Activated()
        {
            // The base Activated calls Selected, which dispatches to this class's override.
            // Activation therefore also selects the program on the unit, and only then subscribes
            // to value-set changes.
            base.Activated();

            // Declares this instrument as the active one
            this.unitAccessObject.InstrumentProgramActivated(null, this.program);
            // Runs after the unit has been told which program is active, and tells it which side
            // holds this instrument and whether it is reversed.
            SetUnitActiveMode();
        }

        /// <summary></summary>
        public override void Deactivated()
        {
            // Instruments have to go to the active position every time they are activated. So now we are not active anymore.
            this.unitAccessObject.LeaveActiveMode();

            // Deactivation runs in the reverse order of activation: leave active mode, stop
            // listening for value sets, hide the safe mode window, then report the program as
            // deactivated.
            base.Deactivated();

            SafeModeForm.HideWindow();

            // Declares this instrument to not be the active one
            this.unitAccessObject.InstrumentProgramDeactivated(this.program);
        }

        /// <summary></summary>
        public override void Selected()
        {
            // The program is selected at the last active position before base.Selected reads the
            // value set for that same position, so the hook sees values for the newly selected
            // program.
            this.unitAccessObject.SelectProgram(this.instrument, this.unitAccessObject.PositionOfLastActiveInstrument, this.programNumber);

            // Declares this instrument as the selected instrument
            this.unitAccessObject.InstrumentProgramSelected(null, this.program);

            base.Selected();
        }

        /// <summary></summary>
        public override void Deselected()
        {
            // Declares this instrument as not selected any longer
            this.unitAccessObject.InstrumentProgramDeselected(this.program);
        }

        /// <summary></summary>
        public override void ShowOptions()
        {
            // The dialog edits a clone, so cancelling leaves the current program untouched;
            // ShowOptionsForm may also replace the reference through ref.
            InstrumentProgramBase newProgram = (InstrumentProgramBase)this.program.Clone();
            
            this.guiService.ClearSecondaryIconList();

            if (ShowOptionsForm(ref newProgram))
            {
                // update safe mode
                try
                {
                    // Compared against the old program, which is still in this.program at this
                    // point; for example, old SafeMode false and new true calls SetSafeMode, while
                    // an unchanged setting leaves the graph alone.
                    if (newProgram.SafeMode && !program.SafeMode)
                    {
                        this.SetSafeMode();
                    }
                    else if (!newProgram.SafeMode && program.SafeMode)
                    {
                        this.UnsetSafeMode();
                    }
                }
                catch (Exception ex)
                {
                    // A failure here is shown and swallowed, and the new program is still applied
                    // below even if the graph was not changed.
                    string msg = "Error ocurred while enabling or disabling 'safe mode' \n";
                    msg += "Exception: " + ex.GetType().ToString() + "\n";
                    msg += "Message:   " + ex.Message + "\n";
                    msg += "Trace: \n" + ex.StackTrace;
                    System.Windows.Forms.MessageBox.Show(msg);
                }
                
                this.program = newProgram;
                OnProgramChanged();

                // Overwrites the unit's copy under the program number assigned in Load.
                this.unitAccessObject.InstrumentSetup.UpdateProgram(this.program, this.programNumber);

                this.Name = this.program.Name;
                if (this.program.Image != null)
                {
                    this.Image = this.program.Image;
                }
 
                // Update selected program if changed
                if (this.unitAccessObject.CurrentlyActiveProgramNumber == this.programNumber)
                {
                    // Re-announced only when this program is the one the unit currently has
                    // active, so the unit works with the edited settings.
                    this.unitAccessObject.InstrumentProgramSelected(null, this.program);
                }
     
                // Safe mode may have rewritten the graph's transitions, so the active-mode flags
                // are recomputed.
                SetUnitActiveMode();
            }
        }

        private void CheckSafeMode()
        {
            // The cases are: safe mode state present but SafeMode false, so the state is removed;
            // state absent but SafeMode true, so it is added. Present with true, or absent with
            // false, changes nothing.
            PlugInGraph graph = this.plugInManagerService.GetPlugInGraphObject(this.id);

            foreach (PlugInState state in graph.States)
            {
                // The state is recognised only by this name, the same one SetSafeMode gives it and
                // UnsetSafeMode looks for.
                if (state.Name == "safe_mode_state")
                {
                    if (!this.program.SafeMode)
                    {
                        this.UnsetSafeMode();
                    }

                    return;
                }
            }

            if (this.program.SafeMode)
            {
                this.SetSafeMode();
            }
        }

        private void UnsetSafeMode()
        {
            #region Initial checking
            // Throws when the graph has no safe mode state. CheckSafeMode calls this only after
            // finding the state, and ShowOptions only when the old program had safe mode on.
            PlugInGraph graph = this.plugInManagerService.GetPlugInGraphObject(this.id);
            PlugInState safeModeState = null;
            foreach (PlugInState stateObj in graph.States)
            {
                if (stateObj.Name == "safe_mode_state")
                {
                    safeModeState = stateObj;
                    break;
                }
            }
            if (safeModeState == null)
            {
                throw new Exception("Safe mode state not found (UnsetSafeMode())");
            }
            #endregion

            #region Actions
            // Once safe mode is off, neither safe mode action may be placed by the user.
            this.safeModeAction.AllowInUserConfiguration = false;
            this.cancelSafeModeAction.AllowInUserConfiguration = false;
            #endregion

            #region Graph object
            foreach (PlugInState stateObj in graph.States)
            {
                if (stateObj.Name != "safe_mode_state")
                {
                    foreach (PlugInTransition transitionObj in stateObj.TransitionMap.Content)
                    {
                        if (transitionObj != null)
                        {
                            foreach (ActionReference actionRef in transitionObj.Actions)
                            {
                                // Each reference to the safe mode action in the other states
                                // reverts to the placeholder id -1, leads back to the initial
                                // state and fires on release again, which is the form SetSafeMode
                                // looks for.
                                if (actionRef.Id == this.safeModeAction.Id)
                                {
                                    actionRef.Id = -1;
                                    actionRef.PlugInReference = graph.PlugIn;
                                    transitionObj.TargetState = graph.InitialState;
                                    transitionObj.FireOnRelease = true;
                                }
                            }
                        }
                    }
                }
            }
            // Removed only after its incoming references were redirected to the initial state; the
            // edited graph is then handed back to the plug-in manager service.
            graph.States.Remove(safeModeState);
            this.plugInManagerService.ReplacePlugInGraphObject(this.id, graph);
            #endregion
        }

        private void SetSafeMode()
        {
            #region Initial checking
            PlugInGraph graph = this.plugInManagerService.GetPlugInGraphObject(this.id);
            PlugInState safeModeState = null;
            foreach (PlugInState stateObj in graph.States)
            {
                if (stateObj.Name == "safe_mode_state")
                {
                    safeModeState = stateObj;
                    break;
                }
            }
            safeModeState = new PlugInState(graph, "safe_mode_state");
            #endregion

            #region Actions
            // In safe mode the user may place the safe mode action, while the cancel action stays
            // reserved for the transitions built below.
            this.safeModeAction.AllowInUserConfiguration = true;
            this.cancelSafeModeAction.AllowInUserConfiguration = false;
            #endregion

            #region Graph object
            // Id -1 is the placeholder. The safe mode state's North transition keeps it, because
            // the rewriting loop below skips that state by name.
            ActionReference safeModeRef = new ActionReference(graph.PlugIn, -1);
            ActionReference cancelSafeModeRef = new ActionReference(graph.PlugIn, this.cancelSafeModeAction.Id);

            // Twelve inputs leave safe mode through the cancel action and return to the initial
            // state; North alone maps to the placeholder reference.
            safeModeState.TransitionMap[Xo4UnitInputSet.Down] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.South] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.East] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.West] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.Left] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.Right] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.A] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.B] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.JoystickEast] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.JoystickNorth] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.JoystickSouth] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.JoystickWest] = new PlugInTransition(graph, graph.InitialState, cancelSafeModeRef);
            safeModeState.TransitionMap[Xo4UnitInputSet.North] = new PlugInTransition(graph, graph.InitialState, safeModeRef);
            // Down fires on press; the other transitions keep their default.
            safeModeState.TransitionMap[Xo4UnitInputSet.Down].FireOnRelease = false;

            // Added to the graph before the loop, which skips it by name so its own references
            // stay as built.
            graph.States.Add(safeModeState);

            foreach (PlugInState stateObj in graph.States)
            {
                if (stateObj.Name != "safe_mode_state")
                {
                    foreach (PlugInTransition transitionObj in stateObj.TransitionMap.Content)
                    {
                        if (transitionObj != null)
                        {
                            foreach (ActionReference actionRef in transitionObj.Actions)
                            {
                                // Each placeholder reference in the other states becomes the safe
                                // mode action, targets the new state and fires on press, the
                                // reverse of what UnsetSafeMode writes; for example, an id -1
                                // transition from the initial state now enters safe mode.
                                if (actionRef.Id == -1)
                                {
                                    actionRef.Id = this.safeModeAction.Id;
                                    actionRef.PlugInReference = graph.PlugIn;
                                    transitionObj.TargetState = safeModeState;
                                    transitionObj.FireOnRelease = false;
                                }
                            }
                        }
                    }
                }
            }
            // The edited graph is handed back to the plug-in manager service under this plug-in's
            // id.
            this.plugInManagerService.ReplacePlugInGraphObject(this.id, graph);
            #endregion
        }

        /// <summary></summary>
        /// <param name="isDefault"></param>
        public override void DefaultChanged(bool isDefault)
        {
            // Stored in the program, so it is serialized on Unload, and the next Load selects the
            // program at position 0 when it is set.
            this.program.IsDefault = isDefault;
        }
    }
}
