/*
 * Reads hardware and system details of the local machine through WMI. UID and m_strBaseBoadrSeq
 * query once per instance and cache the result. CKLisence shows UID to users as the authorization
 * code and compares the base-board serial's length with the stored licence. UID combines the first
 * logical disk's volume serial with up to six characters of the base-board serial. The other WMI
 * getters each run one query and return one value as a string, or null when no instance is found.
 */
using System;
using System.Management;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    /// <summary>
    /// 获得计算机的信息类
    /// </summary>
    public class XcPc
    {
        private string _UID = null;
        private string _strBaseBoadrSeq = null;
        public string UID
        {
            get
            {
                // A null result leaves the field null, so when GetUnique returns null, every later
                // read queries WMI again.
                if (this._UID == null)
                {
                    this._UID = this.GetUnique();
                }
                return this._UID;
            }
        }
        public string m_strBaseBoadrSeq
        {
            get
            {
                if (this._strBaseBoadrSeq == null)
                {
                    this._strBaseBoadrSeq = this.GetBaseBoard();
                }
                return this._strBaseBoadrSeq;
            }
        }

        //授权信息：机器码、授权日期、到期日期、账户、计算机名
        public string Key { get; set; }
        public string Date { get; set; }
        public string EndDate { get; set; }
        public string Account { get; set; }
        public string PcName { get; set; }

        #region 获取硬件信息

        /// <summary>
        /// 获取唯一ID,以磁盘和主板号验证,尽量一致
        /// </summary>
        /// <returns></returns>
        private string GetUnique()
        {
            SelectQuery query = new SelectQuery("Win32_LogicalDisk");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
            // Only the first logical disk WMI returns is used, so the UID follows that disk's
            // volume serial.
            if (enumerator.MoveNext())
            {
                ManagementBaseObject current = enumerator.Current;
                string volumeSerial = current["VolumeSerialNumber"].ToString();
                current.Dispose();
                string baseBoard = GetBaseBoard() ?? string.Empty;
                //序列号未必都在相同的位置, 故姑如此.
                string baseBoardPart = baseBoard.Length > 6 ? baseBoard.Substring(0, 6) : baseBoard;
                return (volumeSerial + baseBoardPart);
            }
            return null;
        }

        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        /// <returns></returns>
        private string GetCpuID()
        {
            string strCpuID = null;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            // Only the first processor's ProcessorId is taken.
            foreach (ManagementObject mo in moc)
            {
                strCpuID = mo.Properties["ProcessorId"].Value.ToString();
                break;
            }
            return strCpuID;
        }

        /// <summary>
        /// 获取网卡硬件地址
        /// </summary>
        /// <returns></returns>
        private string GetMacAddress()
        {
            string macaddress = null;
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                // Adapters without IP enabled are skipped, and the MAC address of the first
                // enabled one is returned.
                if ((bool)mo["IPEnabled"] == true)
                {
                    macaddress = mo["MacAddress"].ToString();
                    break;
                }
            }
            return macaddress;
        }
        /// <summary>
        /// 获取主板的序列号
        /// </summary>
        /// <returns></returns>
        private string GetBaseBoard()
        {
            string strBaseBoard = null;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            using (ManagementObjectCollection.ManagementObjectEnumerator etor = searcher.Get().GetEnumerator())
            {
                // Every base board is visited, so the last one's SerialNumber is returned.
                while (etor.MoveNext())
                {
                    ManagementObject current = (ManagementObject)etor.Current;
                    strBaseBoard = current.GetPropertyValue("SerialNumber").ToString();
                }
            }
            return strBaseBoard;
        }
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>
        private string GetDiskID()
        {
            string id = null;
            ManagementClass mc = new ManagementClass("Win32_PhysicalMedia");
            ManagementObjectCollection moc = mc.GetInstances();
            // Only the first physical medium's SerialNumber is taken.
            foreach (ManagementObject mo in moc)
            {
                id = mo.Properties["SerialNumber"].Value.ToString();
                break;
            }
            return id;
        }
        /// <summary>
        /// 获取IP
        /// </summary>
        /// <returns></returns>
        private string GetIPAddress()
        {
            string IP = null;
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if ((bool)mo["IPEnabled"] == true)
                {
                    System.Array ar;
                    ar = (System.Array)(mo.Properties["IpAddress"].Value);
                    // Returns the first entry of the IpAddress array of the first IP-enabled
                    // adapter.
                    IP = ar.GetValue(0).ToString();
                    break;
                }
            }
            return IP;
        }
        /// <summary>
        /// 获取当前计算机用户名
        /// </summary>
        /// <returns></returns>
        private string GetUserName()
        {
            string un = null;
            un = Environment.UserName;
            return un;
        }
        /// <summary>
        /// 获取计算机机器名
        /// </summary>
        /// <returns></returns>
        public string GetComputerName()
        {
            return Environment.MachineName;
        }
        /// <summary>
        /// 获取操作系统类型
        /// </summary>
        /// <returns></returns>
        private string GetSystemType()
        {
            string st = null;
            ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection moc = mc.GetInstances();
            // The loop keeps the last instance's value.
            foreach (ManagementObject mo in moc)
            {
                st = mo["SystemType"].ToString();
            }
            return st;
        }

        /// <summary>
        /// 获取物理内存
        /// </summary>
        /// <returns></returns>
        private string GetTotalPhysicalMemory()
        {
            string st = null;
            ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                // TotalPhysicalMemory is reported in bytes, so the string holds the byte count.
                st = mo["TotalPhysicalMemory"].ToString();
            }
            return st;
        }

        #endregion
    }
}
