/*
 * Connects six Java package names to lookup callbacks, so that the Java interop type manager can
 * turn a Java class name from one of those packages into a managed type. RegisterPackages hands
 * TypeManager the package list together with a parallel list of callbacks. Later, each callback
 * receives a Java class name and builds its package's table of "java:managed" name pairs on its
 * first call. It then passes that table and the name to the shared Lookup helper. Lookup asks
 * TypeManager for the matching managed name and resolves it with Type.GetType, returning null when
 * either step finds nothing. The six static arrays are the only state, and each is written by just
 * one callback.
 */
using System;
using Java.Interop;

namespace Java.Interop {
	/// <summary>
	/// Every member is static, so the class keeps no per-instance state. Once a table is built,
	/// nothing in this class clears or replaces it, and later lookups reuse it.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Table for the root package. It stays null until lookup_com_symbol_emdk_package first
		/// runs, and is then reused for every later call. The five fields below follow the same
		/// pattern, each for its own package and filled only by its own callback.
		/// </summary>
		static string[] package_com_symbol_emdk_mappings;
		/// <summary>
		/// Table for the barcode package, filled by lookup_com_symbol_emdk_barcode_package. It is
		/// the largest table here because it lists every nested ScannerConfig decoder, reader and
		/// option type.
		/// </summary>
		static string[] package_com_symbol_emdk_barcode_mappings;
		/// <summary>
		/// Table for the notification package, built on the first call to
		/// lookup_com_symbol_emdk_notification_package.
		/// </summary>
		static string[] package_com_symbol_emdk_notification_mappings;
		/// <summary>
		/// Table for the personalshopper package, built on the first call to
		/// lookup_com_symbol_emdk_personalshopper_package.
		/// </summary>
		static string[] package_com_symbol_emdk_personalshopper_mappings;
		/// <summary>
		/// Table for the scanandpair package, built on the first call to
		/// lookup_com_symbol_emdk_scanandpair_package.
		/// </summary>
		static string[] package_com_symbol_emdk_scanandpair_mappings;
		/// <summary>
		/// Table for the serialcomm package, built on the first call to
		/// lookup_com_symbol_emdk_serialcomm_package.
		/// </summary>
		static string[] package_com_symbol_emdk_serialcomm_mappings;

		/// <summary>
		/// Registers all six packages in a single call. Until it runs, TypeManager holds none of
		/// these callbacks, so it cannot use this class to map classes from these packages.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Package names are written with slashes, the same form the tables use before each
			// colon. Position matters: entry i here is paired with callbacks[i], so both arrays
			// must keep the same length and order. If two packages were swapped, class names would
			// be looked up in a table whose entries cannot match them, and null would come back.
			var packages   = new String[] {"com/symbol/emdk", "com/symbol/emdk/barcode", "com/symbol/emdk/notification", "com/symbol/emdk/personalshopper", "com/symbol/emdk/scanandpair", "com/symbol/emdk/serialcomm"};
			// Holds one Converter per package, each wrapping a static method that takes a Java
			// class name and returns a Type or null. The order must match the packages array above
			// exactly.
			var callbacks  = new Converter<string, Type> [] {
				new Converter<string, Type>(lookup_com_symbol_emdk_package),
				new Converter<string, Type>(lookup_com_symbol_emdk_barcode_package),
				new Converter<string, Type>(lookup_com_symbol_emdk_notification_package),
				new Converter<string, Type>(lookup_com_symbol_emdk_personalshopper_package),
				new Converter<string, Type>(lookup_com_symbol_emdk_scanandpair_package),
				new Converter<string, Type>(lookup_com_symbol_emdk_serialcomm_package),
			};
			// Passes both arrays together. Adding a seventh package means appending to both arrays
			// in the same position, plus adding a field and a callback shaped like the ones below.
			TypeManager.RegisterPackages (packages, callbacks);
		}

		/// <summary>
		/// Shared by all six callbacks. Here mappings is one package's table of
		/// "javaName:managedName" strings, and javaType is the Java class name being asked about.
		/// Example: given the root table and "com/symbol/emdk/EMDKManager$StatusData", the entry
		/// with that Java side gives "Symbol.XamarinEMDK.EMDKManager/StatusData", which is then
		/// handed to Type.GetType.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// t is the managed type name that TypeManager finds for javaType in this table. It is
			// null when no entry matches, for example a class of the package that the table does
			// not list.
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A name with no mapping stops here, so Type.GetType is never called with null. The
			// callback then returns null to TypeManager.
			if (t == null)
				return null;
			// The managed name carries no assembly name. The one-argument Type.GetType returns
			// null rather than throwing when no type of that name is found, so this step can also
			// give the caller null.
			return Type.GetType (t);
		}

		/// <summary>
		/// Callback for the root package. klass is a full Java class name, in the same form as the
		/// left side of each entry below. The table is built once and then kept, so later calls
		/// cost only the lookup.
		/// </summary>
		static Type lookup_com_symbol_emdk_package (string klass)
		{
			// Null means no call has built the table yet. If two first calls ran together, each
			// would build an identical array, so the content is the same whichever assignment
			// remains.
			if (package_com_symbol_emdk_mappings == null) {
				// Each entry has the form "Java name:managed name". A "$" marks a nested Java
				// class and "/" marks the matching nested managed type, as in
				// "EMDKManager$StatusData" to "EMDKManager/StatusData". A Java class left out of
				// this list cannot be resolved through this callback.
				package_com_symbol_emdk_mappings = new string[] {
					"com/symbol/emdk/EMDKBase:Symbol.XamarinEMDK.EMDKBase",
					"com/symbol/emdk/EMDKException:Symbol.XamarinEMDK.EMDKException",
					"com/symbol/emdk/EMDKManager:Symbol.XamarinEMDK.EMDKManager",
					"com/symbol/emdk/EMDKManager$FEATURE_TYPE:Symbol.XamarinEMDK.EMDKManager/FEATURE_TYPE",
					"com/symbol/emdk/EMDKManager$StatusData:Symbol.XamarinEMDK.EMDKManager/StatusData",
					"com/symbol/emdk/EMDKResults:Symbol.XamarinEMDK.EMDKResults",
					"com/symbol/emdk/EMDKResults$EXTENDED_STATUS_CODE:Symbol.XamarinEMDK.EMDKResults/EXTENDED_STATUS_CODE",
					"com/symbol/emdk/EMDKResults$STATUS_CODE:Symbol.XamarinEMDK.EMDKResults/STATUS_CODE",
					"com/symbol/emdk/ProfileManager:Symbol.XamarinEMDK.ProfileManager",
					"com/symbol/emdk/ProfileManager$PROFILE_FLAG:Symbol.XamarinEMDK.ProfileManager/PROFILE_FLAG",
					"com/symbol/emdk/ProfileManager$ResultData:Symbol.XamarinEMDK.ProfileManager/ResultData",
					"com/symbol/emdk/VersionManager:Symbol.XamarinEMDK.VersionManager",
					"com/symbol/emdk/VersionManager$VERSION_TYPE:Symbol.XamarinEMDK.VersionManager/VERSION_TYPE",
				};
			}
			// Runs on every call, including the first, once the table is known to exist.
			return Lookup (package_com_symbol_emdk_mappings, klass);
		}

		/// <summary>
		/// Callback for the barcode package. It builds and reuses its table the same way the root
		/// callback does, but its table is by far the largest.
		/// </summary>
		static Type lookup_com_symbol_emdk_barcode_package (string klass)
		{
			// Uses the same null-means-unbuilt check as the other callbacks. The array is created
			// only when a barcode class is first looked up.
			if (package_com_symbol_emdk_barcode_mappings == null) {
				// Managed names here need not copy the Java simple name. For example,
				// "Scanner$TriggerType" maps to "Scanner/TriggerTypes" and
				// "ScannerConfig$DecoderParams" maps to "ScannerConfig/DecoderParameters", so the
				// part after the colon must be the managed type's exact name. Nesting goes as deep
				// as "ReaderParams$ReaderSpecific$CameraSpecific".
				package_com_symbol_emdk_barcode_mappings = new string[] {
					"com/symbol/emdk/barcode/BarcodeManager:Symbol.XamarinEMDK.Barcode.BarcodeManager",
					"com/symbol/emdk/barcode/BarcodeManager$ConnectionState:Symbol.XamarinEMDK.Barcode.BarcodeManager/ConnectionState",
					"com/symbol/emdk/barcode/BarcodeManager$DeviceIdentifier:Symbol.XamarinEMDK.Barcode.BarcodeManager/DeviceIdentifier",
					"com/symbol/emdk/barcode/InterfaceConfig:Symbol.XamarinEMDK.Barcode.InterfaceConfig",
					"com/symbol/emdk/barcode/ScanDataCollection:Symbol.XamarinEMDK.Barcode.ScanDataCollection",
					"com/symbol/emdk/barcode/ScanDataCollection$LabelType:Symbol.XamarinEMDK.Barcode.ScanDataCollection/LabelType",
					"com/symbol/emdk/barcode/ScanDataCollection$ScanData:Symbol.XamarinEMDK.Barcode.ScanDataCollection/ScanData",
					"com/symbol/emdk/barcode/Scanner:Symbol.XamarinEMDK.Barcode.Scanner",
					"com/symbol/emdk/barcode/Scanner$TriggerType:Symbol.XamarinEMDK.Barcode.Scanner/TriggerTypes",
					"com/symbol/emdk/barcode/ScannerConfig:Symbol.XamarinEMDK.Barcode.ScannerConfig",
					"com/symbol/emdk/barcode/ScannerConfig$AdaptiveScanning:Symbol.XamarinEMDK.Barcode.ScannerConfig/AdaptiveScanning",
					"com/symbol/emdk/barcode/ScannerConfig$AimingPattern:Symbol.XamarinEMDK.Barcode.ScannerConfig/AimingPattern",
					"com/symbol/emdk/barcode/ScannerConfig$AudioStreamType:Symbol.XamarinEMDK.Barcode.ScannerConfig/AudioStreamType",
					"com/symbol/emdk/barcode/ScannerConfig$BeamWidth:Symbol.XamarinEMDK.Barcode.ScannerConfig/BeamWidth",
					"com/symbol/emdk/barcode/ScannerConfig$BooklandFormat:Symbol.XamarinEMDK.Barcode.ScannerConfig/BooklandFormat",
					"com/symbol/emdk/barcode/ScannerConfig$CheckDigit:Symbol.XamarinEMDK.Barcode.ScannerConfig/CheckDigit",
					"com/symbol/emdk/barcode/ScannerConfig$CheckDigitScheme:Symbol.XamarinEMDK.Barcode.ScannerConfig/CheckDigitScheme",
					"com/symbol/emdk/barcode/ScannerConfig$CheckDigitType:Symbol.XamarinEMDK.Barcode.ScannerConfig/CheckDigitType",
					"com/symbol/emdk/barcode/ScannerConfig$CodeIdType:Symbol.XamarinEMDK.Barcode.ScannerConfig/CodeIdType",
					"com/symbol/emdk/barcode/ScannerConfig$CouponReport:Symbol.XamarinEMDK.Barcode.ScannerConfig/CouponReport",
					"com/symbol/emdk/barcode/ScannerConfig$DecodeAudioFeedbackMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecodeAudioFeedbackMode",
					"com/symbol/emdk/barcode/ScannerConfig$DecodeLEDFeedbackMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecodeLEDFeedbackMode",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$AustralianPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/AustralianPostalDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Aztec:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/AztecDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$BaseDecoder:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/BaseDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CanadianPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CanadianPostalDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Chinese2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Chinese2of5Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CodaBar:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CodaBarDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code11:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code11Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code128:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code128Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code39:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code39Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Code93:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Code93Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CompositeAB:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CompositeABDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$CompositeC:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/CompositeCDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$D2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/D2of5Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$DataMatrix:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/DataMatrixDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$DutchPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/DutchPostalDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Ean13:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Ean13Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Ean8:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Ean8Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1Databar:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1DatabarDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1DatabarExp:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1DatabarExpDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Gs1DatabarLim:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Gs1DatabarLimDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$HanXin:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/HanXinDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$I2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/I2of5Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$JapanesePostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/JapanesePostalDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Korean3of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Korean3of5Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MailMark:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MailMarkDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Matrix2of5:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Matrix2of5Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MaxiCode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MaxiCodeDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MicroPdf:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MicroPdfDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$MicroQr:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MicroQrDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Msi:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/MsiDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Pdf417:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Pdf417Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$QrCode:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/QrCodeDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Signature:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/SignatureDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Tlc39:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Tlc39Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$TriOptic39:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/TriOptic39Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UkPostal:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UkPostalDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Upca:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UpcaDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Upce0:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Upce0Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Upce1:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Upce1Decoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UpcEanParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UpcEanParameters",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Us4State:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Us4StateDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$Us4StateFics:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/Us4StateFicsDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UsPlanet:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UsPlanetDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UsPostNet:Symbol.XamarinEMDK.Barcode.ScannerConfig/DecoderParameters/UsPostNetDecoder",
					"com/symbol/emdk/barcode/ScannerConfig$GS1LimitedSecurityLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/GS1LimitedSecurityLevel",
					"com/symbol/emdk/barcode/ScannerConfig$HanXinInverse:Symbol.XamarinEMDK.Barcode.ScannerConfig/HanXinInverse",
					"com/symbol/emdk/barcode/ScannerConfig$IlluminationMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/IlluminationMode",
					"com/symbol/emdk/barcode/ScannerConfig$InterfaceParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/InterfaceParams",
					"com/symbol/emdk/barcode/ScannerConfig$Inverse1DMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/Inverse1DMode",
					"com/symbol/emdk/barcode/ScannerConfig$Isbt128ContactMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/Isbt128ConcatMode",
					"com/symbol/emdk/barcode/ScannerConfig$LcdMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/LcdMode",
					"com/symbol/emdk/barcode/ScannerConfig$LinearSecurityLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/LinearSecurityLevel",
					"com/symbol/emdk/barcode/ScannerConfig$OneDQuietZoneLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/OneDQuietZoneLevel",
					"com/symbol/emdk/barcode/ScannerConfig$PickList:Symbol.XamarinEMDK.Barcode.ScannerConfig/PickList",
					"com/symbol/emdk/barcode/ScannerConfig$PoorQualityDecodeEffortLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/PoorQualityDecodeEffortLevel",
					"com/symbol/emdk/barcode/ScannerConfig$PowerMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/PowerMode",
					"com/symbol/emdk/barcode/ScannerConfig$Preamble:Symbol.XamarinEMDK.Barcode.ScannerConfig/Preamble",
					"com/symbol/emdk/barcode/ScannerConfig$ReaderParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters",
					"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics",
					"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$CameraSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/CameraSpecifics",
					"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$ContinuousRead:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/ContinuousRead",
					"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$ImagerSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/ImagerSpecifics",
					"com/symbol/emdk/barcode/ScannerConfig$ReaderParams$ReaderSpecific$LaserSpecific:Symbol.XamarinEMDK.Barcode.ScannerConfig/ReaderParameters/ReaderSpecifics/LaserSpecifics",
					"com/symbol/emdk/barcode/ScannerConfig$ScanParams:Symbol.XamarinEMDK.Barcode.ScannerConfig/ScanParameters",
					"com/symbol/emdk/barcode/ScannerConfig$SecurityLevel:Symbol.XamarinEMDK.Barcode.ScannerConfig/SecurityLevel",
					"com/symbol/emdk/barcode/ScannerConfig$SkipOnUnSupported:Symbol.XamarinEMDK.Barcode.ScannerConfig/SkipOnUnSupported",
					"com/symbol/emdk/barcode/ScannerConfig$SupplementalMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/SupplementalMode",
					"com/symbol/emdk/barcode/ScannerConfig$UccLinkMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/UccLinkMode",
					"com/symbol/emdk/barcode/ScannerConfig$VerifyCheckDigit:Symbol.XamarinEMDK.Barcode.ScannerConfig/VerifyCheckDigit",
					"com/symbol/emdk/barcode/ScannerConfig$ViewFinderMode:Symbol.XamarinEMDK.Barcode.ScannerConfig/ViewFinderMode",
					"com/symbol/emdk/barcode/ScannerException:Symbol.XamarinEMDK.Barcode.ScannerException",
					"com/symbol/emdk/barcode/ScannerInfo:Symbol.XamarinEMDK.Barcode.ScannerInfo",
					"com/symbol/emdk/barcode/ScannerInfo$ConnectionType:Symbol.XamarinEMDK.Barcode.ScannerInfo/ConnectionType",
					"com/symbol/emdk/barcode/ScannerInfo$DecoderType:Symbol.XamarinEMDK.Barcode.ScannerInfo/DecoderType",
					"com/symbol/emdk/barcode/ScannerInfo$DeviceType:Symbol.XamarinEMDK.Barcode.ScannerInfo/DeviceType",
					"com/symbol/emdk/barcode/ScannerResults:Symbol.XamarinEMDK.Barcode.ScannerResults",
					"com/symbol/emdk/barcode/StatusData:Symbol.XamarinEMDK.Barcode.StatusData",
					"com/symbol/emdk/barcode/StatusData$ScannerStates:Symbol.XamarinEMDK.Barcode.StatusData/ScannerStates",
				};
			}
			// Searches only the barcode table. A class name from a different package has no entry
			// here and yields null.
			return Lookup (package_com_symbol_emdk_barcode_mappings, klass);
		}

		/// <summary>
		/// Callback for the notification package, using the same build-once-then-look-up steps as
		/// the other callbacks.
		/// </summary>
		static Type lookup_com_symbol_emdk_notification_package (string klass)
		{
			// The table is built only on the first notification lookup and kept afterwards.
			if (package_com_symbol_emdk_notification_mappings == null) {
				// The entries include top-level Java types such as ConnectionType and DeviceType
				// alongside classes nested in Notification and NotificationManager.
				// "Notification$Beep" maps to the differently named "Notification/Beeping".
				package_com_symbol_emdk_notification_mappings = new string[] {
					"com/symbol/emdk/notification/ConnectionType:Symbol.XamarinEMDK.Notification.ConnectionType",
					"com/symbol/emdk/notification/DeviceInfo:Symbol.XamarinEMDK.Notification.DeviceInfo",
					"com/symbol/emdk/notification/DeviceType:Symbol.XamarinEMDK.Notification.DeviceType",
					"com/symbol/emdk/notification/Notification:Symbol.XamarinEMDK.Notification.Notification",
					"com/symbol/emdk/notification/Notification$Beep:Symbol.XamarinEMDK.Notification.Notification/Beeping",
					"com/symbol/emdk/notification/Notification$BeepParams:Symbol.XamarinEMDK.Notification.Notification/BeepParams",
					"com/symbol/emdk/notification/Notification$LEDParams:Symbol.XamarinEMDK.Notification.Notification/LEDParams",
					"com/symbol/emdk/notification/Notification$VibrateParams:Symbol.XamarinEMDK.Notification.Notification/VibrateParams",
					"com/symbol/emdk/notification/NotificationDevice:Symbol.XamarinEMDK.Notification.NotificationDevice",
					"com/symbol/emdk/notification/NotificationException:Symbol.XamarinEMDK.Notification.NotificationException",
					"com/symbol/emdk/notification/NotificationManager:Symbol.XamarinEMDK.Notification.NotificationManager",
					"com/symbol/emdk/notification/NotificationManager$DeviceIdentifier:Symbol.XamarinEMDK.Notification.NotificationManager/DeviceIdentifier",
					"com/symbol/emdk/notification/NotificationResults:Symbol.XamarinEMDK.Notification.NotificationResults",
				};
			}
			// Resolves klass against the notification table alone, returning null when it is not
			// listed.
			return Lookup (package_com_symbol_emdk_notification_mappings, klass);
		}

		/// <summary>
		/// Callback for the personalshopper package, following the same pattern as the others.
		/// </summary>
		static Type lookup_com_symbol_emdk_personalshopper_package (string klass)
		{
			// Unbuilt until the first personalshopper lookup; afterwards the same array is reused.
			if (package_com_symbol_emdk_personalshopper_mappings == null) {
				// The Java class "PersonalShopper" maps to the managed "PersonalShopperMgr", so a
				// lookup for that class yields a managed type under a different name. The other
				// entries keep their Java names.
				package_com_symbol_emdk_personalshopper_mappings = new string[] {
					"com/symbol/emdk/personalshopper/Cradle:Symbol.XamarinEMDK.PersonalShopper.Cradle",
					"com/symbol/emdk/personalshopper/CradleConfig:Symbol.XamarinEMDK.PersonalShopper.CradleConfig",
					"com/symbol/emdk/personalshopper/CradleConfig$CradleLocation:Symbol.XamarinEMDK.PersonalShopper.CradleConfig/CradleLocation",
					"com/symbol/emdk/personalshopper/CradleException:Symbol.XamarinEMDK.PersonalShopper.CradleException",
					"com/symbol/emdk/personalshopper/CradleInfo:Symbol.XamarinEMDK.PersonalShopper.CradleInfo",
					"com/symbol/emdk/personalshopper/CradleLedFlashInfo:Symbol.XamarinEMDK.PersonalShopper.CradleLedFlashInfo",
					"com/symbol/emdk/personalshopper/CradleResults:Symbol.XamarinEMDK.PersonalShopper.CradleResults",
					"com/symbol/emdk/personalshopper/Diagnostic:Symbol.XamarinEMDK.PersonalShopper.Diagnostic",
					"com/symbol/emdk/personalshopper/DiagnosticConfig:Symbol.XamarinEMDK.PersonalShopper.DiagnosticConfig",
					"com/symbol/emdk/personalshopper/DiagnosticData:Symbol.XamarinEMDK.PersonalShopper.DiagnosticData",
					"com/symbol/emdk/personalshopper/DiagnosticException:Symbol.XamarinEMDK.PersonalShopper.DiagnosticException",
					"com/symbol/emdk/personalshopper/DiagnosticParamId:Symbol.XamarinEMDK.PersonalShopper.DiagnosticParamId",
					"com/symbol/emdk/personalshopper/DiagnosticResults:Symbol.XamarinEMDK.PersonalShopper.DiagnosticResults",
					"com/symbol/emdk/personalshopper/PersonalShopper:Symbol.XamarinEMDK.PersonalShopper.PersonalShopperMgr",
				};
			}
			// Hands the personalshopper table and klass to Lookup, which returns null for any
			// class not listed.
			return Lookup (package_com_symbol_emdk_personalshopper_mappings, klass);
		}

		/// <summary>
		/// Callback for the scanandpair package, following the same pattern as the others.
		/// </summary>
		static Type lookup_com_symbol_emdk_scanandpair_package (string klass)
		{
			// Unbuilt until the first scanandpair lookup; afterwards the same array is reused.
			if (package_com_symbol_emdk_scanandpair_mappings == null) {
				// Several nested names differ between the two sides: BluetoothInfo maps to
				// BluetoothInformation, ScanInfo to ScanInformation and NotificationType to
				// NotificationTypes. Any new entry must likewise use the managed type's real name
				// after the colon.
				package_com_symbol_emdk_scanandpair_mappings = new string[] {
					"com/symbol/emdk/scanandpair/ScanAndPairConfig:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig",
					"com/symbol/emdk/scanandpair/ScanAndPairConfig$BluetoothInfo:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/BluetoothInformation",
					"com/symbol/emdk/scanandpair/ScanAndPairConfig$DeviceIdentifier:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/DeviceIdentifier",
					"com/symbol/emdk/scanandpair/ScanAndPairConfig$NotificationType:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/NotificationTypes",
					"com/symbol/emdk/scanandpair/ScanAndPairConfig$ScanDataType:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/ScanDataType",
					"com/symbol/emdk/scanandpair/ScanAndPairConfig$ScanInfo:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/ScanInformation",
					"com/symbol/emdk/scanandpair/ScanAndPairConfig$TriggerType:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairConfig/TriggerType",
					"com/symbol/emdk/scanandpair/ScanAndPairException:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairException",
					"com/symbol/emdk/scanandpair/ScanAndPairManager:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairManager",
					"com/symbol/emdk/scanandpair/ScanAndPairResults:Symbol.XamarinEMDK.ScanAndPair.ScanAndPairResults",
					"com/symbol/emdk/scanandpair/StatusData:Symbol.XamarinEMDK.ScanAndPair.StatusData",
					"com/symbol/emdk/scanandpair/StatusData$ScanAndPairStates:Symbol.XamarinEMDK.ScanAndPair.StatusData/ScanAndPairStates",
				};
			}
			// Hands the scanandpair table and klass to Lookup, which returns null for any class
			// not listed.
			return Lookup (package_com_symbol_emdk_scanandpair_mappings, klass);
		}

		/// <summary>
		/// Callback for the serialcomm package, whose table is the smallest here with three
		/// entries.
		/// </summary>
		static Type lookup_com_symbol_emdk_serialcomm_package (string klass)
		{
			// Unbuilt until the first serialcomm lookup; afterwards the same array is reused.
			if (package_com_symbol_emdk_serialcomm_mappings == null) {
				// The Java class "SerialComm" maps to the managed "SerialCommMgr". The exception
				// and results classes keep their Java names.
				package_com_symbol_emdk_serialcomm_mappings = new string[] {
					"com/symbol/emdk/serialcomm/SerialComm:Symbol.XamarinEMDK.SerialComm.SerialCommMgr",
					"com/symbol/emdk/serialcomm/SerialCommException:Symbol.XamarinEMDK.SerialComm.SerialCommException",
					"com/symbol/emdk/serialcomm/SerialCommResults:Symbol.XamarinEMDK.SerialComm.SerialCommResults",
				};
			}
			// Hands the serialcomm table and klass to Lookup, which returns null for any class not
			// listed.
			return Lookup (package_com_symbol_emdk_serialcomm_mappings, klass);
		}
	}
}
