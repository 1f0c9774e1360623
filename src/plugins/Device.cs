/*
 * Builds a hardware fingerprint for the machine from WMI queries. getDeviceID concatenates a fixed
 * label with processor, baseboard serial and disk properties, hashes the text with MD5 and formats
 * the 16 bytes as four upper-case base-36 groups joined by hyphens. Each query returns a
 * placeholder text instead of throwing, so an ID is always produced, but a failed query changes
 * it. The static dispositivo field computes it once when the class is first used.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Management;

namespace DalveDex.APP.plugins
{
    class Device
    {
        public static string getWindows()
        {
            return SystemInfo.LoadSystemInfo();
        }
        /// <summary>
        /// Static initializer: the WMI queries run the first time Device is touched, and the result
        /// is reused for the rest of the process.
        /// </summary>
        public static string dispositivo = getDeviceID("Sync Rádio Modelo");

        public static string getProcessorID()
        {
            try
            {
                String processorID = String.Empty;

                ManagementClass mbs = new ManagementClass("win32_processor");

                // Only the first processor instance is read; with no instances the result stays
                // empty.
                foreach (ManagementObject mbo in mbs.GetInstances())
                {
                    processorID = mbo.Properties["processorID"].Value.ToString();
                    break;
                }
                return processorID;
            }
            catch
            {
                return "Não Identificado";
            }
        }

        public static string getMotherboardID()
        {
            try
            {
                string serial = String.Empty;

                ManagementScope scope = new ManagementScope(@"\\" + Environment.MachineName + @"\root\cimv2");
                scope.Connect();
                ManagementObject wmiClass = new ManagementObject(scope,
                    new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\""), new ObjectGetOptions());

                foreach (PropertyData propData in wmiClass.Properties)
                {
                    // The serial is returned with the property name padded to 25 characters in
                    // front of it, so the name is part of the fingerprint input.
                    if (propData.Name == "SerialNumber")
                    {
                        serial = string.Format("{0,-25}{1}", propData.Name, Convert.ToString(propData.Value));
                    }
                }
                return serial;
            }
            catch
            {
                return "Não identificado";
            }
        }

        public static string getDiskID()
        {
            try
            {
                string modelo = identifier(@"Win32_DiskDrive", "Model");
                string fabricante = identifier(@"Win32_DiskDrive", "Manufacturer");
                string assinatura = identifier(@"Win32_DiskDrive", "Signature");
                string totalheads = identifier(@"Win32_DiskDrive", "TotalHeads");
                // Pieces are joined without separators; identifier's fallback text can appear
                // here, since identifier catches its own errors.
                return modelo + fabricante + assinatura + totalheads;
            }
            catch {
                return "Não Identificado";
            }
        }

        public static string identifier(string wmiClass, string wmiProperty)
        {
            try
            {
                string result = "";
                System.Management.ManagementClass mc = new System.Management.ManagementClass(wmiClass);
                foreach (System.Management.ManagementObject mo in mc.GetInstances())
                {
                    // Takes the first instance whose property converts to a non-empty string; a
                    // null value throws on ToString, is swallowed, and the next instance is tried.
                    if (result == "")
                    {
                        try
                        {
                            result = mo[wmiProperty].ToString();
                            break;
                        }
                        catch
                        {
                        }
                    }
                }
                return result;
            }
            catch
            {
                return wmiClass + "Não Identificado";
            }
        } 

        public static string getDeviceID(string appName)
        {
            string uniqueString = appName + Device.getProcessorID() + Device.getMotherboardID() + Device.getDiskID();

            byte[] arrB = System.Text.Encoding.UTF8.GetBytes(uniqueString);
            System.Security.Cryptography.MD5CryptoServiceProvider objMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] key = objMD5.ComputeHash(arrB);
            // Each group reads 4 bytes of the hash as an unsigned 32-bit value, which fits in at
            // most 7 base-36 digits; BASE36.Encode gives an empty group for zero.
            return String.Format("{0}-{1}-{2}-{3}", BASE36.Encode(BitConverter.ToUInt32(key, 0)),
                                                   BASE36.Encode(BitConverter.ToUInt32(key, 4)),
                                                   BASE36.Encode(BitConverter.ToUInt32(key, 8)),
                                                    BASE36.Encode(BitConverter.ToUInt32(key, 12))).ToUpper();
        }
    }
}
