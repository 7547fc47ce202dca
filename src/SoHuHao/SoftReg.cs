/*
 * Checks a per-machine licence by fingerprinting the host and comparing the result with a value
 * kept in the current user's registry. getMNum joins the first processor id, the C: volume serial
 * and an IP-enabled adapter's MAC, all read through WMI. GetMachineCode wraps that in fixed text
 * and shortens its MD5 to 16 hex characters. CheckVip applies Encode twice to that code and
 * compares the result with the stored value, which SaveToRegistry writes and GetCodeFromRegistry
 * reads. Any failure along the way makes CheckVip return false.
 */
using System;
using System.Text;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.IO;
namespace SoHuHao
{
    public class SoftReg
    {
        public int[] intCode = new int[127];
        public int[] intNumber = new int[25];
        public char[] Charcode = new char[25];


        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>

        public string GetDiskVolumeSerialNumber()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            // Queries the WMI logical disk whose device id is C:; a missing drive or property
            // makes this throw, which CheckVip turns into false.
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            disk.Get();
            return @disk.GetPropertyValue("VolumeSerialNumber").ToString();
        }

        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <returns></returns>
        public string GetMoAddress()
        {
            string mac = "";
            using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            {
                ManagementObjectCollection moc2 = mc.GetInstances();
                foreach (ManagementObject mo in moc2)
                {

                    // Each IP-enabled adapter overwrites mac, so the last one enumerated wins;
                    // with none, the result is empty.
                    if ((bool)mo["IPEnabled"]) mac = mo["MacAddress"].ToString();
                    mo.Dispose();
                }
            }
            return mac.ToString();
        }

        /// <summary>  
        /// 获取CPU序列号      
        /// </summary>  
        /// <returns></returns>     
        public string getCpu()
        {

            string strCpu = null;
            ManagementClass myCpu = new ManagementClass("win32_Processor");
            ManagementObjectCollection myCpuConnection = myCpu.GetInstances();
            foreach (ManagementObject myObject in myCpuConnection)
            {
                // Only the first processor is read; with none, null is returned and getMNum
                // concatenates it as empty text.
                strCpu = myObject.Properties["Processorid"].Value.ToString();
                break;
            }

            return strCpu;

        }

        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <returns></returns>
        public string getMNum()
        {
            // The order of the parts is fixed, so changing it changes every machine code and stops
            // stored registry values from matching.
            string strMNum = getCpu() + GetDiskVolumeSerialNumber() + GetMoAddress();
            return strMNum;
        }

        /// <summary>
        /// 设置加密秘钥集1
        /// </summary>
        public void setIntCode()
        {
            // The loop starts at 1, so intCode[0] stays 0; for example, intCode[10] is 1 and
            // intCode[18] is 0.
            for (int i = 1; i < intCode.Length; i++)
            {
                intCode[i] = i % 9;
            }
        }

      
        /// <summary>
        /// SHA1加密
        /// </summary>
        /// <param name="NativeString"></param>
        /// <returns></returns>
        private string EncryptString_SHA1(string NativeString)
        {
            byte[] an_byte = System.Text.Encoding.ASCII.GetBytes(NativeString);
            SHA1 sha1 = SHA1.Create();
            return BitConverter.ToString(sha1.ComputeHash(an_byte)).Replace("-", "");
        }

        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <returns></returns>
        public string GetMachineCode()
        {
            return GetMd5Str("fwei" + getMNum() + "bhzn");
        }

        /// <summary>
        /// 转换成md5加密字符串
        /// </summary>
        /// <param name="ConvertString"></param>
        /// <returns></returns>
        public static string GetMd5Str(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Takes only hash bytes 4 through 11, so the result is 16 uppercase hex characters,
            // not 32. Encoding.Default ties non-ASCII input to the system code page.
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            return t2;
        }



        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string Encode(string str)
        {
            // ASCII encodes any non-ASCII character as ?, and the full digest is returned as 32
            // uppercase hex characters.
            byte[] b = System.Text.Encoding.ASCII.GetBytes("fwei" + str + "bhzn");
            MD5 md5 = MD5.Create();
            byte[] hashBytes = md5.ComputeHash(b, 0, b.Length);
            return BitConverter.ToString(hashBytes).Replace("-", "");
        }

        /// <summary>
        /// 保存Code到注册表
        /// </summary>
        /// <param name="strCode"></param>
        public void SaveToRegistry(string strCode)
        {
            try
            {
                // Write failures are swallowed, so callers cannot tell whether the code was
                // stored.
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Internet Explorer\\TabbedBrowsing", "IsV", strCode);
            }
            catch { }
        }
        /// <summary>
        /// 从注册表获取Code
        /// </summary>
        /// <returns></returns>
        public string GetCodeFromRegistry()
        {
            try
            {
                // Returns the empty default when the value is missing. If the key itself is
                // missing, GetValue yields null, ToString throws, and the catch also returns empty
                // text.
                return Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\Internet Explorer\\TabbedBrowsing", "IsV", "").ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 检查是否为会员
        /// </summary>
        /// <returns></returns>
        public bool CheckVip()
        {
            try
            {
                // The stored value is trimmed but compared case-sensitively, so it must match the
                // uppercase hex output of Encode. An empty registry value never matches a
                // 32-character hash.
                if (GetCodeFromRegistry().Trim() ==Encode( Encode (GetMachineCode ())))
                    {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { return false; }
        }
    }
}
