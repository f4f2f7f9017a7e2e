using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace LantaDor.Data
{
    /// <summary>
    /// Rebinds serialized type names from this program's assembly to the one that is running.
    /// </summary>
    public sealed class PreMergeToMergedDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            string ExeAssembly = Assembly.GetExecutingAssembly().FullName;
            string[] asblparsing = ExeAssembly.Split(',');
            // Prefix match on the simple name, so any version or longer name starting with it
            // rebinds.
            if(assemblyName.StartsWith(asblparsing[0]))
            {
                assemblyName = ExeAssembly;
            }
            // Type.GetType returns null when the type cannot be resolved.
            return Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
        }
    }
}
