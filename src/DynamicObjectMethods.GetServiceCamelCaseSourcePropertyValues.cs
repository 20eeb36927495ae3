/*
 * Copies property values from a source object onto a target object by reflection and returns that
 * same target. For each target property a matching source property is looked up; simple values are
 * assigned directly, arrays go through SetListObjectValues, enums are converted by name, and other
 * nested objects get a fresh instance filled by GetServiceSourcePropertyValues.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace ApplicationSettingsManager {
    public static partial class DynamicObjectMethods {

        #region public static dynamic GetServiceCamelCaseSourcePropertyValues(dynamic target, dynamic source)

        public static dynamic GetServiceCamelCaseSourcePropertyValues(dynamic target, dynamic source) {
            
            foreach (var targetProperty in target.GetType().GetProperties()) {

                string currentName = targetProperty.Name;
                // Matching tries the MakeCamelCase form first, then the exact name, then the
                // all-lowercase name; for a target property MaxCount the last try is maxcount.
                var sourceProperty = source.GetType().GetProperty(MakeCamelCase(currentName));

                if (sourceProperty == null)
                    sourceProperty = source.GetType().GetProperty(targetProperty.Name);

                if (sourceProperty == null)
                    sourceProperty = source.GetType().GetProperty(currentName.ToLower());

                // A target property with no matching source property keeps its current value.
                if (sourceProperty == null)
                    continue;

                var sourceValue = sourceProperty.GetValue(source, null);

                // A null source value is skipped as well, so nulls never overwrite the target.
                if (sourceValue == null)
                    continue;

                // For a direct assignment the source value must fit the target property type, or
                // SetValue throws.
                if (!IsUserDefinedObject(sourceProperty.PropertyType, targetProperty.PropertyType))
                    targetProperty.SetValue(target, sourceValue, null);
                else {

                    if (sourceProperty.PropertyType.IsArray)
                        targetProperty.SetValue(target, SetListObjectValues(targetProperty, sourceValue, 2), null);
                    else {

                        // An enum source is written as its name text when the target property is a
                        // string, and parsed by that name when the target property is an enum.
                        if (sourceProperty.PropertyType.IsEnum && targetProperty.PropertyType == typeof(string))
                            targetProperty.SetValue(target, sourceValue.ToString(), null);
                        else if (sourceProperty.PropertyType.IsEnum && targetProperty.PropertyType.IsEnum)
                            targetProperty.SetValue(target, Enum.Parse(targetProperty.PropertyType, sourceValue.ToString()), null);
                        else {

                            // With no arguments, CreateInstance runs the type's parameterless
                            // constructor, so a new object replaces any existing one.
                            var targetInstance = targetProperty.PropertyType.InvokeMember(
                                targetProperty.Name,
                                System.Reflection.BindingFlags.CreateInstance,
                                null,
                                null,
                                null
                            );

                            if (targetInstance == null)
                                continue;

                            targetProperty.SetValue(target, GetServiceSourcePropertyValues(targetInstance, sourceValue), null);

                        }

                    }

                }

            }

            // The target is modified in place.
            return target;
        }

        #endregion

    }

}
