// Stand-in for the host program's plug-in manager, settings and GUI services.
using System;
using System.Collections.Generic;
using System.IO;
using Dralavex.Pos.Interfaces.Unit.Graph.PlugIn;
using Dralavex.Pos.Interfaces.Unit.References;
using Dralavex.Pos.Services.Gui.Interface;
using Dralavex.Pos.Services.PlugInManager.Interface;
using Dralavex.Pos.Services.Settings.Interface;

namespace Dralavex.Pos.Host
{
    /// <summary>Keeps one graph per plug-in; a plug-in's first graph is the default one.</summary>
    public class PlugInManagerStandIn : IPlugInManagerService
    {
        private readonly Dictionary<int, PlugInGraph> graphs = new Dictionary<int, PlugInGraph>();
        private readonly TextWriter output;

        public PlugInManagerStandIn(TextWriter output)
        {
            this.output = output;
        }

        public PlugInGraph GetPlugInGraphObject(int id)
        {
            PlugInGraph graph;
            if (!graphs.TryGetValue(id, out graph))
            {
                // Left fires action 1, Right action 2, North holds the safe-mode placeholder -1.
                graph = new PlugInGraph(new PlugInReference(id));
                PlugInState initial = new PlugInState(graph, "initial_state");
                graph.InitialState = initial;
                graph.States.Add(initial);
                initial.TransitionMap[Xo4UnitInputSet.Left] = new PlugInTransition(graph, initial, new ActionReference(graph.PlugIn, 1));
                initial.TransitionMap[Xo4UnitInputSet.Right] = new PlugInTransition(graph, initial, new ActionReference(graph.PlugIn, 2));
                initial.TransitionMap[Xo4UnitInputSet.North] = new PlugInTransition(graph, initial, new ActionReference(graph.PlugIn, -1));
                graphs[id] = graph;
            }

            return graph;
        }

        public void ReplacePlugInGraphObject(int id, PlugInGraph graph)
        {
            graphs[id] = graph;
            output.WriteLine("manager: ReplacePlugInGraphObject({0}, {1} states)", id, graph.States.Count);
        }
    }

    public class SettingsStandIn : ISettingsService
    {
        public object Get(string name)
        {
            if (name == "DATA_DIRECTORY")
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            }

            throw new KeyNotFoundException(name);
        }
    }

    public class GuiStandIn : IGuiService
    {
        private readonly TextWriter output;

        public GuiStandIn(TextWriter output)
        {
            this.output = output;
        }

        public void ClearSecondaryIconList()
        {
            output.WriteLine("gui: ClearSecondaryIconList()");
        }
    }
}
