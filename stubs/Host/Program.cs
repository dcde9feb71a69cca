// Stand-in for the host program: mono Dralavex.Pos.Host.exe PlugInClassName [saved-configuration-file]
using System;
using System.IO;

namespace Dralavex.Pos.Host
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Dralavex.Pos.Host.exe PlugInClassName [saved-configuration-file]");
                return 2;
            }

            byte[] configuration = args.Length > 1 ? File.ReadAllBytes(args[1]) : null;
            HostSession session = new HostSession(args[0], configuration, Console.Out);
            string line;
            while ((line = Console.ReadLine()) != null && session.Execute(line))
            {
            }

            return 0;
        }
    }
}
