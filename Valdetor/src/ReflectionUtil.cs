/*
 * Reflection helpers that find fields, methods and types marked with a given attribute, plus
 * helpers for building delegates and for reaching non-public members. The field and method scans
 * read members with the caller's binding flags and wrap each hit in an AttributedFieldInfo or
 * AttributedMethodInfo entry, which can carry a host object so that later GetValue/SetValue calls
 * act on it. The assembly scans walk every type in every assembly, log a loader failure for one
 * assembly through App.Log, continue with the next assembly, and finally log a total count. The
 * non-public accessors look the member up on the object's runtime type and throw ArgumentException
 * when the name is not found.
 */
using System.Linq.Expressions; 
using System.Reflection;
using Valdetor;

public static class ReflectionUtil
{    public class AttributedFieldInfo<Tatt, Thost>
    {
        /// <summary>
        /// This is the instance that GetValue and SetValue act on. With a null host only static
        /// fields work, because FieldInfo throws for an instance field when given no target.
        /// </summary>
        public Thost hostObj { get; private set; }
        public Tatt Attribute { get; private set; }
        public FieldInfo FieldInfo { get; private set; }

        public AttributedFieldInfo(Tatt attrib, FieldInfo fInfo, Thost hostObj)
        {
            this.hostObj = hostObj;
            Attribute = attrib;
            FieldInfo = fInfo;
        }

        public Tvalue GetValue<Tvalue>()
        {
            // The cast only unboxes or casts references, so a value-type Tvalue must match the
            // stored type exactly: reading an int field as long throws InvalidCastException.
            return (Tvalue)FieldInfo.GetValue(hostObj); 
        }

        public void SetValue(object value)
        {
            FieldInfo.SetValue(hostObj, value); 
        }
    }

    /// <summary>
    /// A host-free variant returned by the Type-based field scan, for when only the attribute and
    /// the field metadata are needed.
    /// </summary>
    public class AttributedFieldInfo<Tatt>
    {
        public Tatt Attribute { get; private set; }
        public FieldInfo FieldInfo { get; private set; }

        public AttributedFieldInfo(Tatt attrib, FieldInfo fInfo)
        {
            Attribute = attrib;
            FieldInfo = fInfo;
        }
    }

    public class AttributedMethodInfo<Tatt, Thost>
    {
        /// <summary>
        /// This may be null, as with type-only scans or when the caller passes no host; callers
        /// invoking MethodInfo must then supply their own target.
        /// </summary>
        public Thost hostObj { get; private set; }
        public Tatt Attribute { get; private set; }
        public MethodInfo MethodInfo { get; private set; }

        public AttributedMethodInfo(Tatt attrib, MethodInfo mInfo, Thost hostObj)
        {
            this.hostObj = hostObj;
            Attribute = attrib;
            MethodInfo = mInfo;
        }
    }

    /// <summary>
    /// Contract for entries built by GetAttributedTypesInAssemblies&lt;Tatt, TInfo&gt;, which
    /// creates each one through a parameterless constructor and sets only Type and att; Attribute
    /// has just a getter, so its value is up to the implementer.
    /// </summary>
    public interface IAttributedTypeInfo<out Tatt> where Tatt : Attribute
    {
        public Type Type { get; set; }
        public Attribute att { get; set; }
        public Tatt Attribute { get; }
    }

    /// <summary>
    /// Searches the non-dynamic loaded assemblies in order and returns the first type whose
    /// FullName matches exactly and case-sensitively, or null if none does; nested types use '+',
    /// as in "Outer+Inner".
    /// </summary>
    public static Type FindType(string fullName)
    {
        return AppDomain.CurrentDomain.GetAssemblies()
        .Where(a => !a.IsDynamic)
        .SelectMany(a => a.GetTypes())
        .FirstOrDefault(t => t.FullName.Equals(fullName));
    }

    public static List<AttributedFieldInfo<Tatt, T>> GetAttributedFieldsInType<T, Tatt>(T hostObj, BindingFlags bindingFlags) where Tatt : Attribute where T : class
    {
        List<AttributedFieldInfo<Tatt, T>> ret = new List<AttributedFieldInfo<Tatt, T>>();

        // Iterate through all fields and retrieve the ones that have the AttribType attribute.
        var fields = hostObj.GetType().GetFields(bindingFlags);
        foreach (var f in fields)
        {
            // Only the first matching attribute is kept, so a field carrying several Tatt
            // instances still yields a single entry.
            var attribs = (Tatt[])f.GetCustomAttributes(typeof(Tatt), true);
            if (attribs != null && attribs.Length > 0)
            {
                var afInfo = new AttributedFieldInfo<Tatt, T>(attribs[0], f, hostObj);
                ret.Add(afInfo);
            }
        }

        return ret;
    }

    /// <summary>
    /// Fields are read from typeof(T) and every entry gets a null host, so fields declared only on
    /// a subclass are not found and instance fields cannot be read through these entries.
    /// </summary>
    public static List<AttributedFieldInfo<Tatt, T>> GetAttributedFieldsInType<T, Tatt>(BindingFlags bindingFlags) where Tatt : Attribute where T : class
    {
        List<AttributedFieldInfo<Tatt, T>> ret = new List<AttributedFieldInfo<Tatt, T>>();

        // Iterate through all fields and retrieve the ones that have the AttribType attribute.
        var fields = typeof(T).GetFields(bindingFlags);
        foreach (var f in fields)
        {
            var attribs = (Tatt[])f.GetCustomAttributes(typeof(Tatt), true);
            if (attribs != null && attribs.Length > 0)
            {
                var afInfo = new AttributedFieldInfo<Tatt, T>(attribs[0], f, null);
                ret.Add(afInfo);
            }
        }

        return ret;
    }

    /// <summary>
    /// Use this overload when the type is known only at runtime; its entries carry no host object.
    /// </summary>
    public static List<AttributedFieldInfo<Tatt>> GetAttributedFieldsInType<Tatt>(Type type, BindingFlags bindingFlags) where Tatt : Attribute
    {
        List<AttributedFieldInfo<Tatt>> ret = new List<AttributedFieldInfo<Tatt>>();

        // Iterate through all fields and retrieve the ones that have the AttribType attribute.
        var fields = type.GetFields(bindingFlags);
        foreach (var f in fields)
        {
            var attribs = (Tatt[])f.GetCustomAttributes(typeof(Tatt), true);
            if (attribs != null && attribs.Length > 0)
            {
                var afInfo = new AttributedFieldInfo<Tatt>(attribs[0], f);
                ret.Add(afInfo);
            }
        }

        return ret;
    }

    /// <summary>
    /// hostObj is stored in each entry.
    /// </summary>
    public static List<AttributedMethodInfo<Tatt, object>> GetAttributedMethodsInType<Tatt>(BindingFlags bindingFlags, Type objType, object hostObj = null) where Tatt : Attribute
    {
        List<AttributedMethodInfo<Tatt, object>> ret = new List<AttributedMethodInfo<Tatt, object>>();

        // Methods come from objType regardless of hostObj, so a host of some other type is stored
        // exactly as given.
        var methods = objType.GetMethods(bindingFlags);
        foreach (var m in methods)
        {
            // With inherit set to true, an override also matches through an attribute on the base
            // method when Tatt's usage allows inheritance.
            var attribs = (Tatt[])m.GetCustomAttributes(typeof(Tatt), true);
            if (attribs != null && attribs.Length > 0)
            {
                var afInfo = new AttributedMethodInfo<Tatt, object>(attribs[0], m, hostObj);
                ret.Add(afInfo);
            }
        }

        return ret;
    }

    /// <summary>
    /// T sets the host type of the result entries; hostObj is stored in each entry when it is a T.
    /// </summary>
    public static List<AttributedMethodInfo<Tatt, T>> GetAttributedMethodsInType<Tatt, T>(BindingFlags bindingFlags, Type objType, object hostObj = null) where Tatt : Attribute where T : class
    {
        List<AttributedMethodInfo<Tatt, T>> ret = new List<AttributedMethodInfo<Tatt, T>>();

        var methods = objType.GetMethods(bindingFlags);
        foreach (var m in methods)
        {
            var attribs = (Tatt[])m.GetCustomAttributes(typeof(Tatt), true);
            if (attribs != null && attribs.Length > 0)
            {
                // 'as T' turns a host that is not a T into null instead of throwing; for example,
                // a string host with T = List<int> yields entries whose hostObj is null.
                var afInfo = new AttributedMethodInfo<Tatt, T>(attribs[0], m, hostObj as T);
                ret.Add(afInfo);
            }
        }

        return ret;
    }

        /// <summary>
        /// Methods are read from typeof(T), not from the runtime type of hostObj, and hostObj is
        /// stored in each entry.
        /// </summary>
        public static List<AttributedMethodInfo<Tatt, T>> GetAttributedMethodsInType<T, Tatt>(BindingFlags bindingFlags, T hostObj = null) where Tatt : Attribute where T : class
    {
        List<AttributedMethodInfo<Tatt, T>> ret = new List<AttributedMethodInfo<Tatt, T>>();

        var methods = typeof(T).GetMethods(bindingFlags);
        foreach (var m in methods)
        {
            var attribs = (Tatt[])m.GetCustomAttributes(typeof(Tatt), true);
            if (attribs != null && attribs.Length > 0)
            {
                var afInfo = new AttributedMethodInfo<Tatt, T>(attribs[0], m, hostObj);
                ret.Add(afInfo);
            }
        }

        return ret;
    }

    /// <summary>
    /// Passes every assembly loaded in the current AppDomain, dynamic ones included, without the
    /// IsDynamic filter that FindType and GetAllSubclassesOf apply.
    /// </summary>
    public static List<TInfo> GetAttributedTypesInAssemblies<Tatt, TInfo>() where TInfo : IAttributedTypeInfo< Tatt>, new() where Tatt : Attribute
    {
        return GetAttributedTypesInAssemblies<Tatt, TInfo>(AppDomain.CurrentDomain.GetAssemblies());
    }

    public static List<TInfo> GetAttributedTypesInAssemblies<Tatt, TInfo>(params Assembly[] assemblies) where TInfo : IAttributedTypeInfo< Tatt>, new() where Tatt : Attribute
    {
        List<TInfo> ret = new List<TInfo>();

        // Each assembly gets its own try block, so a type-load failure only logs and skips that
        // assembly while later assemblies are still scanned.
        for (int i = 0; i < assemblies.Length; ++i)
        {
            try
            {
                var types = assemblies[i].GetTypes();
                for (int j = 0; j < types.Length; ++j)
                {
                    // inherit is true here, so a subclass matches through an attribute on its base
                    // class when the attribute is inheritable, and only atts[0] is recorded for
                    // each type.
                    var atts = types[j].GetCustomAttributes(typeof(Tatt), true);
                    if (atts.Length > 0)
                    {
                        var attribType = new TInfo();
                        attribType.Type = types[j];
                        attribType.att = (Attribute)atts[0];
                        ret.Add(attribType);
                    }
                }
            }
            catch (ReflectionTypeLoadException e)
            {
                // GetTypes threw before the loop began, so the failing assembly adds no entries;
                // its loader messages are joined one per line for the log.
                string exceptionMsg = string.Empty;

                foreach (Exception exception in e.LoaderExceptions)
                {
                    exceptionMsg += exception.Message + "\n";
                }

                App.Log.Error($"<b><color=red>[ReflectionUtil]: Failed to load types from {assemblies[i].FullName}.</color></b> Loader exceptions:\n{exceptionMsg}");
            }
        }

        App.Log.Info("ReflectionUtil: Found " + ret.Count.ToString() + " types with " + typeof(Tatt).Name +
        " attribute in " + assemblies.Length.ToString() + " assemblies.");

        return ret;
    }

    public static List<(Type, Tatt)> GetAttributedTypesInAssemblies<Tatt>() where Tatt : Attribute
    {
        return GetAttributedTypesInAssemblies<Tatt>(AppDomain.CurrentDomain.GetAssemblies());
    }

    public static List<(Type, Tatt)> GetAttributedTypesInAssemblies<Tatt>(params Assembly[] assemblies) where Tatt : Attribute
    {
        List<(Type, Tatt)> ret = new List<(Type, Tatt)>();
        
        // This honours Tatt's own AttributeUsage.Inherited flag, and falls back to true when Tatt
        // declares none. With Inherited = false, subclasses of a marked class are not reported.
        AttributeUsageAttribute usage = typeof(Tatt).GetCustomAttributes<AttributeUsageAttribute>().FirstOrDefault();
        bool useInherit = usage?.Inherited ?? true;

        for (int i = 0; i < assemblies.Length; ++i)
        {
            try
            {
                var types = assemblies[i].GetTypes();
                for (int j = 0; j < types.Length; ++j)
                {
                    var atts = types[j].GetCustomAttributes(typeof(Tatt), useInherit);
                    if (atts.Length > 0)
                    {
                        // Every instance becomes its own tuple, so an AllowMultiple attribute
                        // applied three times to one type adds three entries, unlike the TInfo
                        // overload, which keeps only the first.
                        for (int k = 0; k < atts.Length; ++k)
                        {
                            ret.Add((types[j], (Tatt)atts[k]));
                        }
                    }
                }
            }
            catch (ReflectionTypeLoadException e)
            {
                string exceptionMsg = string.Empty;

                foreach (Exception exception in e.LoaderExceptions)
                {
                    exceptionMsg += exception.Message + "\n";
                }

                App.Log.Error($"<b><color=red>[ReflectionUtil]: Failed to load types from {assemblies[i].FullName}.</color></b> Loader exceptions:\n{exceptionMsg}");
            }
        }

        // The logged count is of (type, attribute) pairs, not of distinct types.
        App.Log.Info("ReflectionUtil: Found " + ret.Count.ToString() + " types with " + typeof(Tatt).Name +
        " attribute in " + assemblies.Length.ToString() + " assemblies.");

        return ret;
    }

    /// <summary>
    /// Builds a strongly typed Action or Func that matches the method's signature; for example, int
    /// Add(int, int) becomes Func&lt;int, int, int&gt; and void Log(string) becomes
    /// Action&lt;string&gt;.
    /// </summary>
    public static Delegate CreateDelegate(this MethodInfo methodInfo, object target)
    {
        bool isAction = methodInfo.ReturnType.Equals((typeof(void)));
        var types = methodInfo.GetParameters().Select(p => p.ParameterType);

        Func<Type[], Type> getType;
        if (isAction)
        {
            getType = Expression.GetActionType;
        }
        else
        {
            getType = Expression.GetFuncType;
            // Func takes the return type as its last type argument, so it is appended after the
            // parameter types.
            types = types.Concat(new[] { methodInfo.ReturnType });
        }

        if (methodInfo.IsStatic)
        {
            // A static method binds without a target, so target is ignored in this case.
            return Delegate.CreateDelegate(getType(types.ToArray()), methodInfo);
        }

        // An instance method is bound by name on target's runtime type, with the delegate type
        // selecting the overload; binding fails with ArgumentException when no method there fits
        // that name and signature.
        return Delegate.CreateDelegate(getType(types.ToArray()), target, methodInfo.Name);
    }

    /// <summary>
    /// The NonPublic | Instance lookup on the runtime type misses private fields declared in base
    /// classes, so naming one of those throws ArgumentException.
    /// </summary>
    public static T GetNonPublicFieldValue<T>(object obj, string fieldName)
    {
        Type type = obj.GetType();
        FieldInfo fieldInfo = type.GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance);

        if (fieldInfo == null)
        {
            throw new ArgumentException($"Field '{fieldName}' not found in type '{type.FullName}'.");
        }

        return (T)fieldInfo.GetValue(obj);
    }

    public static void SetNonPublicFieldValue<T>(object obj, string fieldName, T value)
    {
        Type type = obj.GetType();
        FieldInfo fieldInfo = type.GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance);

        if (fieldInfo == null)
        {
            throw new ArgumentException($"Field '{fieldName}' not found in type '{type.FullName}'.");
        }

        // SetValue performs no conversion: value must be assignable to the field type, or
        // FieldInfo throws ArgumentException.
        fieldInfo.SetValue(obj, value);
    }

    // Invokes a non-public instance method.
    public static void InvokeNonPublicMethod(object obj, string methodName, params object[] args)
    {
        Type type = obj.GetType();
        // Lookup by name alone throws AmbiguousMatchException when several non-public overloads
        // share methodName, before the null check is reached.
        MethodInfo methodInfo = type.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);

        if (methodInfo == null)
        {
            throw new ArgumentException($"Method '{methodName}' not found in type '{type.FullName}'.");
        }

        // Invoke throws TargetParameterCountException when args has the wrong length, and any
        // exception raised inside the method arrives wrapped in TargetInvocationException.
        methodInfo.Invoke(obj, args);
    }

    // Invokes a non-public instance method and returns its result.
    public static T InvokeNonPublicMethod<T>(object obj, string methodName, params object[] args)
    {
        Type type = obj.GetType();
        MethodInfo methodInfo = type.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance);

        if (methodInfo == null)
        {
            throw new ArgumentException($"Method '{methodName}' not found in type '{type.FullName}'.");
        }

        // Invoke returns null for a void method, and a value-type result comes back boxed and is
        // unboxed by the cast, so T must match that type exactly.
        return (T)methodInfo.Invoke(obj, args);
    }

    /// <summary>
    /// Retrieve all non-abstract, non-interface subclasses of a type provided as a generic type parameter in any assembly.
    /// </summary>
    public static IEnumerable<Type> GetAllSubclassesOf<T>()
    {
        Type baseType = typeof(T);

        return AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic)        // Not all AppDomain assemblies support reflection.
            .SelectMany(a => a.GetTypes())
            .Where(t => t.IsClass && !t.IsAbstract && t.IsSubclassOf(baseType));
    }
}
