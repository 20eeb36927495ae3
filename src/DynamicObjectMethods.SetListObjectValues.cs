namespace ApplicationSettingsManager
{
    #region - Embedded Usings -

    using System;
    using System.Linq;
    using System.Reflection;

    #endregion - Embedded Usings -

    public static partial class DynamicObjectMethods
    {


        /// <summary>
        /// Builds a fresh array or list matching trgtPropInfo's type, with one new element per item
        /// of sourceList. An enum element is parsed from the item's name; otherwise mType 1 fills each
        /// element toward the service side and any other value fills it from the service side.
        /// </summary>
        public static object SetListObjectValues(PropertyInfo trgtPropInfo, dynamic sourceList, int mType)
        {
            dynamic newValueObject;

            dynamic newListObject = trgtPropInfo.PropertyType;

            if (newListObject.IsArray)
            {
                dynamic trgtElemType = newListObject.GetElementType();
                // The array is sized from the source's ICollection count, which arrays and lists both give.
                dynamic newListTrgtObject = Array.CreateInstance(trgtElemType, ((System.Collections.ICollection)sourceList).Count);
                int i = 0;
                foreach (dynamic obj in sourceList)
                {
                    dynamic trgtObject = Activator.CreateInstance(trgtElemType);
                    // A skipped element leaves its slot at the type's default, and i is not
                    // advanced, so trailing slots stay unfilled.
                    if (trgtObject == null)
                        continue;
                    if (trgtObject is Enum)
                        trgtObject = Enum.Parse(trgtElemType, obj.ToString());
                    else if (mType == 1)
                        trgtObject = DynamicObjectMethods.SetServiceTargetPropertyValues(trgtObject, obj);
                    else
                        trgtObject = DynamicObjectMethods.GetServiceSourcePropertyValues(trgtObject, obj);
                    newListTrgtObject[i] = trgtObject;
                    i = i + 1;
                }

                newValueObject = newListTrgtObject;
            }
            else
            {
                newListObject = Activator.CreateInstance(trgtPropInfo.PropertyType);
                // The element type comes from the list's "Item" indexer, so the target type needs
                // a public indexer.
                dynamic trgtListTypeArg = newListObject.GetType()
                                                       .GetProperty("Item").PropertyType;
                foreach (dynamic item in sourceList)
                {
                    dynamic trgtObject = Activator.CreateInstance(trgtListTypeArg);
                    if (trgtObject == null)
                        continue;

                    if (trgtObject is Enum)
                        trgtObject = Enum.Parse(trgtListTypeArg, item.ToString());
                    else if (mType == 1)
                        trgtObject = DynamicObjectMethods.SetServiceTargetPropertyValues(trgtObject, item);
                    else
                        trgtObject = DynamicObjectMethods.GetServiceSourcePropertyValues(trgtObject, item);
                    newListObject.Add(trgtObject);
                }

                newValueObject = newListObject;
            }
            return newValueObject;
        }
    }
}
