// Stand-in for the Java VM that the Xamarin.Android runtime talks to through JNI: a small
// in-memory Java side with classes (fields, methods as delegates, superclasses), objects,
// strings, arrays, enum constants, handles to them, and Java throws.
using System;
using System.Collections.Generic;
using System.Linq;

namespace JavaSide
{
    /// <summary>A Java-side throw: carries the Java throwable object until JNIEnv turns it into its managed wrapper.</summary>
    public sealed class JavaThrow : Exception
    {
        public readonly JavaObject Throwable;
        public JavaThrow(JavaObject throwable) : base(throwable.Class.Name + ": " + throwable["detailMessage"]) { Throwable = throwable; }
    }

    public sealed class JavaField
    {
        public readonly JavaClass Owner; public readonly string Name, Signature; public readonly bool IsStatic;
        internal object StaticValue;
        internal JavaField(JavaClass owner, string name, string sig, bool isStatic) { Owner = owner; Name = name; Signature = sig; IsStatic = isStatic; }
        internal object Default => Signature == "I" ? (object)0 : null;
    }

    public sealed class JavaMethod
    {
        public readonly JavaClass Owner; public readonly string Name, Signature; public readonly bool IsStatic;
        internal readonly Func<JavaObject, object[], object> Body;
        internal JavaMethod(JavaClass owner, string name, string sig, bool isStatic, Func<JavaObject, object[], object> body)
        { Owner = owner; Name = name; Signature = sig; IsStatic = isStatic; Body = body; }

        /// <summary>The parameter types of the signature, e.g. "(ILa/B;)V" gives "I", "La/B;".</summary>
        internal List<string> Parameters()
        {
            var list = new List<string>();
            for (int i = 1; Signature[i] != ')';)
            {
                int start = i;
                while (Signature[i] == '[') i++;
                i = Signature[i] == 'L' ? Signature.IndexOf(';', i) + 1 : i + 1;
                list.Add(Signature.Substring(start, i - start));
            }
            return list;
        }
    }

    public sealed class JavaClass
    {
        public readonly string Name;
        public readonly JavaClass Super;
        readonly List<JavaField> fields = new List<JavaField>();
        readonly List<JavaMethod> methods = new List<JavaMethod>();
        internal JavaClass(string name, JavaClass super) { Name = name; Super = super; }

        public JavaClass Field(string name, string sig) { fields.Add(new JavaField(this, name, sig, false)); return this; }
        public JavaClass StaticField(string name, string sig, object value) { fields.Add(new JavaField(this, name, sig, true) { StaticValue = value }); return this; }
        public JavaClass Method(string name, string sig, Func<JavaObject, object[], object> body) { methods.Add(new JavaMethod(this, name, sig, false, body)); return this; }
        public JavaClass StaticMethod(string name, string sig, Func<object[], object> body) { methods.Add(new JavaMethod(this, name, sig, true, (_, a) => body(a))); return this; }

        /// <summary>The value of a static field of this class, e.g. an enum constant.</summary>
        public object Static(string name) => fields.First(f => f.IsStatic && f.Name == name).StaticValue;

        public bool IsSubclassOf(string name) => Name == name || (Super != null && Super.IsSubclassOf(name));

        /// <summary>Exact name and signature, in this class or a superclass, as JNI looks members up.</summary>
        internal JavaField FindField(string name, string sig, bool isStatic) =>
            fields.FirstOrDefault(f => f.Name == name && f.Signature == sig && f.IsStatic == isStatic) ?? Super?.FindField(name, sig, isStatic);
        internal JavaMethod FindMethod(string name, string sig, bool isStatic) =>
            methods.FirstOrDefault(m => m.Name == name && m.Signature == sig && m.IsStatic == isStatic) ?? (name == "<init>" ? null : Super?.FindMethod(name, sig, isStatic));
        internal IEnumerable<JavaField> InstanceFields() => (Super?.InstanceFields() ?? Enumerable.Empty<JavaField>()).Concat(fields.Where(f => !f.IsStatic));

        /// <summary>A new instance with every field at its default, as the VM allocates it (no constructor run).</summary>
        public JavaObject Alloc() => new JavaObject(this);
    }

    public sealed class JavaObject
    {
        public readonly JavaClass Class;
        internal readonly Dictionary<JavaField, object> Values = new Dictionary<JavaField, object>();
        internal JavaObject(JavaClass cls) { Class = cls; foreach (var f in cls.InstanceFields()) Values[f] = f.Default; }

        /// <summary>The instance field of that name (the most derived one).</summary>
        public object this[string name]
        {
            get { return Values[Lookup(name)]; }
            set { Values[Lookup(name)] = value; }
        }
        JavaField Lookup(string name) => Values.Keys.Last(f => f.Name == name);
    }

    /// <summary>The VM: loaded classes, handles (local and global references share one table) and member ids.</summary>
    public static class Vm
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass>();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly List<object> members = new List<object>();
        static long next = 0x1000;

        static Vm()
        {
            Define("java/lang/Object", null);
            Define("java/lang/String");
            Define("java/lang/Enum").Field("name", "Ljava/lang/String;").Field("ordinal", "I");
            Define("java/lang/Throwable").Field("detailMessage", "Ljava/lang/String;")
                .Method("getMessage", "()Ljava/lang/String;", (self, a) => self["detailMessage"]);
            Define("java/lang/Exception", "java/lang/Throwable");
            Define("java/lang/RuntimeException", "java/lang/Exception");
            Define("java/lang/IllegalArgumentException", "java/lang/RuntimeException");
            Define("java/lang/Error", "java/lang/Throwable");
            Define("java/lang/NoClassDefFoundError", "java/lang/Error");
            Define("java/lang/NoSuchFieldError", "java/lang/Error");
            Define("java/lang/NoSuchMethodError", "java/lang/Error");
        }

        public static JavaClass Define(string name, string super = "java/lang/Object")
        {
            lock (gate)
            {
                var cls = new JavaClass(name, super == null ? null : classes[super]);
                classes[name] = cls;
                return cls;
            }
        }

        /// <summary>
        /// A Java enum: one static field per constant (in that order), values() giving a fresh array
        /// and valueOf(String) matching the name exactly.
        /// </summary>
        public static JavaClass DefineEnum(string name, params string[] constants)
        {
            var cls = Define(name, "java/lang/Enum");
            var all = new object[constants.Length];
            for (int i = 0; i < constants.Length; i++)
            {
                var c = cls.Alloc();
                c["name"] = constants[i];
                c["ordinal"] = i;
                all[i] = c;
                cls.StaticField(constants[i], "L" + name + ";", c);
            }
            cls.StaticMethod("values", "()[L" + name + ";", a => all.Clone());
            cls.StaticMethod("valueOf", "(Ljava/lang/String;)L" + name + ";", a =>
                all.FirstOrDefault(c => (string)((JavaObject)c)["name"] == (string)a[0])
                ?? throw Throw("java/lang/IllegalArgumentException", "No enum constant " + name.Replace('/', '.') + "." + a[0]));
            return cls;
        }

        public static JavaClass FindClass(string name)
        {
            lock (gate)
                if (classes.TryGetValue(name, out var cls)) return cls;
            throw Throw("java/lang/NoClassDefFoundError", name);
        }

        /// <summary>A Java throwable of that class with its message, ready to be thrown on the Java side.</summary>
        public static JavaThrow Throw(string throwableClass, string message)
        {
            var t = FindClass(throwableClass).Alloc();
            t["detailMessage"] = message;
            return new JavaThrow(t);
        }

        public static JavaClass ClassOf(object o) =>
            o is JavaObject j ? j.Class : FindClass(o is string ? "java/lang/String" : "java/lang/Object");

        /// <summary>A new reference to a Java value (JavaObject, string, object[] array or JavaClass); null gives 0.</summary>
        public static IntPtr NewRef(object o)
        {
            if (o == null) return IntPtr.Zero;
            lock (gate)
            {
                var h = new IntPtr(next++);
                refs[h] = o;
                return h;
            }
        }

        public static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (gate)
                return refs.TryGetValue(handle, out var o) ? o : throw new ArgumentException("JNI: invalid or deleted reference 0x" + handle.ToString("x"));
        }

        public static void DeleteRef(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return;
            lock (gate)
                if (!refs.Remove(handle)) throw new ArgumentException("JNI: reference 0x" + handle.ToString("x") + " deleted twice or never made");
        }

        internal static IntPtr IdOf(object member)
        {
            lock (gate)
            {
                int i = members.IndexOf(member);
                if (i < 0) { members.Add(member); i = members.Count - 1; }
                return new IntPtr(i + 1);
            }
        }

        internal static T Member<T>(IntPtr id) where T : class
        {
            lock (gate)
                return id.ToInt64() > 0 && id.ToInt64() <= members.Count ? members[(int)id - 1] as T ?? throw new ArgumentException("JNI: wrong kind of member id") : throw new ArgumentException("JNI: unknown member id");
        }
    }
}
