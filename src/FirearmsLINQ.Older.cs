/*
 * Writes and edits firearm register rows in the FIREARMSALL table and reads firearm details from
 * Inventories. Each method opens and disposes its own FeroxDataContext, so no state is shared
 * between calls. The two InsertFirearmRegister overloads build a complete new row, filling job,
 * invoice and dispatch fields with blanks, false flags or the current time. They report success as
 * a bool rather than throwing. The update methods change supplier details, firearm types or
 * inventory serial item codes, either through a tracked entity or through parameterized SQL, and
 * the Get methods look up one column by part number or the latest register number for a serial.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using ferox;

namespace EldaRia
{
    public static class FirearmsLINQ
    {
        /// <summary>
        /// Stamps the current local time on every date field and substitutes "NA" for a null IDNO,
        /// type, model, calibre, branch, PINumber, action, frame or receiver string. RegNum, name,
        /// address, SerialNumber and SupplierNumber are stored as given. Returns true only after
        /// SubmitChanges succeeds, and false when building or saving the row throws for any reason,
        /// with the exception discarded.
        /// </summary>
        public static bool InsertFirearmRegister(string RegNum, string SupplierName, string SupplierAddr, string IDNO, string SerialNumber, string Branch, bool StorageOnly, bool TransferEstate
            , string InvType, string Calibre, string Model, string PINumber, string FAAction, int FACalibreCode, string FrameMake, string FrameSerialNumber, string ReceiverMake
            , string ReceiverSerialNumber, string FrameMakeFrame, string SupplierNumber)
        {
            bool CrRegState = false;
            using (var dx = new FeroxDataContext())
            {
                try
                {
                    // The text date columns use "dd/MM/yyyy" with the invariant culture, so day 9
                    // of month 7 is written as "09/07/" followed by the four-digit year, whatever
                    // the machine's regional settings.
                    var inserReqItem = new FIREARMSALL
                    {
                        REG = RegNum,
                        DATE = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        NAME = SupplierName,
                        ADDRESS = SupplierAddr,
                        IDNO = IDNO == null ? "NA" : IDNO,
                        TYPE = InvType == null ? "NA" : InvType,
                        MODEL = Model == null ? "NA" : Model,
                        CALIBRE = Calibre == null ? "NA" : Calibre,
                        SERNUM = SerialNumber,
                        ETC = 0.00,
                        Field11 = Branch == null ? "NA" : Branch,
                        INVOICENO = "",
                        INVOICEDATE = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        JOBNO = "",
                        JOBOPENDATE = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        JOBDISPDATE = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        DISPStatus = "",
                        OnHand = true,
                        TransferEstate = TransferEstate,
                        StorageOnly = StorageOnly,
                        LastStockVerify = DateTime.Now, //Searches no date!
                        UpdatedBy = PubClass.PUserName,
                        Location = "",
                        Verify = false,
                        Dispatched = false,
                        AwaitingLicense = false,
                        AwaitingDel = false,
                        DispatchDate = DateTime.Now, //Searches no date!
                        RecName = "",
                        RecAddress = "",
                        RecIDNo = "",
                        ReceivedDate = DateTime.Now, //Searches no date!

                        PINumber = PINumber == null ? "NA" : PINumber,
                        FAAction = FAAction == null ? "NA" : FAAction,
                        FACalibreCode = FACalibreCode,
                        FrameMake = FrameMake == null ? "NA" : FrameMake,
                        FrameMakeFrame = FrameMakeFrame == null ? "NA" : FrameMakeFrame,
                        FrameSerialNumber = FrameSerialNumber == null ? "NA" : FrameSerialNumber,
                        ReceiverMake = ReceiverMake == null ? "NA" : ReceiverMake,
                        ReceiverSerialNumber = ReceiverSerialNumber == null ? "NA" : ReceiverSerialNumber,
                        LastActionDate = DateTime.Now,
                        OnAuction = false,
                        SupplierNumber = SupplierNumber

                    };

                    // InsertOnSubmit only queues the row. Nothing reaches the database until
                    // SubmitChanges on the next line, which is also where key or constraint errors
                    // surface and send control to the catch.
                    dx.FIREARMSALLs.InsertOnSubmit(inserReqItem);
                    dx.SubmitChanges();
                    CrRegState = true;
                }
                catch (Exception)
                {
                    CrRegState = false;
                }
            }
            return CrRegState;
        }

        /// <summary>
        /// Differs from the overload above in two ways. Transdate supplies the DATE text and
        /// ReceivedDate instead of the current time, and no null is replaced with "NA", so a null
        /// argument is stored as null. If the column forbids nulls, SubmitChanges fails and the
        /// method returns false. The other date fields still take the current time.
        /// </summary>
        public static bool InsertFirearmRegister(string RegNum, DateTime Transdate, string SupplierName, string SupplierAddr, string IDNO, string SerialNumber, string Branch, bool StorageOnly, bool TransferEstate
            , string InvType, string Calibre, string Model, string PINumber, string FAAction, int FACalibreCode, string FrameMake, string FrameSerialNumber, string ReceiverMake
            , string ReceiverSerialNumber, string FrameMakeFrame, string SupplierNumber)
        {
            bool CrRegState = false;
            using (var dx = new FeroxDataContext())
            {
                try
                {
                    var inserReqItem = new FIREARMSALL
                    {
                        REG = RegNum,
                        DATE = Transdate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        NAME = SupplierName,
                        ADDRESS = SupplierAddr,
                        IDNO = IDNO,
                        TYPE = InvType,
                        MODEL = Model,
                        CALIBRE = Calibre,
                        SERNUM = SerialNumber,
                        ETC = 0.00,
                        Field11 = Branch,
                        INVOICENO = "",
                        INVOICEDATE = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        JOBNO = "",
                        JOBOPENDATE = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        JOBDISPDATE = DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        DISPStatus = "",
                        OnHand = true,
                        TransferEstate = TransferEstate,
                        StorageOnly = StorageOnly,
                        LastStockVerify = DateTime.Now, //Searches no date!
                        UpdatedBy = PubClass.PUserName,
                        Location = "",
                        Verify = false,
                        Dispatched = false,
                        AwaitingLicense = false,
                        AwaitingDel = false,
                        DispatchDate = DateTime.Now, //Searches no date!
                        RecName = "",
                        RecAddress = "",
                        RecIDNo = "",
                        ReceivedDate = Transdate, //Searches no date!

                        PINumber = PINumber,
                        FAAction = FAAction,
                        FACalibreCode = FACalibreCode,
                        FrameMake = FrameMake,
                        FrameMakeFrame = FrameMakeFrame,
                        FrameSerialNumber = FrameSerialNumber,
                        ReceiverMake = ReceiverMake,
                        ReceiverSerialNumber = ReceiverSerialNumber,
                        LastActionDate = DateTime.Now,
                        OnAuction = false,
                        SupplierNumber = SupplierNumber

                    };

                    dx.FIREARMSALLs.InsertOnSubmit(inserReqItem);
                    dx.SubmitChanges();
                    CrRegState = true;
                }
                catch (Exception)
                {
                    CrRegState = false;
                }
            }
            return CrRegState;
        }

        /// <summary>
        /// Edits the tracked row whose ID equals FAREGID, changing only name, address, IDNO and
        /// SupplierNumber, each stored as given, including null.
        /// </summary>
        public static bool UpdateFirearmRegisterSupplierInfo(int FAREGID, string SupplierName, string SupplierAddr, string IDNO, string SupplierNumber)
        {
            bool UpDateState = false;
            using (var dx = new FeroxDataContext())
            {
                try
                {
                    var UpdateItem = new FIREARMSALL();
                    // FirstOrDefault yields null when no row has this ID. The assignment that
                    // follows then throws, and the catch turns that into a false result without
                    // touching the database.
                    UpdateItem = dx.FIREARMSALLs.Where(x => x.ID == FAREGID).FirstOrDefault();
                    UpdateItem.NAME = SupplierName;
                    UpdateItem.ADDRESS = SupplierAddr;
                    UpdateItem.IDNO = IDNO;
                    UpdateItem.SupplierNumber = SupplierNumber;
                    dx.SubmitChanges();
                    UpDateState = true;
                }
                catch (Exception)
                {
                    UpDateState = false;
                }
            }
            return UpDateState;
        }

        /// <summary>
        /// Rewrites name, address and IDNO on every register row whose SupplierNumber matches, in
        /// one parameterized statement. Null arguments are sent as empty strings, so a null
        /// SupplierNumber matches rows whose SupplierNumber is empty. Returns true whenever the
        /// statement runs, even when it matched no rows.
        /// </summary>
        public static bool UpdateFirearmRegisterSupplierInfoBySupplerNumber(string SupplierName, string SupplierAddr, string IDNO, string SupplierNumber)
        {
            bool UpDateState = false;
            using (var dx = new FeroxDataContext())
            {
                try
                {
                    dx.ExecuteCommand("UPDATE FIREARMSALL Set NAME = {0}, ADDRESS  = {1}, IDNO = {2} WHERE SupplierNumber = {3}",
                        SupplierName ?? "", SupplierAddr ?? "", IDNO ?? "", SupplierNumber ?? "");
                    UpDateState = true;
                }
                catch (Exception)
                {
                    UpDateState = false;
                }
            }
            return UpDateState;
        }

        /// <summary>
        /// Returns the FACalibreCode of the first Inventories row whose PartNumber equals ItemCode,
        /// or 0 when no row matches, so a stored 0 cannot be told apart from a missing item. The
        /// four string lookups below follow the same pattern and return null on no match, not the
        /// empty string they start with.
        /// </summary>
        public static int GetItemCalibreCode(string ItemCode)
        {
            int CalibreCode = 0;
            using (var dx = new FeroxDataContext())
            {
                CalibreCode = dx.Inventories
                        .Where(ItemWHS => ItemWHS.PartNumber == ItemCode)
                        .Select(ItemWHS => ItemWHS.FACalibreCode)
                        .FirstOrDefault();
            }
            return CalibreCode;
        }

        public static string GetItemCalibre(string ItemCode)
        {
            string Calibre = "";
            using (var dx = new FeroxDataContext())
            {
                // The calibre text is read from InventoryGroupAlt2.
                Calibre = dx.Inventories
                        .Where(ItemWHS => ItemWHS.PartNumber == ItemCode)
                        .Select(ItemWHS => ItemWHS.InventoryGroupAlt2)
                        .FirstOrDefault();
            }
            return Calibre;
        }

        public static string GetItemModel(string ItemCode)
        {
            string Model = "";
            using (var dx = new FeroxDataContext())
            {
                Model = dx.Inventories
                        .Where(ItemWHS => ItemWHS.PartNumber == ItemCode)
                        .Select(ItemWHS => ItemWHS.FAModel)
                        .FirstOrDefault();
            }
            return Model;
        }

        public static string GetItemAction(string ItemCode)
        {
            string Faction = "";
            using (var dx = new FeroxDataContext())
            {
                Faction = dx.Inventories
                        .Where(ItemWHS => ItemWHS.PartNumber == ItemCode)
                        .Select(ItemWHS => ItemWHS.FAAction)
                        .FirstOrDefault();
            }
            return Faction;
        }

        public static string GetItemMake(string ItemCode)
        {
            string Mk = "";
            using (var dx = new FeroxDataContext())
            {
                // The make is read from InventoryCategory.
                Mk = dx.Inventories
                        .Where(ItemWHS => ItemWHS.PartNumber == ItemCode)
                        .Select(ItemWHS => ItemWHS.InventoryCategory)
                        .FirstOrDefault();
            }
            return Mk;
        }

        /// <summary>
        /// Renames a firearm type across the whole register: every row whose TYPE equals OldFAType
        /// gets NewFAType. Its LastActionDate is set from the database server's clock through
        /// GETDATE, not from the application's clock. Null arguments become empty strings, nothing
        /// is returned, and database errors propagate to the caller.
        /// </summary>
        public static void UpdateFARegFATypes(string OldFAType, string NewFAType)
        {
            using (var dx = new FeroxDataContext())
            {
                dx.ExecuteCommand("Update FIREARMSALL SET TYPE = {0}, LastActionDate = GETDATE() WHERE TYPE = {1}", NewFAType ?? "", OldFAType ?? "");
            }
        }

        /// <summary>
        /// Reassigns every InventorySerialNumber row with this serial to ItemCode. Nulls become
        /// empty strings, and exceptions are not caught here.
        /// </summary>
        public static void UpdateInvSerialItemCode(string SerialNumber, string ItemCode)
        {
            using (var dx = new FeroxDataContext())
            {
                dx.ExecuteCommand("Update InventorySerialNumber SET PartNumber = {0} WHERE SerialNumber = {1}", ItemCode ?? "", SerialNumber ?? "");
            }
        }

        public static string GetFAregNumber(string SerialNumber)
        {
            string FAregNum = string.Empty;

            using (var dx = new FeroxDataContext())
            {
                // Compares serials without regard to case by upper-casing both sides. When the
                // same serial is registered more than once, it takes the row with the highest ID,
                // and it returns null when none matches.
                FAregNum =  dx.FIREARMSALLs.Where(x => x.SERNUM.ToUpper() == SerialNumber.ToUpper()).OrderByDescending(x => x.ID).Select(x => x.REG).FirstOrDefault();
            }
            return FAregNum;
        }
    }
}
