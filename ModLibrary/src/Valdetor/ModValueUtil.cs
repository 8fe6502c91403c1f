/*
 * Uses reflection to pass OnDataLoad from a host to each non-null IModValue it holds, either
 * directly in a field or as an element of an array or list field. Only this one level is walked
 * here. Whether deeper values load depends on each child's own OnDataLoad.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ModLibrary.Valdetor;

public static class ModValueUtil
{
    /// <summary>
    /// Iterate over all NESTED input class fields and call OnDataLoad
    /// </summary>
    public static void RecurseOnDataLoad(IModValue host, Mod mod)
    {
        // GetFields on the runtime type does not return private fields declared in base classes,
        // so those are not visited.
        foreach (var field in host.GetType().GetFields(System.Reflection.BindingFlags.Instance
            | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.NonPublic
            | System.Reflection.BindingFlags.FlattenHierarchy))
        {

            // Matching uses the declared field type, so a field typed as object that holds an
            // IModValue is not visited.
            if (field.FieldType.GetInterfaces().Contains(typeof(IModValue)))
            {
                var value = (IModValue)field.GetValue(host);
                value?.OnDataLoad(mod);
            }

            // Handle arrays
            else if (field.FieldType.IsArray)
            {
                Type elementType = field.FieldType.GetElementType();
                var value = (Array)field.GetValue(host);

                // The element type is checked once for the whole array. Null elements, and
                // elements that fail the cast, are skipped one by one.
                if (value != null && elementType != null && elementType.GetInterfaces().Contains(typeof(IModValue)))
                {
                    foreach (var element in value)
                    {
                        var modValue = element as IModValue;
                        modValue?.OnDataLoad(mod);
                    }
                }
            }
            // Handle Lists
            else if (field.IsList(out Type elementType2))
            {
                var value = (IList)field.GetValue(host);
                // This uses the same filter as arrays, with the element type taken from IsList.
                // Null lists are skipped.
                if (value != null && elementType2 != null && elementType2.GetInterfaces().Contains(typeof(IModValue)))
                {
                    foreach (var element in value)
                    {
                        var modValue = element as IModValue;
                        modValue?.OnDataLoad(mod);
                    }
                }
            }
            
        }
    }

}
