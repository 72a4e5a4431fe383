namespace SharedVisualizationModule.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Time")]
        public global::PacketModel.TreepieTypeEnum FirstTreepieType {
            get {
                return ((global::PacketModel.TreepieTypeEnum)(this["FirstTreepieType"]));
            }
            set {
                this["FirstTreepieType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bytes")]
        public global::PacketModel.TreepieTypeEnum SecondTreepieType {
            get {
                return ((global::PacketModel.TreepieTypeEnum)(this["SecondTreepieType"]));
            }
            set {
                this["SecondTreepieType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Packets")]
        public global::PacketModel.TreepieTypeEnum ThirdTreepieType {
            get {
                return ((global::PacketModel.TreepieTypeEnum)(this["ThirdTreepieType"]));
            }
            set {
                this["ThirdTreepieType"] = value;
            }
        }
    }
}
