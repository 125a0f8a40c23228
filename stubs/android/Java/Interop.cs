// Stand-in for Java.Interop.TypeManager of the Xamarin.Android runtime: the Java class name to
// managed type lookup. When it starts (and for assemblies loaded later) it runs each assembly's
// Java.Interop.__TypeRegistrations.RegisterPackages, as the runtime does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly object gate = new object();
        static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>>();
        static readonly HashSet<Assembly> started = new HashSet<Assembly>();

        static TypeManager()
        {
            // The runtime's own peers (java/lang/Object, Throwable, ...), found by their Register attribute.
            var own = typeof(TypeManager).Assembly.GetTypes()
                .SelectMany(t => t.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().Select(r => new { r.Name, t }))
                .Where(x => x.Name.StartsWith("java/lang/", StringComparison.Ordinal))
                .ToDictionary(x => x.Name, x => x.t);
            RegisterPackages(new[] { "java/lang" }, new Converter<string, Type>[] { n => own.TryGetValue(n, out var t) ? t : null });
        }

        /// <summary>Package i (JNI form, e.g. "com/a/b") is looked up through lookups[i].</summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            if (packages.Length != lookups.Length) throw new ArgumentException("packages and lookups differ in length");
            lock (gate)
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages.Add(new KeyValuePair<string, Converter<string, Type>>(packages[i], lookups[i]));
        }

        /// <summary>
        /// Linear scan of "javaName:managedName" entries; the managed name of the entry for javaType,
        /// with nested names written A/B given as A+B for Type.GetType. Null when there is none.
        /// </summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            string prefix = javaType + ":";
            foreach (string m in mappings)
                if (m.StartsWith(prefix, StringComparison.Ordinal))
                    return m.Substring(prefix.Length).Replace('/', '+');
            return null;
        }

        /// <summary>The managed type bound to a Java class name (JNI form, nested classes with '$'), or null.</summary>
        public static Type GetJavaToManagedType(string class_name)
        {
            lock (gate)
            {
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                    if (!a.IsDynamic && started.Add(a))
                        a.GetType("Java.Interop.__TypeRegistrations", false)
                            ?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                            ?.Invoke(null, null);
                int slash = class_name.LastIndexOf('/');
                string package = slash < 0 ? "" : class_name.Substring(0, slash);
                foreach (var p in packages.ToList())
                    if (p.Key == package && p.Value(class_name) is Type t)
                        return t;
                return null;
            }
        }
    }
}
