/*
 * Ensures a warehouse with the given short name exists, inserting it when missing, then prints the
 * short names General.GetWarehouseList returns and whether the DMS database is enabled.
 */
using System;
using System.Linq;
using EldaRia;

namespace EldaRia.Example
{
    /// <summary>Adds a warehouse through MelvinixDataContext and lists the warehouses with General.GetWarehouseList().</summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // Without an argument the short name is MAIN.
            string name = args.Length > 0 ? args[0] : "MAIN";
            using (var dc = new MelvinixDataContext())
            {
                // Inserts only when no warehouse has this short name, so repeated runs add it
                // once.
                if (!dc.WareHouses.Any(w => w.WarehouseShortName == name))
                {
                    dc.WareHouses.InsertOnSubmit(new WareHouse { WarehouseShortName = name, WareHouseName = "Warehouse " + name });
                    dc.SubmitChanges();
                    Console.WriteLine("Added warehouse " + name);
                }
            }
            Console.WriteLine("Warehouses:");
            foreach (var w in General.GetWarehouseList())
                Console.WriteLine("  " + w.WarehouseShortName);
            Console.WriteLine("DMS database enabled: " + AppConfiguration.IsDMSDatabaseEnabled());
        }
    }
}
