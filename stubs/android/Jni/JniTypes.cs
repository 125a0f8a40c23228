// Stand-in for the JNI support types of the Xamarin.Android runtime (Android.Runtime):
// JniHandleOwnership, JValue, IJavaObject, RegisterAttribute, JNINativeWrapper.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    /// <summary>What a callee does with a reference it is given.</summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    /// <summary>A managed object bound to a Java object.</summary>
    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    /// <summary>One JNI argument: an int or a reference, read by the callee as its signature says.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] int i;
        [FieldOffset(0)] IntPtr l;

        public JValue(int value) { l = IntPtr.Zero; i = value; }
        public JValue(IntPtr value) { i = 0; l = value; }
        public JValue(IJavaObject value) { i = 0; l = value == null ? IntPtr.Zero : value.Handle; }

        internal int Int => i;
        internal IntPtr Ref => l;
    }

    /// <summary>Ties a managed type or member to its Java name (and, for methods, JNI signature and connector).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Makes the delegate Java calls back into. Here Java and managed code share one process and
        /// exceptions already flow both ways, so the delegate is used as it is.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
