/*
 * Maps dbo.Training to a LINQ to SQL class whose properties each read and write one private field.
 * The Column attribute's Storage setting lets LINQ to SQL fill those fields directly when rows are
 * read. Unlike the entities in Dev_Training.cs, this class implements no change notification, so
 * its setters only store values. No column is marked as a primary key, so a DataContext can query
 * Training rows but will not insert, update or delete them through its change tracking. The
 * columns fall into text details, required bit flags, and sets of date and user text columns
 * mostly named in parallel with the flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Windows.Forms;

namespace EldaRia
{
    /// <summary>
    /// Table mapping with no IsPrimaryKey column. Rows can be read through a query, but
    /// InsertOnSubmit, DeleteOnSubmit or edits submitted through the DataContext are refused for
    /// this type.
    /// </summary>
    [Table(Name = "dbo.Training")]
    public class Training
    {
        /// <summary>
        /// Every field starts at its default: null for each string and for OFDate, and false for
        /// every bool.
        /// </summary>
        public Training()
        {
        }

        /// <summary>
        /// Each field is found by LINQ to SQL through the Storage string in its Column attribute.
        /// Renaming a field without updating that string breaks the mapping at runtime.
        /// </summary>
        private string _TrainingNumber;

        private string _BookNumber;

        private string _CustomerNumber;

        private string _CustomerName;

        private string _Address1;

        private string _Address2;

        private string _Address3;

        private string _Address4;

        private string _AddressCode;

        private string _IDNumber;

        private string _Student;

        private string _TrainingType;

        private bool _UseOfHandgun;

        private bool _UseOfRifle;

        private bool _UseOfShotgun;

        private bool _UseOfHandMachineCarbine;

        private bool _UseOfFirearmsInTacticalDuty;

        private bool _LegalTraining;

        private bool _OP;

        private bool _ID;

        private bool _TC;

        private bool _PC;

        private bool _TM;

        private bool _FSO;

        private bool _TSP;

        private bool _CI;

        private bool _CC;

        private bool _CCC;

        private System.Nullable<System.DateTime> _OFDate;

        private string _IDDate;

        private string _TCDate;

        private string _PCDate;

        private string _TMDate;

        private string _FSODate;

        private string _TSPDate;

        private string _CIDate;

        private string _CCDate;

        private string _CCCDate;

        private string _OFUser;

        private string _IDUser;

        private string _TCUser;

        private string _PCUser;

        private string _TMUser;

        private string _FSOUser;

        private string _TSPUser;

        private string _CIUser;

        private string _CCUser;

        private string _CCCUser;

        private string _Instructor;

        private string _InvoiceNo;

        private bool _Moderated;

        private string _ModeratedNotes;

        private bool _Verified;

        private string _VerifiedNotes;

        /// <summary>
        /// NVarChar(50) here, wider than the 15-character TrainingNumber column of
        /// Training_Booking. Neither class checks length, so a value that fits here can still be
        /// too long for that table.
        /// </summary>
        [Column(Storage = "_TrainingNumber", DbType = "NVarChar(50)")]
        public string TrainingNumber
        {
            get
            {
                return this._TrainingNumber;
            }
            set
            {
                // With no events to raise, the comparison only skips storing an equal value. A
                // string that differs by case, such as "Abc" versus "abc", is still stored.
                if ((this._TrainingNumber != value))
                {
                    this._TrainingNumber = value;
                }
            }
        }

        [Column(Storage = "_BookNumber", DbType = "NVarChar(50)")]
        public string BookNumber
        {
            get
            {
                return this._BookNumber;
            }
            set
            {
                if ((this._BookNumber != value))
                {
                    this._BookNumber = value;
                }
            }
        }

        /// <summary>
        /// CustomerNumber allows 20 characters, the same as Training_Booking.CustomerNumber.
        /// CustomerName allows 50 here but only 20 in Training_Booking.
        /// </summary>
        [Column(Storage = "_CustomerNumber", DbType = "NVarChar(20)")]
        public string CustomerNumber
        {
            get
            {
                return this._CustomerNumber;
            }
            set
            {
                if ((this._CustomerNumber != value))
                {
                    this._CustomerNumber = value;
                }
            }
        }

        /// <summary>
        /// Nothing here validates the name's content; any text up to 50 characters, or null, is
        /// accepted.
        /// </summary>
        [Column(Storage = "_CustomerName", DbType = "NVarChar(50)")]
        public string CustomerName
        {
            get
            {
                return this._CustomerName;
            }
            set
            {
                if ((this._CustomerName != value))
                {
                    this._CustomerName = value;
                }
            }
        }

        /// <summary>
        /// The four address lines and AddressCode are independent nullable text columns of up to 50
        /// characters each. Nothing ties them together or requires them to be filled in order.
        /// </summary>
        [Column(Storage = "_Address1", DbType = "NVarChar(50)")]
        public string Address1
        {
            get
            {
                return this._Address1;
            }
            set
            {
                if ((this._Address1 != value))
                {
                    this._Address1 = value;
                }
            }
        }

        [Column(Storage = "_Address2", DbType = "NVarChar(50)")]
        public string Address2
        {
            get
            {
                return this._Address2;
            }
            set
            {
                if ((this._Address2 != value))
                {
                    this._Address2 = value;
                }
            }
        }

        [Column(Storage = "_Address3", DbType = "NVarChar(50)")]
        public string Address3
        {
            get
            {
                return this._Address3;
            }
            set
            {
                if ((this._Address3 != value))
                {
                    this._Address3 = value;
                }
            }
        }

        [Column(Storage = "_Address4", DbType = "NVarChar(50)")]
        public string Address4
        {
            get
            {
                return this._Address4;
            }
            set
            {
                if ((this._Address4 != value))
                {
                    this._Address4 = value;
                }
            }
        }

        [Column(Storage = "_AddressCode", DbType = "NVarChar(50)")]
        public string AddressCode
        {
            get
            {
                return this._AddressCode;
            }
            set
            {
                if ((this._AddressCode != value))
                {
                    this._AddressCode = value;
                }
            }
        }

        /// <summary>
        /// IDNumber is text, not a number, so leading zeros survive and any characters up to 50 are
        /// accepted.
        /// </summary>
        [Column(Storage = "_IDNumber", DbType = "NVarChar(50)")]
        public string IDNumber
        {
            get
            {
                return this._IDNumber;
            }
            set
            {
                if ((this._IDNumber != value))
                {
                    this._IDNumber = value;
                }
            }
        }

        /// <summary>
        /// Student allows 40 characters. It is one of two text columns in this class not at 50; the
        /// other is CustomerNumber at 20.
        /// </summary>
        [Column(Storage = "_Student", DbType = "NVarChar(40)")]
        public string Student
        {
            get
            {
                return this._Student;
            }
            set
            {
                if ((this._Student != value))
                {
                    this._Student = value;
                }
            }
        }

        /// <summary>
        /// TrainingType allows 50 characters here but 20 in Training_Booking.TrainingType, so a
        /// value saved here can be too long for that column.
        /// </summary>
        [Column(Storage = "_TrainingType", DbType = "NVarChar(50)")]
        public string TrainingType
        {
            get
            {
                return this._TrainingType;
            }
            set
            {
                if ((this._TrainingType != value))
                {
                    this._TrainingType = value;
                }
            }
        }

        /// <summary>
        /// The UseOf flags and LegalTraining are Bit NOT NULL columns mapped to plain bool, so they
        /// are never null in memory. A new instance has all of them false, and a NULL read from the
        /// database cannot be assigned to them.
        /// </summary>
        [Column(Storage = "_UseOfHandgun", DbType = "Bit NOT NULL")]
        public bool UseOfHandgun
        {
            get
            {
                return this._UseOfHandgun;
            }
            set
            {
                if ((this._UseOfHandgun != value))
                {
                    this._UseOfHandgun = value;
                }
            }
        }

        [Column(Storage = "_UseOfRifle", DbType = "Bit NOT NULL")]
        public bool UseOfRifle
        {
            get
            {
                return this._UseOfRifle;
            }
            set
            {
                if ((this._UseOfRifle != value))
                {
                    this._UseOfRifle = value;
                }
            }
        }

        [Column(Storage = "_UseOfShotgun", DbType = "Bit NOT NULL")]
        public bool UseOfShotgun
        {
            get
            {
                return this._UseOfShotgun;
            }
            set
            {
                if ((this._UseOfShotgun != value))
                {
                    this._UseOfShotgun = value;
                }
            }
        }

        [Column(Storage = "_UseOfHandMachineCarbine", DbType = "Bit NOT NULL")]
        public bool UseOfHandMachineCarbine
        {
            get
            {
                return this._UseOfHandMachineCarbine;
            }
            set
            {
                if ((this._UseOfHandMachineCarbine != value))
                {
                    this._UseOfHandMachineCarbine = value;
                }
            }
        }

        [Column(Storage = "_UseOfFirearmsInTacticalDuty", DbType = "Bit NOT NULL")]
        public bool UseOfFirearmsInTacticalDuty
        {
            get
            {
                return this._UseOfFirearmsInTacticalDuty;
            }
            set
            {
                if ((this._UseOfFirearmsInTacticalDuty != value))
                {
                    this._UseOfFirearmsInTacticalDuty = value;
                }
            }
        }

        [Column(Storage = "_LegalTraining", DbType = "Bit NOT NULL")]
        public bool LegalTraining
        {
            get
            {
                return this._LegalTraining;
            }
            set
            {
                if ((this._LegalTraining != value))
                {
                    this._LegalTraining = value;
                }
            }
        }

        /// <summary>
        /// The flags from OP through CCC are further required bit columns mapped to plain bool,
        /// each starting false on a new instance.
        /// </summary>
        [Column(Storage = "_OP", DbType = "Bit NOT NULL")]
        public bool OP
        {
            get
            {
                return this._OP;
            }
            set
            {
                if ((this._OP != value))
                {
                    this._OP = value;
                }
            }
        }

        /// <summary>
        /// ID here is a Bit NOT NULL flag stored in a bool, not an integer key. Code that expects
        /// Training.ID to identify a row gets only true or false.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Bit NOT NULL")]
        public bool ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [Column(Storage = "_TC", DbType = "Bit NOT NULL")]
        public bool TC
        {
            get
            {
                return this._TC;
            }
            set
            {
                if ((this._TC != value))
                {
                    this._TC = value;
                }
            }
        }

        [Column(Storage = "_PC", DbType = "Bit NOT NULL")]
        public bool PC
        {
            get
            {
                return this._PC;
            }
            set
            {
                if ((this._PC != value))
                {
                    this._PC = value;
                }
            }
        }

        [Column(Storage = "_TM", DbType = "Bit NOT NULL")]
        public bool TM
        {
            get
            {
                return this._TM;
            }
            set
            {
                if ((this._TM != value))
                {
                    this._TM = value;
                }
            }
        }

        [Column(Storage = "_FSO", DbType = "Bit NOT NULL")]
        public bool FSO
        {
            get
            {
                return this._FSO;
            }
            set
            {
                if ((this._FSO != value))
                {
                    this._FSO = value;
                }
            }
        }

        [Column(Storage = "_TSP", DbType = "Bit NOT NULL")]
        public bool TSP
        {
            get
            {
                return this._TSP;
            }
            set
            {
                if ((this._TSP != value))
                {
                    this._TSP = value;
                }
            }
        }

        [Column(Storage = "_CI", DbType = "Bit NOT NULL")]
        public bool CI
        {
            get
            {
                return this._CI;
            }
            set
            {
                if ((this._CI != value))
                {
                    this._CI = value;
                }
            }
        }

        [Column(Storage = "_CC", DbType = "Bit NOT NULL")]
        public bool CC
        {
            get
            {
                return this._CC;
            }
            set
            {
                if ((this._CC != value))
                {
                    this._CC = value;
                }
            }
        }

        [Column(Storage = "_CCC", DbType = "Bit NOT NULL")]
        public bool CCC
        {
            get
            {
                return this._CCC;
            }
            set
            {
                if ((this._CCC != value))
                {
                    this._CCC = value;
                }
            }
        }

        /// <summary>
        /// OFDate is the only typed date column in this class: a nullable DateTime mapped to SQL
        /// datetime. The IDDate through CCCDate columns hold their values as text instead.
        /// </summary>
        [Column(Storage = "_OFDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OFDate
        {
            get
            {
                return this._OFDate;
            }
            set
            {
                if ((this._OFDate != value))
                {
                    this._OFDate = value;
                }
            }
        }

        /// <summary>
        /// IDDate and the other text date columns are NVarChar(50), so the database neither
        /// validates them as dates nor orders them by time. Sorting compares characters, so a value
        /// starting "10" comes before one starting "9", and nothing here fixes a format.
        /// </summary>
        [Column(Storage = "_IDDate", DbType = "NVarChar(50)")]
        public string IDDate
        {
            get
            {
                return this._IDDate;
            }
            set
            {
                if ((this._IDDate != value))
                {
                    this._IDDate = value;
                }
            }
        }

        /// <summary>
        /// Same text storage as IDDate: any string up to 50 characters, or null, is accepted.
        /// </summary>
        [Column(Storage = "_TCDate", DbType = "NVarChar(50)")]
        public string TCDate
        {
            get
            {
                return this._TCDate;
            }
            set
            {
                if ((this._TCDate != value))
                {
                    this._TCDate = value;
                }
            }
        }

        [Column(Storage = "_PCDate", DbType = "NVarChar(50)")]
        public string PCDate
        {
            get
            {
                return this._PCDate;
            }
            set
            {
                if ((this._PCDate != value))
                {
                    this._PCDate = value;
                }
            }
        }

        [Column(Storage = "_TMDate", DbType = "NVarChar(50)")]
        public string TMDate
        {
            get
            {
                return this._TMDate;
            }
            set
            {
                if ((this._TMDate != value))
                {
                    this._TMDate = value;
                }
            }
        }

        [Column(Storage = "_FSODate", DbType = "NVarChar(50)")]
        public string FSODate
        {
            get
            {
                return this._FSODate;
            }
            set
            {
                if ((this._FSODate != value))
                {
                    this._FSODate = value;
                }
            }
        }

        [Column(Storage = "_TSPDate", DbType = "NVarChar(50)")]
        public string TSPDate
        {
            get
            {
                return this._TSPDate;
            }
            set
            {
                if ((this._TSPDate != value))
                {
                    this._TSPDate = value;
                }
            }
        }

        [Column(Storage = "_CIDate", DbType = "NVarChar(50)")]
        public string CIDate
        {
            get
            {
                return this._CIDate;
            }
            set
            {
                if ((this._CIDate != value))
                {
                    this._CIDate = value;
                }
            }
        }

        [Column(Storage = "_CCDate", DbType = "NVarChar(50)")]
        public string CCDate
        {
            get
            {
                return this._CCDate;
            }
            set
            {
                if ((this._CCDate != value))
                {
                    this._CCDate = value;
                }
            }
        }

        [Column(Storage = "_CCCDate", DbType = "NVarChar(50)")]
        public string CCCDate
        {
            get
            {
                return this._CCCDate;
            }
            set
            {
                if ((this._CCCDate != value))
                {
                    this._CCCDate = value;
                }
            }
        }

        /// <summary>
        /// OFUser through CCCUser are free text up to 50 characters each, named in parallel with
        /// the date columns. Nothing here requires a user to be set when the matching flag or date
        /// is set.
        /// </summary>
        [Column(Storage = "_OFUser", DbType = "NVarChar(50)")]
        public string OFUser
        {
            get
            {
                return this._OFUser;
            }
            set
            {
                if ((this._OFUser != value))
                {
                    this._OFUser = value;
                }
            }
        }

        /// <summary>
        /// Like the other user columns, IDUser can be null, empty or any text up to 50 characters.
        /// </summary>
        [Column(Storage = "_IDUser", DbType = "NVarChar(50)")]
        public string IDUser
        {
            get
            {
                return this._IDUser;
            }
            set
            {
                if ((this._IDUser != value))
                {
                    this._IDUser = value;
                }
            }
        }

        [Column(Storage = "_TCUser", DbType = "NVarChar(50)")]
        public string TCUser
        {
            get
            {
                return this._TCUser;
            }
            set
            {
                if ((this._TCUser != value))
                {
                    this._TCUser = value;
                }
            }
        }

        [Column(Storage = "_PCUser", DbType = "NVarChar(50)")]
        public string PCUser
        {
            get
            {
                return this._PCUser;
            }
            set
            {
                if ((this._PCUser != value))
                {
                    this._PCUser = value;
                }
            }
        }

        [Column(Storage = "_TMUser", DbType = "NVarChar(50)")]
        public string TMUser
        {
            get
            {
                return this._TMUser;
            }
            set
            {
                if ((this._TMUser != value))
                {
                    this._TMUser = value;
                }
            }
        }

        [Column(Storage = "_FSOUser", DbType = "NVarChar(50)")]
        public string FSOUser
        {
            get
            {
                return this._FSOUser;
            }
            set
            {
                if ((this._FSOUser != value))
                {
                    this._FSOUser = value;
                }
            }
        }

        [Column(Storage = "_TSPUser", DbType = "NVarChar(50)")]
        public string TSPUser
        {
            get
            {
                return this._TSPUser;
            }
            set
            {
                if ((this._TSPUser != value))
                {
                    this._TSPUser = value;
                }
            }
        }

        [Column(Storage = "_CIUser", DbType = "NVarChar(50)")]
        public string CIUser
        {
            get
            {
                return this._CIUser;
            }
            set
            {
                if ((this._CIUser != value))
                {
                    this._CIUser = value;
                }
            }
        }

        [Column(Storage = "_CCUser", DbType = "NVarChar(50)")]
        public string CCUser
        {
            get
            {
                return this._CCUser;
            }
            set
            {
                if ((this._CCUser != value))
                {
                    this._CCUser = value;
                }
            }
        }

        [Column(Storage = "_CCCUser", DbType = "NVarChar(50)")]
        public string CCCUser
        {
            get
            {
                return this._CCCUser;
            }
            set
            {
                if ((this._CCCUser != value))
                {
                    this._CCCUser = value;
                }
            }
        }

        /// <summary>
        /// Instructor allows 50 characters here but 30 in Training_Booking.Instructor, so a value
        /// saved here can be too long for that column.
        /// </summary>
        [Column(Storage = "_Instructor", DbType = "NVarChar(50)")]
        public string Instructor
        {
            get
            {
                return this._Instructor;
            }
            set
            {
                if ((this._Instructor != value))
                {
                    this._Instructor = value;
                }
            }
        }

        /// <summary>
        /// InvoiceNo is free text up to 50 characters, with no association to another table
        /// declared.
        /// </summary>
        [Column(Storage = "_InvoiceNo", DbType = "NVarChar(50)")]
        public string InvoiceNo
        {
            get
            {
                return this._InvoiceNo;
            }
            set
            {
                if ((this._InvoiceNo != value))
                {
                    this._InvoiceNo = value;
                }
            }
        }

        /// <summary>
        /// Moderated and Verified are required bits, each followed by a notes column. Nothing in
        /// the class links a flag to its notes, so notes can be set while the flag is false, and
        /// the reverse.
        /// </summary>
        [Column(Storage = "_Moderated", DbType = "Bit NOT NULL")]
        public bool Moderated
        {
            get
            {
                return this._Moderated;
            }
            set
            {
                if ((this._Moderated != value))
                {
                    this._Moderated = value;
                }
            }
        }

        /// <summary>
        /// Notes longer than 50 characters are rejected by the database on write; this setter does
        /// not trim them.
        /// </summary>
        [Column(Storage = "_ModeratedNotes", DbType = "NVarChar(50)")]
        public string ModeratedNotes
        {
            get
            {
                return this._ModeratedNotes;
            }
            set
            {
                if ((this._ModeratedNotes != value))
                {
                    this._ModeratedNotes = value;
                }
            }
        }

        /// <summary>
        /// Required bit mapped to bool, starting false on a new instance; a NULL from the database
        /// cannot be assigned to it.
        /// </summary>
        [Column(Storage = "_Verified", DbType = "Bit NOT NULL")]
        public bool Verified
        {
            get
            {
                return this._Verified;
            }
            set
            {
                if ((this._Verified != value))
                {
                    this._Verified = value;
                }
            }
        }

        /// <summary>
        /// Same 50-character limit as ModeratedNotes, enforced only by the database.
        /// </summary>
        [Column(Storage = "_VerifiedNotes", DbType = "NVarChar(50)")]
        public string VerifiedNotes
        {
            get
            {
                return this._VerifiedNotes;
            }
            set
            {
                if ((this._VerifiedNotes != value))
                {
                    this._VerifiedNotes = value;
                }
            }
        }
    }
}
