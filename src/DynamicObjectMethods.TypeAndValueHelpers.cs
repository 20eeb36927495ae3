/*
 * Classifies a pair of property types by their namespaces, turns database nulls from column values
 * into null, and changes the case of the first letter of a name. The methods share no state and
 * need no call order.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace ApplicationSettingsManager
{
    /// <summary>
    /// Summary description about DynamicObjectMethods class.
    /// </summary>
    public static partial class DynamicObjectMethods
    {
        public static bool IsUserDefinedObject(Type trgtPropType, Type srcPropType)
        {
            string trgtNS, srcNS;
            trgtNS = trgtPropType.Namespace;
            srcNS = srcPropType.Namespace;

            // Namespaces are checked as an exact "System" or as containing "System.", so a pair of
            // "System" and a user namespace falls through to the second branch and returns true.
            if (trgtNS == "System" && srcNS == "System")
            {
                return false;
            }
            else if (!trgtNS.Contains("System.") && !srcNS.Contains("System."))        // it's an object user defined
            {
                return true;
            }
            else if (trgtNS.Contains("System.") && srcNS.Contains("System."))
            {
                return false;
            }
            else
            {
                // Only a mixed pair gets here, one namespace containing "System." and one not; it
                // counts as user-defined if either type is an enum or both are arrays or
                // serializable.
                if (trgtPropType.IsEnum || srcPropType.IsEnum)
                {
                    return true;
                }
                if ((trgtPropType.IsArray || trgtPropType.IsSerializable) && (srcPropType.IsArray || srcPropType.IsSerializable))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the column value as it is, or null for DBNull.
        /// </summary>
        public static object GetValueFromColumn(object value)
        {
            if (Convert.IsDBNull(value))
                return null;

            return value;
        }

        private static string MakePascalCase(string inStr)
        {
            if (inStr.Length > 0)
            {
                // "id" in any case becomes "ID"; other names change only the first letter, so
                // "name" becomes "Name".
                if (inStr.ToUpper() == "ID")
                    return inStr.ToUpper();

                char first = char.ToUpper(inStr[0]);
                inStr = first + inStr.Substring(1);
            }
            return inStr;
        }

        private static string MakeCamelCase(string inStr)
        {
            // An empty string is returned unchanged; "Name" becomes "name".
            if (inStr.Length > 0)
            {
                char first = char.ToLower(inStr[0]);
                inStr = first + inStr.Substring(1);
            }
            return inStr;
        }
    }
}
