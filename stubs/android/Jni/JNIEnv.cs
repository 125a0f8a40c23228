// Stand-in for Android.Runtime.JNIEnv of the Xamarin.Android runtime: the JNI calls the bindings
// make, done on the in-memory Java side (JavaSide.Vm). A Java throw comes out as its managed wrapper.
using System;
using System.Linq;
using JavaSide;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        /// <summary>Runs a JNI call; a throw on the Java side reaches the caller as the throwable's managed wrapper.</summary>
        static T Java<T>(Func<T> call)
        {
            try { return call(); }
            catch (JavaThrow t)
            {
                throw (Exception)global::Java.Lang.Object.GetObject(Vm.NewRef(t.Throwable), JniHandleOwnership.TransferLocalRef, typeof(global::Java.Lang.Throwable));
            }
        }

        static JavaClass Class(IntPtr jclass) => (JavaClass)Vm.Deref(jclass);
        static JavaObject Instance(IntPtr jobject) => (JavaObject)Vm.Deref(jobject);

        /// <summary>The reference a wrapper keeps: its own global reference, releasing a transferred local one.</summary>
        internal static IntPtr Own(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero || transfer == JniHandleOwnership.TransferGlobalRef) return handle;
            IntPtr global = Vm.NewRef(Vm.Deref(handle));
            if (transfer == JniHandleOwnership.TransferLocalRef) Vm.DeleteRef(handle);
            return global;
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = Java(() => Vm.NewRef(Vm.FindClass(classname)));
            return cachedJniClassHandle;
        }

        static IntPtr FieldId(IntPtr jclass, string name, string sig, bool isStatic) =>
            Java(() => Vm.IdOf(Class(jclass).FindField(name, sig, isStatic) ?? throw Vm.Throw("java/lang/NoSuchFieldError", name + " " + sig)));
        static IntPtr MethodId(IntPtr jclass, string name, string sig, bool isStatic) =>
            Java(() => Vm.IdOf(Class(jclass).FindMethod(name, sig, isStatic) ?? throw Vm.Throw("java/lang/NoSuchMethodError", name + sig)));

        public static IntPtr GetFieldID(IntPtr jclass, string name, string sig) => FieldId(jclass, name, sig, false);
        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => FieldId(jclass, name, sig, true);
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => MethodId(kls, name, signature, false);
        public static IntPtr GetStaticMethodID(IntPtr jclass, string jmethod, string jniSignature) => MethodId(jclass, jmethod, jniSignature, true);

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => Vm.NewRef(Instance(jobject).Values[Vm.Member<JavaField>(jfieldID)]);
        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => (int)Instance(jobject).Values[Vm.Member<JavaField>(jfieldID)];
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => Vm.NewRef(Vm.Member<JavaField>(jfieldID).StaticValue);
        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) => Instance(jobject).Values[Vm.Member<JavaField>(jfieldID)] = val;
        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) => Instance(jobject).Values[Vm.Member<JavaField>(jfieldID)] = Vm.Deref(val);

        public static IntPtr NewString(string text) => Vm.NewRef(text);

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = (string)Vm.Deref(value);
            if (transfer == JniHandleOwnership.TransferLocalRef) Vm.DeleteRef(value);
            return s;
        }

        public static void DeleteLocalRef(IntPtr jobject) => Vm.DeleteRef(jobject);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : Vm.NewRef(Vm.Deref(value.Handle));

        /// <summary>A Java array of objects as a managed array of their wrappers.</summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            // Only object arrays are read here, whereas Xamarin.Android's GetArray also converts
            // arrays of primitive values.
            var items = (object[])Vm.Deref(array_ptr);
            var result = Array.CreateInstance(element_type, items.Length);
            for (int i = 0; i < items.Length; i++)
                result.SetValue(global::Java.Lang.Object.GetObject(Vm.NewRef(items[i]), JniHandleOwnership.TransferLocalRef, element_type), i);
            if (transfer == JniHandleOwnership.TransferLocalRef) Vm.DeleteRef(array_ptr);
            return result;
        }

        /// <summary>Runs the method on the Java side, its arguments read as its signature says.</summary>
        static object Invoke(JavaMethod method, IntPtr jobject, JValue[] parms)
        {
            var types = method.Parameters();
            var args = new object[types.Count];
            for (int i = 0; i < args.Length; i++)
                args[i] = types[i] == "I" ? parms[i].Int : types[i].StartsWith("L") || types[i].StartsWith("[") ? Vm.Deref(parms[i].Ref) : throw new NotSupportedException("JNI argument type " + types[i]);
            return Java(() => method.Body(method.IsStatic ? null : Instance(jobject), args));
        }

        /// <summary>Virtual dispatch: the method of that name and signature in the object's own class.</summary>
        static JavaMethod Virtual(IntPtr jobject, IntPtr jmethod)
        {
            var m = Vm.Member<JavaMethod>(jmethod);
            return Instance(jobject).Class.FindMethod(m.Name, m.Signature, false);
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Vm.NewRef(Invoke(Virtual(jobject, jmethod), jobject, parms));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (int)Invoke(Virtual(jobject, jmethod), jobject, parms);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Vm.NewRef(Invoke(Vm.Member<JavaMethod>(jmethod), jobject, parms));
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (int)Invoke(Vm.Member<JavaMethod>(jmethod), jobject, parms);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Vm.NewRef(Invoke(Vm.Member<JavaMethod>(jmethod), IntPtr.Zero, parms));

        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            var args = new JValue[Vm.Member<JavaMethod>(jmethod).Parameters().Count];
            for (int i = 0; i < args.Length; i++) args[i] = parms[i];
            return CallStaticObjectMethod(jclass, jmethod, args);
        }

        /// <summary>First half of a constructor call: allocates the object (fields at their defaults).</summary>
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => Vm.NewRef(Class(jclass).Alloc());

        /// <summary>For a managed subclass: allocates an object of the Java class of its nearest registered type.</summary>
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            // This stub allocates the Java class of the nearest base type that has a Register
            // attribute. Xamarin.Android instead creates an instance of the Java wrapper class
            // generated for the managed subclass itself.
            for (; ; type = type.BaseType)
            {
                var reg = type.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().FirstOrDefault();
                if (reg != null) return Java(() => Vm.NewRef(Vm.FindClass(reg.Name).Alloc()));
            }
        }

        /// <summary>Second half: runs the Java constructor on the allocated object.</summary>
        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) =>
            Invoke(Vm.Member<JavaMethod>(constructorId), instance, constructorParameters);

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) =>
            Invoke(Java(() => Instance(instance).Class.FindMethod("<init>", jniCtorSignature, false) ?? throw Vm.Throw("java/lang/NoSuchMethodError", "<init>" + jniCtorSignature)), instance, constructorParameters);
    }
}
