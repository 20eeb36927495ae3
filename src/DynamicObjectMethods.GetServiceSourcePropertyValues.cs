/*
 * Copies property values from a source object onto a target object, matching properties by name
 * through reflection. Missing or null source values are skipped. IsUserDefinedObject decides
 * whether a value is assigned directly or converted: arrays go through SetListObjectValues, enums
 * become strings or same-named enum members, and other objects get a fresh target instance filled
 * by recursion.
 */
using System.Reflection;

namespace ApplicationSettingsManager
{
    public static partial class DynamicObjectMethods
    {
        /// <summary>
        /// Copies the values of the source properties to the target properties of the same name.
        /// </summary>
        public static dynamic GetServiceSourcePropertyValues(dynamic target, dynamic source)
        {
            foreach (var property in target.GetType().GetProperties())
            {
                // Matching is by name only, so source properties with no same-named target
                // property are never read.
                dynamic sourceProperty = source.GetType().GetProperty(property.Name);

                // source property doesn't exist
                if (sourceProperty == null)
                    continue;

                dynamic sourceValue = sourceProperty.GetValue(source, null);
                // source is empty
                if (sourceValue == null) { continue; }

                if (IsUserDefinedObject(sourceProperty.PropertyType, property.PropertyType))
                {
                    // array
                    if (sourceProperty.PropertyType.IsArray)
                    {
                        property.SetValue(target, SetListObjectValues(property, sourceValue, 2), null);
                    }
                    // Enumeration to string
                    else if (sourceProperty.PropertyType.IsEnum && property.PropertyType == typeof(string))
                    {
                        property.SetValue(target, sourceValue.ToString(), null);
                    }
                    // Enumeration to enumeration, by name
                    else if (sourceProperty.PropertyType.IsEnum && property.PropertyType.IsEnum)
                    {
                        // Enum.Parse maps by member name, so a source member named Red becomes the
                        // target's Red, and a name the target enum lacks throws ArgumentException.
                        property.SetValue(target, System.Enum.Parse(property.PropertyType, sourceValue.ToString()), null);
                    }
                    // non-value type
                    else
                    {
                        // instantiate a target type
                        dynamic targetInstance = property.PropertyType.InvokeMember(property.Name,
                              BindingFlags.CreateInstance, null, null, null);
                        // If no instance was created, the target property keeps its current value.
                        if (targetInstance == null) { continue; }

                        // Recursion fills the new instance from the nested source object, and that
                        // instance then replaces the property's value.
                        property.SetValue(target, GetServiceSourcePropertyValues(targetInstance, sourceValue), null);
                    }
                }
                else
                {
                    // set target value
                    property.SetValue(target, sourceValue, null);
                }
            }
            // The same target object is returned, modified in place.
            return target;
        }
    }
}
