// Stand-in for Microsoft.PointOfService (POS for .NET device access), which cannot be had here.
// Only the members the BackOffice calls: a PosExplorer that enumerates devices and finds none,
// as on a machine with no POS devices installed.
using System.Collections;

namespace Microsoft.PointOfService
{
    /// <summary>Device categories, named by string as the callers pass them.</summary>
    public static class DeviceType
    {
        public const string PosPrinter = "PosPrinter";
    }

    [System.Flags]
    public enum DeviceCompatibilities
    {
        Opos = 1,
        CompatibilityLevel1 = 2,
        OposAndCompatibilityLevel1 = 3
    }

    /// <summary>The devices found by PosExplorer.GetDevices.</summary>
    public class DeviceCollection : ReadOnlyCollectionBase
    {
    }

    public class PosExplorer
    {
        /// <summary>
        /// Returns the installed devices of the given type. No device service objects are installed
        /// on this machine, so the collection is empty.
        /// </summary>
        public DeviceCollection GetDevices(string type, DeviceCompatibilities compatibility)
        {
            return new DeviceCollection();
        }
    }
}
