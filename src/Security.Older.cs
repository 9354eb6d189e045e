/*
 * Loads every row of Modules through FeroxDataContext into FeroxModules copies of Name, Active and
 * Key. ToList runs the query before the using block disposes the context.
 */
using System.Collections.Generic;
using System.Linq;

namespace EldaRia
{
    public static class Security
    {
        public static List<FeroxModules> GetModules()
        {
            List<FeroxModules> feroxModulesList = new List<FeroxModules>();
            using (FeroxDataContext feroxDataContext = new FeroxDataContext())
                return feroxModulesList = (feroxDataContext.Modules.Select<Module, FeroxModules>(m => new FeroxModules()
                {
                    Active = m.Active,
                    Name = m.Name,
                    Key = m.Key
                })).ToList<FeroxModules>();
        }

        public class FeroxModules
        {
            public string Name { get; set; }

            public bool Active { get; set; }

            public string Key { get; set; }
        }
    }
}
