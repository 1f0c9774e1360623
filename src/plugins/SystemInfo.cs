/*
 * Builds a one-line OS description from Environment (version string, x64 or x86, and machine
 * name), kept in static fields that getOperatingSystemInfo refreshes on each LoadSystemInfo call.
 */
using System;
using System.Management;

namespace DalveDex.APP.plugins
{
    public class SystemInfo
    {
        static string SO, OSArchitecture, CSDVersion, SOName;

        public static string LoadSystemInfo()
        {
            getOperatingSystemInfo();
             return SO + " " + OSArchitecture + " " + SOName;
        }

        public static void getOperatingSystemInfo()
        {
            try
            {
                SO = System.Environment.OSVersion.ToString();
                OSArchitecture = System.Environment.Is64BitOperatingSystem == true ? "x64" : "x86";
                SOName = Environment.MachineName.ToString();
            }
            catch
            {

            }
        }


    }
}
