// Stand-in for the host program: the unit's input state machine of one plug-in.
using System;
using System.Collections.Generic;
using Dralavex.Pos.Interfaces.Unit.References;

namespace Dralavex.Pos.Interfaces.Unit.References
{
    [Serializable]
    public class PlugInReference
    {
        public PlugInReference(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }
    }

    /// <summary>An action of a plug-in, as a transition names it.</summary>
    [Serializable]
    public class ActionReference
    {
        public ActionReference(PlugInReference plugInReference, int id)
        {
            PlugInReference = plugInReference;
            Id = id;
        }

        public PlugInReference PlugInReference { get; set; }
        public int Id { get; set; }
    }
}

namespace Dralavex.Pos.Interfaces.Unit.Graph.PlugIn
{
    public enum Xo4UnitInputSet { Left, Right, North, South, East, West, Down, A, B, JoystickNorth, JoystickSouth, JoystickEast, JoystickWest }

    [Serializable]
    public class PlugInGraph
    {
        public PlugInGraph(PlugInReference plugIn)
        {
            PlugIn = plugIn;
            States = new List<PlugInState>();
        }

        public PlugInReference PlugIn { get; private set; }
        public PlugInState InitialState { get; set; }
        public List<PlugInState> States { get; private set; }
    }

    [Serializable]
    public class PlugInState
    {
        public PlugInState(PlugInGraph graph, string name)
        {
            Name = name;
            TransitionMap = new TransitionMap();
        }

        public string Name { get; private set; }
        public TransitionMap TransitionMap { get; private set; }
    }

    /// <summary>The transitions of a state by input; null where an input has none.</summary>
    [Serializable]
    public class TransitionMap
    {
        private readonly SortedDictionary<Xo4UnitInputSet, PlugInTransition> transitions = new SortedDictionary<Xo4UnitInputSet, PlugInTransition>();

        public PlugInTransition this[Xo4UnitInputSet input]
        {
            get
            {
                PlugInTransition transition;
                transitions.TryGetValue(input, out transition);
                return transition;
            }
            set { transitions[input] = value; }
        }

        public IEnumerable<PlugInTransition> Content
        {
            get { return transitions.Values; }
        }

        public IEnumerable<KeyValuePair<Xo4UnitInputSet, PlugInTransition>> Inputs
        {
            get { return transitions; }
        }
    }

    [Serializable]
    public class PlugInTransition
    {
        public PlugInTransition(PlugInGraph graph, PlugInState targetState, ActionReference action)
        {
            TargetState = targetState;
            Actions = new List<ActionReference> { action };
            FireOnRelease = true;
        }

        public List<ActionReference> Actions { get; private set; }
        public PlugInState TargetState { get; set; }
        public bool FireOnRelease { get; set; }
    }
}
