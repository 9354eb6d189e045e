using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace EldaRia
{
    /// <summary>
    /// Reads user messages and reads or writes the customer and supplier SMS records.
    /// </summary>
    public static class clsMessages
    {
        /// <summary>
        /// Returns the user's messages grouped by MessageClass. If the user has none, the list is
        /// empty.
        /// </summary>
        public static List<UserMessage> GetUserMessages(int UserID)
        {
            List<UserMessage> messages = new List<UserMessage>();
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                messages = Db.UserMessages.Where(x => x.UserID == UserID).OrderBy(x => x.MessageClass).ToList();
            }
            return messages;
        }
        /// <summary>
        /// Returns null, not the empty object created at the start, when no communication has this
        /// ID. Callers must check for null.
        /// </summary>
        public static SMSComm GetCustommerCommunicationByID(int ID)
        {
            SMSComm g = new SMSComm();
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                g = Db.CustomerCommunications.Where(x => x.ID == ID).Select(CC => new SMSComm
                {
                    CellNumber = CC.TelCellNumber,
                    Message = CC.Message
                }).FirstOrDefault();
            }
            return g;
        }
        /// <summary>
        /// Returns null when no supplier communication has this ID.
        /// </summary>
        public static SMSComm GetSupplierCommunicationByID(int ID)
        {
            SMSComm g = new SMSComm();
            using (FeroxDataContext Db = new FeroxDataContext())
            {
                g = Db.SupplierCommunications.Where(x => x.ID == ID).Select(SC => new SMSComm
                {
                    CellNumber = SC.TelCellNumber,
                    Message = SC.Message
                }).FirstOrDefault();
            }
            return g;
        }
        public class SMSComm
        {
            public string CellNumber { get; set; }
            public string Message { get; set; }
        }



        /// <summary>
        /// Queues an SMS for a customer by storing it as a communication record. It returns false
        /// on any exception instead of throwing.
        /// </summary>
        public static bool InsertCustomerSMS(string CustNumber, string CellNo, string Message,string Sender)
        {
            bool ok = false;
            try
            {
                using (FeroxDataContext DB = new FeroxDataContext())
                {
                    CustomerCommunication SMS = new CustomerCommunication();
                    // The email fields are set to empty strings rather than left null, so the SMS
                    // row has values for the email-only columns.
                    SMS.Attachment = "";
                    // The timestamp is the local time of the machine running this code, not the
                    // database server's time.
                    SMS.CommDate = DateTime.Now;
                    SMS.CustomerNumber = CustNumber;
                    SMS.EmailAddress = "";
                    SMS.Message = Message;
                    SMS.Sender = Sender;
                    SMS.Subject = "SMS";
                    SMS.TelCellNumber = CellNo;
                    SMS.TempKey = "";
                    SMS.Type = "SMS";
                    SMS.TypeMAIL = false;
                    SMS.TypeSMS = true;

                    DB.CustomerCommunications.InsertOnSubmit(SMS);
                    DB.SubmitChanges();
                    ok = true;
                }

            }
            catch (Exception)
            {
                ok = false;
            }

            return ok;
        }
    }
}
