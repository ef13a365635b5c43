namespace TalviLor.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed class FormDirectXStart : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static FormDirectXStart defaultInstance = ((FormDirectXStart)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FormDirectXStart())));
        
        public static FormDirectXStart Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool remember
        {
            get
            {
                return ((bool)(this["remember"]));
            }
            set
            {
                this["remember"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string joystick
        {
            get
            {
                return ((string)(this["joystick"]));
            }
            set
            {
                this["joystick"] = value;
            }
        }
    }
}
