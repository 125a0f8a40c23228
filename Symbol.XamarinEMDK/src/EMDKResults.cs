/*
 * Exposes a Java result object and its two nested Java enums to managed code through JNI, so
 * callers can read a status code, an extended status code, two messages, an XML status document
 * and two feature counts. Most members follow one path: get the class through class_ref, look up
 * and cache a field or method ID on first use, make the JNI call, then wrap the returned local
 * reference with GetObject, which takes ownership of it. The nested enum types expose each Java
 * constant as a static property, plus ValueOf and Values. The outer type's StatusCode and
 * ExtendedStatusCode read and write instance fields that hold those constants. Each virtual getter
 * has a static n_ callback and a handler factory, both named in its Register attribute, so a
 * managed subclass can override the getter when Java calls in.
 */
using System;
using Android.Runtime;



namespace Symbol.XamarinEMDK
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']"
	[global::Android.Runtime.Register ("com/symbol/emdk/EMDKResults", DoNotGenerateAcw=true)]
	public class EMDKResults : global::Java.Lang.Object
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']"
		[global::Android.Runtime.Register ("com/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE", DoNotGenerateAcw=true)]
		public sealed class EXTENDED_STATUS_CODE : global::Java.Lang.Enum
		{

			/// <summary>
			/// Each constant of this nested enum has its own static field-ID slot. The slot starts
			/// as IntPtr.Zero and is filled by GetStaticFieldID the first time the matching
			/// property is read. Later reads reuse it, because a JNI field ID stays valid while its
			/// class is loaded.
			/// </summary>
			static IntPtr ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED']"
			[Register ("ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE ActivitySelectionMergingNotSupported {
				get {
					// Because of this check, the lookup by name and type signature runs only once.
					// The signature names the enum type itself, because a Java enum constant is a
					// static field of its own enum class.
					if (ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					// GetStaticObjectField returns a new local reference to the constant. It must
					// be released or handed on, and the next line hands it on.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ACTIVITY_SELECTION_MERGING_NOT_SUPPORTED_jfieldId);
					// TransferLocalRef makes GetObject own the local reference and release it
					// after wrapping. Without this, calling the getter in a loop would fill the
					// JNI local reference table.
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This uses the same lazy-cache pattern as above. Adding a constant means adding both
			/// a slot and a property, and the Java name must be identical in the string literal and
			/// in the Register attribute.
			/// </summary>
			static IntPtr APP_NOT_ALLOWED_TO_SUBMIT_XML_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='APP_NOT_ALLOWED_TO_SUBMIT_XML']"
			[Register ("APP_NOT_ALLOWED_TO_SUBMIT_XML")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE AppNotAllowedToSubmitXml {
				get {
					if (APP_NOT_ALLOWED_TO_SUBMIT_XML_jfieldId == IntPtr.Zero)
						APP_NOT_ALLOWED_TO_SUBMIT_XML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_NOT_ALLOWED_TO_SUBMIT_XML", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, APP_NOT_ALLOWED_TO_SUBMIT_XML_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// JNI lookups match names exactly, so the string passed to GetStaticFieldID must keep
			/// the Java spelling even where the managed property name is spelled differently. If
			/// the string is changed, the lookup fails on the first read of this property.
			/// </summary>
			static IntPtr DEPENDACY_COMPONENT_FAILURE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='DEPENDACY_COMPONENT_FAILURE']"
			[Register ("DEPENDACY_COMPONENT_FAILURE")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE DependencyComponentFailure {
				get {
					if (DEPENDACY_COMPONENT_FAILURE_jfieldId == IntPtr.Zero)
						DEPENDACY_COMPONENT_FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEPENDACY_COMPONENT_FAILURE", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEPENDACY_COMPONENT_FAILURE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Only the ID is cached, not the returned wrapper. Every read makes a fresh
			/// GetStaticObjectField call and wraps the result again.
			/// </summary>
			static IntPtr FEATURE_NAME_NOT_FOUND_IN_CONFIG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='FEATURE_NAME_NOT_FOUND_IN_CONFIG']"
			[Register ("FEATURE_NAME_NOT_FOUND_IN_CONFIG")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE FeatureNameNotFoundInConfig {
				get {
					if (FEATURE_NAME_NOT_FOUND_IN_CONFIG_jfieldId == IntPtr.Zero)
						FEATURE_NAME_NOT_FOUND_IN_CONFIG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NAME_NOT_FOUND_IN_CONFIG", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NAME_NOT_FOUND_IN_CONFIG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FEATURE_NAME_NOT_FOUND_IN_EXTRADATA_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='FEATURE_NAME_NOT_FOUND_IN_EXTRADATA']"
			[Register ("FEATURE_NAME_NOT_FOUND_IN_EXTRADATA")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE FeatureNameNotFoundInExtradata {
				get {
					if (FEATURE_NAME_NOT_FOUND_IN_EXTRADATA_jfieldId == IntPtr.Zero)
						FEATURE_NAME_NOT_FOUND_IN_EXTRADATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NAME_NOT_FOUND_IN_EXTRADATA", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NAME_NOT_FOUND_IN_EXTRADATA_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FEATURE_NOT_UNIQUE_IN_CONFIG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='FEATURE_NOT_UNIQUE_IN_CONFIG']"
			[Register ("FEATURE_NOT_UNIQUE_IN_CONFIG")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE FeatureNotUniqueInConfig {
				get {
					if (FEATURE_NOT_UNIQUE_IN_CONFIG_jfieldId == IntPtr.Zero)
						FEATURE_NOT_UNIQUE_IN_CONFIG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NOT_UNIQUE_IN_CONFIG", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NOT_UNIQUE_IN_CONFIG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FEATURE_NOT_UNIQUE_IN_EXTRADATA_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='FEATURE_NOT_UNIQUE_IN_EXTRADATA']"
			[Register ("FEATURE_NOT_UNIQUE_IN_EXTRADATA")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE FeatureNotUniqueInExtradata {
				get {
					if (FEATURE_NOT_UNIQUE_IN_EXTRADATA_jfieldId == IntPtr.Zero)
						FEATURE_NOT_UNIQUE_IN_EXTRADATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NOT_UNIQUE_IN_EXTRADATA", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NOT_UNIQUE_IN_EXTRADATA_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Register attribute ties this managed property to the Java field of the same name
			/// for the binding tools. The string literal below is what actually selects the field
			/// at run time.
			/// </summary>
			static IntPtr FEATURE_TYPE_NOT_FOUND_IN_CONFIG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='FEATURE_TYPE_NOT_FOUND_IN_CONFIG']"
			[Register ("FEATURE_TYPE_NOT_FOUND_IN_CONFIG")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE FeatureTypeNotFoundInConfig {
				get {
					if (FEATURE_TYPE_NOT_FOUND_IN_CONFIG_jfieldId == IntPtr.Zero)
						FEATURE_TYPE_NOT_FOUND_IN_CONFIG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_TYPE_NOT_FOUND_IN_CONFIG", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_TYPE_NOT_FOUND_IN_CONFIG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA']"
			[Register ("FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE FeatureTypeNotFoundInExtradata {
				get {
					if (FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA_jfieldId == IntPtr.Zero)
						FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_TYPE_NOT_FOUND_IN_EXTRADATA_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// If the field is absent from the loaded Java class, the lookup fails on first use,
			/// and the slot stays IntPtr.Zero so the next read tries again.
			/// </summary>
			static IntPtr GENERAL_EXCEPTION_OCCURED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='GENERAL_EXCEPTION_OCCURED']"
			[Register ("GENERAL_EXCEPTION_OCCURED")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE GeneralExceptionOccured {
				get {
					if (GENERAL_EXCEPTION_OCCURED_jfieldId == IntPtr.Zero)
						GENERAL_EXCEPTION_OCCURED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GENERAL_EXCEPTION_OCCURED", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GENERAL_EXCEPTION_OCCURED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr INVALID_PROFILE_CONFIGURATION_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='INVALID_PROFILE_CONFIGURATION']"
			[Register ("INVALID_PROFILE_CONFIGURATION")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE InvalidProfileConfiguration {
				get {
					if (INVALID_PROFILE_CONFIGURATION_jfieldId == IntPtr.Zero)
						INVALID_PROFILE_CONFIGURATION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_PROFILE_CONFIGURATION", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_PROFILE_CONFIGURATION_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr INVALID_VALUE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='INVALID_VALUE']"
			[Register ("INVALID_VALUE")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE InvalidValue {
				get {
					if (INVALID_VALUE_jfieldId == IntPtr.Zero)
						INVALID_VALUE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INVALID_VALUE", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, INVALID_VALUE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NAMEVALUE_MISMATCH_IN_EXTRADATA_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='NAMEVALUE_MISMATCH_IN_EXTRADATA']"
			[Register ("NAMEVALUE_MISMATCH_IN_EXTRADATA")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE NamevalueMismatchInExtradata {
				get {
					if (NAMEVALUE_MISMATCH_IN_EXTRADATA_jfieldId == IntPtr.Zero)
						NAMEVALUE_MISMATCH_IN_EXTRADATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMEVALUE_MISMATCH_IN_EXTRADATA", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAMEVALUE_MISMATCH_IN_EXTRADATA_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Here too the Java name (MISSMATCH) and the managed name (Mismatch) differ. Only the
			/// string literal decides which Java field is read.
			/// </summary>
			static IntPtr NAMEVALUE_MISSMATCH_IN_CONFIG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='NAMEVALUE_MISSMATCH_IN_CONFIG']"
			[Register ("NAMEVALUE_MISSMATCH_IN_CONFIG")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE NamevalueMismatchInConfig {
				get {
					if (NAMEVALUE_MISSMATCH_IN_CONFIG_jfieldId == IntPtr.Zero)
						NAMEVALUE_MISSMATCH_IN_CONFIG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NAMEVALUE_MISSMATCH_IN_CONFIG", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NAMEVALUE_MISSMATCH_IN_CONFIG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This reads the same way as every other constant. The getter takes no lock, so two
			/// threads reading it for the first time may both perform the lookup and store the same
			/// ID.
			/// </summary>
			static IntPtr NONE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PROFILE_NAME_FORMAT_ERROR_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='PROFILE_NAME_FORMAT_ERROR']"
			[Register ("PROFILE_NAME_FORMAT_ERROR")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE ProfileNameFormatError {
				get {
					if (PROFILE_NAME_FORMAT_ERROR_jfieldId == IntPtr.Zero)
						PROFILE_NAME_FORMAT_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROFILE_NAME_FORMAT_ERROR", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROFILE_NAME_FORMAT_ERROR_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PROFILE_NOT_FOUND_IN_CONFIG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='PROFILE_NOT_FOUND_IN_CONFIG']"
			[Register ("PROFILE_NOT_FOUND_IN_CONFIG")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE ProfileNotFoundInConfig {
				get {
					if (PROFILE_NOT_FOUND_IN_CONFIG_jfieldId == IntPtr.Zero)
						PROFILE_NOT_FOUND_IN_CONFIG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROFILE_NOT_FOUND_IN_CONFIG", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROFILE_NOT_FOUND_IN_CONFIG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PROFILE_NOT_FOUND_IN_EXTRADATA_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/field[@name='PROFILE_NOT_FOUND_IN_EXTRADATA']"
			[Register ("PROFILE_NOT_FOUND_IN_EXTRADATA")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE ProfileNotFoundInExtradata {
				get {
					if (PROFILE_NOT_FOUND_IN_EXTRADATA_jfieldId == IntPtr.Zero)
						PROFILE_NOT_FOUND_IN_EXTRADATA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROFILE_NOT_FOUND_IN_EXTRADATA", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROFILE_NOT_FOUND_IN_EXTRADATA_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Filled by FindClass through its ref parameter on first use, then reused. It is
			/// internal so other bindings in the assembly can reach the class.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// class_ref is a property, not a field, so every access goes through FindClass. Once
			/// java_class_handle is set, FindClass returns the stored handle instead of searching
			/// again.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					// The JNI class name uses $ to separate the nested enum from its outer class.
					// Inside this nested type, class_ref hides the outer type's class_ref.
					return JNIEnv.FindClass ("com/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			/// which managed type this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (EXTENDED_STATUS_CODE); }
			}

			/// <summary>
			/// The runtime uses this constructor to wrap an existing Java constant handle. There is
			/// no public constructor, because constants come only from Java, through the
			/// properties, ValueOf or Values.
			/// </summary>
			internal EXTENDED_STATUS_CODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached method ID for the static valueOf(String). It is filled on the first ValueOf
			/// call and shared by all later calls.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;", "")]
			public static unsafe global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
				// NewString creates a Java string as a local reference. The finally block deletes
				// it whether valueOf returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// A single JValue slot on the stack carries the one argument. stackalloc is
					// why the method is marked unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// valueOf returns the constant whose Java name equals p0 exactly. For example,
					// ValueOf("NONE") gives the same Java constant as the None property. A name
					// that matches no constant makes the Java method throw, and that surfaces here
					// as an exception.
					global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE __ret = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached method ID for the static values() method.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='EXTENDED_STATUS_CODE']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;", "")]
			public static global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
				// values() returns a new Java array in declaration order on every call. GetArray
				// builds a managed array with each element wrapped, and TransferLocalRef releases
				// the array's local reference.
				return (global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE));
			}

		}


		/// <summary>
		/// Field ID for the instance field extendedStatusCode on the outer class. The lookup here
		/// uses the outer class_ref, not the nested enum's, because the field belongs to the result
		/// object.
		/// </summary>
		static IntPtr extendedStatusCode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/field[@name='extendedStatusCode']"
		[Register ("extendedStatusCode")]
		public EMDKResults.EXTENDED_STATUS_CODE ExtendedStatusCode {
			get {
				// The getter and setter share one cached ID, so whichever runs first performs the
				// lookup.
				if (extendedStatusCode_jfieldId == IntPtr.Zero)
					extendedStatusCode_jfieldId = JNIEnv.GetFieldID (class_ref, "extendedStatusCode", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
				// GetObjectField reads from this instance's Handle. A null Java field comes back
				// as IntPtr.Zero, which GetObject turns into null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, extendedStatusCode_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.EXTENDED_STATUS_CODE>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (extendedStatusCode_jfieldId == IntPtr.Zero)
					extendedStatusCode_jfieldId = JNIEnv.GetFieldID (class_ref, "extendedStatusCode", "Lcom/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE;");
				// ToLocalJniHandle gives a local reference to the Java object behind value. After
				// SetField the Java field holds its own reference, so the local one is deleted in
				// finally. The value must wrap a constant of the enum type named in the field's
				// signature.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, extendedStatusCode_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']"
		[global::Android.Runtime.Register ("com/symbol/emdk/EMDKResults$STATUS_CODE", DoNotGenerateAcw=true)]
		public sealed class STATUS_CODE : global::Java.Lang.Enum
		{

			/// <summary>
			/// The second nested enum is built the same way as EXTENDED_STATUS_CODE. It has its own
			/// class_ref, java_class_handle and ID slots, so the two enums never share cached
			/// handles or IDs.
			/// </summary>
			static IntPtr CHECK_XML_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='CHECK_XML']"
			[Register ("CHECK_XML")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE CheckXml {
				get {
					if (CHECK_XML_jfieldId == IntPtr.Zero)
						CHECK_XML_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CHECK_XML", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CHECK_XML_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The lookup goes through this enum's class_ref, since the static field belongs to
			/// STATUS_CODE and not to the outer class.
			/// </summary>
			static IntPtr EMDK_NOT_OPENED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='EMDK_NOT_OPENED']"
			[Register ("EMDK_NOT_OPENED")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE EmdkNotOpened {
				get {
					if (EMDK_NOT_OPENED_jfieldId == IntPtr.Zero)
						EMDK_NOT_OPENED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMDK_NOT_OPENED", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EMDK_NOT_OPENED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr EMPTY_PROFILENAME_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='EMPTY_PROFILENAME']"
			[Register ("EMPTY_PROFILENAME")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE EmptyProfilename {
				get {
					if (EMPTY_PROFILENAME_jfieldId == IntPtr.Zero)
						EMPTY_PROFILENAME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EMPTY_PROFILENAME", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EMPTY_PROFILENAME_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Each getter returns a wrapper for the Java constant, with no conversion to a managed
			/// value. Comparisons against the StatusCode property therefore work on these wrappers.
			/// </summary>
			static IntPtr FAILURE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='FAILURE']"
			[Register ("FAILURE")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE Failure {
				get {
					if (FAILURE_jfieldId == IntPtr.Zero)
						FAILURE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FAILURE", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FAILURE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FEATURE_NOT_READY_TO_USE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='FEATURE_NOT_READY_TO_USE']"
			[Register ("FEATURE_NOT_READY_TO_USE")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE FeatureNotReadyToUse {
				get {
					if (FEATURE_NOT_READY_TO_USE_jfieldId == IntPtr.Zero)
						FEATURE_NOT_READY_TO_USE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NOT_READY_TO_USE", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NOT_READY_TO_USE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr FEATURE_NOT_SUPPORTED_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='FEATURE_NOT_SUPPORTED']"
			[Register ("FEATURE_NOT_SUPPORTED")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE FeatureNotSupported {
				get {
					if (FEATURE_NOT_SUPPORTED_jfieldId == IntPtr.Zero)
						FEATURE_NOT_SUPPORTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FEATURE_NOT_SUPPORTED", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FEATURE_NOT_SUPPORTED_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern: an ID looked up once, a static read, and ownership of the local
			/// reference handed to GetObject.
			/// </summary>
			static IntPtr NO_DATA_LISTENER_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='NO_DATA_LISTENER']"
			[Register ("NO_DATA_LISTENER")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE NoDataListener {
				get {
					if (NO_DATA_LISTENER_jfieldId == IntPtr.Zero)
						NO_DATA_LISTENER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_DATA_LISTENER", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_DATA_LISTENER_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr NULL_POINTER_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='NULL_POINTER']"
			[Register ("NULL_POINTER")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE NullPointer {
				get {
					if (NULL_POINTER_jfieldId == IntPtr.Zero)
						NULL_POINTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NULL_POINTER", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NULL_POINTER_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PREVIOUS_REQUEST_IN_PROGRESS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='PREVIOUS_REQUEST_IN_PROGRESS']"
			[Register ("PREVIOUS_REQUEST_IN_PROGRESS")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE PreviousRequestInProgress {
				get {
					if (PREVIOUS_REQUEST_IN_PROGRESS_jfieldId == IntPtr.Zero)
						PREVIOUS_REQUEST_IN_PROGRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PREVIOUS_REQUEST_IN_PROGRESS", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PREVIOUS_REQUEST_IN_PROGRESS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PROCESSING_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='PROCESSING']"
			[Register ("PROCESSING")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE Processing {
				get {
					if (PROCESSING_jfieldId == IntPtr.Zero)
						PROCESSING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PROCESSING", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PROCESSING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Only SUCCESS_jfieldId is kept between reads. The constant itself is fetched from
			/// Java each time this property is read.
			/// </summary>
			static IntPtr SUCCESS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='SUCCESS']"
			[Register ("SUCCESS")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE Success {
				get {
					if (SUCCESS_jfieldId == IntPtr.Zero)
						SUCCESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUCCESS", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SUCCESS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr UNKNOWN_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/field[@name='UNKNOWN']"
			[Register ("UNKNOWN")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE Unknown {
				get {
					if (UNKNOWN_jfieldId == IntPtr.Zero)
						UNKNOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// This handle is separate from the outer type's and from the other enum's. Inside this
			/// class, class_ref refers to this nested member.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/symbol/emdk/EMDKResults$STATUS_CODE", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (STATUS_CODE); }
			}

			/// <summary>
			/// Runtime-only wrapping constructor, as for the other enum.
			/// </summary>
			internal STATUS_CODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID for this enum's own valueOf. It is separate from the same-named slot in
			/// EXTENDED_STATUS_CODE because each nested class declares its own.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/EMDKResults$STATUS_CODE;", "")]
			public static unsafe global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
				// This follows the same local-reference discipline as the other ValueOf: create
				// the string, pass it in one stack slot, and delete it in finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE __ret = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/enum[@name='STATUS_CODE']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/symbol/emdk/EMDKResults$STATUS_CODE;", "")]
			public static global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
				// The result is a new managed array of wrappers on each call, built by GetArray
				// from the Java array.
				return (global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE));
			}

		}


		/// <summary>
		/// Field ID for statusCode. It is cached separately from extendedStatusCode_jfieldId,
		/// although both are looked up on the outer class.
		/// </summary>
		static IntPtr statusCode_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/field[@name='statusCode']"
		[Register ("statusCode")]
		public EMDKResults.STATUS_CODE StatusCode {
			get {
				if (statusCode_jfieldId == IntPtr.Zero)
					statusCode_jfieldId = JNIEnv.GetFieldID (class_ref, "statusCode", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, statusCode_jfieldId);
				// When the Java field is null, this returns null, so a caller comparing StatusCode
				// to a constant has to allow for null.
				return global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults.STATUS_CODE>(__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (statusCode_jfieldId == IntPtr.Zero)
					statusCode_jfieldId = JNIEnv.GetFieldID (class_ref, "statusCode", "Lcom/symbol/emdk/EMDKResults$STATUS_CODE;");
				// As in the ExtendedStatusCode setter, the local reference is created, written
				// into the field, then deleted in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, statusCode_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handle for the outer class, filled on first use through FindClass's ref parameter.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// JNI name of the outer class. Each nested enum's class name is this name plus $
				// and the enum's own name.
				return JNIEnv.FindClass ("com/symbol/emdk/EMDKResults", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters below compare GetType() with ThresholdType and pass ThresholdClass when they
		/// make a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EMDKResults); }
		}

		/// <summary>
		/// Protected wrapping constructor. The runtime calls it for existing Java instances, and
		/// subclasses chain to it. JniHandleOwnership says whether the wrapper takes over
		/// javaReference.
		/// </summary>
		protected EMDKResults (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The delegate is cached so the marshalling wrapper is built only once. The static field
		/// keeps it reachable while Java may call through it.
		/// </summary>
		static Delegate cb_getExtendedStatusMessage;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on ExtendedStatusMessage. The runtime finds it
		/// by that name when it registers native methods for a managed subclass, so nothing in this
		/// file calls it directly.
		/// </summary>
		static Delegate GetGetExtendedStatusMessageHandler ()
		{
			if (cb_getExtendedStatusMessage == null)
				cb_getExtendedStatusMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtendedStatusMessage);
			return cb_getExtendedStatusMessage;
		}

		/// <summary>
		/// Entry point when Java calls getExtendedStatusMessage on an object whose managed type
		/// overrides ExtendedStatusMessage.
		/// </summary>
		static IntPtr n_GetExtendedStatusMessage (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the Java caller, and the
			// wrapper must not delete that reference.
			global::Symbol.XamarinEMDK.EMDKResults __this = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString returns a new local reference, which becomes the Java method's return
			// value.
			return JNIEnv.NewString (__this.ExtendedStatusMessage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the virtual-call branch only. The nonvirtual branch below looks up its ID
		/// on every call.
		/// </summary>
		static IntPtr id_getExtendedStatusMessage;
		public virtual unsafe string ExtendedStatusMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/method[@name='getExtendedStatusMessage' and count(parameter)=0]"
			[Register ("getExtendedStatusMessage", "()Ljava/lang/String;", "GetGetExtendedStatusMessageHandler")]
			get {
				if (id_getExtendedStatusMessage == IntPtr.Zero)
					id_getExtendedStatusMessage = JNIEnv.GetMethodID (class_ref, "getExtendedStatusMessage", "()Ljava/lang/String;");

				// When the object is exactly this type, a normal virtual JNI call is made. For a
				// managed subclass, CallNonvirtualObjectMethod on ThresholdClass runs the Java
				// implementation directly. A virtual call would dispatch back into the subclass's
				// override through n_GetExtendedStatusMessage, so a subclass calling the base
				// getter would recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExtendedStatusMessage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtendedStatusMessage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached marshalling delegate for the getStatusDocument callback, built once by the
		/// handler below.
		/// </summary>
		static Delegate cb_getStatusDocument;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the StatusDocument Register attribute. It is used only when a managed
		/// subclass overrides that property.
		/// </summary>
		static Delegate GetGetStatusDocumentHandler ()
		{
			if (cb_getStatusDocument == null)
				cb_getStatusDocument = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusDocument);
			return cb_getStatusDocument;
		}

		static IntPtr n_GetStatusDocument (IntPtr jnienv, IntPtr native__this)
		{
			global::Symbol.XamarinEMDK.EMDKResults __this = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the document's Java object as the
			// return value. A null document becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.StatusDocument);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getStatusDocument, used on the virtual-call branch.
		/// </summary>
		static IntPtr id_getStatusDocument;
		public virtual unsafe global::Org.W3c.Dom.IDocument StatusDocument {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/method[@name='getStatusDocument' and count(parameter)=0]"
			[Register ("getStatusDocument", "()Lorg/w3c/dom/Document;", "GetGetStatusDocumentHandler")]
			get {
				if (id_getStatusDocument == IntPtr.Zero)
					id_getStatusDocument = JNIEnv.GetMethodID (class_ref, "getStatusDocument", "()Lorg/w3c/dom/Document;");

				// The virtual or nonvirtual choice is the same as for ExtendedStatusMessage.
				// GetObject wraps the returned reference as the IDocument interface binding and
				// releases the local reference after wrapping.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (JNIEnv.CallObjectMethod (Handle, id_getStatusDocument), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusDocument", "()Lorg/w3c/dom/Document;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached marshalling delegate for the getStatusString callback.
		/// </summary>
		static Delegate cb_getStatusString;
		#pragma warning disable 0169
		static Delegate GetGetStatusStringHandler ()
		{
			if (cb_getStatusString == null)
				cb_getStatusString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatusString);
			return cb_getStatusString;
		}

		static IntPtr n_GetStatusString (IntPtr jnienv, IntPtr native__this)
		{
			global::Symbol.XamarinEMDK.EMDKResults __this = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's string is turned into a new Java string that Java receives as
			// the return value.
			return JNIEnv.NewString (__this.StatusString);
		}
#pragma warning restore 0169

		static IntPtr id_getStatusString;
		public virtual unsafe string StatusString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/method[@name='getStatusString' and count(parameter)=0]"
			[Register ("getStatusString", "()Ljava/lang/String;", "GetGetStatusStringHandler")]
			get {
				if (id_getStatusString == IntPtr.Zero)
					id_getStatusString = JNIEnv.GetMethodID (class_ref, "getStatusString", "()Ljava/lang/String;");

				// GetString converts the returned Java string to a managed string and frees the
				// local reference. A null Java string gives null.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getStatusString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached marshalling delegate for getSuccessFeaturesCount. Its signature returns int, so
		/// the callback needs no reference handling.
		/// </summary>
		static Delegate cb_getSuccessFeaturesCount;
		#pragma warning disable 0169
		static Delegate GetGetSuccessFeaturesCountHandler ()
		{
			if (cb_getSuccessFeaturesCount == null)
				cb_getSuccessFeaturesCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSuccessFeaturesCount);
			return cb_getSuccessFeaturesCount;
		}

		/// <summary>
		/// The count crosses JNI as a plain 32-bit int, so there is no local reference to create or
		/// release.
		/// </summary>
		static int n_GetSuccessFeaturesCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Symbol.XamarinEMDK.EMDKResults __this = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SuccessFeaturesCount;
		}
#pragma warning restore 0169

		static IntPtr id_getSuccessFeaturesCount;
		public virtual unsafe int SuccessFeaturesCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/method[@name='getSuccessFeaturesCount' and count(parameter)=0]"
			[Register ("getSuccessFeaturesCount", "()I", "GetGetSuccessFeaturesCountHandler")]
			get {
				if (id_getSuccessFeaturesCount == IntPtr.Zero)
					id_getSuccessFeaturesCount = JNIEnv.GetMethodID (class_ref, "getSuccessFeaturesCount", "()I");

				// CallIntMethod returns the Java int directly, so there is no wrapper or local
				// reference to release here.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getSuccessFeaturesCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSuccessFeaturesCount", "()I"));
			}
		}

		/// <summary>
		/// Cached marshalling delegate for the getTotalFeaturesCount callback.
		/// </summary>
		static Delegate cb_getTotalFeaturesCount;
		#pragma warning disable 0169
		static Delegate GetGetTotalFeaturesCountHandler ()
		{
			if (cb_getTotalFeaturesCount == null)
				cb_getTotalFeaturesCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTotalFeaturesCount);
			return cb_getTotalFeaturesCount;
		}

		/// <summary>
		/// Callback for a managed override of TotalFeaturesCount. It uses the same DoNotTransfer
		/// lookup of the Java caller's object as the other callbacks.
		/// </summary>
		static int n_GetTotalFeaturesCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Symbol.XamarinEMDK.EMDKResults __this = global::Java.Lang.Object.GetObject<global::Symbol.XamarinEMDK.EMDKResults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TotalFeaturesCount;
		}
#pragma warning restore 0169

		static IntPtr id_getTotalFeaturesCount;
		public virtual unsafe int TotalFeaturesCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.symbol.emdk']/class[@name='EMDKResults']/method[@name='getTotalFeaturesCount' and count(parameter)=0]"
			[Register ("getTotalFeaturesCount", "()I", "GetGetTotalFeaturesCountHandler")]
			get {
				if (id_getTotalFeaturesCount == IntPtr.Zero)
					id_getTotalFeaturesCount = JNIEnv.GetMethodID (class_ref, "getTotalFeaturesCount", "()I");

				// Nothing is cached on the managed side, so each read of TotalFeaturesCount or
				// SuccessFeaturesCount makes its own JNI call and returns what the Java object
				// reports at that moment.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getTotalFeaturesCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalFeaturesCount", "()I"));
			}
		}

	}
}
