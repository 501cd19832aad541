/*
 * Typed settings over the .NET configuration system, shared as one synchronized instance through
 * Default. The user-scoped port, firmware location, PIN and version-check switch can be read and
 * written, and Save persists them. The application-scoped service addresses are read-only.
 */
using System.Configuration;

namespace Falcon_Profiler.Properties
{
    /// <summary>
    /// The user's settings, saved between runs, and the addresses of the web services, which
    /// app.config sets.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its indexer can be used from several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves the user settings not assigned in this run as empty values; assigning each
        /// one first keeps them.
        /// </summary>
        public override void Save()
        {
            // Reading each user-scoped value and assigning it back marks it as set, so base.Save
            // writes its current or default value.
            foreach (SettingsProperty p in Properties)
                if (p.Attributes.ContainsKey(typeof(UserScopedSettingAttribute))) this[p.Name] = this[p.Name];
            base.Save();
        }

        /// <summary>
        /// The default text "0" is converted to int on first read; the getter casts the stored
        /// object, so it must stay an int.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int comport
        {
            get { return (int)this["comport"]; }
            set { this["comport"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string firmwareLocation
        {
            get { return (string)this["firmwareLocation"]; }
            set { this["firmwareLocation"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1234")]
        public string supervisorPin
        {
            get { return (string)this["supervisorPin"]; }
            set { this["supervisorPin"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool autoVersionCheck
        {
            get { return (bool)this["autoVersionCheck"]; }
            set { this["autoVersionCheck"] = value; }
        }

        /// <summary>
        /// Application-scoped settings have no setter, and base.Save does not write them. Their
        /// values come from the application's config file, or from the default here when the file
        /// has none.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("https://autocheck.example/service.asmx")]
        public string versionCheckUrl
        {
            get { return (string)this["versionCheckUrl"]; }
        }

        [ApplicationScopedSetting, DefaultSettingValue("https://go.service.example/LTOAlarmSynchronizer/Service.asmx")]
        public string ltoSyncUrl
        {
            get { return (string)this["ltoSyncUrl"]; }
        }

        [ApplicationScopedSetting, DefaultSettingValue("https://demo.service.example/LTOAlarmSynchronizer/Service.asmx")]
        public string ltoDemoSyncUrl
        {
            get { return (string)this["ltoDemoSyncUrl"]; }
        }
    }
}
