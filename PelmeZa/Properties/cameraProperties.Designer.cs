namespace PelmeZa.Properties {
    

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class cameraProperties : global::System.Configuration.ApplicationSettingsBase {
        
        private static cameraProperties defaultInstance = ((cameraProperties)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new cameraProperties())));
        
        public static cameraProperties Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string properties {
            get {
                return ((string)(this["properties"]));
            }
            set {
                this["properties"] = value;
            }
        }
    }
}
