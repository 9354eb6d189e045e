/*
 * Reads and stores text-message records for customers and suppliers. Both lookups return the same
 * SMSComm shape of cell number plus message, and the insert writes a complete
 * CustomerCommunication row through LINQ to SQL.
 */
using System;
using System.Linq;

namespace EldaRia
{
    public static partial class clsMessages
    {
        #region

        public class SMSComm
        {
            public string CellNumber { get; set; }
            public string Message { get; set; }
        }

        #endregion

        #region Retrieve

        /// <summary>
        /// Returns the cell number and message of the customer communication with this ID.
        /// FirstOrDefault replaces the instance created above, so an unknown ID gives null rather
        /// than an empty SMSComm, and callers must check before reading CellNumber.
        /// </summary>
        public static SMSComm GetCustommerCommunicationByID(int ID)
        {
            SMSComm Value = new SMSComm();
            using (var Con = new MelvinixDataContext())
            {
                Value = (from CC in Con.CustomerCommunications
                         where CC.ID == ID
                         select new SMSComm
                         {
                             CellNumber = CC.TelCellNumber,
                             Message = CC.Message
                         }).FirstOrDefault();
            }
            return Value;
        }

        /// <summary>
        /// Same lookup over SupplierCommunications; it also returns null when the ID is missing.
        /// </summary>
        public static SMSComm GetSupplierCommunicationByID(int ID)
        {
            SMSComm Value = new SMSComm();
            using (var Con = new MelvinixDataContext())
            {
                Value = (from SC in Con.SupplierCommunications
                         where SC.ID == ID
                         select new SMSComm
                         {
                             CellNumber = SC.TelCellNumber,
                             Message = SC.Message
                         }).FirstOrDefault();
            }
            return Value;
        }

        #endregion

        #region Create

        /// <summary>
        /// Adds one SMS row for a customer and returns true only after SubmitChanges completes; any
        /// exception returns false. Unused fields get empty strings rather than NULL, both type
        /// markers say SMS, and CommDate takes this machine's local clock.
        /// </summary>
        public static bool InsertCustomerSMS(
            string CustNumber, string CellNo, string Message, string Sender)
        {
            bool Value = false;
            try
            {
                using (var Con = new MelvinixDataContext())
                {
                    CustomerCommunication CustComm = new CustomerCommunication();
                    CustComm.Attachment = "";
                    CustComm.CommDate = DateTime.Now;
                    CustComm.CustomerNumber = CustNumber;
                    CustComm.EmailAddress = "";
                    CustComm.Message = Message;
                    CustComm.Sender = Sender;
                    CustComm.Subject = "SMS";
                    CustComm.TelCellNumber = CellNo;
                    CustComm.TempKey = "";
                    CustComm.Type = "SMS";
                    CustComm.TypeMAIL = false;
                    CustComm.TypeSMS = true;

                    Con.CustomerCommunications.InsertOnSubmit(CustComm);
                    Con.SubmitChanges();

                    Value = true;
                }
            }
            catch (Exception)
            {
                Value = false;
            }
            return Value;
        }

        #endregion
    }
}
