/*
 * Suggests parts often bought with a given part by scanning sales invoices. It finds every invoice
 * that contains the part, collects that invoice's other lines, then merges the lines by part
 * number and sums their quantities. The parts with the largest totals come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace EldaRia
{
    public static partial class InventoryDLLINQ
    {
        public static List<ThreeSuggestions> GetThreeSuggestions(string ItemCode)
        {
            var reslt = new List<ThreeSuggestions>();
            var multiple = new List<ThreeSuggestions>();

            using (var db = new MelvinixDataContext())
            {
                var InvoiceNumbers = (from x in db.InvoiceLines where x.PartNumber == ItemCode select x.InvoiceNumber).ToList();

                // Each invoice runs its own database query, so the number of round trips grows
                // with how many invoices contain the part.
                foreach (var item in InvoiceNumbers)
                {
                    var ThreeSug =
                                from I in db.InvoiceLines
                                where I.InvoiceNumber == item && I.PartNumber != ItemCode
                                select new ThreeSuggestions
                                {
                                    ItemCode = I.PartNumber,
                                    Description = I.Description,
                                    ThisItemCode = ItemCode,
                                    Counted = (int)I.Quantity
                                };

                    // The same part can appear here many times, once for each invoice line it is
                    // on.
                    reslt.AddRange(ThreeSug.ToList());
                }

                var Distinct = reslt.Select(x => x.ItemCode).Distinct().ToList();

                foreach (var item in Distinct)
                {
                    var dup = new ThreeSuggestions
                    {
                        ItemCode = item,
                        Description = reslt.Where(x => x.ItemCode == item).Select(x => x.Description).FirstOrDefault(),
                        ThisItemCode = ItemCode,
                        Counted = reslt.Where(x => x.ItemCode == item).Sum(x => x.Counted)
                    };

                    multiple.Add(dup);
                }

                multiple = multiple.OrderByDescending(x => x.Counted).ToList();

                // At most five are returned. If the part was never invoiced, the list is empty.
                return multiple.Take(5).ToList();
            }
        }

    }
}
