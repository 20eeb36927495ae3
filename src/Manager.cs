/*
 * Builds the program's settings once, in the constructor. Application settings come from
 * ApplicationSettings.xml in the current directory when that file exists, and otherwise from the
 * app.config defaults; table-storage names then come from TableStorageSettings.xml when it is
 * present. Both XML files go through one reader that walks the root's child elements and hands
 * each name and text to the target object's SetValue. Callers read the results from the public
 * AppSettings and TableSettings fields.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Diagnostics;

namespace ApplicationSettingsManager
{
    public class Manager
    {
        public const string SettingsFileName = "ApplicationSettings.xml";
        public const string TableStorageSettingsFileName = "TableStorageSettings.xml";
         
        public Manager()
        {
            // Field initializers run before this body, so both objects already exist when their
            // SetValue methods are bound here. The two sources are exclusive: with the file,
            // nothing comes from app.config, so no key falls back to the subscription ID and the
            // limits stay 0 unless the file sets them.
            if (File.Exists(SettingsFileName))
                ReadApplicationSettingFile(SettingsFileName, "applicationSettings", AppSettings.SetValue);
            else
                GetAppConfigFileSettings(); 
            GetTableStorageSettings();
        }
        public ApplicationSettings AppSettings = new ApplicationSettings();
        public TableStorageSettings TableSettings = new TableStorageSettings();
 
        void ReadApplicationSettingFile(string fileName, string xmlElementTag, Action<string, string> setValue)
        {
            try
            {
                // With DTD processing prohibited, a file containing a DOCTYPE throws on load and
                // reaches the catch below with nothing assigned.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(fileName, readerSettings))
                {
                    XDocument doc = XDocument.Load(reader);
                    // Only direct children of the root element become settings, and only when the
                    // root is named xmlElementTag. Any other root yields no elements and leaves
                    // every setting at its default.
                    var elements = doc.Elements(xmlElementTag).Elements().ToArray();

                    foreach (XElement element in elements)
                    {
                        Trace.WriteLine(element.Name.ToString());
                        // A namespaced element's name prints as "{namespace}Local", which matches
                        // no SetValue key and is skipped.
                        setValue(element.Name.ToString(), element.Value);
                    }
                }
            }
            catch (Exception e)
            {
                // Any load or parse failure is only printed, not rethrown, so construction still
                // succeeds and settings assigned before the failure are kept.
                Console.WriteLine("Error: " + e.Message);
            }
        }
        private void GetAppConfigFileSettings()
        {
            string SubID = ApplicationSettingsManager.Properties.Settings.Default.subscriptionID;

            // An empty row key or partition key falls back to the subscription ID, and the
            // instance limits are fixed at 15 and 5 rather than read from app.config.
            AppSettings = new ApplicationSettings()
            {
                AzureDataConnectionString = Properties.Settings.Default.AzureDataConnectionString,
                ConfigurationDALTableName = Properties.Settings.Default.ConfigurationDALTableName,
                ConfigurationPartitionKey = Properties.Settings.Default.ConfigurationPartitionKey,
                ConfigurationRoleRowKey = string.IsNullOrEmpty(Properties.Settings.Default.ConfigurationRoleRowKey) ? SubID : Properties.Settings.Default.ConfigurationRoleRowKey,
                CounterSettingsTableName = Properties.Settings.Default.CounterSettingsTableName,
                ControlledRoleName = Properties.Settings.Default.ControlledRoleName,
                PerformanceCountersConnectionString = Properties.Settings.Default.PerformanceCountersConnectionString,
                PerformanceCountersPartitionKey = string.IsNullOrEmpty(Properties.Settings.Default.PerformanceCountersPartitionKey) ? SubID : Properties.Settings.Default.PerformanceCountersPartitionKey,
                StateMachineConnectionString = Properties.Settings.Default.StateMachineConnectionString,
                StateMachinePartitionKey = string.IsNullOrEmpty(Properties.Settings.Default.StateMachinePartitionKey) ? SubID : Properties.Settings.Default.StateMachinePartitionKey,
                StateMachineTableName = Properties.Settings.Default.StateMachineTableName,
                WADiagnosticConnectionString = Properties.Settings.Default.WADiagnosticConnectionString,
                WADPerformanceCountersDALTableName = Properties.Settings.Default.WADPerformanceCountersDALTableName,
                SubscriptionID = SubID,
                ThumbPrint = Properties.Settings.Default.thumbprint,
                MaxInstances = 15,
                MinInstances = 5
            };
        }


        private void GetTableStorageSettings()
        {
            // With no file the built-in table names stay.
            if (File.Exists(TableStorageSettingsFileName))
                ReadApplicationSettingFile(TableStorageSettingsFileName, "tableStorageSettings", TableSettings.SetValue);
        }
    }
}
