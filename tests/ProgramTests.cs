/*
 * Launches the built client through dotnet with a stubs folder searched first on PATH, then checks
 * its printed output and zero exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace UnistallClient.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainRunsTheClientUninstallForThisBitness()
        {
            string dir = AppContext.BaseDirectory;
            ProcessStartInfo psi = new ProcessStartInfo("dotnet", Path.Combine(dir, "UnistallClient.dll")) { RedirectStandardOutput = true };
            // The colon is the Unix PATH separator, and the stubs folder sits four levels above
            // the output directory.
            psi.Environment["PATH"] = Path.GetFullPath(Path.Combine(dir, "../../../../stubs")) + ":" + psi.Environment["PATH"];
            Process p = Process.Start(psi);
            // Reading the output before WaitForExit keeps a full pipe from blocking the child
            // process.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal("vhui64.exe -u\n", output);
            Assert.Equal(0, p.ExitCode);
        }
    }
}
