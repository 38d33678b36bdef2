/*
 * Removes earlier releases of the product through Windows Installer before a new install goes
 * ahead. For each product code in PreviousSnagitVersions, in listed order, RunMsiExecUninstall
 * asks CheckForUninstallString whether that code is registered, then runs a silent msiexec removal
 * and waits for it to finish. The first failed removal stops the loop and makes
 * DetectAndUninstallPreviousVersions return false. Codes that are not registered count as success.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Linq;

namespace ExtraSteps
{
    /// <summary>
    /// Silently removes the 13.x releases listed below. It succeeds when none of them is registered
    /// or each removal succeeds.
    /// </summary>
    static class PreviousSnagitDetection
    {
        /// <summary>
        /// The trailing backslash lets a product code be appended directly to form the key path
        /// under HKEY_LOCAL_MACHINE.
        /// </summary>
        const string HKLMUninstallRegKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        public static bool DetectAndUninstallPreviousVersions()
        {
            var success = true;
            // Codes after a failing one are not attempted, so false can be returned after some
            // earlier codes were already removed.
            foreach (var version in PreviousSnagitVersions)
            {
                success = RunMsiExecUninstall(version);
                if (!success)
                {
                    success = false;
                    break;
                }
            }

            return success;
        }

        static bool CheckForUninstallString(string productCode)
        {
            // Both the 32-bit and 64-bit registry views are searched, and a match in either one
            // returns true.
            foreach (var view in new[] { RegistryView.Registry32, RegistryView.Registry64 })
            {
                using (var hklmkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                {
                    using (var productKey = hklmkey.OpenSubKey(HKLMUninstallRegKey + productCode))
                    {
                        if (productKey != null && productKey.GetValueNames().ToList().Contains("UninstallString"))
                            return true;
                    }
                }
            }

            return false;
        }

        static bool RunMsiExecUninstall(string productCode)
        {
            try
            {
                // An unregistered code skips msiexec and falls through to return true.
                if (CheckForUninstallString(productCode))
                {
                    // /X requests removal of the given product code, and /qn suppresses all
                    // installer UI.
                    var uninstall = new Process
                    {
                        StartInfo = {
                            FileName = "msiexec.exe",
                            Arguments = "/X " + productCode + " /qn",
                            UseShellExecute = false,
                            Verb = "runas",
                        }
                    };
                    uninstall.Start();
                    uninstall.WaitForExit();
                    // 3010 and 1641 are Windows Installer's success codes when a restart is
                    // required or has been started.
                    if (uninstall.ExitCode != 0 && uninstall.ExitCode != 3010 && uninstall.ExitCode != 1641)
                        return false;
                }
            }
            catch (Exception)
            {
                // Exceptions from the registry lookup or from starting the process are reported as
                // a failed removal instead of propagating.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removal runs in array order, oldest listed release first; the same four codes also
        /// appear as ProductCode13 through ProductCode13_0_3 in SnagitBA.Constants.
        /// </summary>
        static string[] PreviousSnagitVersions = new[] {
            "{26BE0002-2907-486A-9969-B3F0488C7ADD}", //13.0.0
            "{DD0F148B-9556-4508-B48E-0EBA13122B0F}", //13.0.1
            "{98426CCE-210A-4416-8578-A0D470A0065A}", //13.0.2
            "{2D2045B7-AF91-409C-87F6-99E263CDC13F}"  //13.0.3
        };
    }
}
