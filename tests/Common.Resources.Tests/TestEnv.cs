using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Common.Resources.Common;
using Xunit;

// The tests share one database, the printer's label file and the ANDROID_SERIAL variable.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Resources.Tests
{
    /// <summary>
    /// What the handheld app sets up before its first query: fr-BE and the gateway path
    /// (the stand-in from test.sh, or GATEWAY_URL).
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Gateway = Environment.GetEnvironmentVariable("GATEWAY_URL") ?? "http://127.0.0.1:8088/";

        [ModuleInitializer]
        internal static void Init()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("fr-BE");
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            settingMgr.httpPath = Gateway;
        }

        /// <summary>Maps the test to a handheld: Build.Serial reads ANDROID_SERIAL.</summary>
        public static void Device(string serial)
        {
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            Environment.SetEnvironmentVariable("ANDROID_SERIAL", serial);
        }

        /// <summary>Label file of the printer stand-in (PRINTER_LOG from test.sh).</summary>
        static string LabelFile => Environment.GetEnvironmentVariable("PRINTER_LOG");

        /// <summary>Runs print and returns the ZPL the printer stand-in received meanwhile.</summary>
        public static string Printed(Action print)
        {
            long before = File.Exists(LabelFile) ? new FileInfo(LabelFile).Length : 0;
            print();
            for (int i = 0; i < 50; i++)
            {
                long now = File.Exists(LabelFile) ? new FileInfo(LabelFile).Length : 0;
                if (now > before)
                {
                    Thread.Sleep(100);
                    using var fs = new FileStream(LabelFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    fs.Seek(before, SeekOrigin.Begin);
                    return new StreamReader(fs).ReadToEnd();
                }
                Thread.Sleep(100);
            }
            return "";
        }
    }
}
