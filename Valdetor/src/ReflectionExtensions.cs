/*
 * Extension methods on FieldInfo that check whether a field's declared type is a generic list. The
 * first generic argument of that type comes back through the out parameter, which is left null
 * whenever the check fails.
 */
using System.Collections.Concurrent;
using System.Reflection;

public static class ReflectionExtensions
{

        public static bool IsList(this FieldInfo field, out Type elementType)
    {
        var ft = field.FieldType;
        elementType = null;

        if (!ft.IsGenericType)
            return false;

        // Only the exact List<T> definition matches, so a derived list class or any other IList<T>
        // implementation returns false here.
        if (ft.GetGenericTypeDefinition() == typeof(List<>))
        {
            elementType = ft.GetGenericArguments()[0];
            return true;
        }

        return false;
    }

    public static bool IsIList(this FieldInfo field, out Type elementType)
    {
        var ft = field.FieldType;
        elementType = null;

        if (!ft.IsGenericType)
            return false;

        // This also accepts IList<T> itself and generic types that implement it, but elementType
        // is still read from the field type's own first generic argument.
        if (ft.GetGenericTypeDefinition() == typeof(List<>) ||
            ft.GetGenericTypeDefinition() == typeof(IList<>) ||
            ft.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)))
        {
            elementType = ft.GetGenericArguments()[0];
            return true;
        }

        return false;
    }
}
