/*
 * The licence state this library holds, and the question Security.GetModules asks of it. No
 * check is made here: the state starts with no licence information (nothing switched off) and
 * only the keys in its Disabled set switch a module off.
 */
namespace EldaRia.Licensing
{
    public enum LicensePhase
    {
        None,
        Unverified,
        Lapsed,
        Invalid
    }

    public static class LicenseManager
    {
        public static LicenseState Current { get; private set; } = LicenseState.NoLicense();

        /// <summary>True when the licence switches off the module of this name (case ignored).</summary>
        public static bool IsModuleDisabled(string moduleName)
        {
            return moduleName != null && Current.Disabled.Contains(moduleName.Trim());
        }
    }
}
