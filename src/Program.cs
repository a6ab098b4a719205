using System;
using System.Diagnostics;

namespace UnistallClient
{
    class Program
    {
        static void Main(string[] args)
        {
           // GetOSBit returns false on a 64-bit system, so false runs vhui64.exe and true runs
           // vhui32.exe.
           bool is32Bit = GetOSBit(); 
            if (is32Bit == false)
            {
               string command = "vhui64.exe -u ";
                CmdCommand(command);
            }
            else
            {
                if (is32Bit)
                {
                     string command_32 = "vhui32.exe -u ";
                     CmdCommand(command_32);
                }
            }
        }
        /// <summary>
        /// Returns true on a 32-bit operating system and false on a 64-bit one, whatever the process's bitness.
        /// </summary>
        public static bool GetOSBit()
        {
            try
            {
                if (Environment.Is64BitOperatingSystem)  // 64bit.
                {
                    return false;
                }
                else   // 32bit.
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }
        public static void CmdCommand(string command)
        {
            try
            {
                // /C makes cmd.exe exit once the command finishes, and /S keeps the quoting of the
                // command text as given.
                ProcessStartInfo psi = new ProcessStartInfo("cmd.exe", "/S /C " + command) { CreateNoWindow = true, UseShellExecute = true, WindowStyle = ProcessWindowStyle.Hidden };
                Process p = new Process() { StartInfo = psi };
                p.Start();
                // Waits at most 10.5 seconds. Main returns either way, without killing cmd.exe.
                p.WaitForExit(10500);
            }
            catch (Exception ep)
            {
                Console.Error.WriteLine(ep.Message);
                Environment.ExitCode = 1;
            }
        }
    }
}
