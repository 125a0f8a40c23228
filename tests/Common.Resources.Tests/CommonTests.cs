/*
 * Checks the shared helpers one behaviour at a time. The helpers covered are the device id choice
 * between serial and ANDROID_ID, the fixed address-to-outlet rules, date and flag parsing, the
 * alert text, the StarPassPRNT print intent, CRC-32 barcodes, and what the gateway calls return
 * when nothing answers. Console.Out and the private static gateway path are process-wide, so the
 * tests that change them put them back in finally blocks.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Android.Content;
using Common.Resources.Common;
using Common.Resources.Managers;
using Xunit;

namespace Common.Resources.Tests
{
    /// <summary>J04, J06's rules, J26, J27, J28, the CRC-32 barcode and the lost connection.</summary>
    public class CommonTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and clears the
        /// device serial that J04 sets.
        /// </summary>
        public CommonTests()
        {
            TestEnv.Device(null);
        }

        [Fact]
        public void J04_DeviceIdIsTheSerialElseTheAndroidId()
        {
            // ANDROID_ID is set before both checks so that the fallback has a known value; with a
            // serial present, the serial wins even though ANDROID_ID is set too.
            Environment.SetEnvironmentVariable("ANDROID_ID", "a1b2c3d4");
            TestEnv.Device("TC51-0042");
            Assert.Equal("TC51-0042", GetDeviceIDHelper.GetDeviceID(new ContentResolver()));
            TestEnv.Device(null);
            Assert.Equal("a1b2c3d4", GetDeviceIDHelper.GetDeviceID(new ContentResolver()));
        }

        [Fact]
        public void J06_AddressRulesGiveTheOutletFirstRuleWinning()
        {
            // Every expected id here is a SolConst outlet constant, so these addresses are settled
            // by the built-in rules, not by the geolocation fallback that CoreTests checks.
            Assert.Equal(SolConst._ID_POS_INCOURT, GeoLocalizationHelper.GetIDForAddress("Rue de la Station 3, 1315 INCOURT"));
            Assert.Equal(SolConst._ID_POS_SNACKTESTING, GeoLocalizationHelper.GetIDForAddress("Bousval"));
            // "marche" is tested before "namur".
            Assert.Equal(SolConst._ID_POS_WIERDE, GeoLocalizationHelper.GetIDForAddress("Chaussée de Marche 12, 5000 Namur"));
            // With no "marche" in it, a Namur address reaches the later "namur" rule.
            Assert.Equal(SolConst._ID_POS_NAMUR, GeoLocalizationHelper.GetIDForAddress("Rue Julie Billiard 2, Namur"));
        }

        [Fact]
        public void J26_DatesFromDatabaseAndScannerText()
        {
            // Only the dashed form is translated: "2024-03-09" becomes day/month/year with
            // slashes, while the same digits without dashes give an empty string.
            Assert.Equal("09/03/2024", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY("2024-03-09"));
            Assert.Equal("", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY("20240309"));
            Assert.Equal(new DateTime(2024, 3, 9), "2024-03-09".TranslateStringToDate());
            Assert.Equal(new DateTime(2024, 3, 9), TranslateDate.TranslateStringToDate("09/03/2024"));
            // An unpadded date such as "2024-3-9" is not accepted and gives today's date instead
            // of throwing.
            Assert.Equal(DateTime.Today, "2024-3-9".TranslateStringToDate());
            Assert.Equal(new DateTime(2024, 3, 9), TranslateDate.TranslateReversedStringToDate("09-03-2024"));
            // Seconds are dropped: 14:30:59 comes back as 14:30:00.
            Assert.Equal(new DateTime(2024, 3, 9, 14, 30, 0), TranslateDate.TranslateStringToDateTime("2024-03-09 14:30:59"));
            // The compact yyyyMMddHHmm form with the out-of-range hour 24 is expected to give
            // 23:59 of the same day, not midnight of the next.
            Assert.Equal(new DateTime(2024, 3, 9, 23, 59, 0), TranslateDate.TranslateStringToDateTime("202403092430"));
            // Too short to hold a date and time, "2024" gives today at midnight.
            Assert.Equal(DateTime.Today, TranslateDate.TranslateStringToDateTime("2024"));
            // Only "1" parses as true, the word "true" does not; the bool overload goes the other
            // way, true giving 1.
            Assert.True(myBoolParser.Parse("1"));
            Assert.False(myBoolParser.Parse("true"));
            Assert.Equal(1, myBoolParser.Parse(true));
        }

        [Fact]
        public void J27_AlertShowsTitleMessageAndCloseButton()
        {
            // Console.Out is replaced by a StringWriter to capture what the alert writes, and
            // restored in finally so that a failing call does not leave later tests writing into
            // this buffer.
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                DisplayAlert.DisplayAnAlert("Stock", "Comptage enregistré", new Context());
            }
            finally
            {
                Console.SetOut(console);
            }
            // The expected line holds the title in brackets, then the message, then the close
            // button label in brackets.
            Assert.Equal("[Stock] Comptage enregistré [Fermer]", output.ToString().Trim());
        }

        [Fact]
        public void J28_ReceiptRequestForTheStarPrinterApp()
        {
            Android.Net.Uri back = new Android.Net.Uri.Builder().Scheme("myapp").Authority("done").Build();
            Intent intent = SendToPrinterMicroStar.SendTexttoPrinterViaStarPassPrnt("<b>Total 12,50 €</b>", "127.0.0.1", back);
            Assert.Equal(Intent.ActionView, intent.Action);
            // The html text is percent-encoded with spaces as %20, the comma as %2C and the euro
            // sign as its UTF-8 bytes %E2%82%AC.
            Assert.Equal("starpassprnt://v1/print/nopreview?html=%3Cb%3ETotal%2012%2C50%20%E2%82%AC%3C%2Fb%3E&back=myapp%3A%2F%2Fdone", intent.Data.ToString());
            // An empty text or a null back URI gives no intent at all.
            Assert.Null(SendToPrinterMicroStar.SendTexttoPrinterViaStarPassPrnt("", "127.0.0.1", back));
            Assert.Null(SendToPrinterMicroStar.SendTexttoPrinterViaStarPassPrnt("<b>x</b>", "127.0.0.1", null));
        }

        [Fact]
        public void BarCodeForSupplierLotIsTheCrc32OfTheText()
        {
            // zlib's crc32 of "123456789" is 0xCBF43926.
            Assert.Equal("3421780262", TracingFournisseurDateManager.GenerateBarCodeForTFD("123456789"));
            // Feeding the CRC of "1234" back in as the seed while hashing "56789" gives the same
            // 3421780262 as hashing "123456789" in one go. The seed is passed as an int through an
            // unchecked cast, because values such as this one exceed int.MaxValue.
            uint running = uint.Parse(GenerateBarCode.getBarCodeCRC32("1234"));
            Assert.Equal("3421780262", GenerateBarCode.getBarCodeCRC32("56789", unchecked((int)running)));
            // The empty text hashes to 0, the CRC-32 of no bytes.
            Assert.Equal("0", GenerateBarCode.getBarCodeCRC32(""));
        }

        [Fact]
        public void LostConnectionAfterRetries()
        {
            // Port 0 lets the OS pick a free port, and stopping the listener right away leaves a
            // loopback port with nothing listening on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // httpPath is private and static, so it is read and replaced through reflection, then
            // restored in finally for the other tests.
            FieldInfo path = typeof(SQLQuery).GetField("httpPath", BindingFlags.NonPublic | BindingFlags.Static);
            object gateway = path.GetValue(null);
            path.SetValue(null, "http://127.0.0.1:" + port + "/");
            try
            {
                // Each gateway call has its own failure value: the select gives the text ERROR
                // WARNING CONNECTION LOST, the update false, the insert -1 and the update check
                // false.
                Assert.Equal("ERROR WARNING CONNECTION LOST", SQLQuery.FnExecSelectQuery("SELECT 1;"));
                Assert.False(SQLQuery.FnExecUpdateQuery("UPDATE POS SET Name='x';"));
                Assert.Equal(-1, SQLQuery.FnExecInsertQueryREturnID("INSERT INTO POS (ID) VALUES (99);"));
                Assert.False(settingMgr.checkIfUpdateAvailable(1));
            }
            finally
            {
                path.SetValue(null, gateway);
            }
        }
    }
}
