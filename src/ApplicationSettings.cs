/*
 * Holds the connection strings, table names, partition and row keys, role name, subscription
 * credentials and instance limits that Manager fills at startup. Each value lives in a private
 * field behind a plain get/set property, so reads and writes have no checks or side effects.
 * SetValue lets a reader that only has name/value text pairs, such as Manager's XML loop, assign a
 * setting by its property name, and it parses the two instance limits from text. The XmlRoot name
 * matches the root element Manager looks for in ApplicationSettings.xml.
 */
using System;
using System.Xml.Serialization;

namespace ApplicationSettingsManager
{
    [Serializable, XmlRoot("applicationSettings")] 
    public class ApplicationSettings
    {
        /// <summary>
        /// String fields start as null. Manager's file path sets them only through SetValue, so an
        /// element missing from the file leaves its field null.
        /// </summary>
        private string _AzureDataConnectionString;
        private string _ConfigurationDALTableName;
        private string _ConfigurationPartitionKey;
        private string _ConfigurationRoleRowKey;
        private string _CounterSettingsTableName;
        private string _PerformanceCountersConnectionString;
        private string _PerformanceCountersPartitionKey;
        private string _StateMachineConnectionString;
        private string _StateMachineTableName;
        private string _StateMachinePartitionKey;

        private string _InstancesConnectionString;
        private string _InstancesTableName;
        private string _InstancesPartitionKey;
 
        private string _WADiagnosticConnectionString;
        private string _WADPerformanceCountersDALTableName;
        private string _ControlledRoleName;

        private string _SubscriptionID;
        private string _ThumbPrint;

        /// <summary>
        /// Both limits start at 0. Manager's app.config path sets them to 15 and 5, while its file
        /// path keeps 0 unless MaxInstances or MinInstances elements are present.
        /// </summary>
        private int _MaxInstances;
        private int _MinInstances;

        #region Mashup
        /// <summary>
        /// Plain pass-through properties whose names are the exact keys SetValue accepts, so
        /// renaming one means updating its case label too.
        /// </summary>
        public string AzureDataConnectionString
        {
            get { return _AzureDataConnectionString; }
            set { _AzureDataConnectionString = value; }
        }

        public string ConfigurationDALTableName
        {
            get { return _ConfigurationDALTableName; }
            set { _ConfigurationDALTableName = value; }
        }
            
        public string ConfigurationPartitionKey
        {
            get { return _ConfigurationPartitionKey; }
            set { _ConfigurationPartitionKey = value; }
        }
            
        public string ConfigurationRoleRowKey
        {
            get { return _ConfigurationRoleRowKey; }
            set { _ConfigurationRoleRowKey = value; }
        }
            
        public string CounterSettingsTableName
        {
            get { return _CounterSettingsTableName; }
            set { _CounterSettingsTableName = value; }
        }
            
        public string PerformanceCountersConnectionString
        {
            get { return _PerformanceCountersConnectionString; }
            set { _PerformanceCountersConnectionString = value; }
        }
            
        public string PerformanceCountersPartitionKey
        {
            get { return _PerformanceCountersPartitionKey; }
            set { _PerformanceCountersPartitionKey = value; }
        }
            
        public string StateMachineConnectionString
        {
            get { return _StateMachineConnectionString; }
            set { _StateMachineConnectionString = value; }
        }
            
        public string StateMachineTableName
        {
            get { return _StateMachineTableName; }
            set { _StateMachineTableName = value; }
        }
            
        public string StateMachinePartitionKey
        {
            get { return _StateMachinePartitionKey; }
            set { _StateMachinePartitionKey = value; }
        }


        public string InstancesConnectionString
        {
            get { return _InstancesConnectionString; }
            set { _InstancesConnectionString = value; }
        }
        
        public string InstancesTableName
        {
            get { return _InstancesTableName; }
            set { _InstancesTableName = value; }
        }
        
        public string InstancesPartitionKey
        {
            get { return _InstancesPartitionKey; }
            set { _InstancesPartitionKey = value; }
        }

        public string WADiagnosticConnectionString
        {
            get { return _WADiagnosticConnectionString; }
            set { _WADiagnosticConnectionString = value; }
        }
            
        public string WADPerformanceCountersDALTableName
        {
            get { return _WADPerformanceCountersDALTableName; }
            set { _WADPerformanceCountersDALTableName = value; }
        }
        
        public string ControlledRoleName
        {
            get { return _ControlledRoleName; }
            set { _ControlledRoleName = value; }
        }

        /// <summary>
        /// SubscriptionID is also the fallback partition and row key in Manager's app.config path,
        /// and only there. A value assigned here later is not copied into those keys.
        /// </summary>
        public string SubscriptionID
        {
            get { return _SubscriptionID; }
            set { _SubscriptionID = value; }
        }
        public string ThumbPrint
        {
            get { return _ThumbPrint; }
            set { _ThumbPrint = value; }
        }

        public int MaxInstances
        {
            get { return _MaxInstances; }
            set { _MaxInstances = value; }
        }

        public int MinInstances
        {
            get { return _MinInstances; }
            set { _MinInstances = value; }
        }
        #endregion

        /// <summary>
        /// Matches settingName against the property names by exact, case-sensitive comparison. Any
        /// unknown name, including a differently cased one, is ignored without error. A repeated
        /// name overwrites the earlier value, so the last occurrence wins. String settings take
        /// value as is, even when it is null or empty.
        /// </summary>
        public void SetValue(string settingName, string value)
        {
            switch (settingName)
            {
                case "AzureDataConnectionString":
                    AzureDataConnectionString = value;
                    break;
                case "ConfigurationDALTableName":
                    ConfigurationDALTableName = value;
                    break;
                case "ConfigurationPartitionKey":
                    ConfigurationPartitionKey = value;
                    break;
                case "ConfigurationRoleRowKey":
                    ConfigurationRoleRowKey = value;
                    break;
                case "CounterSettingsTableName":
                    CounterSettingsTableName = value;
                    break;
                case "ControlledRoleName":
                    ControlledRoleName = value;
                    break;

                case "InstancesConnectionString":
                    InstancesConnectionString = value;
                    break;
                case "InstancesPartitionKey":
                    InstancesPartitionKey = value;
                    break;
                case "InstancesTableName":
                    InstancesTableName = value;
                    break;


                case "PerformanceCountersConnectionString":
                    PerformanceCountersConnectionString = value;
                    break;
                case "PerformanceCountersPartitionKey":
                    PerformanceCountersPartitionKey = value;
                    break;
                case "StateMachineConnectionString":
                    StateMachineConnectionString = value;
                    break;
                case "StateMachinePartitionKey":
                    StateMachinePartitionKey = value;
                    break;
                case "StateMachineTableName":
                    StateMachineTableName = value;
                    break;
                case "SubscriptionID":
                    SubscriptionID = value;
                    break;
                case "ThumbPrint":
                    ThumbPrint = value;
                    break;
                // The limits are parsed with int.Parse in the current culture. Surrounding
                // whitespace is accepted (" 15 " gives 15), but empty, non-numeric or out-of-range
                // text throws. In Manager that exception ends the read loop, so settings from
                // later elements are not assigned.
                case "MaxInstances":
                    MaxInstances = int.Parse(value);
                    break;
                case "MinInstances":
                    MinInstances = int.Parse(value);
                    break;
                case "WADiagnosticConnectionString":
                    WADiagnosticConnectionString = value;
                    break;
                case "WADPerformanceCountersDALTableName":
                    WADPerformanceCountersDALTableName = value;
                    break;
            }

        }

    }
}
