/*
 * Collects a description of the running client machine. getLocal is the single entry point: it
 * combines the caller's id and two SysVar values with the machine name and three probes, for the
 * network adapter, the disk and the OS version. Each call queries Windows afresh through WMI, a
 * kernel32 call or Environment. The drive and volume probes turn their own failures into fallback
 * strings instead of throwing.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using CytaNex.system;

namespace CytaNex.entity.System
{
    public class Client
    {
        /// <summary>
        /// 客户端ID
        /// </summary>
        public string clientId { get; set; }
        /// <summary>
        /// 客户端类型
        /// </summary>
        public string clientType { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public string clientVer { get; set; }
        /// <summary>
        /// 机器标识
        /// </summary>
        public string machineName { get; set; }

        /// <summary>
        /// MAC ID
        /// </summary>
        public string macId { get; set; }

        /// <summary>
        /// 加密机编码/硬盘ID
        /// </summary>
        public string hdId { get; set; }

        /// <summary>
        /// 操作系统
        /// </summary>
        public string os { get; set; }


        /// <summary>
        /// Every call re-runs the WMI queries, so the cost repeats on each call; clientType and
        /// clientVer are copied from the static SysVar settings.
        /// </summary>
        public static Client getLocal(string clientId)
        {
            Client c = new Client { clientId = clientId, clientType = SysVar.clientType, clientVer = SysVar.Ver, machineName = Environment.MachineName,
                macId= getMacAddress(), hdId= GetDriveID(), os= GetOsVersion()};
           
            return c;
        }

        /// <summary>
        /// 得到机器的Mac地址
        /// </summary>
        private static string getMacAddress()
        {
            //获取客户端的Mac地址  
            String madAddr = "";
            ManagementClass MAC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection MOC = MAC.GetInstances();
            // Takes the first adapter configuration whose IPEnabled is true, in WMI enumeration
            // order, and stops; if none qualifies, the empty string set above is returned.
            foreach (ManagementObject mo in MOC)
            {

                if ((bool)mo["IPEnabled"] == true)
                {
                    madAddr = mo["MacAddress"].ToString();
                    break;
                }
            }
            return madAddr;
        }
        /// <summary>
        /// Win32 GetVolumeInformation; GetVolOf reads only the serial number, which comes back
        /// through the ref argument.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern int GetVolumeInformation(string lpRootPathName, string lpVolumeNameBuffer, int nVolumeNameSize, ref int lpVolumeSerialNumber,
            int lpMaximumComponentLength, int lpFileSystemFlags, string lpFileSystemNameBuffer, int nFileSystemNameSize);


        /// <summary>
        /// 获取硬盘卷标号
        /// </summary>
        static string GetVolOf(string drvID)
        {
            try
            {
                int volserialnumber = 0;
                int maxcomplen = 0;
                int sysflags = 0;
                string volname = null;
                string sysname = null;

                // Builds a root path such as "C:\" from the drive letter; the return value is not
                // checked, so the serial stays 0 if the call does not fill it.
                GetVolumeInformation(drvID + @":\", volname, 256, ref volserialnumber, maxcomplen, sysflags, sysname, 256);
                // Formats the serial as lowercase hex with no padding, e.g. 0x1A2B3C4D gives
                // "1a2b3c4d" and 0 gives "0".
                return volserialnumber.ToString("x");
            }
            catch
            {
                // Any exception yields this fixed string instead of a serial.
                return "SAMPLE VENDOR";
            }
        }


        /// <summary>
        /// 获取并返回硬盘ID
        /// </summary>
        private static string GetDriveID()
        {
            try
            {
                // Stays empty if no drive is picked, so the method can return an empty string
                // without an error.
                string instanceName = "";
                ManagementClass cimobject2 = new ManagementClass("Win32_DiskDrive");
                foreach (ManagementObject mo in cimobject2.GetInstances())
                {
                    // An exception while reading one drive's properties skips to the next drive
                    // and does not abort the scan.
                    try
                    {
                        if (mo.Properties["InterfaceType"].ToString().ToUpper() != "USB")
                        {
                            instanceName = (string)mo.Properties["Model"].Value;
                            break;
                        }
                    }
                    catch
                    {
                        continue;
                    }

                }

                return instanceName;
            }
            catch
            {
                // If the drive enumeration itself throws, the C volume serial from GetVolOf is
                // returned instead of a model name.
                return GetVolOf("C");
            }
        }

        /// <summary>
        /// 得到操作系统的版本
        /// </summary>
        private static string GetOsVersion()
        {
            // Maps major.minor, plus the build for 6.2, to a label, checking in order; e.g. 6.1
            // gives "Win 7", while 6.3 or 10.0 match nothing and get the fallback label.
            Version ver = Environment.OSVersion.Version;
            string OsVer = "";
            if (ver.Major == 5 && ver.Minor == 1)
            {
                OsVer = "Win XP";
            }
            else if (ver.Major == 6 && ver.Minor == 0)
            {
                OsVer = "Win Vista";
            }
            else if (ver.Major == 6 && ver.Minor == 1)
            {
                OsVer = "Win 7";
            }
            else if (ver.Major == 6 && ver.Minor == 2 && ver.Build == 9200)
            {
                OsVer = "Win 10";
            }
            else if (ver.Major == 5 && ver.Minor == 0)
            {
                OsVer = "Win 2000";
            }
            else
            {
                OsVer = "未知";
            }
            return OsVer;
        }
    }
}
