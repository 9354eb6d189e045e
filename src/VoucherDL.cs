/*
 * Keeps one voucher settings row. GetVoucherConfig reads the first row without tracking,
 * GetOrCreateVoucherConfig adds a row with the default URL when the table is empty, and
 * SaveVoucherConfig copies edits back onto the stored row with the same id.
 */
using System;
using System.Linq;

namespace EldaRia
{
    public static class VoucherDL
    {
        public const String DefaultVoucherUrl = "http://203.0.113.10:8081/api/voucher/";

        public static VoucherConfig GetVoucherConfig()
        {
            using (var db = new MelvinixDataContext())
            {
                // With tracking off, the returned config is a detached snapshot, so edits to it
                // reach the database only through SaveVoucherConfig.
                db.ObjectTrackingEnabled = false;
                return db.VoucherConfigs.FirstOrDefault();
            }
        }

        public static VoucherConfig GetOrCreateVoucherConfig()
        {
            var config = GetVoucherConfig();
            if (config != null)
                return config;

            using (var db = new MelvinixDataContext())
            {
                db.VoucherConfigs.InsertOnSubmit(new VoucherConfig
                {
                    URL = DefaultVoucherUrl,
                    CreateDebtorsInvoice = false
                });
                db.SubmitChanges();
            }

            // Read again after the insert so the returned config carries the id the database
            // assigned.
            return GetVoucherConfig();
        }

        public static void SaveVoucherConfig(VoucherConfig config)
        {
            using (var db = new MelvinixDataContext())
            {
                var existing = db.VoucherConfigs.FirstOrDefault(x => x.id == config.id);
                // An unknown id is ignored without error; only URL and CreateDebtorsInvoice are
                // copied onto the stored row.
                if (existing == null)
                    return;

                existing.URL = config.URL;
                existing.CreateDebtorsInvoice = config.CreateDebtorsInvoice;
                db.SubmitChanges();
            }
        }
    }
}
