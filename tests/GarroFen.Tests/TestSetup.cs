// Runs once when the test assembly loads, before the program's static paths are read: the
// program's settings and local folders go to a fresh folder, and the culture is the program's
// (fr-BE), as on the club's machines.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace GarroFen.Tests
{
    static class TestSetup
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "garrofen-tests-" + Guid.NewGuid().ToString("N"));

        [ModuleInitializer]
        internal static void Init()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
            Environment.SetEnvironmentVariable("GARROFEN_STORAGE_DIR", Path.Combine(Home, "bucket"));
            Environment.SetEnvironmentVariable("GARROFEN_DYMO_DIR", Path.Combine(Home, "dymo"));
            Directory.CreateDirectory(Path.Combine(Home, "dymo"));
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("fr-BE");
        }
    }
}
