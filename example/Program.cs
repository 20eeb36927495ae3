using System;
using ApplicationSettingsManager;

// Loads the settings as a service would: from ApplicationSettings.xml and TableStorageSettings.xml
// in the working directory when they are there, else from the defaults, and prints every value.
var manager = new Manager();
foreach (object settings in new object[] { manager.AppSettings, manager.TableSettings })
    foreach (var property in settings.GetType().GetProperties())
        Console.WriteLine($"{settings.GetType().Name}.{property.Name} = {property.GetValue(settings)}");
