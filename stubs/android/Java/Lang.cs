// Stand-in for the Java.Lang peer types of the Xamarin.Android runtime: Object, Enum, Throwable,
// Exception. A wrapper holds its own reference to a Java object on the in-memory Java side.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;
using JavaSide;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject
    {
        static IntPtr class_handle;
        IntPtr handle;

        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle => handle;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { handle = JNIEnv.Own(value, transfer); }

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Object", ref class_handle);
        protected virtual Type ThresholdType => typeof(Object);

        /// <summary>Same Java object (Java's default equals, and identity for enum constants).</summary>
        public override bool Equals(object obj) => obj is IJavaObject o && ReferenceEquals(Vm.Deref(Handle), Vm.Deref(o.Handle));
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(Vm.Deref(Handle));

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T)GetObject(handle, transfer, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        /// <summary>
        /// The managed wrapper of a Java object: the type the registered packages give for its Java
        /// class (or the nearest superclass) when that fits the requested type, else the requested
        /// type; made through its (IntPtr, JniHandleOwnership) constructor. A Java object that is
        /// not an instance of the requested type's Java class is an invalid cast.
        /// </summary>
        internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            JavaClass cls = Vm.ClassOf(Vm.Deref(handle));
            Type found = null;
            for (var c = cls; c != null && found == null; c = c.Super)
            {
                found = global::Java.Interop.TypeManager.GetJavaToManagedType(c.Name);
                if (found != null && !type.IsAssignableFrom(found)) found = null;
            }
            var reg = type.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().FirstOrDefault();
            if (found == null && reg != null && !type.IsInterface && !cls.IsSubclassOf(reg.Name))
                throw new InvalidCastException("Java object of class " + cls.Name + " is not a " + reg.Name);
            var ctor = (found ?? type).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                ?? throw new InvalidCastException("no wrapper type for Java class " + cls.Name + " as " + type);
            return (IJavaObject)ctor.Invoke(new object[] { handle, transfer });
        }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>A Java throwable, thrown and caught as a managed exception; Message is Java's getMessage().</summary>
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        static IntPtr class_handle;
        IntPtr handle;

        public Throwable(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle => handle;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { handle = JNIEnv.Own(value, transfer); }

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Throwable", ref class_handle);
        protected virtual Type ThresholdType => typeof(Throwable);

        public override string Message
        {
            get
            {
                IntPtr getMessage = JNIEnv.GetMethodID(JNIEnv.FindClass("java/lang/Throwable", ref class_handle), "getMessage", "()Ljava/lang/String;");
                return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, getMessage), JniHandleOwnership.TransferLocalRef);
            }
        }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
