// Stand-in for the unserved Westwind.Utilities library: the provider enum, the two reflection
// helpers and the two message strings that the data provider uses to find a DbProviderFactory.
using System;
using System.Reflection;

namespace Westwind.Utilities
{
    public enum DataAccessProviderTypes
    {
        SqlServer,
        SqliteWindows,
        MySql,
        Npgsql
    }

    public static class ReflectionUtils
    {
        /// <summary>Reads a public static property of a type given by its full name (not
        /// assembly-qualified), searched in the assemblies already loaded; null if not found.</summary>
        public static object GetStaticProperty(string typeName, string propertyName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName, false);
                if (type == null) continue;
                PropertyInfo property = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Static);
                if (property != null) return property.GetValue(null, null);
                FieldInfo field = type.GetField(propertyName, BindingFlags.Public | BindingFlags.Static);
                if (field != null) return field.GetValue(null);
            }
            return null;
        }

        /// <summary>Loads an assembly by name; null when it cannot be loaded.</summary>
        public static Assembly LoadAssembly(string assemblyName)
        {
            try { return Assembly.Load(assemblyName); }
            catch (Exception) { return null; }
        }
    }
}

namespace Westwind.Utilities.Properties
{
    public static class Resources
    {
        public static string UnsupportedProviderFactory => "The data access provider {0} is not supported.";

        public static string UnableToRetrieveDbProviderFactoryForm => "Could not get the DbProviderFactory {0}: its assembly is not loaded or not found.";
    }
}
