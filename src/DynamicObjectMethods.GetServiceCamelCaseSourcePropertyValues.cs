using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ApplicationSettingsManager {
    public static partial class DynamicObjectMethods {

        #region public static dynamic GetServiceCamelCaseSourcePropertyValues(dynamic target, dynamic source)

        /// <summary>
        /// Copies each readable source value onto the matching property of target and returns the
        /// same target instance. Target properties with no match in source, or whose source value
        /// is null, keep their current value.
        /// </summary>
        public static dynamic GetServiceCamelCaseSourcePropertyValues(dynamic target, dynamic source) {
            
            foreach (var i in target.GetType().GetProperties()) {

                string currentName = i.Name;
                // Lookup order is camel-cased name, exact name, then all-lowercase name; the first
                // hit wins.
                var sourceProperty = source.GetType().GetProperty(MakeCamelCase(currentName));

                if (sourceProperty == null)
                    sourceProperty = source.GetType().GetProperty(i.Name);

                if (sourceProperty == null)
                    sourceProperty = source.GetType().GetProperty(currentName.ToLower());

                if (sourceProperty == null)
                    continue;

                var sourceValue = sourceProperty.GetValue(source, null);

                if (sourceValue == null)
                    continue;

                if (!IsUserDefinedObject(sourceProperty.PropertyType, i.PropertyType))
                    i.SetValue(target, sourceValue, null);
                else {

                    if (sourceProperty.PropertyType.IsArray)
                        i.SetValue(target, SetListObjectValues(i, sourceValue, 2), null);
                    else {

                        // An enum source is written as its name text when the target property is a
                        // string, and parsed by that name when the target property is an enum.
                        if (sourceProperty.PropertyType.IsEnum && i.PropertyType == typeof(string))
                            i.SetValue(target, sourceValue.ToString(), null);
                        else if (sourceProperty.PropertyType.IsEnum && i.PropertyType.IsEnum)
                            i.SetValue(target, Enum.Parse(i.PropertyType, sourceValue.ToString()), null);
                        else {

                            // Builds a fresh instance of the target property's type, so any
                            // existing nested value is replaced, not merged.
                            var currentValue = i.PropertyType.InvokeMember(
                                i.Name,
                                System.Reflection.BindingFlags.CreateInstance,
                                null,
                                null,
                                null
                            );

                            if (currentValue == null)
                                continue;

                            i.SetValue(target, GetServiceSourcePropertyValues(currentValue, sourceValue), null);

                        }

                    }

                }

            }

            return target;
        }

        #endregion

    }

}
