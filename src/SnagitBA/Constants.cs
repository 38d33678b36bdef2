/*
 * Collects the string names the installer code uses for page-visibility variables, installer
 * properties, feature toggles, feature names, state values, and package and product identifiers.
 * Callers refer to each name by symbol instead of repeating the literal. Because most members are
 * const, their values are compiled into the code that uses them, so changing one means rebuilding
 * those callers; the two static fields are read at run time instead.
 */
namespace SnagitBA
{
    public static class Constants
    {
        /// <summary>
        /// A relative path of two folder segments with no drive or root, so it has to be joined to
        /// a base folder before use.
        /// </summary>
        public const string DEFAULT_INSTALL_DIRECTORY = "ObsaDex\\Snagit 13";

        // WixVariables
        public const string MainPage_InstallVisible = "MainPage_InstallVisible";
        /// <summary>
        /// Each value in this group is spelled exactly as its member name.
        /// </summary>
        public const string MainPage_ModifyRepairUninstallVisible = "MainPage_ModifyRepairUninstallVisible";
        public const string MainPage_ProgressVisible = "MainPage_ProgressVisible";
        public const string MainPage_SnagitIsRunningVisible = "MainPage_SnagitIsRunningVisible";
        public const string MainPage_ErrorVisible = "MainPage_ErrorVisible";
        public const string MainPage_FinishedVisible = "MainPage_FinishedVisible";
        public const string Install_InstallPanelVisible = "Install_InstallPanelVisible";
        public const string Install_OptionsPanelVisible = "Install_OptionsPanelVisible";
        public const string ModifyRepairUninstall_MainPageVisible = "ModifyRepairUninstall_MainPageVisible";
        public const string ModifyRepairUninstall_RemovePageVisible = "ModifyRepairUninstall_RemovePageVisible";
        public const string ModifyRepairUninstall_ModifyPageVisible = "ModifyRepairUninstall_ModifyPageVisible";

        // WixProperties
        public const string INSTALLDIR = "INSTALLDIR";
        /// <summary>
        /// Each value matches its member name exactly, and Windows Installer property names are
        /// case-sensitive, so the spelling and upper case must be kept.
        /// </summary>
        public const string TSC_START_NOW = "TSC_START_NOW";
        public const string TSC_DESKTOP_LINK = "TSC_DESKTOP_LINK";
        public const string TSC_START_AUTO = "TSC_START_AUTO";
        public const string TSC_DATA_STORE = "TSC_DATA_STORE";
        public const string TSC_TUDI_OPTIN = "TSC_TUDI_OPTIN";

        public const string TSC_BOOTSTRAPPER_INTERNAL_STATE = "TSC_BOOTSTRAPPER_INTERNAL_STATE";
        /// <summary>
        /// These five state values are capitalised words, unlike the lower-case ExtraSteps state
        /// values further down; the two sets are not interchangeable.
        /// </summary>
        public const string InternalState_Install = "Install";
        public const string InternalState_Uninstall = "Uninstall";
        public const string InternalState_Modify = "Modify";
        public const string InternalState_Repair = "Repair";
        public const string InternalState_Cancel = "Cancel";

        // Snagit Features
        public const string TSC_FEATURE_PRINTER = "TSC_FEATURE_PRINTER";
        public const string TSC_FEATURE_EXPLORERMENU = "TSC_FEATURE_EXPLORERMENU";
        public const string TSC_FEATURE_SHARED_LIBRARY_ALLOW = "TSC_FEATURE_SHARED_LIBRARY_ALLOW";
        public const string TSC_FEATURE_WORDACCESSORY = "TSC_FEATURE_WORDACCESSORY";
        public const string TSC_FEATURE_EXCELACCESSORY = "TSC_FEATURE_EXCELACCESSORY";
        public const string TSC_FEATURE_POWERPOINTACCESSORY = "TSC_FEATURE_POWERPOINTACCESSORY";
        public const string TSC_FEATURE_SCREENCASTACCESSORY = "TSC_FEATURE_SCREENCASTACCESSORY";
        public const string TSC_FEATURE_CAMTASIASTUDIOACCESSORY = "TSC_FEATURE_CAMTASIASTUDIOACCESSORY";
        public const string TSC_FEATURE_YOUTUBEACCESSORY = "TSC_FEATURE_YOUTUBEACCESSORY";
        public const string TSC_FEATURE_GOOGLEDRIVEACCESSORY = "TSC_FEATURE_GOOGLEDRIVEACCESSORY";
        public const string TSC_FEATURE_DROPBOXACCESSORY = "TSC_FEATURE_DROPBOXACCESSORY";
        public const string TSC_FEATURE_ONENOTE2013ACCESSORY = "TSC_FEATURE_ONENOTE2013ACCESSORY";
        public const string TSC_FEATURE_RELAYACCESSORY = "TSC_FEATURE_RELAYACCESSORY";

        // Feature names received by event handlers
        public const string Images = "Images";
        public const string SnagIt_Printer_Files = "SnagIt_Printer_Files";
        public const string SnagIt_Printer = "SnagIt_Printer";
        public const string Explorer_Menu_Extension = "Explorer_Menu_Extension";
        public const string Allow_Shared_Library = "Allow_Shared_Library";
        public const string Accessory_Word = "Accessory_Word";
        public const string Accessory_Excel = "Accessory_Excel";
        public const string Accessory_PowerPoint = "Accessory_PowerPoint";
        /// <summary>
        /// Unlike the property groups, several values here differ from their member names:
        /// Accessory_Screencast holds "Accessory_Screeencast" and Accessory_YouTube holds
        /// "Accessory_Youtube". Incoming feature names must be compared against these values, not
        /// against the member names.
        /// </summary>
        public const string Accessory_Screencast = "Accessory_Screeencast";
        public const string Accessory_CamtasiaStudio = "Accessory_CS";
        public const string Accessory_YouTube = "Accessory_Youtube";
        public const string Accessory_GoogleDrive = "Accessory_GoogleDrive";
        public const string Accessory_Dropbox = "Accessory_Dropbox";
        public const string Accessory_OneNote2013 = "Accessory_OneNote2013";
        public const string Accessory_Relay = "Accessory_Relay";

        /// <summary>
        /// UPGRADINGPRODUCTCODE is the Windows Installer property that is set when a product is
        /// being removed as part of an upgrade.
        /// </summary>
        public const string UPGRADINGPRODUCTCODE = "UPGRADINGPRODUCTCODE";
        public const string UPGRADE_1 = "UPGRADE_1";
        /// <summary>
        /// ExtraSteps' Program reads this key from a "key=value" argument and acts only when the
        /// value equals ExtraStepsInstallState exactly; with the uninstall or repair value it
        /// returns 0 without doing anything.
        /// </summary>
        public const string ExtraStepsState = "ExtraStepsState";
        public const string ExtraStepsInstallState = "install";
        public const string ExtraStepsUninstallState = "uninstall";
        public const string ExtraStepsRepairState = "repair";
        public const string FORCE_DOTNET_ALREADY_INSTALLED = "FORCE_DOTNET_ALREADY_INSTALLED";
        public const string ProgramFiles6432Folder = "ProgramFiles6432Folder";

        /// <summary>
        /// static readonly fixes the array reference, but its two elements can still be reassigned.
        /// </summary>
        public static readonly string[] SnagitInstallerPackageId = { "SnagitInstallerX86", "SnagitInstallerX64" };
        /// <summary>
        /// A mutable static rather than a const, so its value is read at run time and can be
        /// reassigned.
        /// </summary>
        public static string DotNetPackageId = "NetFx46Redist";

        //Product Codes for previous Snagit versions
        public const string ProductCode = "{35159268-7E2F-47D1-AAF2-A951A61DB5B4}";
        /// <summary>
        /// These four values are the same GUIDs that PreviousSnagitDetection.PreviousSnagitVersions
        /// removes; the two lists are separate literals, so editing one does not change the other.
        /// </summary>
        public const string ProductCode13_0_3 = "{2D2045B7-AF91-409C-87F6-99E263CDC13F}";
        public const string ProductCode13_0_2 = "{98426CCE-210A-4416-8578-A0D470A0065A}";
        public const string ProductCode13_0_1 = "{DD0F148B-9556-4508-B48E-0EBA13122B0F}";
        public const string ProductCode13 = "{26BE0002-2907-486A-9969-B3F0488C7ADD}";
    }
}
