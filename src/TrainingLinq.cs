/*
 * Static data-access helpers that read and write training types, courses, books, bookings and
 * customers through a LINQ to SQL data context. Each method opens its own MelvinixDataContext in a
 * using block, runs one query or one insert or update, and disposes the context before returning,
 * so no state carries over between calls. Types, courses and books are linked by integer IDs: a
 * caller gets a type's ID from GetTrainingTypeID to pass to InsertTrainingCourses, and a course's
 * ID from GetTrainingCourseID to pass to InsertTrainingBook. A booking is either created whole by
 * InsertBooking, or created by InsertQuotedBooking and later completed by UpdateQuotedBooking,
 * matched on TrainingNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Linq;

namespace EldaRia
{
    public static class TrainingLinq
    {
        /// <summary>
        /// SubmitChanges runs the INSERT before the method returns, so a database constraint
        /// failure surfaces as an exception from this call.
        /// </summary>
        public static void InsertTrainingType(string ItemCode, string Description)
        {
            Training_Type NewType = new Training_Type();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                NewType.TrainingType = ItemCode;
                NewType.Description = Description;
                db.Training_Types.InsertOnSubmit(NewType);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// ID is written to TrainingType_ID exactly as given, including 0 from a GetTrainingTypeID
        /// lookup that matched nothing.
        /// </summary>
        public static void InsertTrainingCourses(string ItemCode, string Description, int ID)
        {
            Training_Course NewCourse = new Training_Course();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                NewCourse.TrainingCourse = ItemCode;
                NewCourse.TrainingType_ID = ID;
                NewCourse.Description = Description;
                db.Training_Courses.InsertOnSubmit(NewCourse);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// ID is written to Course_ID as given and is expected to come from GetTrainingCourseID;
        /// IsSerial becomes the Serialized flag.
        /// </summary>
        public static void InsertTrainingBook(string ItemCode, string Description, bool IsSerial, int ID)
        {
            Training_Book NewBook = new Training_Book();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                NewBook.TrainingBook = ItemCode;
                NewBook.Description = Description;
                NewBook.Serialized = IsSerial;
                NewBook.Course_ID = ID;

                db.Training_Books.InsertOnSubmit(NewBook);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// FirstOrDefault on an int projection yields 0 when no type has this code, so 0 means not
        /// found; if several rows share the code, the first one the database returns is used.
        /// </summary>
        public static int GetTrainingTypeID(string TrainingType)
        {
            int result = 0;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The Where, Select and FirstOrDefault chain runs as a single query while the
                // context is still open.
                result = db.Training_Types.Where(T => T.TrainingType == TrainingType).Select(T => T.ID).FirstOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Same lookup as GetTrainingTypeID but over courses; 0 means no course has this code.
        /// </summary>
        public static int GetTrainingCourseID(string TrainingCourse)
        {
            int result = 0;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                result = db.Training_Courses.Where(T => T.TrainingCourse == TrainingCourse).Select(T => T.ID).FirstOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Returns only the code of each type, one wrapper per row; ToList runs the query before
        /// the context is disposed, since a deferred query enumerated after disposal would throw.
        /// </summary>
        public static List<TrainingTypeList> GetTrainingTypes()
        {
            List<TrainingTypeList> result = new List<TrainingTypeList>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                result = db.Training_Types.Select(T => new TrainingTypeList
                {
                    TrainingTypes = T.TrainingType,
                    
                }).ToList();
            }

            return result;
        }

        /// <summary>
        /// Row shape for GetTrainingTypes, holding one type code per item.
        /// </summary>
        public class TrainingTypeList
        {
            public string TrainingTypes { get; set; }
        }

        /// <summary>
        /// Same pattern as GetTrainingTypes, returning every course code and nothing else.
        /// </summary>
        public static List<TrainingCourseList> GetTrainingCourses()
        {
            List<TrainingCourseList> result = new List<TrainingCourseList>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                result = db.Training_Courses.Select(T => new TrainingCourseList
                {
                    TrainingCourses = T.TrainingCourse,

                }).ToList();
            }

            return result;
        }
        public class TrainingCourseList
        {
            public string TrainingCourses { get; set; }
        }

        /// <summary>
        /// Writes a complete booking in one insert; TrainingType and TrainingNumber are stored as
        /// plain strings, not as IDs from the type or course tables, and QuotationRef is left
        /// unset.
        /// </summary>
        public static void InsertBooking(string Subject, string Location, string Label ,string CustName, string CustCell, 
            string CustMail, string CustNumber, string TrainingType, string TrainingNumber, bool Status, bool Allday,
            string Description, string CustIDNo, DateTime StartDate, DateTime EndDate, string InvoiceRef, string Instructor)
        {
            Training_Booking Book = new Training_Booking();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Book.AllDay = Allday;
                Book.CustomerCell = CustCell;
                Book.CustomerIDNo = CustIDNo;
                Book.CustomerMail = CustMail;
                Book.CustomerName = CustName;
                Book.CustomerNumber = CustNumber;
                Book.Description = Description;
                Book.EndDate = EndDate;
                Book.Instructor = Instructor;
                Book.InvoiceRef = InvoiceRef;
                Book.Label = Label;
                Book.Location = Location;
                Book.StartDate = StartDate;
                Book.Status = Status;
                Book.Subject = Subject;
                Book.TrainingNumber = TrainingNumber;
                Book.TrainingType = TrainingType;
                db.Training_Bookings.InsertOnSubmit(Book);
                db.SubmitChanges();
            }
        }
        /// <summary>
        /// Returns the CustID of the first customer whose IdCoNo equals the given ID number, or 0
        /// when none does, so a caller can treat any nonzero result as an existing customer.
        /// </summary>
        public static int CheckIfCustomerExists(string CustIDNo)
        {
            int result = 0;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                result = db.Customers.Where(T => T.IdCoNo == CustIDNo).Select(T => T.CustID).FirstOrDefault();
            }

            return result;
        }

        /// <summary>
        /// Builds a new customer with fixed defaults; Account and CreateDate are each assigned
        /// twice, and the later assignments win, so Account ends up as whatever
        /// FinancialDLLinq.GetDefaultNewCustAccount returns.
        /// </summary>
        public static void InsertNewCust(string Custname, string CustCell, string CustEmail, string CustInit, string CustIdNo, string Address1, string Address2,
            string NewCustNo, string Address3, string Address4, string AddCode, string TellHomeCode, string TellHomeNumber)
        {
            Customer Cust = new Customer();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Cust.Account = false;
                Cust.Address1 = Address1;
                Cust.Address2 = Address2;
                Cust.Address3 = Address3;
                Cust.Address4 = Address4;
                Cust.AddressCode = AddCode;
                // CreateDate is stored as text produced by DateTime.ToString, so its format
                // follows the current culture of the running process.
                Cust.CreateDate = System.DateTime.Now.ToString();
                // Credit balance, limit, discount and terms all start at 0 for a new customer.
                Cust.CreditBalance = 0;
                Cust.Currency = "R";
                Cust.CustomerName = Custname;
                Cust.EmailAddress = CustEmail;
                Cust.IdCoNo = CustIdNo;
                Cust.Initial = CustInit;
                Cust.IsActive = true;
                Cust.TelCellNumber = CustCell;
                Cust.TelHomeCode = TellHomeCode;
                Cust.TelHomeNumber = TellHomeNumber;
                Cust.CustomerNumber = NewCustNo;

                Cust.Account = FinancialDLLinq.GetDefaultNewCustAccount();
                Cust.Alert = false;
                Cust.ChargeInterest = true;
                Cust.CreateDate = System.DateTime.Now.ToString();
                Cust.CreditLimit = 0;
                Cust.Discount = 0;
                Cust.EMNotify = true;
                Cust.EnforceCreditLimit = false; //This needs to be turned to false if there is no credit limit.
                Cust.Hold = false;
                Cust.IsInternational = false;
                Cust.IsWholesale = false;
                Cust.PaymentTerms = 0;
                Cust.PrintProformaSerials = false;
                Cust.PrintStatement = true;
                Cust.SettlementTerms = 0;
                Cust.SMSNotify = true;
                Cust.Title = "Mr";
                Cust.Vatable = true;
                Cust.VatNumber = "";
                // The legal document expiry, legal action and interest dates all default to the
                // moment the customer is created.
                Cust.LegalDocExpiryDate = System.DateTime.Now;
                Cust.LegalDocsRequired = false;
                Cust.LegalActionDate = System.DateTime.Now;
                Cust.InterestDate = System.DateTime.Now;
                Cust.LegalDocNumber = "";
                Cust.LastCrAmount = 0;
                Cust.LegalActionTaken = false;
                Cust.LegalActionStatus = "None";
                Cust.LegalActionAmount = 0;

                db.Customers.InsertOnSubmit(Cust);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Creates a booking from a quote with only customer, schedule and quote fields set;
        /// Status, Location, Label, AllDay, Description, Instructor and InvoiceRef keep their
        /// defaults until UpdateQuotedBooking fills them.
        /// </summary>
        public static void InsertQuotedBooking(string TrainingNumber, string TrainingType, string CustomerName, string CustomerIDNo, string CustomerCell,
            string CustomerEmail, string QuoteReference, string CustomerNumber, DateTime StartDate, DateTime EndDate, string Subject)
        {
            Training_Booking Book = new Training_Booking();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Book.TrainingNumber = TrainingNumber;
                Book.TrainingType = TrainingType;
                Book.CustomerName = CustomerName;
                Book.CustomerNumber = CustomerNumber;
                Book.CustomerIDNo = CustomerIDNo;
                Book.CustomerCell = CustomerCell;
                Book.CustomerMail = CustomerEmail;
                Book.QuotationRef = QuoteReference;
                Book.StartDate = StartDate;
                Book.EndDate = EndDate;
                Book.Subject = Subject;
                db.Training_Bookings.InsertOnSubmit(Book);
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Completes a booking found by TrainingNumber; customer details, dates and the quote
        /// reference are left as they were.
        /// </summary>
        public static void UpdateQuotedBooking(string TrainingNumber, bool Status, string Subject, string Location, string Label, bool Allday,
            string Description, string InvoiceRef, string Instructor)
        {
            Training_Booking UpBooking= new Training_Booking();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The query result replaces the placeholder instance; the returned entity is
                // tracked by this context, so setting its properties and calling SubmitChanges
                // issues an UPDATE rather than an insert.
                UpBooking = db.Training_Bookings.Where(T => T.TrainingNumber == TrainingNumber).FirstOrDefault();
                // When no booking has this number the method returns quietly; leaving the using
                // block disposes the context without submitting anything.
                if (UpBooking == null)
                    return;

                UpBooking.Status = Status;
                UpBooking.Subject = Subject;
                UpBooking.Location = Location;
                UpBooking.Label = Label;
                UpBooking.AllDay = Allday;
                UpBooking.Description = Description;
                UpBooking.Instructor = Instructor;
                UpBooking.InvoiceRef = InvoiceRef;

                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Row shape for GetCustomersAtDate, holding one customer name per booking.
        /// </summary>
        public class CustomerAtDateList
        {
            public string Customers { get; set; }
        }

        /// <summary>
        /// Lists the customer name of every booking that starts at BookingDate, one entry per
        /// booking, so a customer with two such bookings appears twice.
        /// </summary>
        public static List <CustomerAtDateList> GetCustomersAtDate(DateTime BookingDate)
        {
            List<CustomerAtDateList> result = new List<CustomerAtDateList>();

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // StartDate is compared for exact equality including the time, so a booking
                // starting at 09:00 on a given day is not matched by a BookingDate of midnight on
                // that day.
                result = db.Training_Bookings.Where(T => T.StartDate == BookingDate).Select(T => new CustomerAtDateList
                {
                    Customers = T.CustomerName
                }).ToList();
            }

            return result;
        }

        /// <summary>
        /// The ?? "" turns a missing type into an empty string, so callers never receive null from
        /// this method.
        /// </summary>
        public static string GetTrainingTypeByID(int ID)
        {
            string result = "";

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                result = db.Training_Types.Where(T => T.ID == ID).Select(T => T.TrainingType).FirstOrDefault() ?? "";
            }

            return result;
        }
        /// <summary>
        /// Reads the Description of a training type; with no fallback, FirstOrDefault returns null
        /// when no type has this ID, unlike GetTrainingTypeByID.
        /// </summary>
        public static string GetTrainingDescByID(int ID)
        {
            string result = "";

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                result = db.Training_Types.Where(T => T.ID == ID).Select(T => T.Description).FirstOrDefault();
            }

            return result;
        }

    }
}
