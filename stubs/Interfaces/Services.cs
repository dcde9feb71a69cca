// Stand-in for the host program's services that the plug-ins fetch by name.
using Dralavex.Pos.Interfaces.Unit.Graph.PlugIn;

namespace Dralavex.Pos.Services.PlugInManager.Interface
{
    public interface IPlugInManagerService
    {
        PlugInGraph GetPlugInGraphObject(int id);
        void ReplacePlugInGraphObject(int id, PlugInGraph graph);
    }
}

namespace Dralavex.Pos.Services.Gui.Interface
{
    public interface IGuiService
    {
        void ClearSecondaryIconList();
    }
}

namespace Dralavex.Pos.Services.Settings.Interface
{
    public interface ISettingsService
    {
        object Get(string name);
    }
}
