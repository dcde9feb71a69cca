namespace Dralavex.Pos.PlugIns.InstrumentPrograms
{
    using System;
    using System.Reflection;
    using System.Runtime.Serialization;

    /// <summary>
    /// This class is used to load old programs saved as binary files.
    /// </summary>
    public class Version400TypeBinder : SerializationBinder
    {
        /// <summary>
        /// Get an assembly by its friendly name.
        /// </summary>
        /// <param name="friendlyName">Friendly name (for example be "XoPosConfiguration")</param>
        /// <returns>Assembly if found, null otherwise</returns>
        private static Assembly getAssembly(string friendlyName)
        {
            // Only assemblies already loaded into the current AppDomain are searched, and the
            // first match wins.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // FullName reads "Name, Version=..., Culture=..., PublicKeyToken=...", so the text
                // before the first comma is the simple name.
                string name = assembly.FullName.Substring(0, assembly.FullName.IndexOf(","));

                // Check
                if (name == friendlyName)
                {
                    return assembly;
                }
            }

            // Null here means no loaded assembly has that simple name.
            return null;
        }

        /// <summary>
        /// Bind a type.
        /// </summary>
        /// <param name="assemblyName">Assembly name to map to</param>
        /// <param name="typeName">Type name to map to</param>
        /// <returns>Bound type</returns>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // friendly assembly name
            string friendlyAssemblyName =
                assemblyName.Substring(0, assemblyName.IndexOf(","));

            // get assembly; null leaves the type to the default binding
            Assembly assembly = getAssembly(friendlyAssemblyName);
            if (assembly == null)
            {
                return null;
            }

            // we are using the actual type names of the classes 
            // in assembly AVersion400
            // Only the stored simple assembly name is used. The type is resolved against the full
            // name of the loaded assembly, so the version and key recorded in the stream do not
            // matter.
            return Type.GetType(
                string.Format("{0}, {1}", typeName, assembly.FullName));
        }
    }
}
