using System.Configuration;

namespace Print.Manager.Properties
{
    /// <summary>
    /// The program's user settings; it declares none of its own, so Save only writes what the
    /// settings provider holds.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
