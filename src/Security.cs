/*
 * Lists the modules in the Modules table with their active state after the licence is applied.
 * Rows are read through a short-lived MelvinixDataContext, then each active module is checked
 * against Licensing.LicenseManager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;


namespace EldaRia
{
    public static class Security
    {
        public class MelvinixModules
        {
            public string Name { get; set; }
            public bool Active { get; set; }
            public string Key { get; set; }

            // Set by GetModules when the licence disables an active module.
            public bool DisabledByLicense { get; set; }
        }

        public static List<MelvinixModules> GetModules()
        {
            List<MelvinixModules> ModuleList = new List<MelvinixModules>();

            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                ModuleList = (from M in DB.Modules
                              select (new MelvinixModules()
                              {
                                  Active = M.Active,
                                  Name = M.Name,
                                  Key = M.Key
                              })).ToList();
            }

            // The licence overrides the database flag: a module it disables
            // is reported inactive and marked as blocked by the licence.
            foreach (var m in ModuleList)
            {
                // Only modules active in the database are checked, so an inactive module keeps
                // DisabledByLicense false even if the licence would disable it.
                if (m.Active && Licensing.LicenseManager.IsModuleDisabled(m.Name))
                {
                    m.Active = false;
                    m.DisabledByLicense = true;
                }
            }

            return ModuleList;
        }
    }
}
