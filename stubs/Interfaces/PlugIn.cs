// Stand-in for the host program: the plug-in base, its services and the actions it offers.
using System.Collections.Generic;
using System.Drawing;

namespace Dralavex.Pos.Interfaces.Public
{
    public delegate void ActionInvokedDelegate();

    public enum ActionFireEvent { Press, Release, MouseLeftDoubleClick, MouseLeftButtonUp, ExecuteOnButtonDown, ExecuteOnButtonUp }

    public enum InputBindingRestriction { PedalOnly, MomentarySwitchOnly, MouseOnly, ForbidInput, NotAllowed }

    public interface IAction
    {
        int Id { get; }
    }

    /// <summary>An action of a plug-in, fired by the host from the unit's inputs or the screen.</summary>
    public class ActionBase : IAction
    {
        private readonly Dictionary<ActionFireEvent, ActionInvokedDelegate> delegates = new Dictionary<ActionFireEvent, ActionInvokedDelegate>();

        public ActionBase(int id)
        {
            Id = id;
            AllowInUserConfiguration = true;
        }

        public ActionBase(int id, string name) : this(id)
        {
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public bool ImageStrikedOut { get; set; }
        public bool AllowInUserConfiguration { get; set; }
        public InputBindingRestriction InputBindingRestriction { get; set; }

        public void RegisterActionDelegate(ActionInvokedDelegate actionDelegate, ActionFireEvent fireEvent)
        {
            ActionInvokedDelegate registered;
            delegates.TryGetValue(fireEvent, out registered);
            delegates[fireEvent] = registered + actionDelegate;
        }

        /// <summary>Runs what is registered for a press.</summary>
        public virtual void Execute()
        {
            Invoke(ActionFireEvent.Press);
            Invoke(ActionFireEvent.ExecuteOnButtonDown);
        }

        /// <summary>Runs what is registered for a release.</summary>
        public virtual void Release()
        {
            Invoke(ActionFireEvent.Release);
            Invoke(ActionFireEvent.ExecuteOnButtonUp);
        }

        /// <summary>How the host fires the action for one event.</summary>
        public void Fire(ActionFireEvent fireEvent)
        {
            if (fireEvent == ActionFireEvent.Press || fireEvent == ActionFireEvent.ExecuteOnButtonDown)
                Execute();
            else if (fireEvent == ActionFireEvent.Release || fireEvent == ActionFireEvent.ExecuteOnButtonUp)
                Release();
            else
                Invoke(fireEvent);
        }

        private void Invoke(ActionFireEvent fireEvent)
        {
            ActionInvokedDelegate registered;
            if (delegates.TryGetValue(fireEvent, out registered) && registered != null)
                registered();
        }
    }

    /// <summary>A service of the host, handed out by name.</summary>
    public class PosService
    {
        private readonly object service;

        public PosService(object service)
        {
            this.service = service;
        }

        public object Get()
        {
            return service;
        }
    }

    public class ServiceManager
    {
        private readonly Dictionary<string, PosService> services = new Dictionary<string, PosService>();

        public void Add(string name, object service)
        {
            services[name] = new PosService(service);
        }

        public bool Exists(string name)
        {
            return services.ContainsKey(name);
        }

        public PosService Get(string name)
        {
            return services[name];
        }
    }

    /// <summary>What the host loads, lists, selects, activates and configures.</summary>
    public abstract class PlugInBase
    {
        protected PlugInBase(int version, string company, string name)
        {
            Version = version;
            Company = company;
            Name = name;
            Actions = new List<IAction>();
        }

        public List<IAction> Actions { get; private set; }
        public ServiceManager ServiceManager { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Company { get; set; }
        public string ReferenceName { get; set; }
        public int Version { get; set; }
        public bool HasOptions { get; set; }
        public bool ImageStrikedOut { get; set; }
        public Image Image { get; set; }

        public virtual void Load(int id, byte[] configuration) { }
        public virtual void Unload(ref byte[] configuration) { }
        public virtual void Selected() { }
        public virtual void Deselected() { }
        public virtual void Activated() { }
        public virtual void Deactivated() { }
        public virtual void ShowOptions() { }
        public virtual void DefaultChanged(bool isDefault) { }
    }
}
