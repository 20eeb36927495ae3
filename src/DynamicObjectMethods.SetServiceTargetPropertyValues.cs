/*
 * Copies public property values from a source object onto same-named properties of a target,
 * recursing into nested objects, and returns the target. Null source values and names missing on
 * the target are skipped, so the target keeps its existing value there.
 */
using System;
using System.Reflection;

namespace ApplicationSettingsManager {
	public static partial class DynamicObjectMethods {
		public static object SetServiceTargetPropertyValues(object target, object source) {
			foreach (dynamic prop in source.GetType().GetProperties()) {
				dynamic propValue = prop.GetValue(source, null);
				if (propValue == null) {
					continue; }
				dynamic propSet = target.GetType().GetProperty(prop.Name);
				if (propSet == null) {
					continue; }
				// When this pair counts as user-defined, arrays, enum and string conversions and
				// nested objects are each handled separately; otherwise the value is assigned
				// directly.
				if (IsUserDefinedObject(propSet.PropertyType, prop.PropertyType)) {
					if (propSet.PropertyType.IsArray) {
						dynamic arrayTypeElementType = propSet.PropertyType.GetElementType();
						if (arrayTypeElementType == null) {
							continue; }
						propSet.SetValue(target, SetListObjectValues(propSet, propValue, 1), null);
					} else if (prop.PropertyType.IsEnum && propSet.PropertyType == typeof(string)) {
						propSet.SetValue(target, propValue.ToString(), null);
					} else if ((prop.PropertyType == typeof(string) || prop.PropertyType.IsEnum) && propSet.PropertyType.IsEnum) {
						// Parses by member name, so a source value "Red" becomes the target enum's
						// Red member; a name the enum lacks throws.
						propSet.SetValue(target, Enum.Parse(propSet.PropertyType, propValue.ToString()), null);
					} else {
						// Creates a fresh instance of the target property's type with no
						// arguments, which is then filled from the source value recursively.
						dynamic childTarget = propSet.PropertyType.InvokeMember(propSet.Name, BindingFlags.CreateInstance, null, null, null);
						if (childTarget == null) {
							continue; }
						propSet.SetValue(target, SetServiceTargetPropertyValues(childTarget, propValue), null);
					}
				} else {
					propSet.SetValue(target, propValue, null);
				}
			}
			return target;
		}
	}
}
