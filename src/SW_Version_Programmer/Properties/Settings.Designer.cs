namespace SW_Version_Programmer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool memory_readback_verify_enable_global {
            get {
                return ((bool)(this["memory_readback_verify_enable_global"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int communication_speed_fix_local {
            get {
                return ((int)(this["communication_speed_fix_local"]));
            }
            set {
                this["communication_speed_fix_local"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int communication_speed_fix_global {
            get {
                return ((int)(this["communication_speed_fix_global"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool development_mode {
            get {
                return ((bool)(this["development_mode"]));
            }
            set {
                this["development_mode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string com_port_name {
            get {
                return ((string)(this["com_port_name"]));
            }
            set {
                this["com_port_name"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("57600")]
        public string com_port_baud_rate {
            get {
                return ((string)(this["com_port_baud_rate"]));
            }
            set {
                this["com_port_baud_rate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool programmer_debug_enable {
            get {
                return ((bool)(this["programmer_debug_enable"]));
            }
            set {
                this["programmer_debug_enable"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public short cpu_type {
            get {
                return ((short)(this["cpu_type"]));
            }
            set {
                this["cpu_type"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string software_version_file_name_1 {
            get {
                return ((string)(this["software_version_file_name_1"]));
            }
            set {
                this["software_version_file_name_1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string software_version_file_name_2 {
            get {
                return ((string)(this["software_version_file_name_2"]));
            }
            set {
                this["software_version_file_name_2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string software_version_file_name_3 {
            get {
                return ((string)(this["software_version_file_name_3"]));
            }
            set {
                this["software_version_file_name_3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string software_version_file_name_4 {
            get {
                return ((string)(this["software_version_file_name_4"]));
            }
            set {
                this["software_version_file_name_4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string software_version_file_name_5 {
            get {
                return ((string)(this["software_version_file_name_5"]));
            }
            set {
                this["software_version_file_name_5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string communication_type {
            get {
                return ((string)(this["communication_type"]));
            }
            set {
                this["communication_type"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool memory_readback_verify_enable_local {
            get {
                return ((bool)(this["memory_readback_verify_enable_local"]));
            }
            set {
                this["memory_readback_verify_enable_local"] = value;
            }
        }
    }
}
