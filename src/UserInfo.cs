/*
 * Reads a user's printer names from the DefaultPrinters table, matching on both the user name and
 * a machine key. GetUserPrinters takes the key from the caller and returns all three printers at
 * once. The other three methods build the key from the current session's processor ID and till
 * name, and each returns a single printer. Every call opens its own data context and releases it
 * before returning, and any failure gives an empty result instead of an exception.
 */
using System;
using System.Linq;

namespace EldaRia
{
    public static partial class UserInfo
    {
        /// <summary>
        /// Holds one user's printer names as projected from a DefaultPrinters row; DefaultPrinter
        /// carries the column named DefaultPrinter1.
        /// </summary>
        public class UserPrinters
        {
            public string UserName { get; set; }
            public string DefaultPrinter { get; set; }
            public string ReceiptPrinter { get; set; }
            public string LabelPrinter { get; set; }
        }

       /// <summary>
       /// Returns null when no row matches, because FirstOrDefault replaces the preset instance.
       /// The caller gets the empty instance created first, with every property null, only when the
       /// query throws.
       /// </summary>
       public static UserPrinters GetUserPrinters(string UserName, string CPUID)
       {
            UserPrinters userPrinters = new UserPrinters();

            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Takes the first matching row with no ordering, so if a user and key pair
                    // appears twice, the database decides which printer set is returned.
                    userPrinters = db.DefaultPrinters.Where(Printers => Printers.CPUID == CPUID && Printers.UserName == UserName)
                                                    .Select(Printers => new UserPrinters
                                                    {
                                                        UserName = Printers.UserName,
                                                        DefaultPrinter = Printers.DefaultPrinter1,
                                                        ReceiptPrinter = Printers.ReceiptPrinter,
                                                        LabelPrinter = Printers.LabelPrinter
                                                    }).FirstOrDefault();
                }
              }
            catch (Exception)
            {

             }
            return userPrinters;
      }

        public static string GetUserLabelPrinter(string UserName)
      {
            string LabelPrinter = "";
            // The key is the two session values joined with no separator, so processor ID "P1" on
            // till "T2" is looked up as "P1T2".
            string CPUID = AppSession.ProcessorID + AppSession.TillName; 

            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // If no row matches, FirstOrDefault yields null and reading LabelPrinter
                    // throws; the catch swallows that, so the method returns the empty string. A
                    // matching row whose column is null returns null instead.
                    LabelPrinter = db.DefaultPrinters.Where(Printers => Printers.CPUID == CPUID && Printers.UserName == UserName)
                                                    .Select(Printers => new UserPrinters
                                                    {
                                                        UserName = Printers.UserName,
                                                        DefaultPrinter = Printers.DefaultPrinter1,
                                                        ReceiptPrinter = Printers.ReceiptPrinter,
                                                        LabelPrinter = Printers.LabelPrinter
                                                    }).FirstOrDefault().LabelPrinter;
                }
            }
            catch (Exception)
            {

            }
            return LabelPrinter;
        }


        /// <summary>
        /// Works the same way as GetUserLabelPrinter but reads the receipt printer column.
        /// </summary>
        public static string GetUserRecieptPrinter(string UserName) 
        {
            string ReceiptPrinter = "";
            string CPUID = AppSession.ProcessorID + AppSession.TillName;

            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    ReceiptPrinter = db.DefaultPrinters.Where(Printers => Printers.CPUID == CPUID && Printers.UserName == UserName)
                                                    .Select(Printers => new UserPrinters
                                                    {
                                                        UserName = Printers.UserName,
                                                        DefaultPrinter = Printers.DefaultPrinter1,
                                                        ReceiptPrinter = Printers.ReceiptPrinter,
                                                        LabelPrinter = Printers.LabelPrinter
                                                    }).FirstOrDefault().ReceiptPrinter;
                }
            }
            catch (Exception)
            {

            }
            return ReceiptPrinter;
        }

        /// <summary>
        /// Same lookup again, returning the A4 printer, which is held in the DefaultPrinter
        /// property.
        /// </summary>
        public static string GetUserA4Printer(string UserName)
        {
            string DefaultPrinter = "";
            string CPUID = AppSession.ProcessorID + AppSession.TillName;

            try
            {
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    DefaultPrinter = db.DefaultPrinters.Where(Printers => Printers.CPUID == CPUID && Printers.UserName == UserName)
                                                    .Select(Printers => new UserPrinters
                                                    {
                                                        UserName = Printers.UserName,
                                                        DefaultPrinter = Printers.DefaultPrinter1,
                                                        ReceiptPrinter = Printers.ReceiptPrinter,
                                                        LabelPrinter = Printers.LabelPrinter
                                                    }).FirstOrDefault().DefaultPrinter;
                }
            }
            catch (Exception)
            {

            }
            return DefaultPrinter;
        }

        /// <summary>
        /// Holds a user name, user ID and password, all as strings.
        /// GetUserNamesList fills only the name and ID.
        /// </summary>
        public class UserItem
        {
            public string UserName { get; set; }
            public string UserID { get; set; }
            public string Password { get; set; }
        }

    }
}
