/*
 * Wraps one instrument of a unit and gives it a fixed set of unit actions: chair, backrest,
 * lumbar, lamp, suction, cup filler, cuspidor and nurse call. The constructor creates the actions
 * and registers them with the base class. Load then resolves the unit controller, plug-in manager
 * and settings services and hands the unit object to each action, so Load must run before any
 * action, activation or selection. Activated subscribes to the unit's current-value-set changes
 * and Deactivated removes that subscription. Relevant changes reach subclasses through a protected
 * virtual hook. SetUnitActiveMode reads the plug-in graph to tell the unit on which side, left or
 * right, this instrument sits and whether it is reversed.
 */
using System;
using System.Collections.Generic;
using Dralavex.Pos.Interfaces.Public;
using System.Xml.Serialization;
using Dralavex.Pos.Unit.Interfaces;
using Dralavex.Pos.Services.PlugInManager.Interface;
using Dralavex.Pos.Services.Gui.Interface;
using Dralavex.Pos.Interfaces.Unit.Graph.PlugIn;
using Dralavex.Pos.Interfaces.Unit;
using Dralavex.Pos.Interfaces.Unit.References;
using Dralavex.Pos.Services.Settings.Interface;
using Dralavex.Pos.PlugIns.InstrumentPrograms.CommonActions;

namespace Dralavex.Pos.PlugIns.InstrumentPrograms
{
    /// <summary>
    /// This class is used for instrument PlugIns where only instruments and no programs are used. It's used to wrap an instrument simple movements.
    /// </summary>
    [Serializable]
    public abstract class InstrumentPlugIn : PlugInBase
    {
        // variables
        protected Instrument instrument;
        /// <summary>
        /// Assigned in Load and used by SetUnitActiveMode to fetch this plug-in's graph from the
        /// plug-in manager service, so it has no meaning before Load.
        /// </summary>
        protected int id;

        // service variables
        protected IXo4Unit unitAccessObject;
        /// <summary>
        /// Not assigned in this class; the program subclass resolves it in its own Load.
        /// </summary>
        protected IGuiService guiService;
        protected IPlugInManagerService plugInManagerService;
        protected ISettingsService settingsService;

        // general variables and properties
        static string dataDirectory;
        /// <summary>
        /// Static, so one value is shared by all instances of every subclass. It stays null until
        /// the first Load, and each later Load overwrites it with the current settings value.
        /// </summary>
        public static string DataDirectory
        {
            get { return InstrumentPlugIn.dataDirectory; }
        }

        // actions
        protected BackrestDownAction backrestDownAction;
        protected BackrestUpAction backrestUpAction;
        protected CallNurseAction callNurseAction;
        protected ChairDownAction chairDownAction;
        protected ChairLastPositionAction chairLastPositionAction;
        protected ChairPosition1Action chairPosition1Action;
        protected ChairPosition2Action chairPosition2Action;
        protected ChairRinsePositionAction chairRinsePositionAction;
        protected ChairUpAction chairUpAction;
        protected LampIntensityAction lampIntensityAction;
        protected LampOnOffAction lampOnOffAction;
        protected LumbarDeflateAction lumbarDeflateAction;
        protected LumbarInflateAction lumbarInflateAction;
        protected LumbarInflateDeflateAction lumbarInflateDeflateAction;
        protected StartCupFillerAction startCupFillerAction;
        protected StartLittleSuctionAction startLittleSuctionAction;
        protected StartSuctionAction startSuctionAction;
        protected CuspidorFlushAction cuspidorFlushAction;

        // event handlers
        private CurrentValueSetChanged currentValueSetChangedHandler;

        /// <summary></summary>
        /// <param name="instrument"></param>
        /// <param name="version">Version of this plugIn.</param>
        /// <param name="referenceName">This PlugIn's reference name (unique name).</param>
        /// <param name="name">The name that will be listed in the desktop application.</param>
        public InstrumentPlugIn(Instrument instrument, int version, string referenceName, string name)
            : base(version, "Example Dental A/S", name)
        {
            // instrument to know what instrument this plug-in is !!
            this.instrument = instrument;

            // default handler, change if needed
            this.currentValueSetChangedHandler = new CurrentValueSetChanged(OnCurrentValueSetChanged);

            // The program subclass implements ShowOptions, and its Unload sets this back to false.
            base.HasOptions = true;

            // The actions are created without a unit reference; they receive one only in Load, so
            // none of them can reach the unit before then.
            this.backrestDownAction = new BackrestDownAction();
            this.backrestUpAction = new BackrestUpAction();
            this.callNurseAction = new CallNurseAction();
            this.chairDownAction = new ChairDownAction();
            this.chairLastPositionAction = new ChairLastPositionAction();
            this.chairPosition1Action = new ChairPosition1Action();
            this.chairPosition2Action = new ChairPosition2Action();
            this.chairRinsePositionAction = new ChairRinsePositionAction();
            this.chairUpAction = new ChairUpAction();
            this.lampIntensityAction = new LampIntensityAction();
            this.lampOnOffAction = new LampOnOffAction();
            this.lumbarDeflateAction = new LumbarDeflateAction();
            this.lumbarInflateAction = new LumbarInflateAction();
            this.lumbarInflateDeflateAction = new LumbarInflateDeflateAction();
            this.startCupFillerAction = new StartCupFillerAction();
            this.startLittleSuctionAction = new StartLittleSuctionAction();
            this.startSuctionAction = new StartSuctionAction();
            this.cuspidorFlushAction = new CuspidorFlushAction();

            // Only the actions in this list are registered with the base class.
            base.Actions.AddRange(new IAction[] {
                this.backrestDownAction,
                this.backrestUpAction,
                this.callNurseAction,
                this.chairDownAction,
                this.chairLastPositionAction,
                this.chairPosition1Action,
                this.chairPosition2Action,
                this.chairRinsePositionAction,
                this.chairUpAction,
                this.lampIntensityAction,
                this.lampOnOffAction,
                this.lumbarDeflateAction,
                this.lumbarInflateAction,
                this.lumbarInflateDeflateAction,
                this.startCupFillerAction,
                this.startLittleSuctionAction,
                this.startSuctionAction,
                this.cuspidorFlushAction
                });
        }

        /// <summary></summary>
        protected abstract IAction ActivateInstrumentAction { get; }

        /// <summary></summary>
        protected abstract IAction ActivateInstrumentReverseAction { get; }

        /// <summary>
        /// This method is called to make this instrument the active instrument if neccessary.
        /// </summary>
        protected void SetUnitActiveMode()
        {
            // These four flags are passed to EnterActiveMode. A side stays false when its initial
            // transition is missing or holds neither activate action.
            bool leftInstrument = false;
            bool rightInstrument = false;
            bool reverseLeft = false;
            bool reverseRight = false;

            // Needs id and plugInManagerService, which are set only in Load.
            PlugInGraph graph = this.plugInManagerService.GetPlugInGraphObject(id);
            // Only the initial state's Left and Right transitions are inspected; actions on other
            // inputs or in other states never make a side count as holding this instrument.
            PlugInTransition transitionLeft = graph.InitialState.TransitionMap[Xo4UnitInputSet.Left];
            if (transitionLeft != null)
            {
                // Every reference on the transition is checked, so if both activate actions appear
                // on one side, the last match decides reversal; for example, the order activate
                // then reverse gives leftInstrument true and reverseLeft true.
                foreach (ActionReference actionReference in transitionLeft.Actions)
                {
                    // When a subclass returns null for one of the abstract actions, that branch
                    // can never match; with no reverse action, a side can only be reported as not
                    // reversed.
                    if (ActivateInstrumentAction != null && actionReference.Id == ActivateInstrumentAction.Id)
                    {
                        leftInstrument = true;
                        reverseLeft = false;
                    }
                    else if (ActivateInstrumentReverseAction != null && actionReference.Id == ActivateInstrumentReverseAction.Id)
                    {
                        leftInstrument = true;
                        reverseLeft = true;
                    }
                }
            }
            PlugInTransition transitionRight = graph.InitialState.TransitionMap[Xo4UnitInputSet.Right];
            if (transitionRight != null)
            {
                foreach (ActionReference actionReference in transitionRight.Actions)
                {
                    if (ActivateInstrumentAction != null && actionReference.Id == ActivateInstrumentAction.Id)
                    {
                        rightInstrument = true;
                        reverseRight = false;
                    }
                    else if (ActivateInstrumentReverseAction != null && actionReference.Id == ActivateInstrumentReverseAction.Id)
                    {
                        rightInstrument = true;
                        reverseRight = true;
                    }
                }
            }

            // Example: the left initial transition holds ActivateInstrumentReverseAction and there
            // is no right transition, which gives EnterActiveMode(true, true, false, false).
            this.unitAccessObject.EnterActiveMode(leftInstrument, reverseLeft, rightInstrument, reverseRight);

        }

        /// <summary>
        /// Loads the PlugIn.
        /// </summary>
        /// <param name="id">This plug-in's id.</param>
        /// <param name="configuration">This plug-in's configuration.</param>
        public override void Load(int id, byte[] configuration)
        {
            // Stored before any service lookup, so the id is kept even when a later check throws.
            this.id = id;

            // get the unit access object
            if (!base.ServiceManager.Exists("XO_CARE_XO_4_UNIT_CONTROLLER"))
            {
                // Each required service is checked with Exists before Get, and a missing one
                // aborts loading with a plain Exception; fields resolved before the failure stay
                // assigned.
                throw new Exception("XO 4 Unit service not found");
            }

            PosService service = base.ServiceManager.Get("XO_CARE_XO_4_UNIT_CONTROLLER");
            // The service wrapper's Get yields the unit object, which is cast here. The actions,
            // SetUnitActiveMode and the value-set handlers all share this one reference.
            this.unitAccessObject = (IXo4Unit)service.Get();
            
            // get the plugin manager service
            if (!base.ServiceManager.Exists("XO_CARE_PLUG_IN_MANAGER_SERVICE"))
            {
                throw new Exception("Cannot access plug-in-graph object");
            }

            service = base.ServiceManager.Get("XO_CARE_PLUG_IN_MANAGER_SERVICE");
            this.plugInManagerService = (IPlugInManagerService)service.Get();
            this.plugInManagerService.GetPlugInGraphObject(id);

            // get setting service
            if (!base.ServiceManager.Exists("XO_CARE_SETTINGS_SERVICE"))
            {
                throw new Exception("Cannot access settings service");
            }

            service = base.ServiceManager.Get("XO_CARE_SETTINGS_SERVICE");
            this.settingsService = (ISettingsService)service.Get();
            
            // Read from the settings service as a string and written into the static field,
            // replacing whatever an earlier Load stored.
            InstrumentPlugIn.dataDirectory = (string)this.settingsService.Get("DATA_DIRECTORY");

            // This is the only place where the actions receive the unit object, so they must not
            // run unless Load has completed this far.
            this.backrestDownAction.Xo4Unit = this.unitAccessObject;
            this.backrestUpAction.Xo4Unit = this.unitAccessObject;
            this.callNurseAction.Xo4Unit = this.unitAccessObject;
            this.chairDownAction.Xo4Unit = this.unitAccessObject;
            this.chairLastPositionAction.Xo4Unit = this.unitAccessObject;
            this.chairPosition1Action.Xo4Unit = this.unitAccessObject;
            this.chairPosition2Action.Xo4Unit = this.unitAccessObject;
            this.chairRinsePositionAction.Xo4Unit = this.unitAccessObject;
            this.chairUpAction.Xo4Unit = this.unitAccessObject;
            this.lampIntensityAction.Xo4Unit = this.unitAccessObject;
            this.lampOnOffAction.Xo4Unit = this.unitAccessObject;
            this.lumbarDeflateAction.Xo4Unit = this.unitAccessObject;
            this.lumbarInflateAction.Xo4Unit = this.unitAccessObject;
            this.lumbarInflateDeflateAction.Xo4Unit = this.unitAccessObject;
            this.startCupFillerAction.Xo4Unit = this.unitAccessObject;
            this.startLittleSuctionAction.Xo4Unit = this.unitAccessObject;
            this.startSuctionAction.Xo4Unit = this.unitAccessObject;
            this.cuspidorFlushAction.Xo4Unit = this.unitAccessObject;
        }

        /// <summary>
        /// Unloads the PlugIn.
        /// </summary>
        /// <param name="configuration">This plug-in's configuration.</param>
        public override void Unload(ref byte[] configuration)
        {
            // Protects against Unload after a Load that failed before the unit object was
            // resolved.
            if (this.unitAccessObject != null)
            {
                // Stops the unit from calling back into a plug-in that is being torn down;
                // removing a delegate that is not subscribed has no effect.
                this.unitAccessObject.CurrentValueSetChanged -= currentValueSetChangedHandler;
            }

            // Only the fields are cleared here; the actions stay in base.Actions, and the program
            // subclass empties that list in its own Unload.
            this.backrestDownAction = null;
            this.backrestUpAction = null;
            this.callNurseAction = null;
            this.chairDownAction = null;
            this.chairLastPositionAction = null;
            this.chairPosition1Action = null;
            this.chairPosition2Action = null;
            this.chairRinsePositionAction = null;
            this.chairUpAction = null;
            this.lampIntensityAction = null;
            this.lampOnOffAction = null;
            this.lumbarDeflateAction = null;
            this.lumbarInflateAction = null;
            this.lumbarInflateDeflateAction = null;
            this.startCupFillerAction = null;
            this.startLittleSuctionAction = null;
            this.startSuctionAction = null;
            this.cuspidorFlushAction = null;
            
            base.Image = null;
        } 
        
        /// <summary>
        /// default value can be changed, anyway the static dataDirectory should be filled even if this is never called !!!
        /// </summary>
        /// <param name="currentValueSet"></param>
        /// <param name="isActiveInstrument"></param>
        private void OnCurrentValueSetChanged(CurrentValueSet currentValueSet, Boolean isActiveInstrument)
        {
            // Forwards a change only when this instrument is the active one and the set belongs to
            // a real instrument; for example, isActiveInstrument false or a
            // NoInstrumentCurrentValueSet is ignored.
            if (isActiveInstrument && !(currentValueSet is NoInstrumentCurrentValueSet))
            {
                OnCurrentValueSetChanged(currentValueSet);
            }
        }

        /// <summary>
        /// Empty hook for subclasses. It is reached through the filter above on unit events, and
        /// directly from Selected.
        /// </summary>
        protected virtual void OnCurrentValueSetChanged(CurrentValueSet currentValueSet)
        {
        }

        /// <summary></summary>
        public override void Selected()
        {
            base.Selected();

            // Feeds the value set for the last active instrument position straight into the hook,
            // without the active-instrument filter, so a subclass gets starting values as soon as
            // it is selected. Needs unitAccessObject from Load.
            OnCurrentValueSetChanged(unitAccessObject.GetCurrentValueSetForPosition(unitAccessObject.PositionOfLastActiveInstrument));
        }

        /// <summary></summary>
        public override void Activated()
        {
            // Sammen med byttingen av Selected og Activated kommer OnCurrentValueSetChanged(currentValueSet) 
            // og Selected() til å måtte byttes. Ved å gjøre Selected til første linje i Activated så
            // løser man problemet midlertidig. Det vil ikke være nødvendig senere. Skal man lage 
            // nye plugIns før dette kommer på plass, så fikse det (selected som første linje i Activated).
            this.Selected();
            // Subscribed only after Selected has delivered the first value set. The same stored
            // delegate is removed in Deactivated and Unload.
            unitAccessObject.CurrentValueSetChanged += currentValueSetChangedHandler;
        }

        /// <summary></summary>
        public override void Deactivated()
        {
            // Removes the delegate added in Activated, so no further value-set changes reach the
            // hook until the next activation.
            unitAccessObject.CurrentValueSetChanged -= currentValueSetChangedHandler;
        }
    }
}
