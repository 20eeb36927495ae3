/*
 * Checks how Manager builds its settings from two XML files in the working directory, writing a
 * file before constructing a Manager and deleting both afterwards. The assertions show that when
 * the application settings file exists, only its recognised elements are applied and anything
 * absent stays null or zero instead of taking the default. The table storage file, by contrast,
 * falls back to defaults for the names it omits.
 */
using System;
using System.IO;
using Xunit;

namespace ApplicationSettingsManager.Tests
{
    // Every Manager test sits in this one class, so none runs beside another that writes the files.
    public class ManagerTests : IDisposable
    {
        /// <summary>
        /// Wraps the given elements in a single root element, and the root name decides whether any
        /// of them are applied.
        /// </summary>
        static void Write(string fileName, string root, string elements)
        {
            File.WriteAllText(fileName, $"<{root}>{elements}</{root}>");
        }

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so every test
        /// starts with neither file present; File.Delete does not throw for a missing file, as in
        /// the defaults test, which writes none.
        /// </summary>
        public void Dispose()
        {
            File.Delete(Manager.SettingsFileName);
            File.Delete(Manager.TableStorageSettingsFileName);
        }

        [Fact]
        public void SettingsComeFromTheFileAlone()
        {
            Write(Manager.SettingsFileName, "applicationSettings",
                "<ControlledRoleName>WebRole</ControlledRoleName><Unknown>x</Unknown><MaxInstances>8</MaxInstances>");
            var settings = new Manager().AppSettings;
            Assert.Equal("WebRole", settings.ControlledRoleName);
            Assert.Equal(8, settings.MaxInstances);
            // ConfigurationDALTableName defaults to ConfigurationTable when there is no file, yet
            // it stays null here because the file replaces the defaults instead of being merged
            // with them.
            Assert.Null(settings.ConfigurationDALTableName);
        }

        [Fact]
        public void NonNumericMinInstancesSkipsTheElementsAfterIt()
        {
            Write(Manager.SettingsFileName, "applicationSettings",
                "<ControlledRoleName>WebRole</ControlledRoleName><MinInstances>few</MinInstances><ThumbPrint>ab</ThumbPrint>");
            var settings = new Manager().AppSettings;
            Assert.Equal("WebRole", settings.ControlledRoleName);
            // A value that cannot be read as a number leaves MinInstances at 0 and stops the
            // reading there, so the ThumbPrint element after it is never applied, while
            // ControlledRoleName before it is.
            Assert.Equal(0, settings.MinInstances);
            Assert.Null(settings.ThumbPrint);
        }

        [Fact]
        public void AnotherRootLeavesEverySettingAtItsDefault()
        {
            // With a root other than applicationSettings, no element is applied, and the values
            // are not the defaults either.
            Write(Manager.SettingsFileName, "settings", "<ControlledRoleName>WebRole</ControlledRoleName>");
            var settings = new Manager().AppSettings;
            Assert.Null(settings.ControlledRoleName);
            Assert.Equal(0, settings.MaxInstances);
        }

        [Fact]
        public void WithNoFilesTheDefaultsAreUsed()
        {
            var manager = new Manager();
            var settings = manager.AppSettings;
            Assert.Equal("ConfigurationTable", settings.ConfigurationDALTableName);
            Assert.Equal("MapServer", settings.ControlledRoleName);
            Assert.Equal("<subscription-id>", settings.SubscriptionID);
            Assert.Equal(15, settings.MaxInstances);
            Assert.Equal(5, settings.MinInstances);
            Assert.Null(settings.InstancesConnectionString);
            Assert.Null(settings.InstancesTableName);
            Assert.Null(settings.InstancesPartitionKey);
            Assert.Equal("DatasTable", manager.TableSettings.DatasTableName);
        }

        [Fact]
        public void TableNamesComeFromTheirFile()
        {
            Write(Manager.TableStorageSettingsFileName, "tableStorageSettings",
                "<DatasTableName>Datas2</DatasTableName><AllocationsTableTableName>Allocations2</AllocationsTableTableName>");
            var tables = new Manager().TableSettings;
            Assert.Equal("Datas2", tables.DatasTableName);
            Assert.Equal("Allocations2", tables.AllocationsTableTableName);
            // RegionsTableName and LookUpsTableName are absent from the file but still get their
            // defaults.
            Assert.Equal("RegionsTable", tables.RegionsTableName);
            Assert.Equal("LookUpsTable", tables.LookUpsTableName);
        }
    }
}
