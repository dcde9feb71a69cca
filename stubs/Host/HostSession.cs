// Stand-in for the host program: loads one plug-in, hands it the services and runs the
// commands a user gives.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dralavex.Pos.Interfaces.Public;
using Dralavex.Pos.Interfaces.Unit.Graph.PlugIn;

namespace Dralavex.Pos.Host
{
    public class HostSession
    {
        public const int PlugInId = 1;

        private readonly TextWriter output;

        public HostSession(string plugInClassName, byte[] configuration, TextWriter output)
        {
            this.output = output;
            Assembly assembly = Assembly.Load("Dralavex.Pos.PlugIns.InstrumentPrograms");
            Type type = assembly.GetTypes().FirstOrDefault(t => t.Name == plugInClassName && typeof(PlugInBase).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null)
            {
                throw new ArgumentException("no plug-in class " + plugInClassName);
            }

            Unit = new UnitStandIn(output);
            PlugInManager = new PlugInManagerStandIn(output);
            PlugIn = (PlugInBase)Activator.CreateInstance(type);
            PlugIn.ServiceManager = new ServiceManager();
            PlugIn.ServiceManager.Add("XO_CARE_XO_4_UNIT_CONTROLLER", Unit);
            PlugIn.ServiceManager.Add("XO_CARE_PLUG_IN_MANAGER_SERVICE", PlugInManager);
            PlugIn.ServiceManager.Add("XO_CARE_SETTINGS_SERVICE", new SettingsStandIn());
            PlugIn.ServiceManager.Add("XO_CARE_GUI_SERVICE", new GuiStandIn(output));
            PlugIn.Load(PlugInId, configuration);
            output.WriteLine("loaded {0}: {1}", PlugIn.Name, PlugIn.Description);
        }

        public PlugInBase PlugIn { get; private set; }
        public UnitStandIn Unit { get; private set; }
        public PlugInManagerStandIn PlugInManager { get; private set; }

        /// <summary>Runs one command line; false once the user quits.</summary>
        public bool Execute(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return true;
            }

            try
            {
                switch (words[0])
                {
                    case "quit": return false;
                    case "actions": ListActions(); break;
                    case "select": PlugIn.Selected(); break;
                    case "deselect": PlugIn.Deselected(); break;
                    case "activate": PlugIn.Activated(); break;
                    case "deactivate": PlugIn.Deactivated(); break;
                    case "press": Action(words[1]).Execute(); break;
                    case "release": Action(words[1]).Release(); break;
                    case "fire": Action(words[1]).Fire((ActionFireEvent)Enum.Parse(typeof(ActionFireEvent), words[2])); break;
                    case "default": PlugIn.DefaultChanged(words[1] == "on"); break;
                    case "graph": PrintGraph(); break;
                    case "options":
                        PlugIn.ShowOptions();
                        output.WriteLine("plug-in {0}: {1}", PlugIn.Name, PlugIn.Description);
                        break;
                    case "unload":
                        byte[] configuration = null;
                        PlugIn.Unload(ref configuration);
                        File.WriteAllBytes(words[1], configuration);
                        output.WriteLine("unloaded, {0} bytes written", configuration.Length);
                        break;
                    default: output.WriteLine("unknown command: {0}", words[0]); break;
                }
            }
            catch (Exception e)
            {
                output.WriteLine("error: {0}: {1}", e.GetType().Name, e.Message);
            }

            Application.DoEvents();
            return true;
        }

        private ActionBase Action(string id)
        {
            ActionBase action = PlugIn.Actions.OfType<ActionBase>().FirstOrDefault(a => a.Id == int.Parse(id));
            if (action == null)
            {
                throw new ArgumentException("no action " + id);
            }

            return action;
        }

        private void ListActions()
        {
            foreach (ActionBase action in PlugIn.Actions.OfType<ActionBase>())
            {
                output.WriteLine("{0} {1}{2}", action.Id, action.Name, action.ImageStrikedOut ? " (struck out)" : "");
            }
        }

        private void PrintGraph()
        {
            PlugInGraph graph = PlugInManager.GetPlugInGraphObject(PlugInId);
            foreach (PlugInState state in graph.States)
            {
                output.WriteLine("state {0}{1}", state.Name, state == graph.InitialState ? " (initial)" : "");
                foreach (var input in state.TransitionMap.Inputs)
                {
                    output.WriteLine("  {0} -> {1}: {2}{3}", input.Key, input.Value.TargetState.Name,
                        string.Join(",", input.Value.Actions.Select(a => a.Id)), input.Value.FireOnRelease ? " on release" : " on press");
                }
            }
        }
    }
}
