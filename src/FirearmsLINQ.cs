/*
 * Records firearms received into stock as rows of the FIREARMSALL register through LINQ to SQL,
 * edits supplier details and firearm types on existing rows, moves inventory serial numbers to
 * another item code, and reads single firearm attributes of an inventory item by part number.
 * Every method opens its own MelvinixDataContext and disposes it before returning, so no state is
 * shared between calls and each write commits on its own. The inserts and the supplier updates
 * report success as a bool, while the type rename, the serial reassignment and the lookups let
 * exceptions reach the caller. Item lookups return the type's default, null or 0, when the part
 * number is unknown.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;

namespace EldaRia
{
    /// <summary>
    /// Static helpers with no fields, so the methods can be called in any order.
    /// </summary>
    public static class FirearmsLINQ
    {
        /// <summary>
        /// Registers a firearm received now: DATE, INVOICEDATE and both job dates are today's date
        /// as dd/MM/yyyy text, and ReceivedDate is the current time. Null optional details are
        /// stored as "NA", but NAME, ADDRESS, SERNUM and SupplierNumber are stored exactly as
        /// passed. Returns true only after SubmitChanges has run without an exception.
        /// </summary>
        public static bool InsertFirearmRegister(string RegNum, string SupplierName, string SupplierAddr, string IDNO, string SerialNumber, string Branch, bool StorageOnly, bool TransferEstate, string InvType, string Calibre, string Model, string PINumber, string FAAction, Int32 FACalibreCode, string FrameMake, string FrameSerialNumber, string ReceiverMake, string ReceiverSerialNumber, string FrameMakeFrame, string SupplierNumber)
        {
            bool Result = false;

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                try
                {

                    FIREARMSALL FaReg = new FIREARMSALL();
                    FaReg.REG = RegNum;
                    // The invariant culture keeps the slash separators and digit order fixed
                    // whatever the server's regional settings, so the stored text has the same
                    // shape on every machine.
                    FaReg.DATE = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.NAME = SupplierName;
                    FaReg.ADDRESS = SupplierAddr;
                    FaReg.IDNO = IDNO == null ? "NA" : IDNO;
                    FaReg.TYPE = InvType == null ? "NA" : InvType;
                    FaReg.MODEL = Model == null ? "NA" : Model;
                    FaReg.CALIBRE = Calibre == null ? "NA" : Calibre;
                    FaReg.SERNUM = SerialNumber;
                    FaReg.ETC = 0;
                    FaReg.Field11 = Branch == null ? "NA" : Branch;
                    FaReg.INVOICENO = "";
                    FaReg.INVOICEDATE = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.JOBNO = "";
                    FaReg.JOBOPENDATE = System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.JOBDISPDATE = System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.DISPStatus = "";
                    // A new entry starts on hand, with the verify, dispatched, awaiting and
                    // auction flags all cleared.
                    FaReg.OnHand = true;
                    FaReg.TransferEstate = TransferEstate;
                    FaReg.StorageOnly = StorageOnly;
                    FaReg.LastStockVerify = System.DateTime.Now;
                    // UpdatedBy comes from the shared AppSession, so the user of the current
                    // session is recorded against the row.
                    FaReg.UpdatedBy = AppSession.UserName;
                    FaReg.Location = "";
                    FaReg.Verify = false;
                    FaReg.Dispatched = false;
                    FaReg.AwaitingLicense = false;
                    FaReg.AwaitingDel = false;
                    // DispatchDate holds the insert time even though Dispatched is false, so it
                    // should be read together with that flag.
                    FaReg.DispatchDate = System.DateTime.Now;
                    FaReg.RecName = "";
                    FaReg.RecAddress = "";
                    FaReg.RecIDNo = "";
                    FaReg.ReceivedDate = System.DateTime.Now;
                    FaReg.PINumber = PINumber == null ? "NA" : PINumber;
                    FaReg.FAAction = FAAction == null ? "NA" : FAAction;
                    FaReg.FACalibreCode = FACalibreCode;
                    FaReg.FrameMake = FrameMake == null ? "NA" : FrameMake;
                    FaReg.FrameMakeFrame = FrameMakeFrame == null ? "NA" : FrameMakeFrame;
                    FaReg.FrameSerialNumber = FrameSerialNumber == null ? "NA" : FrameSerialNumber;
                    FaReg.ReceiverMake = ReceiverMake == null ? "NA" : ReceiverMake;
                    FaReg.ReceiverSerialNumber = ReceiverSerialNumber == null ? "NA" : ReceiverSerialNumber;
                    FaReg.LastActionDate = System.DateTime.Now;
                    FaReg.OnAuction = false;
                    FaReg.SupplierNumber = SupplierNumber;

                    // InsertOnSubmit only queues the row; nothing reaches the database until
                    // SubmitChanges, and any failure there lands in the catch and yields false.
                    Fdc.FIREARMSALLs.InsertOnSubmit(FaReg);
                    Fdc.SubmitChanges();

                    Result = true;

                }
                catch (Exception ex)
                {
                    // Any exception becomes false and the exception object is not used further, so
                    // callers see only success or failure.
                    Result = false;
                }
            }

            return Result;

        }

        /// <summary>
        /// Overload for entries with a given transaction date: Transdate fills both DATE, as
        /// dd/MM/yyyy text, and ReceivedDate, while the invoice and job dates still use today.
        /// Unlike the first overload it applies no "NA" defaults, so null arguments are stored as
        /// null.
        /// </summary>
        public static bool InsertFirearmRegister(string RegNum, DateTime Transdate, string SupplierName, string SupplierAddr, string IDNO, string SerialNumber, string Branch, bool StorageOnly, bool TransferEstate, string InvType, string Calibre, string Model, string PINumber, string FAAction, Int32 FACalibreCode, string FrameMake, string FrameSerialNumber, string ReceiverMake, string ReceiverSerialNumber, string FrameMakeFrame, string SupplierNumber)
        {
            bool Result = false;

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                try
                {

                    FIREARMSALL FaReg = new FIREARMSALL();
                    FaReg.REG = RegNum;
                    FaReg.DATE = Transdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.NAME = SupplierName;
                    FaReg.ADDRESS = SupplierAddr;
                    FaReg.IDNO = IDNO;
                    FaReg.TYPE = InvType;
                    FaReg.MODEL = Model;
                    FaReg.CALIBRE = Calibre;
                    FaReg.SERNUM = SerialNumber;
                    FaReg.ETC = 0;
                    FaReg.Field11 = Branch;
                    FaReg.INVOICENO = "";
                    FaReg.INVOICEDATE = DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.JOBNO = "";
                    FaReg.JOBOPENDATE = System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.JOBDISPDATE = System.DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    FaReg.DISPStatus = "";
                    FaReg.OnHand = true;
                    FaReg.TransferEstate = TransferEstate;
                    FaReg.StorageOnly = StorageOnly;
                    FaReg.LastStockVerify = System.DateTime.Now;
                    FaReg.UpdatedBy = AppSession.UserName;
                    FaReg.Location = "";
                    FaReg.Verify = false;
                    FaReg.Dispatched = false;
                    FaReg.AwaitingLicense = false;
                    FaReg.AwaitingDel = false;
                    FaReg.DispatchDate = System.DateTime.Now;
                    FaReg.RecName = "";
                    FaReg.RecAddress = "";
                    FaReg.RecIDNo = "";
                    FaReg.ReceivedDate = Transdate;
                    FaReg.PINumber = PINumber;
                    FaReg.FAAction = FAAction;
                    FaReg.FACalibreCode = FACalibreCode;
                    FaReg.FrameMake = FrameMake;
                    FaReg.FrameMakeFrame = FrameMakeFrame;
                    FaReg.FrameSerialNumber = FrameSerialNumber;
                    FaReg.ReceiverMake = ReceiverMake;
                    FaReg.ReceiverSerialNumber = ReceiverSerialNumber;
                    FaReg.LastActionDate = System.DateTime.Now;
                    FaReg.OnAuction = false;
                    FaReg.SupplierNumber = SupplierNumber;

                    Fdc.FIREARMSALLs.InsertOnSubmit(FaReg);
                    Fdc.SubmitChanges();

                    Result = true;
                }
                catch (Exception ex)
                {
                    Result = false;
                }
            }

            return Result;

        }

        /// <summary>
        /// Changes supplier fields on the single row whose ID is FAREGID; other rows from the same
        /// supplier keep their old values.
        /// </summary>
        public static bool UpdateFirearmRegisterSupplierInfo(int FAREGID, string SupplierName, string SupplierAddr, string IDNO, string SupplierNumber)
        {
            bool Result = false;

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                try
                {
                    FIREARMSALL FaReg = new FIREARMSALL();
                    // FirstOrDefault returns null when no row has that ID; the next assignment
                    // then throws and the method returns false. The FIREARMSALL created on the
                    // line above is replaced here.
                    FaReg = Fdc.FIREARMSALLs.Where(x => x.ID == FAREGID).FirstOrDefault();

                    FaReg.NAME = SupplierName;
                    FaReg.ADDRESS = SupplierAddr;
                    FaReg.IDNO = IDNO;
                    FaReg.SupplierNumber = SupplierNumber;

                    // The row was loaded through this context, so its change tracking turns the
                    // four assignments into one UPDATE on submit.
                    Fdc.SubmitChanges();

                    Result = true;
                }
                catch (Exception ex)
                {
                    Result = false;
                }
            }

            return Result;

        }

        /// <summary>
        /// Rewrites NAME, ADDRESS and IDNO on every register row carrying SupplierNumber in one SQL
        /// statement; if no rows match, it still returns true.
        /// </summary>
        public static bool UpdateFirearmRegisterSupplierInfoBySupplerNumber(string SupplierName, string SupplierAddr, string IDNO, string SupplierNumber)
        {
            bool Result = false;

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                try
                {
                    // ExecuteCommand sends the {n} placeholders as SQL parameters. Nulls become
                    // empty strings, so a null SupplierNumber matches rows whose SupplierNumber is
                    // an empty string, not rows where it is NULL.
                    Fdc.ExecuteCommand("UPDATE FIREARMSALL Set NAME = {0}, ADDRESS  = {1}, IDNO = {2} WHERE SupplierNumber = {3}", SupplierName ?? "", SupplierAddr ?? "", IDNO ?? "", SupplierNumber ?? "");
                    Result = true;
                }
                catch (Exception ex)
                {
                    Result = false;
                }
            }

            return Result;

        }

        /// <summary>
        /// Returns the first matching Inventory row's FACalibreCode, or 0 when no item has that
        /// part number, so a missing item looks the same as a stored code of zero.
        /// </summary>
        public static Int32 GetItemCalibreCode(string ItemCode)
        {
            Int32 Result = 0;

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Result = Fdc.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.FACalibreCode).FirstOrDefault();
            }


            return Result;
        }

        /// <summary>
        /// Calibre text is read from InventoryGroupAlt2; when the part number is unknown,
        /// FirstOrDefault returns null and replaces the empty initial value.
        /// </summary>
        public static string GetItemCalibre(string ItemCode)
        {
            string Result = "";

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Result = Fdc.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.InventoryGroupAlt2).FirstOrDefault();
            }


            return Result;
        }

        /// <summary>
        /// Same lookup pattern, reading FAModel; returns null for an unknown part number.
        /// </summary>
        public static string GetItemModel(string ItemCode)
        {
            string Result = "";

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Result = Fdc.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.FAModel).FirstOrDefault();
            }


            return Result;
        }

        /// <summary>
        /// Same lookup pattern, reading FAAction; returns null for an unknown part number.
        /// </summary>
        public static string GetItemAction(string ItemCode)
        {
            string Result = "";

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Result = Fdc.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.FAAction).FirstOrDefault();
            }


            return Result;
        }

        /// <summary>
        /// The make is read from InventoryCategory; returns null for an unknown part number.
        /// </summary>
        public static string GetItemMake(string ItemCode)
        {
            string Result = "";

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Result = Fdc.Inventories.Where(ItemWHS => ItemWHS.PartNumber == ItemCode).Select(ItemWHS => ItemWHS.InventoryCategory).FirstOrDefault();
            }


            return Result;
        }

        /// <summary>
        /// Renames a firearm type across the whole register and stamps LastActionDate with the
        /// database server's GETDATE(), not the application's clock. A null OldFAType becomes an
        /// empty string and so matches rows with an empty TYPE. Without a try/catch, SQL errors
        /// reach the caller.
        /// </summary>
        public static void UpdateFARegFATypes(string OldFAType, string NewFAType)
        {
            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Fdc.ExecuteCommand("Update FIREARMSALL SET TYPE = {0}, LastActionDate = GETDATE() WHERE TYPE = {1}", NewFAType ?? "", OldFAType ?? "");
            }
        }

        /// <summary>
        /// Points every InventorySerialNumber row with this serial at ItemCode; rows with other
        /// serials are untouched, and no FIREARMSALL row is changed.
        /// </summary>
        public static void UpdateInvSerialItemCode(string SerialNumber, string ItemCode)
        {
            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Fdc.ExecuteCommand("Update InventorySerialNumber SET PartNumber = {0} WHERE SerialNumber = {1}", ItemCode ?? "", SerialNumber ?? "");
            }
        }

        /// <summary>
        /// Matches SERNUM without regard to case; if the serial was registered more than once, the
        /// row with the highest ID wins. For example, rows with IDs 12 and 40 holding "ab1" and
        /// "AB1" both match "Ab1", and the REG of row 40 is returned. When nothing matches,
        /// FirstOrDefault returns null and replaces the empty initial value.
        /// </summary>
        public static string GetFAregNumber(string SerialNumber)
        {
            string Result = string.Empty;

            using (MelvinixDataContext Fdc = new MelvinixDataContext())
            {
                Result = Fdc.FIREARMSALLs.Where(x => x.SERNUM.ToUpper() == SerialNumber.ToUpper()).OrderByDescending(x => x.ID).Select(x => x.REG).FirstOrDefault();
            }

            return Result;
        }

    }
}
