namespace TalviLor.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed class Registration : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static Registration defaultInstance = ((Registration)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Registration())));
        
        public static Registration Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string key
        {
            get
            {
                return ((string)(this["key"]));
            }
            set
            {
                this["key"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string signature
        {
            get
            {
                return ((string)(this["signature"]));
            }
            set
            {
                this["signature"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string registrator
        {
            get
            {
                return ((string)(this["registrator"]));
            }
            set
            {
                this["registrator"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string email
        {
            get
            {
                return ((string)(this["email"]));
            }
            set
            {
                this["email"] = value;
            }
        }
    }
}
