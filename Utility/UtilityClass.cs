using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using Utility.Enums;

namespace Utility
{
    public static class UtilityClass
    {
        /// <summary>
        /// Converts a limit in the given unit to bytes, truncating any fraction of a byte.
        /// </summary>
        public static long ConvertToBytes(double value, DataUnit unit)
        {
            double bytes = value * 1024 * 1024;
            if (unit == DataUnit.GB)
                bytes = bytes * 1024;
            return (long)bytes;
        }

        /// <summary>
        /// Name of the unit that a policy's limit type holds, e.g. "GB" for 1.
        /// </summary>
        public static string GetDataUnitType(int dataUnit)
        {
            return ((DataUnit)dataUnit).ToString();
        }

        public static void BlockMobileData()
        {
            SetMobileDataEnablement("no");
        }

        public static void UnblockMobileData()
        {
            SetMobileDataEnablement("yes");
        }

        /// <summary>
        /// Turns data on or off for every mobile broadband adapter through netsh.
        /// </summary>
        private static void SetMobileDataEnablement(string mode)
        {
            var mobileInterfaces = NetworkInterface.GetAllNetworkInterfaces().Where(nwi => nwi.NetworkInterfaceType == NetworkInterfaceType.Wwanpp || nwi.NetworkInterfaceType == NetworkInterfaceType.Wwanpp2);
            foreach (var nwi in mobileInterfaces)
            {
                var startInfo = new ProcessStartInfo("netsh", string.Format("mbn set dataenablement interface=\"{0}\" profileset=all mode={1}", nwi.Name, mode))
                {
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(startInfo))
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
