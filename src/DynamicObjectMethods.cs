using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;

namespace ApplicationSettingsManager
{
	/// <summary>
	///  CLasses and methods to dynamically create an object from a datarow and a source object
	/// </summary>
	public static partial class DynamicObjectMethods
	{
		/// <summary>
		/// Gets the value of the named property, or null if the object has no such property
		/// </summary>
		public static object GetObjectPropertyValue(string propertyName, dynamic dynObject)
		{
			// GetType runs through the dynamic binder, so a null object throws here.
			PropertyInfo p = dynObject.GetType().GetProperty(propertyName);
			return (p != null) ? p.GetValue(dynObject, null) : null;
		}

		public static object CallMethod(Type objectType, string methodName, DataRow sourceRow)
		{
			// GetMethod by name alone throws AmbiguousMatchException when the name is overloaded.
			var m = objectType.GetMethod(methodName);
			var parameters = new List<object>();
			foreach (var param in m.GetParameters())
			{
				var paramName = param.Name;
				object value = null;
				// A parameter with no same-named column stays null instead of throwing.
				if (sourceRow.Table.Columns.Contains(paramName))
					value = GetValueFromColumn(sourceRow[paramName]);
				parameters.Add(value);
			}
			// Passing null as the target only works for static methods; each missing column or
			// property leaves null, which fails for value-type parameters.
			return m.Invoke(null, parameters.ToArray());
		}

		public static object CallMethod(Type objectType, string methodName, dynamic sourceParams)
		{
			var m = objectType.GetMethod(methodName);
			var parameters = new List<object>();
			foreach (var param in m.GetParameters())
			{
				object p = GetObjectPropertyValue(param.Name, sourceParams);
				parameters.Add(p);
			}
			return m.Invoke(null, parameters.ToArray());
		}
	}
}
