namespace ApplicationSettingsManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        #region "Mashup"
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConfigurationTable")]
        public string ConfigurationDALTableName {
            get {
                return ((string)(this["ConfigurationDALTableName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InstanceMonitorConfiguration")]
        public string ConfigurationPartitionKey {
            get {
                return ((string)(this["ConfigurationPartitionKey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<subscription-id>")]
        public string ConfigurationRoleRowKey {
            get {
                return ((string)(this["ConfigurationRoleRowKey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TableStorageConnectionString")]
        public string AzureDataConnectionString {
            get {
                return ((string)(this["AzureDataConnectionString"]));
            }
        }
       
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TableStorageConnectionString")]
        public string PerformanceCountersConnectionString {
            get {
                return ((string)(this["PerformanceCountersConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConfigurationTable")]
        public string CounterSettingsTableName {
            get {
                return ((string)(this["CounterSettingsTableName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<subscription-id>")]
        public string PerformanceCountersPartitionKey {
            get {
                return ((string)(this["PerformanceCountersPartitionKey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StateMachine")]
        public string StateMachineTableName {
            get {
                return ((string)(this["StateMachineTableName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<subscription-id>")]
        public string StateMachinePartitionKey {
            get {
                return ((string)(this["StateMachinePartitionKey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TableStorageConnectionString")]
        public string StateMachineConnectionString {
            get {
                return ((string)(this["StateMachineConnectionString"]));
            }
        }
            
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WADPerformanceCountersTable")]
        public string WADPerformanceCountersDALTableName {
            get {
                return ((string)(this["WADPerformanceCountersDALTableName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft.WindowsAzure.Plugins.Diagnostics.ConnectionString")]
        public string WADiagnosticConnectionString {
            get {
                return ((string)(this["WADiagnosticConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MapServer")]
        public string ControlledRoleName {
            get {
                return ((string)(this["ControlledRoleName"]));
            }
        }
       
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<subscription-id>")]
        public string subscriptionID {
            get {
                return ((string)(this["subscriptionID"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<certificate-thumbprint>")]
        public string thumbprint {
            get {
                return ((string)(this["thumbprint"]));
            }
        }
        #endregion
    }
}
