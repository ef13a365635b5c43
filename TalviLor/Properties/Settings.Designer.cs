namespace TalviLor.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<MultipleJoystickProperties xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <joysticks>\r\n    <item>\r\n      <key>\r\n        <string>Default</string>\r\n      </key>\r\n      <value>\r\n        <JoystickProperties>\r\n          <AxisExtra>\r\n            <deadzone>0</deadzone>\r\n            <function />\r\n            <reverse>false</reverse>\r\n            <saturation>100</saturation>\r\n          </AxisExtra>\r\n          <AxisRx>\r\n            <deadzone>0</deadzone>\r\n            <function />\r\n            <reverse>false</reverse>\r\n            <saturation>100</saturation>\r\n          </AxisRx>\r\n          <AxisRy>\r\n            <deadzone>0</deadzone>\r\n            <function />\r\n            <reverse>false</reverse>\r\n            <saturation>100</saturation>\r\n          </AxisRy>\r\n          <AxisRz>\r\n            <deadzone>0</deadzone>\r\n            <function />\r\n            <reverse>false</reverse>\r\n            <saturation>100</saturation>\r\n          </AxisRz>\r\n          <AxisX>\r\n            <deadzone>0</deadzone>\r\n            <function />\r\n            <reverse>false</reverse>\r\n            <saturation>100</saturation>\r\n          </AxisX>\r\n          <AxisY>\r\n            <deadzone>0</deadzone>\r\n            <function />\r\n            <reverse>false</reverse>\r\n            <saturation>100</saturation>\r\n          </AxisY>\r\n          <AxisZ>\r\n            <deadzone>0</deadzone>\r\n            <function />\r\n            <reverse>false</reverse>\r\n            <saturation>100</saturation>\r\n          </AxisZ>\r\n          <buttons>\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n          </buttons>\r\n          <povs>\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n            <string xsi:nil=\"true\" />\r\n          </povs>\r\n        </JoystickProperties>\r\n      </value>\r\n    </item>\r\n  </joysticks>\r\n</MultipleJoystickProperties>")]
        public string Joysticks {
            get {
                return ((string)(this["Joysticks"]));
            }
            set {
                this["Joysticks"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfCameraProperty xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input1</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input2</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input3</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input4</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input5</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input6</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input7</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input8</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input9</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input10</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input11</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n  <CameraProperty>\r\n    <enabled>false</enabled>\r\n    <host />\r\n    <input>input12</input>\r\n    <password>12345</password>\r\n    <protocol>http</protocol>\r\n    <username>admin</username>\r\n  </CameraProperty>\r\n</ArrayOfCameraProperty>")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string cameras {
            get {
                return ((string)(this["cameras"]));
            }
            set {
                this["cameras"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool atemEnabled {
            get {
                return ((bool)(this["atemEnabled"]));
            }
            set {
                this["atemEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string atemHost {
            get {
                return ((string)(this["atemHost"]));
            }
            set {
                this["atemHost"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string atemOutput {
            get {
                return ((string)(this["atemOutput"]));
            }
            set {
                this["atemOutput"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ptzSpeed {
            get {
                return ((int)(this["ptzSpeed"]));
            }
            set {
                this["ptzSpeed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int cameraNumber {
            get {
                return ((int)(this["cameraNumber"]));
            }
            set {
                this["cameraNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::WindowSettings.WindowSettings windowPosition {
            get {
                return ((global::WindowSettings.WindowSettings)(this["windowPosition"]));
            }
            set {
                this["windowPosition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired {
            get {
                return ((bool)(this["UpgradeRequired"]));
            }
            set {
                this["UpgradeRequired"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool stopPTZatCameraChange {
            get {
                return ((bool)(this["stopPTZatCameraChange"]));
            }
            set {
                this["stopPTZatCameraChange"] = value;
            }
        }
    }
}
