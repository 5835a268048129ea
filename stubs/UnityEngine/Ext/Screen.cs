// Stand-in for UnityEngine (headless): Screen, SleepTimeout, SystemInfo.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public sealed partial class Screen
    {
        public static int width => Host.ScreenWidth;
        public static int height => Host.ScreenHeight;
        /// <summary>
        /// dpi is a fixed 440 and safeArea is always the full screen here. Unity reports the
        /// device's values.
        /// </summary>
        public static float dpi => 440f;
        public static Rect safeArea => new Rect(0f, 0f, width, height);
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public sealed partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public sealed partial class SystemInfo
    {
        public static string operatingSystem => RuntimeInformation.OSDescription;
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static string deviceModel
        {
            get
            {
                try { return File.ReadAllText("/sys/class/dmi/id/product_name").Trim(); }
                catch (Exception) { return RuntimeInformation.OSArchitecture.ToString(); }
            }
        }
        public static string deviceUniqueIdentifier
        {
            get
            {
                string id = Environment.MachineName + "/" + Environment.UserName;
                try { id = File.ReadAllText("/etc/machine-id").Trim(); } catch (Exception) { }
                using (var sha = System.Security.Cryptography.SHA1.Create())
                    return Convert.ToHexString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(id))).ToLowerInvariant();
            }
        }
    }
}
