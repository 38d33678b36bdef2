/*
 * Checks that ExtraSteps.exe, when given the install state, removes each registered earlier
 * release through msiexec in a fixed order, and that it does nothing for other or malformed
 * states. Each test writes Uninstall keys into a registry folder that is shared for the whole run
 * and cleared before every test. It then starts the program as a child process and compares its
 * exit code and its standard output, one line per msiexec command.
 */
using Microsoft.Win32;
using SnagitBA;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace ExtraSteps.Tests
{
    /// <summary>
    /// Runs ExtraSteps.exe under Mono as the bootstrapper does, against a registry kept in a
    /// temporary folder and with the msiexec.exe stand-in of stubs/ first on PATH.
    /// </summary>
    public class ProgramTests
    {
        const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Climbs five directories from the test output folder to reach stubs/.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(BaseDirectory, "..", "..", "..", "..", "..", "stubs"));
        static readonly string InstallArgument = Constants.ExtraStepsState + "=" + Constants.ExtraStepsInstallState;

        /// <summary>
        /// Runs before any test touches the registry, so the tests and every child process use the
        /// same temporary registry.
        /// </summary>
        static ProgramTests()
        {
            // Mono reads this once, at the first use of the registry, and the program inherits it.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        }

        public ProgramTests()
        {
            // xUnit builds a new instance for each test, so every test starts with no
            // registrations; passing false means a missing key is not an error.
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKey, false);
        }

        static void Register(string productCode, bool withUninstallString = true)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(UninstallKey + productCode))
            {
                key.SetValue("DisplayName", "13.0");
                if (withUninstallString)
                    key.SetValue("UninstallString", "MsiExec.exe /X" + productCode);
                // Written out now so the separately started program can read the key.
                key.Flush();
            }
        }

        static string Removal(string productCode)
        {
            return "msiexec /X " + productCode + " /qn";
        }

        static (int ExitCode, string[] Output) Run(string argument, bool withStubs = true, string msiexecExitCode = null)
        {
            // The quoted path keeps a folder name with spaces as a single argument.
            var startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(BaseDirectory, "ExtraSteps.exe") + "\" " + argument)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            if (withStubs)
                startInfo.EnvironmentVariables["PATH"] = Stubs + Path.PathSeparator + startInfo.EnvironmentVariables["PATH"];
            if (msiexecExitCode != null)
                startInfo.EnvironmentVariables["MSIEXEC_EXIT_CODE"] = msiexecExitCode;
            using (var process = Process.Start(startInfo))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Removing empty entries drops the piece after the final newline, so a silent run
                // gives an empty array.
                return (process.ExitCode, output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        [Fact]
        public void InstallRemovesEachEarlierReleaseOnceInOrder()
        {
            // Registered out of order, so the removal order must come from the program, not from
            // the registry.
            foreach (var productCode in new[] { Constants.ProductCode13_0_2, Constants.ProductCode13_0_3, Constants.ProductCode13, Constants.ProductCode13_0_1 })
                Register(productCode);

            var (exitCode, output) = Run(InstallArgument);

            Assert.Equal(0, exitCode);
            Assert.Equal(new[] { Constants.ProductCode13, Constants.ProductCode13_0_1, Constants.ProductCode13_0_2, Constants.ProductCode13_0_3 }.Select(Removal), output);
        }

        [Fact]
        public void OtherStateOrMalformedArgumentStartsNothing()
        {
            Register(Constants.ProductCode13);

            // Covers a state other than install and a value containing a second '='.
            foreach (var argument in new[] { "ExtraStepsState=uninstall", "ExtraStepsState=install=now" })
            {
                var (exitCode, output) = Run(argument);

                Assert.Equal(0, exitCode);
                Assert.Empty(output);
            }
        }

        [Fact]
        public void UninstallKeyWithoutUninstallStringCountsAsNotInstalled()
        {
            Register(Constants.ProductCode13, withUninstallString: false);

            var (exitCode, output) = Run(InstallArgument);

            Assert.Equal(0, exitCode);
            Assert.Empty(output);
        }

        [Fact]
        public void FailedRemovalStopsAndExitsOne()
        {
            Register(Constants.ProductCode13_0_1);
            Register(Constants.ProductCode13_0_3);

            // The first removal fails with 1603, so the removal of 13.0.3 must never start.
            var (exitCode, output) = Run(InstallArgument, msiexecExitCode: "1603");

            Assert.Equal(1, exitCode);
            Assert.Equal(new[] { Removal(Constants.ProductCode13_0_1) }, output);
            // A run without stubs/ on PATH must also exit with 1.
            Assert.Equal(1, Run(InstallArgument, withStubs: false).ExitCode);
        }
    }
}
