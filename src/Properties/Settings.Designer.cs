namespace ARESII_Data_Transfer.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string logfile
        {
            get
            {
                return ((string)(this["logfile"]));
            }
            set
            {
                this["logfile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool switch_off_after_disconnect
        {
            get
            {
                return ((bool)(this["switch_off_after_disconnect"]));
            }
            set
            {
                this["switch_off_after_disconnect"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool update_time_when_connected
        {
            get
            {
                return ((bool)(this["update_time_when_connected"]));
            }
            set
            {
                this["update_time_when_connected"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("52")]
        public int ellipsoid
        {
            get
            {
                return ((int)(this["ellipsoid"]));
            }
            set
            {
                this["ellipsoid"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int zone
        {
            get
            {
                return ((int)(this["zone"]));
            }
            set
            {
                this["zone"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string connection_port
        {
            get
            {
                return ((string)(this["connection_port"]));
            }
            set
            {
                this["connection_port"] = value;
            }
        }
    }
}
