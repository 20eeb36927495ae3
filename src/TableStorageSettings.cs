/*
 * Holds four table names, each with a built-in default that stays unless TableStorageSettings.xml,
 * read by Manager, supplies a replacement through SetValue. The XmlRoot name matches the root
 * element Manager expects in that file.
 */
using System;
using System.Xml.Serialization;

namespace ApplicationSettingsManager
{
    [Serializable, XmlRoot("tableStorageSettings")]
    public class TableStorageSettings
    {
        private string _datasTableName = "DatasTable";
        public string DatasTableName
        {
            get { return _datasTableName; }
            set { _datasTableName = value; }
        }

        private string _regionsTableName = "RegionsTable";

        public string RegionsTableName
        {
            get { return _regionsTableName; }
            set { _regionsTableName = value; }
        }

        private string _lookupsTableName = "LookUpsTable";

        public string LookUpsTableName
        {
            get { return _lookupsTableName; }
            set { _lookupsTableName = value; }
        }

        private string _allocationsTableName = "AllocationsTable";

        public string AllocationsTableTableName
        {
            get { return _allocationsTableName; }
            set { _allocationsTableName = value; }
        }

        /// <summary>
        /// Writes the backing fields directly for the four exact, case-sensitive property names and
        /// ignores any other name. A present but empty element sets the name to an empty string
        /// instead of keeping the default.
        /// </summary>
        public void SetValue(string settingName, string value)
        {
            switch (settingName)
            {
                case "DatasTableName":
                    _datasTableName = value; 
                    break;
                case "RegionsTableName":
                     _regionsTableName = value; 
                    break;
                case "LookUpsTableName":
                    _lookupsTableName = value;
                    break;
                case "AllocationsTableTableName":
                    _allocationsTableName = value; 
                    break;
            }
        }
    }
}
