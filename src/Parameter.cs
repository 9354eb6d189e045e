/*
 * Maps one row of the dbo.Parameters table onto a LINQ to SQL entity: every public property wraps
 * a private field, and the Storage attribute names that field. Loads from the database write those
 * fields directly, while assignments in code go through the setters. Every setter follows the same
 * steps: compare with the stored value and stop if they are equal, call the Changing hook, raise
 * PropertyChanging, write the field, raise PropertyChanged with the property name, then call the
 * Changed hook. The hooks are partial methods, so a body for any of them can live in another part
 * of the class. A DataContext tracking this object depends on the PropertyChanging event, so a
 * setter that skipped it would leave the edit unnoticed at submit time.
 */
namespace EldaRia {
	using System.Data.Linq.Mapping;
	using System.Data.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Parameters")]
	public partial class Parameter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Built once and reused by every setter through SendPropertyChanging, so raising
		/// PropertyChanging allocates nothing. Its property name is empty, which tells listeners
		/// only that this object is about to change, not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		/// <summary>
		/// Backing store for the identity key. LINQ to SQL fills it through the Storage mapping on
		/// load and after an insert, which bypasses the ID setter, its hooks and both events.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Reference-type fields such as this start as null on a new instance. Their columns allow
		/// NULL, so leaving one unassigned saves NULL rather than an empty string.
		/// </summary>
		private string _TradingName;
		
		private string _RegisteredName;
		
		private string _Address1;
		
		private string _Address2;
		
		private string _Address3;
		
		private string _Address4;
		
		private string _AddressCode;
		
		private string _PostalAddress1;
		
		private string _PostalAddress2;
		
		private string _PostalAddress3;
		
		private string _PostalAddress4;
		
		private string _PostalAddressCode;
		
		private string _TelWorkCode;
		
		private string _TelWorkNumber;
		
		private string _TelFaxCode;
		
		private string _TelFaxNumber;
		
		private string _TelCellNumber;
		
		private string _ContactName;
		
		private string _EmailAddress;
		
		/// <summary>
		/// Nullable, so a row with no stored figure reads back as null, which the class keeps
		/// distinct from 0.0.
		/// </summary>
		private System.Nullable<double> _VATPercentage;
		
		private string _VATNumber;
		
		private string _RegistrationNumber;
		
		/// <summary>
		/// Backed by an NText column, so this class places no length cap on the string it holds.
		/// </summary>
		private string _Notes;
		
		private string _JobNumberPrefix;
		
		/// <summary>
		/// Null here means the column holds no value, which is not the same as a stored 0; code
		/// that reads it must handle both.
		/// </summary>
		private System.Nullable<int> _JobNumberStart;
		
		private System.Nullable<int> _JobCardPriority;
		
		private string _CustomerNumberPrefix;
		
		private System.Nullable<int> _CustomerNumberStart;
		
		private string _SupplierNumberPrefix;
		
		private System.Nullable<int> _SupplierNumberStart;
		
		private string _OrderNumberPrefix;
		
		private System.Nullable<int> _OrderNumberStart;
		
		private string _GRVNumberPrefix;
		
		private System.Nullable<int> _GRVNumberStart;
		
		private string _InvoiceNumberPrefix;
		
		private System.Nullable<int> _InvoiceNumberStart;
		
		private string _ReceiptNumberPrefix;
		
		private System.Nullable<int> _ReceiptNumberStart;
		
		private string _QuoteNumberPrefix;
		
		private System.Nullable<int> _QuoteNumberStart;
		
		private string _NSNPrefix;
		
		private System.Nullable<int> _NSNStart;
		
		private string _RSNPrefix;
		
		private System.Nullable<int> _RSNNumber;
		
		private System.Nullable<double> _LabourCostPerHour;
		
		/// <summary>
		/// SmallInt columns map to Nullable&lt;short&gt;, so a value outside -32768 to 32767 can
		/// only arrive through a cast made by the caller.
		/// </summary>
		private System.Nullable<short> _Accpac;
		
		private System.Nullable<short> _Pastel5;
		
		private System.Nullable<short> _Pastel7;
		
		private System.Nullable<short> _Other;
		
		private string _CreditNumberPrefix;
		
		private System.Nullable<int> _CreditNumberStart;
		
		private string _IBTInPrefix;
		
		private System.Nullable<int> _IBTInStart;
		
		private string _IBTOutPrefix;
		
		private System.Nullable<int> _IBTOutStart;
		
		private string _WarehouseTransferPrefix;
		
		private System.Nullable<int> _WarehouseTransferStart;
		
		/// <summary>
		/// Also a nullable SmallInt; any narrowing from int to short happens in the caller before
		/// the value reaches this field.
		/// </summary>
		private System.Nullable<short> _Period;
		
		/// <summary>
		/// Three states over a Bit column: null, false and true.
		/// </summary>
		private System.Nullable<bool> _IRIS;
		
		private string _DebitNoteNumberPrefix;
		
		private System.Nullable<int> _DebitNoteNumberStart;
		
		private string _ExchangeNumberPrefix;
		
		private System.Nullable<int> _ExchangeNumberStart;
		
		private string _ServiceDocketNumberPrefix;
		
		private System.Nullable<int> _ServiceDocketNumberStart;
		
		private string _TrainingNumberPrefix;
		
		private System.Nullable<int> _TrainingNumberStart;
		
		private string _LegalyArmedPrefix;
		
		private System.Nullable<int> _LegalyArmedStart;
		
		private string _AccountName;
		
		private string _BankName;
		
		private string _BranchCode;
		
		private string _AccountType;
		
		private string _AccountHolder;
		
		private string _AccountNumber;
		
		/// <summary>
		/// The SMTP and SMS settings that follow are plain strings and nullable flags. This class
		/// stores them without parsing, so the port in _EMSmtpPort stays text until a caller
		/// converts it.
		/// </summary>
		private string _EMSmtpServer;
		
		private string _EMSmtpPort;
		
		private System.Nullable<bool> _EMEnableSSL;
		
		private System.Nullable<bool> _EMAuthRequired;
		
		private string _EMUserName;
		
		private string _EMPassword;
		
		private string _EMMailFrom;
		
		private string _EMBody;
		
		private string _EMSubject;
		
		private string _SMSUserName;
		
		private string _SMSPassWord;
		
		private string _SMSAPIID;
		
		private string _SMSMessage;
		
		private string _MAILSTD;
		
		private string _MAIL30;
		
		private string _MAIL60;
		
		private string _MAIL90;
		
		private string _PaymentNumberPrefix;
		
		private System.Nullable<int> _PaymentNumberStart;
		
		private string _DisbursementNumberPrefix;
		
		private System.Nullable<int> _DisbursementNumberStart;
		
		/// <summary>
		/// Holds a Binary wrapper for an Image column and is null until a value is loaded or
		/// assigned.
		/// </summary>
		private System.Data.Linq.Binary _Logo;
		
		/// <summary>
		/// Mapped to NChar(10), a fixed-width column, so a shorter value comes back from the
		/// database padded with trailing spaces to ten characters.
		/// </summary>
		private string _SalesAcc;
		
		private string _PurchAcc;
		
		/// <summary>
		/// Nullable int counts; nothing here enforces a range or any relation to the dated slots
		/// below.
		/// </summary>
		private System.Nullable<int> _NumberPeriodsThis;
		
		private System.Nullable<int> _NumberPeriodsLast;
		
		private System.Nullable<int> _PerAccessedThis;
		
		private System.Nullable<int> _PerAccessedLast;
		
		/// <summary>
		/// First of thirteen nullable start-date slots in the This set. Slots 01 to 13 follow in
		/// order, then thirteen Last start slots, then the matching This and Last end-date sets.
		/// </summary>
		private System.Nullable<System.DateTime> _PerStartThis01;
		
		private System.Nullable<System.DateTime> _PerStartThis02;
		
		private System.Nullable<System.DateTime> _PerStartThis03;
		
		private System.Nullable<System.DateTime> _PerStartThis04;
		
		private System.Nullable<System.DateTime> _PerStartThis05;
		
		private System.Nullable<System.DateTime> _PerStartThis06;
		
		private System.Nullable<System.DateTime> _PerStartThis07;
		
		private System.Nullable<System.DateTime> _PerStartThis08;
		
		private System.Nullable<System.DateTime> _PerStartThis09;
		
		private System.Nullable<System.DateTime> _PerStartThis10;
		
		private System.Nullable<System.DateTime> _PerStartThis11;
		
		private System.Nullable<System.DateTime> _PerStartThis12;
		
		private System.Nullable<System.DateTime> _PerStartThis13;
		
		/// <summary>
		/// Start of the thirteen Last start-date slots, shaped like the This set above.
		/// </summary>
		private System.Nullable<System.DateTime> _PerStartLast01;
		
		private System.Nullable<System.DateTime> _PerStartLast02;
		
		private System.Nullable<System.DateTime> _PerStartLast03;
		
		private System.Nullable<System.DateTime> _PerStartLast04;
		
		private System.Nullable<System.DateTime> _PerStartLast05;
		
		private System.Nullable<System.DateTime> _PerStartLast06;
		
		private System.Nullable<System.DateTime> _PerStartLast07;
		
		private System.Nullable<System.DateTime> _PerStartLast08;
		
		private System.Nullable<System.DateTime> _PerStartLast09;
		
		private System.Nullable<System.DateTime> _PerStartLast10;
		
		private System.Nullable<System.DateTime> _PerStartLast11;
		
		private System.Nullable<System.DateTime> _PerStartLast12;
		
		private System.Nullable<System.DateTime> _PerStartLast13;
		
		/// <summary>
		/// Start of the thirteen This end-date slots. Nothing in this class checks that an end
		/// falls after its start.
		/// </summary>
		private System.Nullable<System.DateTime> _PerEndThis01;
		
		private System.Nullable<System.DateTime> _PerEndThis02;
		
		private System.Nullable<System.DateTime> _PerEndThis03;
		
		private System.Nullable<System.DateTime> _PerEndThis04;
		
		private System.Nullable<System.DateTime> _PerEndThis05;
		
		private System.Nullable<System.DateTime> _PerEndThis06;
		
		private System.Nullable<System.DateTime> _PerEndThis07;
		
		private System.Nullable<System.DateTime> _PerEndThis08;
		
		private System.Nullable<System.DateTime> _PerEndThis09;
		
		private System.Nullable<System.DateTime> _PerEndThis10;
		
		private System.Nullable<System.DateTime> _PerEndThis11;
		
		private System.Nullable<System.DateTime> _PerEndThis12;
		
		private System.Nullable<System.DateTime> _PerEndThis13;
		
		/// <summary>
		/// Start of the thirteen Last end-date slots, the final group of period fields.
		/// </summary>
		private System.Nullable<System.DateTime> _PerEndLast01;
		
		private System.Nullable<System.DateTime> _PerEndLast02;
		
		private System.Nullable<System.DateTime> _PerEndLast03;
		
		private System.Nullable<System.DateTime> _PerEndLast04;
		
		private System.Nullable<System.DateTime> _PerEndLast05;
		
		private System.Nullable<System.DateTime> _PerEndLast06;
		
		private System.Nullable<System.DateTime> _PerEndLast07;
		
		private System.Nullable<System.DateTime> _PerEndLast08;
		
		private System.Nullable<System.DateTime> _PerEndLast09;
		
		private System.Nullable<System.DateTime> _PerEndLast10;
		
		private System.Nullable<System.DateTime> _PerEndLast11;
		
		private System.Nullable<System.DateTime> _PerEndLast12;
		
		private System.Nullable<System.DateTime> _PerEndLast13;
		
		/// <summary>
		/// Stored as Nullable&lt;int&gt; from an Int column rather than as a bool, so values other
		/// than 0 and 1 are accepted.
		/// </summary>
		private System.Nullable<int> _TaxInclusiveRetail;
		
		private System.Nullable<int> _TaxInclusiveWholesale;
		
		private string _CashCustAccount;
		
		/// <summary>
		/// Mapped to a NOT NULL column but null on a new instance. It must be given a value before
		/// that instance is inserted, or the database refuses the row.
		/// </summary>
		private string _FirearmsInvGroup;
		
		/// <summary>
		/// Same NOT NULL rule as _FirearmsInvGroup, over a 50-character column.
		/// </summary>
		private string _UsedFirearmItemCode;
		
		private string _CCVNumberPrefix;
		
		private System.Nullable<int> _CCVNumberStart;
		
		private string _GINNumberPrefix;
		
		private System.Nullable<int> _GINNumberStart;
		
		/// <summary>
		/// Non-nullable int that starts at 0. The next two flags and _IsShowDB use the same Int NOT
		/// NULL shape rather than Bit.
		/// </summary>
		private int _EnableCreditBalCheck;
		
		private int _EnableGenSignatures;
		
		private int _EnableFirearmSignatures;
		
		private int _IsShowDB;
		
		/// <summary>
		/// Nullable int with no range check in this class.
		/// </summary>
		private System.Nullable<int> _StatementDay;
		
		private string _MAIL120;
		
		/// <summary>
		/// Nullable DateTime, so null stays distinct from every date, DateTime.MinValue included.
		/// </summary>
		private System.Nullable<System.DateTime> _InterestRunDate;
		
		/// <summary>
		/// Non-nullable double that starts at 0.0; the column is Float NOT NULL, so there is always
		/// a number to send.
		/// </summary>
		private double _InterestRate;
		
		private string _InternalSupplier;
		
		private string _BOrderPrefix;
		
		private System.Nullable<int> _BOrderStart;
		
		private System.Nullable<System.DateTime> _LastYearEnd;
		
		private string _ConsPrefix;
		
		private System.Nullable<int> _ConsStart;
		
		private string _FBranchCode;
		
		/// <summary>
		/// Nullable bool over a Bit column, again with three states.
		/// </summary>
		private System.Nullable<bool> _IsMaster;
		
		/// <summary>
		/// From here, fields ending in 2 repeat the name, address, phone, contact and email set
		/// above as a second copy that is fully independent of the first.
		/// </summary>
		private string _TradingName2;
		
		private string _RegisteredName2;
		
		private string _Address12;
		
		private string _Address22;
		
		private string _Address32;
		
		private string _Address42;
		
		private string _AddressCode2;
		
		private string _PostalAddress12;
		
		private string _PostalAddress22;
		
		private string _PostalAddress32;
		
		private string _PostalAddress42;
		
		private string _PostalAddressCode2;
		
		private string _TelWorkCode2;
		
		private string _TelWorkNumber2;
		
		private string _TelFaxCode2;
		
		private string _TelFaxNumber2;
		
		private string _TelCellNumber2;
		
		private string _ContactName2;
		
		private string _EmailAddress2;
		
		/// <summary>
		/// A second Image-backed Binary, independent of _Logo.
		/// </summary>
		private System.Data.Linq.Binary _Logo2;
		
		/// <summary>
		/// A third Image-backed Binary, null until assigned or loaded.
		/// </summary>
		private System.Data.Linq.Binary _LogoLabels;
		
		private string _Label1Name;
		
		/// <summary>
		/// Non-nullable ints that default to 0, so a new instance saves 0 for both height and width
		/// unless values are assigned.
		/// </summary>
		private int _Label1Height;
		
		private int _Label1Width;
		
		/// <summary>
		/// Double under Float NOT NULL, 0.0 until assigned.
		/// </summary>
		private double _Rounding;
		
		/// <summary>
		/// Bool fields under Bit NOT NULL default to false and always send a value.
		/// </summary>
		private bool _CustDefaultAccount;
		
		/// <summary>
		/// Int NOT NULL; this class enforces no unit and no minimum.
		/// </summary>
		private int _NotifyInterval;
		
		private bool _EnableNotify;
		
		private string _AccBookingNumberPrefix;
		
		private System.Nullable<int> _AccBookingNumberStart;
		
		/// <summary>
		/// NOT NULL string, so like _FirearmsInvGroup it needs a value before insert.
		/// </summary>
		private string _QuoteHeader;
		
		/// <summary>
		/// The user fields follow in this order: seven strings S1 to S7, bools B1 to B5, doubles F1
		/// to F5, then bools B6 to B15. That makes seven strings, fifteen bools and five doubles.
		/// </summary>
		private string _UserFieldS1;
		
		private string _UserFieldS2;
		
		private string _UserFieldS3;
		
		private string _UserFieldS4;
		
		private string _UserFieldS5;
		
		private string _UserFieldS6;
		
		private string _UserFieldS7;
		
		private bool _UserFieldB1;
		
		private bool _UserFieldB2;
		
		private bool _UserFieldB3;
		
		private bool _UserFieldB4;
		
		private bool _UserFieldB5;
		
		/// <summary>
		/// Five doubles under Float NOT NULL, each starting at 0.0.
		/// </summary>
		private double _UserFieldF1;
		
		private double _UserFieldF2;
		
		private double _UserFieldF3;
		
		private double _UserFieldF4;
		
		private double _UserFieldF5;
		
		private bool _UserFieldB6;
		
		private bool _UserFieldB7;
		
		private bool _UserFieldB8;
		
		private bool _UserFieldB9;
		
		/// <summary>
		/// Sits among the bool user fields between B9 and B11 but is named UserField10. The
		/// property, hooks and event string all use that exact name.
		/// </summary>
		private bool _UserField10;
		
		private bool _UserFieldB11;
		
		private bool _UserFieldB12;
		
		private bool _UserFieldB13;
		
		private bool _UserFieldB14;
		
		private bool _UserFieldB15;
		
		private string _TransferRequestNumberPrefix;
		
		/// <summary>
		/// Unlike most start counters this one is a plain int under Int NOT NULL, so it reads 0
		/// rather than null when never set.
		/// </summary>
		private int _TransferRequestNumberStart;
		
		/// <summary>
		/// Prefix mapped as NOT NULL yet null until assigned; _CustConsPrefix below follows the
		/// same rule.
		/// </summary>
		private string _GCNumberPrefix;
		
		private int _GCNumberStart;
		
		private bool _AllowOpenInvoiceFinance;
		
		private bool _EnforceCustDetail;
		
		private string _CustConsPrefix;
		
		private int _CustConsStart;
		
		private bool _BlockInvoiceCustBlocked;
		
		/// <summary>
		/// Three NVarChar(MAX) strings that this class stores and returns unchanged, with no check
		/// on their contents.
		/// </summary>
		private string _LicensePayload;
		
		private string _LicenseSignature;
		
		private string _LicenseAPI;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Invoked once, from the constructor. If another part of this partial class gives it a body,
    /// that body runs before any property is set, which suits giving NOT NULL strings such as
    /// FirearmsInvGroup or QuoteHeader a value. Without a body, C# drops the call.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Changing hooks receive the incoming value while the field still holds the old one. A body
    /// can compare the two, or throw to reject the assignment before any event is raised.
    /// </summary>
    partial void OnIDChanging(int value);
    /// <summary>
    /// Changed hooks take no argument and run after PropertyChanged, when the getter already
    /// returns the new value.
    /// </summary>
    partial void OnIDChanged();
    /// <summary>
    /// Each mapped property has exactly one Changing and one Changed declaration, and the parameter
    /// type matches the property exactly.
    /// </summary>
    partial void OnTradingNameChanging(string value);
    partial void OnTradingNameChanged();
    partial void OnRegisteredNameChanging(string value);
    partial void OnRegisteredNameChanged();
    partial void OnAddress1Changing(string value);
    partial void OnAddress1Changed();
    partial void OnAddress2Changing(string value);
    partial void OnAddress2Changed();
    partial void OnAddress3Changing(string value);
    partial void OnAddress3Changed();
    partial void OnAddress4Changing(string value);
    partial void OnAddress4Changed();
    partial void OnAddressCodeChanging(string value);
    partial void OnAddressCodeChanged();
    partial void OnPostalAddress1Changing(string value);
    partial void OnPostalAddress1Changed();
    partial void OnPostalAddress2Changing(string value);
    partial void OnPostalAddress2Changed();
    partial void OnPostalAddress3Changing(string value);
    partial void OnPostalAddress3Changed();
    partial void OnPostalAddress4Changing(string value);
    partial void OnPostalAddress4Changed();
    partial void OnPostalAddressCodeChanging(string value);
    partial void OnPostalAddressCodeChanged();
    partial void OnTelWorkCodeChanging(string value);
    partial void OnTelWorkCodeChanged();
    partial void OnTelWorkNumberChanging(string value);
    partial void OnTelWorkNumberChanged();
    partial void OnTelFaxCodeChanging(string value);
    partial void OnTelFaxCodeChanged();
    partial void OnTelFaxNumberChanging(string value);
    partial void OnTelFaxNumberChanged();
    partial void OnTelCellNumberChanging(string value);
    partial void OnTelCellNumberChanged();
    partial void OnContactNameChanging(string value);
    partial void OnContactNameChanged();
    partial void OnEmailAddressChanging(string value);
    partial void OnEmailAddressChanged();
    /// <summary>
    /// The parameter is Nullable&lt;double&gt;, so a body must allow for null as well as NaN or any
    /// other double.
    /// </summary>
    partial void OnVATPercentageChanging(System.Nullable<double> value);
    partial void OnVATPercentageChanged();
    partial void OnVATNumberChanging(string value);
    partial void OnVATNumberChanged();
    partial void OnRegistrationNumberChanging(string value);
    partial void OnRegistrationNumberChanged();
    partial void OnNotesChanging(string value);
    partial void OnNotesChanged();
    partial void OnJobNumberPrefixChanging(string value);
    partial void OnJobNumberPrefixChanged();
    partial void OnJobNumberStartChanging(System.Nullable<int> value);
    partial void OnJobNumberStartChanged();
    partial void OnJobCardPriorityChanging(System.Nullable<int> value);
    partial void OnJobCardPriorityChanged();
    partial void OnCustomerNumberPrefixChanging(string value);
    partial void OnCustomerNumberPrefixChanged();
    partial void OnCustomerNumberStartChanging(System.Nullable<int> value);
    partial void OnCustomerNumberStartChanged();
    partial void OnSupplierNumberPrefixChanging(string value);
    partial void OnSupplierNumberPrefixChanged();
    partial void OnSupplierNumberStartChanging(System.Nullable<int> value);
    partial void OnSupplierNumberStartChanged();
    partial void OnOrderNumberPrefixChanging(string value);
    partial void OnOrderNumberPrefixChanged();
    partial void OnOrderNumberStartChanging(System.Nullable<int> value);
    partial void OnOrderNumberStartChanged();
    partial void OnGRVNumberPrefixChanging(string value);
    partial void OnGRVNumberPrefixChanged();
    partial void OnGRVNumberStartChanging(System.Nullable<int> value);
    partial void OnGRVNumberStartChanged();
    partial void OnInvoiceNumberPrefixChanging(string value);
    partial void OnInvoiceNumberPrefixChanged();
    partial void OnInvoiceNumberStartChanging(System.Nullable<int> value);
    partial void OnInvoiceNumberStartChanged();
    partial void OnReceiptNumberPrefixChanging(string value);
    partial void OnReceiptNumberPrefixChanged();
    partial void OnReceiptNumberStartChanging(System.Nullable<int> value);
    partial void OnReceiptNumberStartChanged();
    partial void OnQuoteNumberPrefixChanging(string value);
    partial void OnQuoteNumberPrefixChanged();
    partial void OnQuoteNumberStartChanging(System.Nullable<int> value);
    partial void OnQuoteNumberStartChanged();
    partial void OnNSNPrefixChanging(string value);
    partial void OnNSNPrefixChanged();
    partial void OnNSNStartChanging(System.Nullable<int> value);
    partial void OnNSNStartChanged();
    partial void OnRSNPrefixChanging(string value);
    partial void OnRSNPrefixChanged();
    partial void OnRSNNumberChanging(System.Nullable<int> value);
    partial void OnRSNNumberChanged();
    partial void OnLabourCostPerHourChanging(System.Nullable<double> value);
    partial void OnLabourCostPerHourChanged();
    partial void OnAccpacChanging(System.Nullable<short> value);
    partial void OnAccpacChanged();
    partial void OnPastel5Changing(System.Nullable<short> value);
    partial void OnPastel5Changed();
    partial void OnPastel7Changing(System.Nullable<short> value);
    partial void OnPastel7Changed();
    partial void OnOtherChanging(System.Nullable<short> value);
    partial void OnOtherChanged();
    partial void OnCreditNumberPrefixChanging(string value);
    partial void OnCreditNumberPrefixChanged();
    partial void OnCreditNumberStartChanging(System.Nullable<int> value);
    partial void OnCreditNumberStartChanged();
    partial void OnIBTInPrefixChanging(string value);
    partial void OnIBTInPrefixChanged();
    partial void OnIBTInStartChanging(System.Nullable<int> value);
    partial void OnIBTInStartChanged();
    partial void OnIBTOutPrefixChanging(string value);
    partial void OnIBTOutPrefixChanged();
    partial void OnIBTOutStartChanging(System.Nullable<int> value);
    partial void OnIBTOutStartChanged();
    partial void OnWarehouseTransferPrefixChanging(string value);
    partial void OnWarehouseTransferPrefixChanged();
    partial void OnWarehouseTransferStartChanging(System.Nullable<int> value);
    partial void OnWarehouseTransferStartChanged();
    partial void OnPeriodChanging(System.Nullable<short> value);
    partial void OnPeriodChanged();
    partial void OnIRISChanging(System.Nullable<bool> value);
    partial void OnIRISChanged();
    partial void OnDebitNoteNumberPrefixChanging(string value);
    partial void OnDebitNoteNumberPrefixChanged();
    partial void OnDebitNoteNumberStartChanging(System.Nullable<int> value);
    partial void OnDebitNoteNumberStartChanged();
    partial void OnExchangeNumberPrefixChanging(string value);
    partial void OnExchangeNumberPrefixChanged();
    partial void OnExchangeNumberStartChanging(System.Nullable<int> value);
    partial void OnExchangeNumberStartChanged();
    partial void OnServiceDocketNumberPrefixChanging(string value);
    partial void OnServiceDocketNumberPrefixChanged();
    partial void OnServiceDocketNumberStartChanging(System.Nullable<int> value);
    partial void OnServiceDocketNumberStartChanged();
    partial void OnTrainingNumberPrefixChanging(string value);
    partial void OnTrainingNumberPrefixChanged();
    partial void OnTrainingNumberStartChanging(System.Nullable<int> value);
    partial void OnTrainingNumberStartChanged();
    partial void OnLegalyArmedPrefixChanging(string value);
    partial void OnLegalyArmedPrefixChanged();
    partial void OnLegalyArmedStartChanging(System.Nullable<int> value);
    partial void OnLegalyArmedStartChanged();
    partial void OnAccountNameChanging(string value);
    partial void OnAccountNameChanged();
    partial void OnBankNameChanging(string value);
    partial void OnBankNameChanged();
    partial void OnBranchCodeChanging(string value);
    partial void OnBranchCodeChanged();
    partial void OnAccountTypeChanging(string value);
    partial void OnAccountTypeChanged();
    partial void OnAccountHolderChanging(string value);
    partial void OnAccountHolderChanged();
    partial void OnAccountNumberChanging(string value);
    partial void OnAccountNumberChanged();
    partial void OnEMSmtpServerChanging(string value);
    partial void OnEMSmtpServerChanged();
    partial void OnEMSmtpPortChanging(string value);
    partial void OnEMSmtpPortChanged();
    partial void OnEMEnableSSLChanging(System.Nullable<bool> value);
    partial void OnEMEnableSSLChanged();
    partial void OnEMAuthRequiredChanging(System.Nullable<bool> value);
    partial void OnEMAuthRequiredChanged();
    partial void OnEMUserNameChanging(string value);
    partial void OnEMUserNameChanged();
    partial void OnEMPasswordChanging(string value);
    partial void OnEMPasswordChanged();
    partial void OnEMMailFromChanging(string value);
    partial void OnEMMailFromChanged();
    partial void OnEMBodyChanging(string value);
    partial void OnEMBodyChanged();
    partial void OnEMSubjectChanging(string value);
    partial void OnEMSubjectChanged();
    partial void OnSMSUserNameChanging(string value);
    partial void OnSMSUserNameChanged();
    partial void OnSMSPassWordChanging(string value);
    partial void OnSMSPassWordChanged();
    partial void OnSMSAPIIDChanging(string value);
    partial void OnSMSAPIIDChanged();
    partial void OnSMSMessageChanging(string value);
    partial void OnSMSMessageChanged();
    partial void OnMAILSTDChanging(string value);
    partial void OnMAILSTDChanged();
    partial void OnMAIL30Changing(string value);
    partial void OnMAIL30Changed();
    partial void OnMAIL60Changing(string value);
    partial void OnMAIL60Changed();
    partial void OnMAIL90Changing(string value);
    partial void OnMAIL90Changed();
    partial void OnPaymentNumberPrefixChanging(string value);
    partial void OnPaymentNumberPrefixChanged();
    partial void OnPaymentNumberStartChanging(System.Nullable<int> value);
    partial void OnPaymentNumberStartChanged();
    partial void OnDisbursementNumberPrefixChanging(string value);
    partial void OnDisbursementNumberPrefixChanged();
    partial void OnDisbursementNumberStartChanging(System.Nullable<int> value);
    partial void OnDisbursementNumberStartChanged();
    /// <summary>
    /// Receives the new Binary reference, which may be null when the logo is being cleared.
    /// </summary>
    partial void OnLogoChanging(System.Data.Linq.Binary value);
    partial void OnLogoChanged();
    partial void OnSalesAccChanging(string value);
    partial void OnSalesAccChanged();
    partial void OnPurchAccChanging(string value);
    partial void OnPurchAccChanged();
    partial void OnNumberPeriodsThisChanging(System.Nullable<int> value);
    partial void OnNumberPeriodsThisChanged();
    partial void OnNumberPeriodsLastChanging(System.Nullable<int> value);
    partial void OnNumberPeriodsLastChanged();
    partial void OnPerAccessedThisChanging(System.Nullable<int> value);
    partial void OnPerAccessedThisChanged();
    partial void OnPerAccessedLastChanging(System.Nullable<int> value);
    partial void OnPerAccessedLastChanged();
    /// <summary>
    /// Each of the fifty-two period date properties has its own pair of hooks and no hook covers
    /// the group, so logic that spans several slots needs one body per slot.
    /// </summary>
    partial void OnPerStartThis01Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis01Changed();
    partial void OnPerStartThis02Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis02Changed();
    partial void OnPerStartThis03Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis03Changed();
    partial void OnPerStartThis04Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis04Changed();
    partial void OnPerStartThis05Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis05Changed();
    partial void OnPerStartThis06Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis06Changed();
    partial void OnPerStartThis07Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis07Changed();
    partial void OnPerStartThis08Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis08Changed();
    partial void OnPerStartThis09Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis09Changed();
    partial void OnPerStartThis10Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis10Changed();
    partial void OnPerStartThis11Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis11Changed();
    partial void OnPerStartThis12Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis12Changed();
    partial void OnPerStartThis13Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartThis13Changed();
    partial void OnPerStartLast01Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast01Changed();
    partial void OnPerStartLast02Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast02Changed();
    partial void OnPerStartLast03Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast03Changed();
    partial void OnPerStartLast04Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast04Changed();
    partial void OnPerStartLast05Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast05Changed();
    partial void OnPerStartLast06Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast06Changed();
    partial void OnPerStartLast07Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast07Changed();
    partial void OnPerStartLast08Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast08Changed();
    partial void OnPerStartLast09Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast09Changed();
    partial void OnPerStartLast10Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast10Changed();
    partial void OnPerStartLast11Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast11Changed();
    partial void OnPerStartLast12Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast12Changed();
    partial void OnPerStartLast13Changing(System.Nullable<System.DateTime> value);
    partial void OnPerStartLast13Changed();
    partial void OnPerEndThis01Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis01Changed();
    partial void OnPerEndThis02Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis02Changed();
    partial void OnPerEndThis03Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis03Changed();
    partial void OnPerEndThis04Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis04Changed();
    partial void OnPerEndThis05Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis05Changed();
    partial void OnPerEndThis06Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis06Changed();
    partial void OnPerEndThis07Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis07Changed();
    partial void OnPerEndThis08Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis08Changed();
    partial void OnPerEndThis09Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis09Changed();
    partial void OnPerEndThis10Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis10Changed();
    partial void OnPerEndThis11Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis11Changed();
    partial void OnPerEndThis12Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis12Changed();
    partial void OnPerEndThis13Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndThis13Changed();
    partial void OnPerEndLast01Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast01Changed();
    partial void OnPerEndLast02Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast02Changed();
    partial void OnPerEndLast03Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast03Changed();
    partial void OnPerEndLast04Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast04Changed();
    partial void OnPerEndLast05Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast05Changed();
    partial void OnPerEndLast06Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast06Changed();
    partial void OnPerEndLast07Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast07Changed();
    partial void OnPerEndLast08Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast08Changed();
    partial void OnPerEndLast09Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast09Changed();
    partial void OnPerEndLast10Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast10Changed();
    partial void OnPerEndLast11Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast11Changed();
    partial void OnPerEndLast12Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast12Changed();
    partial void OnPerEndLast13Changing(System.Nullable<System.DateTime> value);
    partial void OnPerEndLast13Changed();
    partial void OnTaxInclusiveRetailChanging(System.Nullable<int> value);
    partial void OnTaxInclusiveRetailChanged();
    partial void OnTaxInclusiveWholesaleChanging(System.Nullable<int> value);
    partial void OnTaxInclusiveWholesaleChanged();
    partial void OnCashCustAccountChanging(string value);
    partial void OnCashCustAccountChanged();
    partial void OnFirearmsInvGroupChanging(string value);
    partial void OnFirearmsInvGroupChanged();
    partial void OnUsedFirearmItemCodeChanging(string value);
    partial void OnUsedFirearmItemCodeChanged();
    partial void OnCCVNumberPrefixChanging(string value);
    partial void OnCCVNumberPrefixChanged();
    partial void OnCCVNumberStartChanging(System.Nullable<int> value);
    partial void OnCCVNumberStartChanged();
    partial void OnGINNumberPrefixChanging(string value);
    partial void OnGINNumberPrefixChanged();
    partial void OnGINNumberStartChanging(System.Nullable<int> value);
    partial void OnGINNumberStartChanged();
    /// <summary>
    /// These hooks take int, not bool, to match the Int NOT NULL flag columns.
    /// </summary>
    partial void OnEnableCreditBalCheckChanging(int value);
    partial void OnEnableCreditBalCheckChanged();
    partial void OnEnableGenSignaturesChanging(int value);
    partial void OnEnableGenSignaturesChanged();
    partial void OnEnableFirearmSignaturesChanging(int value);
    partial void OnEnableFirearmSignaturesChanged();
    partial void OnIsShowDBChanging(int value);
    partial void OnIsShowDBChanged();
    partial void OnStatementDayChanging(System.Nullable<int> value);
    partial void OnStatementDayChanged();
    partial void OnMAIL120Changing(string value);
    partial void OnMAIL120Changed();
    partial void OnInterestRunDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInterestRunDateChanged();
    partial void OnInterestRateChanging(double value);
    partial void OnInterestRateChanged();
    partial void OnInternalSupplierChanging(string value);
    partial void OnInternalSupplierChanged();
    partial void OnBOrderPrefixChanging(string value);
    partial void OnBOrderPrefixChanged();
    partial void OnBOrderStartChanging(System.Nullable<int> value);
    partial void OnBOrderStartChanged();
    partial void OnLastYearEndChanging(System.Nullable<System.DateTime> value);
    partial void OnLastYearEndChanged();
    partial void OnConsPrefixChanging(string value);
    partial void OnConsPrefixChanged();
    partial void OnConsStartChanging(System.Nullable<int> value);
    partial void OnConsStartChanged();
    partial void OnFBranchCodeChanging(string value);
    partial void OnFBranchCodeChanged();
    partial void OnIsMasterChanging(System.Nullable<bool> value);
    partial void OnIsMasterChanged();
    partial void OnTradingName2Changing(string value);
    partial void OnTradingName2Changed();
    partial void OnRegisteredName2Changing(string value);
    partial void OnRegisteredName2Changed();
    partial void OnAddress12Changing(string value);
    partial void OnAddress12Changed();
    partial void OnAddress22Changing(string value);
    partial void OnAddress22Changed();
    partial void OnAddress32Changing(string value);
    partial void OnAddress32Changed();
    partial void OnAddress42Changing(string value);
    partial void OnAddress42Changed();
    partial void OnAddressCode2Changing(string value);
    partial void OnAddressCode2Changed();
    partial void OnPostalAddress12Changing(string value);
    partial void OnPostalAddress12Changed();
    partial void OnPostalAddress22Changing(string value);
    partial void OnPostalAddress22Changed();
    partial void OnPostalAddress32Changing(string value);
    partial void OnPostalAddress32Changed();
    partial void OnPostalAddress42Changing(string value);
    partial void OnPostalAddress42Changed();
    partial void OnPostalAddressCode2Changing(string value);
    partial void OnPostalAddressCode2Changed();
    partial void OnTelWorkCode2Changing(string value);
    partial void OnTelWorkCode2Changed();
    partial void OnTelWorkNumber2Changing(string value);
    partial void OnTelWorkNumber2Changed();
    partial void OnTelFaxCode2Changing(string value);
    partial void OnTelFaxCode2Changed();
    partial void OnTelFaxNumber2Changing(string value);
    partial void OnTelFaxNumber2Changed();
    partial void OnTelCellNumber2Changing(string value);
    partial void OnTelCellNumber2Changed();
    partial void OnContactName2Changing(string value);
    partial void OnContactName2Changed();
    partial void OnEmailAddress2Changing(string value);
    partial void OnEmailAddress2Changed();
    partial void OnLogo2Changing(System.Data.Linq.Binary value);
    partial void OnLogo2Changed();
    partial void OnLogoLabelsChanging(System.Data.Linq.Binary value);
    partial void OnLogoLabelsChanged();
    partial void OnLabel1NameChanging(string value);
    partial void OnLabel1NameChanged();
    partial void OnLabel1HeightChanging(int value);
    partial void OnLabel1HeightChanged();
    partial void OnLabel1WidthChanging(int value);
    partial void OnLabel1WidthChanged();
    partial void OnRoundingChanging(double value);
    partial void OnRoundingChanged();
    partial void OnCustDefaultAccountChanging(bool value);
    partial void OnCustDefaultAccountChanged();
    partial void OnNotifyIntervalChanging(int value);
    partial void OnNotifyIntervalChanged();
    partial void OnEnableNotifyChanging(bool value);
    partial void OnEnableNotifyChanged();
    partial void OnAccBookingNumberPrefixChanging(string value);
    partial void OnAccBookingNumberPrefixChanged();
    partial void OnAccBookingNumberStartChanging(System.Nullable<int> value);
    partial void OnAccBookingNumberStartChanged();
    partial void OnQuoteHeaderChanging(string value);
    partial void OnQuoteHeaderChanged();
    partial void OnUserFieldS1Changing(string value);
    partial void OnUserFieldS1Changed();
    partial void OnUserFieldS2Changing(string value);
    partial void OnUserFieldS2Changed();
    partial void OnUserFieldS3Changing(string value);
    partial void OnUserFieldS3Changed();
    partial void OnUserFieldS4Changing(string value);
    partial void OnUserFieldS4Changed();
    partial void OnUserFieldS5Changing(string value);
    partial void OnUserFieldS5Changed();
    partial void OnUserFieldS6Changing(string value);
    partial void OnUserFieldS6Changed();
    partial void OnUserFieldS7Changing(string value);
    partial void OnUserFieldS7Changed();
    partial void OnUserFieldB1Changing(bool value);
    partial void OnUserFieldB1Changed();
    partial void OnUserFieldB2Changing(bool value);
    partial void OnUserFieldB2Changed();
    partial void OnUserFieldB3Changing(bool value);
    partial void OnUserFieldB3Changed();
    partial void OnUserFieldB4Changing(bool value);
    partial void OnUserFieldB4Changed();
    partial void OnUserFieldB5Changing(bool value);
    partial void OnUserFieldB5Changed();
    partial void OnUserFieldF1Changing(double value);
    partial void OnUserFieldF1Changed();
    partial void OnUserFieldF2Changing(double value);
    partial void OnUserFieldF2Changed();
    partial void OnUserFieldF3Changing(double value);
    partial void OnUserFieldF3Changed();
    partial void OnUserFieldF4Changing(double value);
    partial void OnUserFieldF4Changed();
    partial void OnUserFieldF5Changing(double value);
    partial void OnUserFieldF5Changed();
    partial void OnUserFieldB6Changing(bool value);
    partial void OnUserFieldB6Changed();
    partial void OnUserFieldB7Changing(bool value);
    partial void OnUserFieldB7Changed();
    partial void OnUserFieldB8Changing(bool value);
    partial void OnUserFieldB8Changed();
    partial void OnUserFieldB9Changing(bool value);
    partial void OnUserFieldB9Changed();
    partial void OnUserField10Changing(bool value);
    partial void OnUserField10Changed();
    partial void OnUserFieldB11Changing(bool value);
    partial void OnUserFieldB11Changed();
    partial void OnUserFieldB12Changing(bool value);
    partial void OnUserFieldB12Changed();
    partial void OnUserFieldB13Changing(bool value);
    partial void OnUserFieldB13Changed();
    partial void OnUserFieldB14Changing(bool value);
    partial void OnUserFieldB14Changed();
    partial void OnUserFieldB15Changing(bool value);
    partial void OnUserFieldB15Changed();
    partial void OnTransferRequestNumberPrefixChanging(string value);
    partial void OnTransferRequestNumberPrefixChanged();
    partial void OnTransferRequestNumberStartChanging(int value);
    partial void OnTransferRequestNumberStartChanged();
    partial void OnGCNumberPrefixChanging(string value);
    partial void OnGCNumberPrefixChanged();
    partial void OnGCNumberStartChanging(int value);
    partial void OnGCNumberStartChanged();
    partial void OnAllowOpenInvoiceFinanceChanging(bool value);
    partial void OnAllowOpenInvoiceFinanceChanged();
    partial void OnEnforceCustDetailChanging(bool value);
    partial void OnEnforceCustDetailChanged();
    partial void OnCustConsPrefixChanging(string value);
    partial void OnCustConsPrefixChanged();
    partial void OnCustConsStartChanging(int value);
    partial void OnCustConsStartChanged();
    partial void OnBlockInvoiceCustBlockedChanging(bool value);
    partial void OnBlockInvoiceCustBlockedChanged();
    /// <summary>
    /// Last hook pair, for the license fields. This class calls a hook only from that hook's own
    /// property setter, and calls OnCreated only from the constructor.
    /// </summary>
    partial void OnLicensePayloadChanging(string value);
    partial void OnLicensePayloadChanged();
    partial void OnLicenseSignatureChanging(string value);
    partial void OnLicenseSignatureChanged();
    partial void OnLicenseAPIChanging(string value);
    partial void OnLicenseAPIChanged();
    #endregion
    
		/// <summary>
		/// The only constructor, and it does nothing but call OnCreated. Every field therefore
		/// keeps its type default (null, 0, 0.0 or false) unless that hook sets it.
		/// </summary>
		public Parameter()
		{
			// Runs before any property is assigned. LINQ to SQL also uses this constructor when it
			// materializes a row and fills the fields afterwards, so a hook body here sees
			// defaults, not stored column values.
			OnCreated();
		}
		
		/// <summary>
		/// Primary key generated by the database. IsDbGenerated keeps LINQ to SQL from sending a
		/// value on insert, and AutoSync.OnInsert makes it read the new identity back into _ID once
		/// the insert succeeds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				// Returns 0 on a new instance until an insert completes and the generated key is
				// synced into the field.
				return this._ID;
			}
			set
			{
				// Plain int comparison, so assigning the current value does nothing: no hook runs
				// and neither event fires.
				if ((this._ID != value))
				{
					// If a body supplied for this hook throws, the setter stops here, leaving _ID
					// unchanged and no event raised.
					this.OnIDChanging(value);
					// Raised before the write, so a listener such as a DataContext change tracker
					// can still capture the original value. The shared args carry no property
					// name.
					this.SendPropertyChanging();
					// The write sits between the two events, which lets listeners see the old
					// state first and the new state second.
					this._ID = value;
					// Raised after the write with the property name as a literal string. The
					// string must match the property name for bound UI to refresh the right
					// member.
					this.SendPropertyChanged("ID");
					// Runs last, after every listener has already seen the new value.
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(50) column. The setter does not check length, so a longer string is
		/// held in memory and meets the 50-character limit only when the change is sent to the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradingName", DbType="NVarChar(50)")]
		public string TradingName
		{
			get
			{
				return this._TradingName;
			}
			set
			{
				// String inequality here is ordinal and case-sensitive, and null differs from
				// empty. Changing 'abc' to 'ABC', or null to an empty string, counts as a change
				// and raises both events.
				if ((this._TradingName != value))
				{
					// If a body for this hook throws, the getter still returns the old name and no
					// listener has been told anything.
					this.OnTradingNameChanging(value);
					this.SendPropertyChanging();
					this._TradingName = value;
					this.SendPropertyChanged("TradingName");
					this.OnTradingNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Same nullable 50-character text shape as TradingName. The two are stored and compared
		/// independently, so both may hold the same value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredName", DbType="NVarChar(50)")]
		public string RegisteredName
		{
			get
			{
				return this._RegisteredName;
			}
			set
			{
				if ((this._RegisteredName != value))
				{
					this.OnRegisteredNameChanging(value);
					this.SendPropertyChanging();
					this._RegisteredName = value;
					this.SendPropertyChanged("RegisteredName");
					this.OnRegisteredNameChanged();
				}
			}
		}
		
		/// <summary>
		/// First of four street lines plus AddressCode. Each line is its own nullable column, so
		/// any subset may be filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address1", DbType="NVarChar(50)")]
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
					this.OnAddress1Changing(value);
					this.SendPropertyChanging();
					this._Address1 = value;
					// The name passed here is a literal. Renaming the property without changing
					// this string would leave listeners hearing a name that no longer exists.
					this.SendPropertyChanged("Address1");
					this.OnAddress1Changed();
				}
			}
		}
		
		/// <summary>
		/// Second street line. Each address field raises its own name, so a listener filtering on
		/// 'Address2' sees only this one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address2", DbType="NVarChar(50)")]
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
					this.OnAddress2Changing(value);
					this.SendPropertyChanging();
					this._Address2 = value;
					this.SendPropertyChanged("Address2");
					this.OnAddress2Changed();
				}
			}
		}
		
		/// <summary>
		/// Third street line, NVarChar(50); null and empty are separate states for change
		/// detection.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address3", DbType="NVarChar(50)")]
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
					this.OnAddress3Changing(value);
					this.SendPropertyChanging();
					this._Address3 = value;
					this.SendPropertyChanged("Address3");
					this.OnAddress3Changed();
				}
			}
		}
		
		/// <summary>
		/// Fourth and last street line before AddressCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address4", DbType="NVarChar(50)")]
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
					// Reached only when the new value differs from the stored one, so assigning
					// the same string twice runs this hook once.
					this.OnAddress4Changing(value);
					this.SendPropertyChanging();
					this._Address4 = value;
					this.SendPropertyChanged("Address4");
					this.OnAddress4Changed();
				}
			}
		}
		
		/// <summary>
		/// Stored as text, not a number, so leading zeros survive; no format is checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode", DbType="NVarChar(50)")]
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
					this.OnAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._AddressCode = value;
					this.SendPropertyChanged("AddressCode");
					this.OnAddressCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// First line of the postal set, which mirrors the street set above: four lines plus a
		/// code, all NVarChar(50) and nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress1", DbType="NVarChar(50)")]
		public string PostalAddress1
		{
			get
			{
				return this._PostalAddress1;
			}
			set
			{
				if ((this._PostalAddress1 != value))
				{
					this.OnPostalAddress1Changing(value);
					this.SendPropertyChanging();
					this._PostalAddress1 = value;
					this.SendPropertyChanged("PostalAddress1");
					this.OnPostalAddress1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress2", DbType="NVarChar(50)")]
		public string PostalAddress2
		{
			get
			{
				return this._PostalAddress2;
			}
			set
			{
				if ((this._PostalAddress2 != value))
				{
					this.OnPostalAddress2Changing(value);
					// This event carries no name, so a listener cannot tell from it alone that
					// PostalAddress2 is the member changing; the named event two lines later
					// supplies that.
					this.SendPropertyChanging();
					this._PostalAddress2 = value;
					this.SendPropertyChanged("PostalAddress2");
					this.OnPostalAddress2Changed();
				}
			}
		}
		
		/// <summary>
		/// Third postal line, independent of Address3 even when both hold the same text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress3", DbType="NVarChar(50)")]
		public string PostalAddress3
		{
			get
			{
				return this._PostalAddress3;
			}
			set
			{
				if ((this._PostalAddress3 != value))
				{
					this.OnPostalAddress3Changing(value);
					this.SendPropertyChanging();
					this._PostalAddress3 = value;
					this.SendPropertyChanged("PostalAddress3");
					this.OnPostalAddress3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress4", DbType="NVarChar(50)")]
		public string PostalAddress4
		{
			get
			{
				return this._PostalAddress4;
			}
			set
			{
				if ((this._PostalAddress4 != value))
				{
					this.OnPostalAddress4Changing(value);
					this.SendPropertyChanging();
					this._PostalAddress4 = value;
					this.SendPropertyChanged("PostalAddress4");
					this.OnPostalAddress4Changed();
				}
			}
		}
		
		/// <summary>
		/// Postal code kept as text, like AddressCode; neither is derived from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddressCode", DbType="NVarChar(50)")]
		public string PostalAddressCode
		{
			get
			{
				return this._PostalAddressCode;
			}
			set
			{
				if ((this._PostalAddressCode != value))
				{
					this.OnPostalAddressCodeChanging(value);
					this.SendPropertyChanging();
					this._PostalAddressCode = value;
					this.SendPropertyChanged("PostalAddressCode");
					this.OnPostalAddressCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Each phone value is split into a code and a number in separate text columns. This class
		/// never joins them, so formatting is left to callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkCode", DbType="NVarChar(50)")]
		public string TelWorkCode
		{
			get
			{
				return this._TelWorkCode;
			}
			set
			{
				if ((this._TelWorkCode != value))
				{
					this.OnTelWorkCodeChanging(value);
					this.SendPropertyChanging();
					this._TelWorkCode = value;
					this.SendPropertyChanged("TelWorkCode");
					this.OnTelWorkCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// The number half of the work phone, stored as text, so separators and spaces are kept
		/// exactly as typed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkNumber", DbType="NVarChar(50)")]
		public string TelWorkNumber
		{
			get
			{
				return this._TelWorkNumber;
			}
			set
			{
				if ((this._TelWorkNumber != value))
				{
					this.OnTelWorkNumberChanging(value);
					this.SendPropertyChanging();
					this._TelWorkNumber = value;
					this.SendPropertyChanged("TelWorkNumber");
					this.OnTelWorkNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// The fax code and number form a second code/number pair, stored separately in the same
		/// way as the work phone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxCode", DbType="NVarChar(50)")]
		public string TelFaxCode
		{
			get
			{
				return this._TelFaxCode;
			}
			set
			{
				if ((this._TelFaxCode != value))
				{
					this.OnTelFaxCodeChanging(value);
					this.SendPropertyChanging();
					this._TelFaxCode = value;
					this.SendPropertyChanged("TelFaxCode");
					this.OnTelFaxCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Fax number text; no digit check is applied.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxNumber", DbType="NVarChar(50)")]
		public string TelFaxNumber
		{
			get
			{
				return this._TelFaxNumber;
			}
			set
			{
				if ((this._TelFaxNumber != value))
				{
					this.OnTelFaxNumberChanging(value);
					this.SendPropertyChanging();
					this._TelFaxNumber = value;
					this.SendPropertyChanged("TelFaxNumber");
					this.OnTelFaxNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// The cell number has no matching code column, unlike the work and fax pairs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber", DbType="NVarChar(50)")]
		public string TelCellNumber
		{
			get
			{
				return this._TelCellNumber;
			}
			set
			{
				if ((this._TelCellNumber != value))
				{
					this.OnTelCellNumberChanging(value);
					this.SendPropertyChanging();
					this._TelCellNumber = value;
					this.SendPropertyChanged("TelCellNumber");
					this.OnTelCellNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable 50-character text with no further rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactName", DbType="NVarChar(50)")]
		public string ContactName
		{
			get
			{
				return this._ContactName;
			}
			set
			{
				if ((this._ContactName != value))
				{
					this.OnContactNameChanging(value);
					this.SendPropertyChanging();
					this._ContactName = value;
					this.SendPropertyChanged("ContactName");
					this.OnContactNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Limited to 50 characters by its column, whereas EmailAddress2 further down is
		/// NVarChar(MAX). No address syntax is checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(50)")]
		public string EmailAddress
		{
			get
			{
				return this._EmailAddress;
			}
			set
			{
				if ((this._EmailAddress != value))
				{
					this.OnEmailAddressChanging(value);
					this.SendPropertyChanging();
					this._EmailAddress = value;
					this.SendPropertyChanged("EmailAddress");
					this.OnEmailAddressChanged();
				}
			}
		}
		
		/// <summary>
		/// Float maps to double, and the property is nullable, so null and 0.0 are different stored
		/// states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATPercentage", DbType="Float")]
		public System.Nullable<double> VATPercentage
		{
			get
			{
				return this._VATPercentage;
			}
			set
			{
				// Lifted comparison on Nullable<double>: null against 15.0 is a change, null
				// against null is not. NaN never equals itself, so assigning NaN over NaN passes
				// this test and raises both events every time.
				if ((this._VATPercentage != value))
				{
					this.OnVATPercentageChanging(value);
					this.SendPropertyChanging();
					this._VATPercentage = value;
					this.SendPropertyChanged("VATPercentage");
					this.OnVATPercentageChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, so any characters are kept; nothing here ties it to VATPercentage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VATNumber", DbType="NVarChar(50)")]
		public string VATNumber
		{
			get
			{
				return this._VATNumber;
			}
			set
			{
				if ((this._VATNumber != value))
				{
					this.OnVATNumberChanging(value);
					this.SendPropertyChanging();
					this._VATNumber = value;
					this.SendPropertyChanged("VATNumber");
					this.OnVATNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column of 50 characters, kept exactly as entered, punctuation included.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationNumber", DbType="NVarChar(50)")]
		public string RegistrationNumber
		{
			get
			{
				return this._RegistrationNumber;
			}
			set
			{
				if ((this._RegistrationNumber != value))
				{
					this.OnRegistrationNumberChanging(value);
					this.SendPropertyChanging();
					this._RegistrationNumber = value;
					this.SendPropertyChanged("RegistrationNumber");
					this.OnRegistrationNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// NText with UpdateCheck.Never, so LINQ to SQL leaves this column out of the optimistic
		/// concurrency comparison on update, since NText values cannot be compared in SQL. A
		/// concurrent edit to this column alone is therefore not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				// In memory the whole note is compared, so even an edit that only adds a trailing
				// space counts as a change.
				if ((this._Notes != value))
				{
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}
		
		/// <summary>
		/// The prefix and start pairs begin here: a nullable text prefix followed by a nullable int
		/// counter, repeated for many document kinds below. This class only stores each pair and
		/// never combines or increments the values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumberPrefix", DbType="NVarChar(50)")]
		public string JobNumberPrefix
		{
			get
			{
				return this._JobNumberPrefix;
			}
			set
			{
				if ((this._JobNumberPrefix != value))
				{
					this.OnJobNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._JobNumberPrefix = value;
					this.SendPropertyChanged("JobNumberPrefix");
					this.OnJobNumberPrefixChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable int: null reads back when the column is empty, and the setter treats a move
		/// from null to 0 as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumberStart", DbType="Int")]
		public System.Nullable<int> JobNumberStart
		{
			get
			{
				return this._JobNumberStart;
			}
			set
			{
				// Lifted int comparison: 5 to 5 does nothing, while 5 to null or null to 5 fires
				// both events.
				if ((this._JobNumberStart != value))
				{
					this.OnJobNumberStartChanging(value);
					this.SendPropertyChanging();
					this._JobNumberStart = value;
					this.SendPropertyChanged("JobNumberStart");
					this.OnJobNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable int without a range check; any int, negatives included, is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobCardPriority", DbType="Int")]
		public System.Nullable<int> JobCardPriority
		{
			get
			{
				return this._JobCardPriority;
			}
			set
			{
				if ((this._JobCardPriority != value))
				{
					this.OnJobCardPriorityChanging(value);
					this.SendPropertyChanging();
					this._JobCardPriority = value;
					this.SendPropertyChanged("JobCardPriority");
					this.OnJobCardPriorityChanged();
				}
			}
		}
		
		/// <summary>
		/// Next prefix/start pair, shaped like the job pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumberPrefix", DbType="NVarChar(50)")]
		public string CustomerNumberPrefix
		{
			get
			{
				return this._CustomerNumberPrefix;
			}
			set
			{
				if ((this._CustomerNumberPrefix != value))
				{
					this.OnCustomerNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumberPrefix = value;
					this.SendPropertyChanged("CustomerNumberPrefix");
					this.OnCustomerNumberPrefixChanged();
				}
			}
		}
		
		/// <summary>
		/// Counter half of the customer pair; null when unset, with no minimum enforced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumberStart", DbType="Int")]
		public System.Nullable<int> CustomerNumberStart
		{
			get
			{
				return this._CustomerNumberStart;
			}
			set
			{
				if ((this._CustomerNumberStart != value))
				{
					this.OnCustomerNumberStartChanging(value);
					this.SendPropertyChanging();
					this._CustomerNumberStart = value;
					this.SendPropertyChanged("CustomerNumberStart");
					this.OnCustomerNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Supplier pair, stored the same way. The two members of a pair are independent, so
		/// setting one never touches the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumberPrefix", DbType="NVarChar(50)")]
		public string SupplierNumberPrefix
		{
			get
			{
				return this._SupplierNumberPrefix;
			}
			set
			{
				if ((this._SupplierNumberPrefix != value))
				{
					this.OnSupplierNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumberPrefix = value;
					this.SendPropertyChanged("SupplierNumberPrefix");
					this.OnSupplierNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumberStart", DbType="Int")]
		public System.Nullable<int> SupplierNumberStart
		{
			get
			{
				return this._SupplierNumberStart;
			}
			set
			{
				if ((this._SupplierNumberStart != value))
				{
					this.OnSupplierNumberStartChanging(value);
					this.SendPropertyChanging();
					this._SupplierNumberStart = value;
					this.SendPropertyChanged("SupplierNumberStart");
					this.OnSupplierNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Order pair; both columns are nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumberPrefix", DbType="NVarChar(50)")]
		public string OrderNumberPrefix
		{
			get
			{
				return this._OrderNumberPrefix;
			}
			set
			{
				if ((this._OrderNumberPrefix != value))
				{
					this.OnOrderNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._OrderNumberPrefix = value;
					this.SendPropertyChanged("OrderNumberPrefix");
					this.OnOrderNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumberStart", DbType="Int")]
		public System.Nullable<int> OrderNumberStart
		{
			get
			{
				return this._OrderNumberStart;
			}
			set
			{
				if ((this._OrderNumberStart != value))
				{
					this.OnOrderNumberStartChanging(value);
					this.SendPropertyChanging();
					this._OrderNumberStart = value;
					this.SendPropertyChanged("OrderNumberStart");
					this.OnOrderNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// The GRV prefix, named as it stands; 50-character nullable text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumberPrefix", DbType="NVarChar(50)")]
		public string GRVNumberPrefix
		{
			get
			{
				return this._GRVNumberPrefix;
			}
			set
			{
				if ((this._GRVNumberPrefix != value))
				{
					this.OnGRVNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._GRVNumberPrefix = value;
					this.SendPropertyChanged("GRVNumberPrefix");
					this.OnGRVNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumberStart", DbType="Int")]
		public System.Nullable<int> GRVNumberStart
		{
			get
			{
				return this._GRVNumberStart;
			}
			set
			{
				if ((this._GRVNumberStart != value))
				{
					this.OnGRVNumberStartChanging(value);
					this.SendPropertyChanging();
					this._GRVNumberStart = value;
					this.SendPropertyChanged("GRVNumberStart");
					this.OnGRVNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Invoice pair. Nothing makes prefixes unique across pairs, so two document kinds may
		/// share a prefix.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumberPrefix", DbType="NVarChar(50)")]
		public string InvoiceNumberPrefix
		{
			get
			{
				return this._InvoiceNumberPrefix;
			}
			set
			{
				if ((this._InvoiceNumberPrefix != value))
				{
					this.OnInvoiceNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._InvoiceNumberPrefix = value;
					this.SendPropertyChanged("InvoiceNumberPrefix");
					this.OnInvoiceNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumberStart", DbType="Int")]
		public System.Nullable<int> InvoiceNumberStart
		{
			get
			{
				return this._InvoiceNumberStart;
			}
			set
			{
				if ((this._InvoiceNumberStart != value))
				{
					this.OnInvoiceNumberStartChanging(value);
					this.SendPropertyChanging();
					this._InvoiceNumberStart = value;
					this.SendPropertyChanged("InvoiceNumberStart");
					this.OnInvoiceNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Receipt pair, with the same nullable prefix and counter shape.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiptNumberPrefix", DbType="NVarChar(50)")]
		public string ReceiptNumberPrefix
		{
			get
			{
				return this._ReceiptNumberPrefix;
			}
			set
			{
				if ((this._ReceiptNumberPrefix != value))
				{
					this.OnReceiptNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._ReceiptNumberPrefix = value;
					this.SendPropertyChanged("ReceiptNumberPrefix");
					this.OnReceiptNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiptNumberStart", DbType="Int")]
		public System.Nullable<int> ReceiptNumberStart
		{
			get
			{
				return this._ReceiptNumberStart;
			}
			set
			{
				if ((this._ReceiptNumberStart != value))
				{
					this.OnReceiptNumberStartChanging(value);
					this.SendPropertyChanging();
					this._ReceiptNumberStart = value;
					this.SendPropertyChanged("ReceiptNumberStart");
					this.OnReceiptNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Quote pair, unrelated to QuoteHeader further down, which is a separate NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteNumberPrefix", DbType="NVarChar(50)")]
		public string QuoteNumberPrefix
		{
			get
			{
				return this._QuoteNumberPrefix;
			}
			set
			{
				if ((this._QuoteNumberPrefix != value))
				{
					this.OnQuoteNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._QuoteNumberPrefix = value;
					this.SendPropertyChanged("QuoteNumberPrefix");
					this.OnQuoteNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteNumberStart", DbType="Int")]
		public System.Nullable<int> QuoteNumberStart
		{
			get
			{
				return this._QuoteNumberStart;
			}
			set
			{
				if ((this._QuoteNumberStart != value))
				{
					this.OnQuoteNumberStartChanging(value);
					this.SendPropertyChanging();
					this._QuoteNumberStart = value;
					this.SendPropertyChanged("QuoteNumberStart");
					this.OnQuoteNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// The NSN pair, named as it stands: a text prefix and a nullable int start.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSNPrefix", DbType="NVarChar(50)")]
		public string NSNPrefix
		{
			get
			{
				return this._NSNPrefix;
			}
			set
			{
				if ((this._NSNPrefix != value))
				{
					this.OnNSNPrefixChanging(value);
					this.SendPropertyChanging();
					this._NSNPrefix = value;
					this.SendPropertyChanged("NSNPrefix");
					this.OnNSNPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSNStart", DbType="Int")]
		public System.Nullable<int> NSNStart
		{
			get
			{
				return this._NSNStart;
			}
			set
			{
				if ((this._NSNStart != value))
				{
					this.OnNSNStartChanging(value);
					this.SendPropertyChanging();
					this._NSNStart = value;
					this.SendPropertyChanged("NSNStart");
					this.OnNSNStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RSNPrefix", DbType="NVarChar(50)")]
		public string RSNPrefix
		{
			get
			{
				return this._RSNPrefix;
			}
			set
			{
				if ((this._RSNPrefix != value))
				{
					this.OnRSNPrefixChanging(value);
					this.SendPropertyChanging();
					this._RSNPrefix = value;
					this.SendPropertyChanged("RSNPrefix");
					this.OnRSNPrefixChanged();
				}
			}
		}
		
		/// <summary>
		/// The counter for the RSN prefix is named RSNNumber rather than RSNStart, and the event
		/// string and hooks use that name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RSNNumber", DbType="Int")]
		public System.Nullable<int> RSNNumber
		{
			get
			{
				return this._RSNNumber;
			}
			set
			{
				if ((this._RSNNumber != value))
				{
					this.OnRSNNumberChanging(value);
					this.SendPropertyChanging();
					this._RSNNumber = value;
					this.SendPropertyChanged("RSNNumber");
					this.OnRSNNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable double from a Float column. Precision is binary, so a value such as 0.1 is held
		/// only approximately.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabourCostPerHour", DbType="Float")]
		public System.Nullable<double> LabourCostPerHour
		{
			get
			{
				return this._LabourCostPerHour;
			}
			set
			{
				if ((this._LabourCostPerHour != value))
				{
					this.OnLabourCostPerHourChanging(value);
					this.SendPropertyChanging();
					this._LabourCostPerHour = value;
					this.SendPropertyChanged("LabourCostPerHour");
					this.OnLabourCostPerHourChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable SmallInt; this column and the next three share the Nullable&lt;short&gt; shape.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Accpac", DbType="SmallInt")]
		public System.Nullable<short> Accpac
		{
			get
			{
				return this._Accpac;
			}
			set
			{
				// Lifted short comparison: null to 0 counts as a change, 0 to 0 does not.
				if ((this._Accpac != value))
				{
					this.OnAccpacChanging(value);
					this.SendPropertyChanging();
					this._Accpac = value;
					this.SendPropertyChanged("Accpac");
					this.OnAccpacChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pastel5", DbType="SmallInt")]
		public System.Nullable<short> Pastel5
		{
			get
			{
				return this._Pastel5;
			}
			set
			{
				if ((this._Pastel5 != value))
				{
					this.OnPastel5Changing(value);
					this.SendPropertyChanging();
					this._Pastel5 = value;
					this.SendPropertyChanged("Pastel5");
					this.OnPastel5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pastel7", DbType="SmallInt")]
		public System.Nullable<short> Pastel7
		{
			get
			{
				return this._Pastel7;
			}
			set
			{
				if ((this._Pastel7 != value))
				{
					this.OnPastel7Changing(value);
					this.SendPropertyChanging();
					this._Pastel7 = value;
					this.SendPropertyChanged("Pastel7");
					this.OnPastel7Changed();
				}
			}
		}
		
		/// <summary>
		/// Last of the four SmallInt columns; the name Other is used as it stands.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Other", DbType="SmallInt")]
		public System.Nullable<short> Other
		{
			get
			{
				return this._Other;
			}
			set
			{
				if ((this._Other != value))
				{
					this.OnOtherChanging(value);
					this.SendPropertyChanging();
					this._Other = value;
					this.SendPropertyChanged("Other");
					this.OnOtherChanged();
				}
			}
		}
		
		/// <summary>
		/// Credit pair, stored apart from the debit note pair with no shared counter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNumberPrefix", DbType="NVarChar(50)")]
		public string CreditNumberPrefix
		{
			get
			{
				return this._CreditNumberPrefix;
			}
			set
			{
				if ((this._CreditNumberPrefix != value))
				{
					this.OnCreditNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._CreditNumberPrefix = value;
					this.SendPropertyChanged("CreditNumberPrefix");
					this.OnCreditNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNumberStart", DbType="Int")]
		public System.Nullable<int> CreditNumberStart
		{
			get
			{
				return this._CreditNumberStart;
			}
			set
			{
				if ((this._CreditNumberStart != value))
				{
					this.OnCreditNumberStartChanging(value);
					this.SendPropertyChanging();
					this._CreditNumberStart = value;
					this.SendPropertyChanged("CreditNumberStart");
					this.OnCreditNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// IBTIn and IBTOut are separate pairs with separate counters, and nothing links them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTInPrefix", DbType="NVarChar(50)")]
		public string IBTInPrefix
		{
			get
			{
				return this._IBTInPrefix;
			}
			set
			{
				if ((this._IBTInPrefix != value))
				{
					this.OnIBTInPrefixChanging(value);
					this.SendPropertyChanging();
					this._IBTInPrefix = value;
					this.SendPropertyChanged("IBTInPrefix");
					this.OnIBTInPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTInStart", DbType="Int")]
		public System.Nullable<int> IBTInStart
		{
			get
			{
				return this._IBTInStart;
			}
			set
			{
				if ((this._IBTInStart != value))
				{
					this.OnIBTInStartChanging(value);
					this.SendPropertyChanging();
					this._IBTInStart = value;
					this.SendPropertyChanged("IBTInStart");
					this.OnIBTInStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTOutPrefix", DbType="NVarChar(50)")]
		public string IBTOutPrefix
		{
			get
			{
				return this._IBTOutPrefix;
			}
			set
			{
				if ((this._IBTOutPrefix != value))
				{
					this.OnIBTOutPrefixChanging(value);
					this.SendPropertyChanging();
					this._IBTOutPrefix = value;
					this.SendPropertyChanged("IBTOutPrefix");
					this.OnIBTOutPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBTOutStart", DbType="Int")]
		public System.Nullable<int> IBTOutStart
		{
			get
			{
				return this._IBTOutStart;
			}
			set
			{
				if ((this._IBTOutStart != value))
				{
					this.OnIBTOutStartChanging(value);
					this.SendPropertyChanging();
					this._IBTOutStart = value;
					this.SendPropertyChanged("IBTOutStart");
					this.OnIBTOutStartChanged();
				}
			}
		}
		
		/// <summary>
		/// This prefix name lacks the word Number used elsewhere; the column and event names match
		/// the property exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseTransferPrefix", DbType="NVarChar(50)")]
		public string WarehouseTransferPrefix
		{
			get
			{
				return this._WarehouseTransferPrefix;
			}
			set
			{
				if ((this._WarehouseTransferPrefix != value))
				{
					this.OnWarehouseTransferPrefixChanging(value);
					this.SendPropertyChanging();
					this._WarehouseTransferPrefix = value;
					this.SendPropertyChanged("WarehouseTransferPrefix");
					this.OnWarehouseTransferPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseTransferStart", DbType="Int")]
		public System.Nullable<int> WarehouseTransferStart
		{
			get
			{
				return this._WarehouseTransferStart;
			}
			set
			{
				if ((this._WarehouseTransferStart != value))
				{
					this.OnWarehouseTransferStartChanging(value);
					this.SendPropertyChanging();
					this._WarehouseTransferStart = value;
					this.SendPropertyChanged("WarehouseTransferStart");
					this.OnWarehouseTransferStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable SmallInt, not checked against the thirteen period slots.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period", DbType="SmallInt")]
		public System.Nullable<short> Period
		{
			get
			{
				return this._Period;
			}
			set
			{
				if ((this._Period != value))
				{
					this.OnPeriodChanging(value);
					this.SendPropertyChanging();
					this._Period = value;
					this.SendPropertyChanged("Period");
					this.OnPeriodChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bool from a Bit column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IRIS", DbType="Bit")]
		public System.Nullable<bool> IRIS
		{
			get
			{
				return this._IRIS;
			}
			set
			{
				// Lifted bool comparison tells all three states apart: null to false and false to
				// null each count as a change.
				if ((this._IRIS != value))
				{
					this.OnIRISChanging(value);
					this.SendPropertyChanging();
					this._IRIS = value;
					this.SendPropertyChanged("IRIS");
					this.OnIRISChanged();
				}
			}
		}
		
		/// <summary>
		/// Debit note pair, both members nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitNoteNumberPrefix", DbType="NVarChar(50)")]
		public string DebitNoteNumberPrefix
		{
			get
			{
				return this._DebitNoteNumberPrefix;
			}
			set
			{
				if ((this._DebitNoteNumberPrefix != value))
				{
					this.OnDebitNoteNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._DebitNoteNumberPrefix = value;
					this.SendPropertyChanged("DebitNoteNumberPrefix");
					this.OnDebitNoteNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DebitNoteNumberStart", DbType="Int")]
		public System.Nullable<int> DebitNoteNumberStart
		{
			get
			{
				return this._DebitNoteNumberStart;
			}
			set
			{
				if ((this._DebitNoteNumberStart != value))
				{
					this.OnDebitNoteNumberStartChanging(value);
					this.SendPropertyChanging();
					this._DebitNoteNumberStart = value;
					this.SendPropertyChanged("DebitNoteNumberStart");
					this.OnDebitNoteNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// The exchange, service docket and training prefixes use NVarChar(30) instead of 50. The
		/// setter still accepts longer strings; the limit applies only when the value is written to
		/// the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchangeNumberPrefix", DbType="NVarChar(30)")]
		public string ExchangeNumberPrefix
		{
			get
			{
				return this._ExchangeNumberPrefix;
			}
			set
			{
				if ((this._ExchangeNumberPrefix != value))
				{
					this.OnExchangeNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._ExchangeNumberPrefix = value;
					this.SendPropertyChanged("ExchangeNumberPrefix");
					this.OnExchangeNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExchangeNumberStart", DbType="Int")]
		public System.Nullable<int> ExchangeNumberStart
		{
			get
			{
				return this._ExchangeNumberStart;
			}
			set
			{
				if ((this._ExchangeNumberStart != value))
				{
					this.OnExchangeNumberStartChanging(value);
					this.SendPropertyChanging();
					this._ExchangeNumberStart = value;
					this.SendPropertyChanged("ExchangeNumberStart");
					this.OnExchangeNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Thirty-character prefix, like ExchangeNumberPrefix.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceDocketNumberPrefix", DbType="NVarChar(30)")]
		public string ServiceDocketNumberPrefix
		{
			get
			{
				return this._ServiceDocketNumberPrefix;
			}
			set
			{
				if ((this._ServiceDocketNumberPrefix != value))
				{
					this.OnServiceDocketNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._ServiceDocketNumberPrefix = value;
					this.SendPropertyChanged("ServiceDocketNumberPrefix");
					this.OnServiceDocketNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceDocketNumberStart", DbType="Int")]
		public System.Nullable<int> ServiceDocketNumberStart
		{
			get
			{
				return this._ServiceDocketNumberStart;
			}
			set
			{
				if ((this._ServiceDocketNumberStart != value))
				{
					this.OnServiceDocketNumberStartChanging(value);
					this.SendPropertyChanging();
					this._ServiceDocketNumberStart = value;
					this.SendPropertyChanged("ServiceDocketNumberStart");
					this.OnServiceDocketNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Another thirty-character prefix with a nullable counter after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingNumberPrefix", DbType="NVarChar(30)")]
		public string TrainingNumberPrefix
		{
			get
			{
				return this._TrainingNumberPrefix;
			}
			set
			{
				if ((this._TrainingNumberPrefix != value))
				{
					this.OnTrainingNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._TrainingNumberPrefix = value;
					this.SendPropertyChanged("TrainingNumberPrefix");
					this.OnTrainingNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrainingNumberStart", DbType="Int")]
		public System.Nullable<int> TrainingNumberStart
		{
			get
			{
				return this._TrainingNumberStart;
			}
			set
			{
				if ((this._TrainingNumberStart != value))
				{
					this.OnTrainingNumberStartChanging(value);
					this.SendPropertyChanging();
					this._TrainingNumberStart = value;
					this.SendPropertyChanged("TrainingNumberStart");
					this.OnTrainingNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// The shortest prefix column, NVarChar(10); the name LegalyArmed is used as it stands.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalyArmedPrefix", DbType="NVarChar(10)")]
		public string LegalyArmedPrefix
		{
			get
			{
				return this._LegalyArmedPrefix;
			}
			set
			{
				if ((this._LegalyArmedPrefix != value))
				{
					this.OnLegalyArmedPrefixChanging(value);
					this.SendPropertyChanging();
					this._LegalyArmedPrefix = value;
					this.SendPropertyChanged("LegalyArmedPrefix");
					this.OnLegalyArmedPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LegalyArmedStart", DbType="Int")]
		public System.Nullable<int> LegalyArmedStart
		{
			get
			{
				return this._LegalyArmedStart;
			}
			set
			{
				if ((this._LegalyArmedStart != value))
				{
					this.OnLegalyArmedStartChanging(value);
					this.SendPropertyChanging();
					this._LegalyArmedStart = value;
					this.SendPropertyChanged("LegalyArmedStart");
					this.OnLegalyArmedStartChanged();
				}
			}
		}
		
		/// <summary>
		/// First of six 50-character banking text columns, none of which is validated or formatted
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountName", DbType="NVarChar(50)")]
		public string AccountName
		{
			get
			{
				return this._AccountName;
			}
			set
			{
				if ((this._AccountName != value))
				{
					this.OnAccountNameChanging(value);
					this.SendPropertyChanging();
					this._AccountName = value;
					this.SendPropertyChanged("AccountName");
					this.OnAccountNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text of up to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="NVarChar(50)")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this.OnBankNameChanging(value);
					this.SendPropertyChanging();
					this._BankName = value;
					this.SendPropertyChanged("BankName");
					this.OnBankNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, so codes with leading zeros are kept. It is separate from FBranchCode further
		/// down, which is its own NChar(10) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchCode", DbType="NVarChar(50)")]
		public string BranchCode
		{
			get
			{
				return this._BranchCode;
			}
			set
			{
				if ((this._BranchCode != value))
				{
					this.OnBranchCodeChanging(value);
					this.SendPropertyChanging();
					this._BranchCode = value;
					this.SendPropertyChanged("BranchCode");
					this.OnBranchCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text; no list of allowed types is applied here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountType", DbType="NVarChar(50)")]
		public string AccountType
		{
			get
			{
				return this._AccountType;
			}
			set
			{
				if ((this._AccountType != value))
				{
					this.OnAccountTypeChanging(value);
					this.SendPropertyChanging();
					this._AccountType = value;
					this.SendPropertyChanged("AccountType");
					this.OnAccountTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolder", DbType="NVarChar(50)")]
		public string AccountHolder
		{
			get
			{
				return this._AccountHolder;
			}
			set
			{
				if ((this._AccountHolder != value))
				{
					this.OnAccountHolderChanging(value);
					this.SendPropertyChanging();
					this._AccountHolder = value;
					this.SendPropertyChanged("AccountHolder");
					this.OnAccountHolderChanged();
				}
			}
		}
		
		/// <summary>
		/// Held as text rather than a number, which keeps leading zeros and cannot overflow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="NVarChar(50)")]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this.OnAccountNumberChanging(value);
					this.SendPropertyChanging();
					this._AccountNumber = value;
					this.SendPropertyChanged("AccountNumber");
					this.OnAccountNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// The mail settings group starts here; this class only holds the values and opens no
		/// connection.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMSmtpServer", DbType="NVarChar(50)")]
		public string EMSmtpServer
		{
			get
			{
				return this._EMSmtpServer;
			}
			set
			{
				if ((this._EMSmtpServer != value))
				{
					this.OnEMSmtpServerChanging(value);
					this.SendPropertyChanging();
					this._EMSmtpServer = value;
					this.SendPropertyChanged("EMSmtpServer");
					this.OnEMSmtpServerChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as NVarChar(50), not Int, so a caller has to parse it; a non-numeric string is
		/// accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMSmtpPort", DbType="NVarChar(50)")]
		public string EMSmtpPort
		{
			get
			{
				return this._EMSmtpPort;
			}
			set
			{
				if ((this._EMSmtpPort != value))
				{
					this.OnEMSmtpPortChanging(value);
					this.SendPropertyChanging();
					this._EMSmtpPort = value;
					this.SendPropertyChanged("EMSmtpPort");
					this.OnEMSmtpPortChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bool, so null is a third state that callers must map to on or off themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMEnableSSL", DbType="Bit")]
		public System.Nullable<bool> EMEnableSSL
		{
			get
			{
				return this._EMEnableSSL;
			}
			set
			{
				if ((this._EMEnableSSL != value))
				{
					this.OnEMEnableSSLChanging(value);
					this.SendPropertyChanging();
					this._EMEnableSSL = value;
					this.SendPropertyChanged("EMEnableSSL");
					this.OnEMEnableSSLChanged();
				}
			}
		}
		
		/// <summary>
		/// Same three-state Bit shape as EMEnableSSL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMAuthRequired", DbType="Bit")]
		public System.Nullable<bool> EMAuthRequired
		{
			get
			{
				return this._EMAuthRequired;
			}
			set
			{
				if ((this._EMAuthRequired != value))
				{
					this.OnEMAuthRequiredChanging(value);
					this.SendPropertyChanging();
					this._EMAuthRequired = value;
					this.SendPropertyChanged("EMAuthRequired");
					this.OnEMAuthRequiredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMUserName", DbType="NVarChar(50)")]
		public string EMUserName
		{
			get
			{
				return this._EMUserName;
			}
			set
			{
				if ((this._EMUserName != value))
				{
					this.OnEMUserNameChanging(value);
					this.SendPropertyChanging();
					this._EMUserName = value;
					this.SendPropertyChanged("EMUserName");
					this.OnEMUserNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored and returned exactly as assigned; the class applies no transformation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMPassword", DbType="NVarChar(50)")]
		public string EMPassword
		{
			get
			{
				return this._EMPassword;
			}
			set
			{
				if ((this._EMPassword != value))
				{
					this.OnEMPasswordChanging(value);
					this.SendPropertyChanging();
					this._EMPassword = value;
					this.SendPropertyChanged("EMPassword");
					this.OnEMPasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// Sender text of up to 50 characters; no address format is checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMMailFrom", DbType="NVarChar(50)")]
		public string EMMailFrom
		{
			get
			{
				return this._EMMailFrom;
			}
			set
			{
				if ((this._EMMailFrom != value))
				{
					this.OnEMMailFromChanging(value);
					this.SendPropertyChanging();
					this._EMMailFrom = value;
					this.SendPropertyChanged("EMMailFrom");
					this.OnEMMailFromChanged();
				}
			}
		}
		
		/// <summary>
		/// NText with UpdateCheck.Never, like Notes, so it is left out of concurrency checks on
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMBody", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string EMBody
		{
			get
			{
				return this._EMBody;
			}
			set
			{
				if ((this._EMBody != value))
				{
					this.OnEMBodyChanging(value);
					this.SendPropertyChanging();
					this._EMBody = value;
					this.SendPropertyChanged("EMBody");
					this.OnEMBodyChanged();
				}
			}
		}
		
		/// <summary>
		/// Capped at 50 characters by its column, while the body beside it is NText.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EMSubject", DbType="NVarChar(50)")]
		public string EMSubject
		{
			get
			{
				return this._EMSubject;
			}
			set
			{
				if ((this._EMSubject != value))
				{
					this.OnEMSubjectChanging(value);
					this.SendPropertyChanging();
					this._EMSubject = value;
					this.SendPropertyChanged("EMSubject");
					this.OnEMSubjectChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSUserName", DbType="NVarChar(50)")]
		public string SMSUserName
		{
			get
			{
				return this._SMSUserName;
			}
			set
			{
				if ((this._SMSUserName != value))
				{
					this.OnSMSUserNameChanging(value);
					this.SendPropertyChanging();
					this._SMSUserName = value;
					this.SendPropertyChanged("SMSUserName");
					this.OnSMSUserNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Spelled PassWord as it stands, and the event string matches that spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSPassWord", DbType="NVarChar(50)")]
		public string SMSPassWord
		{
			get
			{
				return this._SMSPassWord;
			}
			set
			{
				if ((this._SMSPassWord != value))
				{
					this.OnSMSPassWordChanging(value);
					this.SendPropertyChanging();
					this._SMSPassWord = value;
					this.SendPropertyChanged("SMSPassWord");
					this.OnSMSPassWordChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSAPIID", DbType="NVarChar(50)")]
		public string SMSAPIID
		{
			get
			{
				return this._SMSAPIID;
			}
			set
			{
				if ((this._SMSAPIID != value))
				{
					this.OnSMSAPIIDChanging(value);
					this.SendPropertyChanging();
					this._SMSAPIID = value;
					this.SendPropertyChanged("SMSAPIID");
					this.OnSMSAPIIDChanged();
				}
			}
		}
		
		/// <summary>
		/// NText, excluded from update checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSMessage", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string SMSMessage
		{
			get
			{
				return this._SMSMessage;
			}
			set
			{
				if ((this._SMSMessage != value))
				{
					this.OnSMSMessageChanging(value);
					this.SendPropertyChanging();
					this._SMSMessage = value;
					this.SendPropertyChanged("SMSMessage");
					this.OnSMSMessageChanged();
				}
			}
		}
		
		/// <summary>
		/// First of five NText texts: MAILSTD, MAIL30, MAIL60, MAIL90 and MAIL120. MAIL120 sits
		/// much lower in the class but has the same mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAILSTD", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string MAILSTD
		{
			get
			{
				return this._MAILSTD;
			}
			set
			{
				if ((this._MAILSTD != value))
				{
					this.OnMAILSTDChanging(value);
					this.SendPropertyChanging();
					this._MAILSTD = value;
					this.SendPropertyChanged("MAILSTD");
					this.OnMAILSTDChanged();
				}
			}
		}
		
		/// <summary>
		/// Second of the NText mail texts, also excluded from update checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAIL30", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string MAIL30
		{
			get
			{
				return this._MAIL30;
			}
			set
			{
				if ((this._MAIL30 != value))
				{
					this.OnMAIL30Changing(value);
					this.SendPropertyChanging();
					this._MAIL30 = value;
					this.SendPropertyChanged("MAIL30");
					this.OnMAIL30Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAIL60", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string MAIL60
		{
			get
			{
				return this._MAIL60;
			}
			set
			{
				if ((this._MAIL60 != value))
				{
					this.OnMAIL60Changing(value);
					this.SendPropertyChanging();
					this._MAIL60 = value;
					this.SendPropertyChanged("MAIL60");
					this.OnMAIL60Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAIL90", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string MAIL90
		{
			get
			{
				return this._MAIL90;
			}
			set
			{
				if ((this._MAIL90 != value))
				{
					this.OnMAIL90Changing(value);
					this.SendPropertyChanging();
					this._MAIL90 = value;
					this.SendPropertyChanged("MAIL90");
					this.OnMAIL90Changed();
				}
			}
		}
		
		/// <summary>
		/// The payment and disbursement prefixes allow 255 characters, the widest prefix columns
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentNumberPrefix", DbType="NVarChar(255)")]
		public string PaymentNumberPrefix
		{
			get
			{
				return this._PaymentNumberPrefix;
			}
			set
			{
				if ((this._PaymentNumberPrefix != value))
				{
					this.OnPaymentNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._PaymentNumberPrefix = value;
					this.SendPropertyChanged("PaymentNumberPrefix");
					this.OnPaymentNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentNumberStart", DbType="Int")]
		public System.Nullable<int> PaymentNumberStart
		{
			get
			{
				return this._PaymentNumberStart;
			}
			set
			{
				if ((this._PaymentNumberStart != value))
				{
					this.OnPaymentNumberStartChanging(value);
					this.SendPropertyChanging();
					this._PaymentNumberStart = value;
					this.SendPropertyChanged("PaymentNumberStart");
					this.OnPaymentNumberStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisbursementNumberPrefix", DbType="NVarChar(255)")]
		public string DisbursementNumberPrefix
		{
			get
			{
				return this._DisbursementNumberPrefix;
			}
			set
			{
				if ((this._DisbursementNumberPrefix != value))
				{
					this.OnDisbursementNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._DisbursementNumberPrefix = value;
					this.SendPropertyChanged("DisbursementNumberPrefix");
					this.OnDisbursementNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisbursementNumberStart", DbType="Int")]
		public System.Nullable<int> DisbursementNumberStart
		{
			get
			{
				return this._DisbursementNumberStart;
			}
			set
			{
				if ((this._DisbursementNumberStart != value))
				{
					this.OnDisbursementNumberStartChanging(value);
					this.SendPropertyChanging();
					this._DisbursementNumberStart = value;
					this.SendPropertyChanged("DisbursementNumberStart");
					this.OnDisbursementNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Image column with UpdateCheck.Never, so large binary data is left out of the update
		/// WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Logo", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Logo
		{
			get
			{
				return this._Logo;
			}
			set
			{
				// Binary overloads != to compare contents, so assigning a new Binary with
				// identical bytes raises no events, while null against any Binary counts as a
				// change.
				if ((this._Logo != value))
				{
					this.OnLogoChanging(value);
					this.SendPropertyChanging();
					this._Logo = value;
					this.SendPropertyChanged("Logo");
					this.OnLogoChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(10) pads stored values with spaces, so 'AB' comes back as 'AB' followed by eight
		/// spaces. Assigning 'AB' again then differs from the loaded value and counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesAcc", DbType="NChar(10)")]
		public string SalesAcc
		{
			get
			{
				return this._SalesAcc;
			}
			set
			{
				if ((this._SalesAcc != value))
				{
					this.OnSalesAccChanging(value);
					this.SendPropertyChanging();
					this._SalesAcc = value;
					this.SendPropertyChanged("SalesAcc");
					this.OnSalesAccChanged();
				}
			}
		}
		
		/// <summary>
		/// Same NChar(10) padding as SalesAcc.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchAcc", DbType="NChar(10)")]
		public string PurchAcc
		{
			get
			{
				return this._PurchAcc;
			}
			set
			{
				if ((this._PurchAcc != value))
				{
					this.OnPurchAccChanging(value);
					this.SendPropertyChanging();
					this._PurchAcc = value;
					this.SendPropertyChanged("PurchAcc");
					this.OnPurchAccChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable int kept apart from the dated slots; the class does not count or check how many
		/// slots are filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberPeriodsThis", DbType="Int")]
		public System.Nullable<int> NumberPeriodsThis
		{
			get
			{
				return this._NumberPeriodsThis;
			}
			set
			{
				if ((this._NumberPeriodsThis != value))
				{
					this.OnNumberPeriodsThisChanging(value);
					this.SendPropertyChanging();
					this._NumberPeriodsThis = value;
					this.SendPropertyChanged("NumberPeriodsThis");
					this.OnNumberPeriodsThisChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumberPeriodsLast", DbType="Int")]
		public System.Nullable<int> NumberPeriodsLast
		{
			get
			{
				return this._NumberPeriodsLast;
			}
			set
			{
				if ((this._NumberPeriodsLast != value))
				{
					this.OnNumberPeriodsLastChanging(value);
					this.SendPropertyChanging();
					this._NumberPeriodsLast = value;
					this.SendPropertyChanged("NumberPeriodsLast");
					this.OnNumberPeriodsLastChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable int, not checked against the Period column above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerAccessedThis", DbType="Int")]
		public System.Nullable<int> PerAccessedThis
		{
			get
			{
				return this._PerAccessedThis;
			}
			set
			{
				if ((this._PerAccessedThis != value))
				{
					this.OnPerAccessedThisChanging(value);
					this.SendPropertyChanging();
					this._PerAccessedThis = value;
					this.SendPropertyChanged("PerAccessedThis");
					this.OnPerAccessedThisChanged();
				}
			}
		}
		
		/// <summary>
		/// Counterpart for the Last set, also unchecked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerAccessedLast", DbType="Int")]
		public System.Nullable<int> PerAccessedLast
		{
			get
			{
				return this._PerAccessedLast;
			}
			set
			{
				if ((this._PerAccessedLast != value))
				{
					this.OnPerAccessedLastChanging(value);
					this.SendPropertyChanging();
					this._PerAccessedLast = value;
					this.SendPropertyChanged("PerAccessedLast");
					this.OnPerAccessedLastChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime mapped to SQL DateTime. That type starts at the year 1753 and stores
		/// time to about 1/300 second, so a value can be rounded or refused when saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis01", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis01
		{
			get
			{
				return this._PerStartThis01;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so swapping a local time
				// for a UTC time with the same ticks is not a change and raises nothing.
				if ((this._PerStartThis01 != value))
				{
					this.OnPerStartThis01Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis01 = value;
					this.SendPropertyChanged("PerStartThis01");
					this.OnPerStartThis01Changed();
				}
			}
		}
		
		/// <summary>
		/// Slot 02. Each slot is its own column, so setting one never shifts or clears another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis02", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis02
		{
			get
			{
				return this._PerStartThis02;
			}
			set
			{
				if ((this._PerStartThis02 != value))
				{
					this.OnPerStartThis02Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis02 = value;
					this.SendPropertyChanged("PerStartThis02");
					this.OnPerStartThis02Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis03", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis03
		{
			get
			{
				return this._PerStartThis03;
			}
			set
			{
				if ((this._PerStartThis03 != value))
				{
					this.OnPerStartThis03Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis03 = value;
					this.SendPropertyChanged("PerStartThis03");
					this.OnPerStartThis03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis04", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis04
		{
			get
			{
				return this._PerStartThis04;
			}
			set
			{
				if ((this._PerStartThis04 != value))
				{
					this.OnPerStartThis04Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis04 = value;
					this.SendPropertyChanged("PerStartThis04");
					this.OnPerStartThis04Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis05", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis05
		{
			get
			{
				return this._PerStartThis05;
			}
			set
			{
				if ((this._PerStartThis05 != value))
				{
					this.OnPerStartThis05Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis05 = value;
					// Each slot has its own event name, so a listener watching 'PerStartThis05'
					// hears no changes to any other slot.
					this.SendPropertyChanged("PerStartThis05");
					this.OnPerStartThis05Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis06", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis06
		{
			get
			{
				return this._PerStartThis06;
			}
			set
			{
				if ((this._PerStartThis06 != value))
				{
					this.OnPerStartThis06Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis06 = value;
					this.SendPropertyChanged("PerStartThis06");
					this.OnPerStartThis06Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis07", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis07
		{
			get
			{
				return this._PerStartThis07;
			}
			set
			{
				if ((this._PerStartThis07 != value))
				{
					this.OnPerStartThis07Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis07 = value;
					this.SendPropertyChanged("PerStartThis07");
					this.OnPerStartThis07Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis08", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis08
		{
			get
			{
				return this._PerStartThis08;
			}
			set
			{
				if ((this._PerStartThis08 != value))
				{
					this.OnPerStartThis08Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis08 = value;
					this.SendPropertyChanged("PerStartThis08");
					this.OnPerStartThis08Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis09", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis09
		{
			get
			{
				return this._PerStartThis09;
			}
			set
			{
				if ((this._PerStartThis09 != value))
				{
					this.OnPerStartThis09Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis09 = value;
					this.SendPropertyChanged("PerStartThis09");
					this.OnPerStartThis09Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis10", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis10
		{
			get
			{
				return this._PerStartThis10;
			}
			set
			{
				if ((this._PerStartThis10 != value))
				{
					this.OnPerStartThis10Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis10 = value;
					this.SendPropertyChanged("PerStartThis10");
					this.OnPerStartThis10Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis11", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis11
		{
			get
			{
				return this._PerStartThis11;
			}
			set
			{
				if ((this._PerStartThis11 != value))
				{
					this.OnPerStartThis11Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis11 = value;
					this.SendPropertyChanged("PerStartThis11");
					this.OnPerStartThis11Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis12", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis12
		{
			get
			{
				return this._PerStartThis12;
			}
			set
			{
				if ((this._PerStartThis12 != value))
				{
					this.OnPerStartThis12Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis12 = value;
					this.SendPropertyChanged("PerStartThis12");
					this.OnPerStartThis12Changed();
				}
			}
		}
		
		/// <summary>
		/// Thirteenth and final This start slot.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartThis13", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartThis13
		{
			get
			{
				return this._PerStartThis13;
			}
			set
			{
				if ((this._PerStartThis13 != value))
				{
					this.OnPerStartThis13Changing(value);
					this.SendPropertyChanging();
					this._PerStartThis13 = value;
					this.SendPropertyChanged("PerStartThis13");
					this.OnPerStartThis13Changed();
				}
			}
		}
		
		/// <summary>
		/// First Last start slot. The Last slots mirror the This slots one for one, and nothing
		/// here copies between the two sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast01", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast01
		{
			get
			{
				return this._PerStartLast01;
			}
			set
			{
				if ((this._PerStartLast01 != value))
				{
					this.OnPerStartLast01Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast01 = value;
					this.SendPropertyChanged("PerStartLast01");
					this.OnPerStartLast01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast02", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast02
		{
			get
			{
				return this._PerStartLast02;
			}
			set
			{
				if ((this._PerStartLast02 != value))
				{
					this.OnPerStartLast02Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast02 = value;
					this.SendPropertyChanged("PerStartLast02");
					this.OnPerStartLast02Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast03", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast03
		{
			get
			{
				return this._PerStartLast03;
			}
			set
			{
				if ((this._PerStartLast03 != value))
				{
					this.OnPerStartLast03Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast03 = value;
					this.SendPropertyChanged("PerStartLast03");
					this.OnPerStartLast03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast04", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast04
		{
			get
			{
				return this._PerStartLast04;
			}
			set
			{
				if ((this._PerStartLast04 != value))
				{
					this.OnPerStartLast04Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast04 = value;
					this.SendPropertyChanged("PerStartLast04");
					this.OnPerStartLast04Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast05", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast05
		{
			get
			{
				return this._PerStartLast05;
			}
			set
			{
				if ((this._PerStartLast05 != value))
				{
					this.OnPerStartLast05Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast05 = value;
					this.SendPropertyChanged("PerStartLast05");
					this.OnPerStartLast05Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast06", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast06
		{
			get
			{
				return this._PerStartLast06;
			}
			set
			{
				if ((this._PerStartLast06 != value))
				{
					this.OnPerStartLast06Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast06 = value;
					this.SendPropertyChanged("PerStartLast06");
					this.OnPerStartLast06Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast07", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast07
		{
			get
			{
				return this._PerStartLast07;
			}
			set
			{
				if ((this._PerStartLast07 != value))
				{
					this.OnPerStartLast07Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast07 = value;
					this.SendPropertyChanged("PerStartLast07");
					this.OnPerStartLast07Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast08", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast08
		{
			get
			{
				return this._PerStartLast08;
			}
			set
			{
				if ((this._PerStartLast08 != value))
				{
					this.OnPerStartLast08Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast08 = value;
					this.SendPropertyChanged("PerStartLast08");
					this.OnPerStartLast08Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast09", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast09
		{
			get
			{
				return this._PerStartLast09;
			}
			set
			{
				if ((this._PerStartLast09 != value))
				{
					this.OnPerStartLast09Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast09 = value;
					this.SendPropertyChanged("PerStartLast09");
					this.OnPerStartLast09Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast10", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast10
		{
			get
			{
				return this._PerStartLast10;
			}
			set
			{
				if ((this._PerStartLast10 != value))
				{
					this.OnPerStartLast10Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast10 = value;
					this.SendPropertyChanged("PerStartLast10");
					this.OnPerStartLast10Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast11", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast11
		{
			get
			{
				return this._PerStartLast11;
			}
			set
			{
				if ((this._PerStartLast11 != value))
				{
					this.OnPerStartLast11Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast11 = value;
					this.SendPropertyChanged("PerStartLast11");
					this.OnPerStartLast11Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast12", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast12
		{
			get
			{
				return this._PerStartLast12;
			}
			set
			{
				if ((this._PerStartLast12 != value))
				{
					this.OnPerStartLast12Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast12 = value;
					this.SendPropertyChanged("PerStartLast12");
					this.OnPerStartLast12Changed();
				}
			}
		}
		
		/// <summary>
		/// Final Last start slot.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerStartLast13", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerStartLast13
		{
			get
			{
				return this._PerStartLast13;
			}
			set
			{
				if ((this._PerStartLast13 != value))
				{
					this.OnPerStartLast13Changing(value);
					this.SendPropertyChanging();
					this._PerStartLast13 = value;
					this.SendPropertyChanged("PerStartLast13");
					this.OnPerStartLast13Changed();
				}
			}
		}
		
		/// <summary>
		/// First This end slot; nothing checks that it falls on or after PerStartThis01.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis01", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis01
		{
			get
			{
				return this._PerEndThis01;
			}
			set
			{
				if ((this._PerEndThis01 != value))
				{
					this.OnPerEndThis01Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis01 = value;
					this.SendPropertyChanged("PerEndThis01");
					this.OnPerEndThis01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis02", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis02
		{
			get
			{
				return this._PerEndThis02;
			}
			set
			{
				if ((this._PerEndThis02 != value))
				{
					this.OnPerEndThis02Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis02 = value;
					this.SendPropertyChanged("PerEndThis02");
					this.OnPerEndThis02Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis03", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis03
		{
			get
			{
				return this._PerEndThis03;
			}
			set
			{
				if ((this._PerEndThis03 != value))
				{
					this.OnPerEndThis03Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis03 = value;
					this.SendPropertyChanged("PerEndThis03");
					this.OnPerEndThis03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis04", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis04
		{
			get
			{
				return this._PerEndThis04;
			}
			set
			{
				if ((this._PerEndThis04 != value))
				{
					this.OnPerEndThis04Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis04 = value;
					this.SendPropertyChanged("PerEndThis04");
					this.OnPerEndThis04Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis05", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis05
		{
			get
			{
				return this._PerEndThis05;
			}
			set
			{
				if ((this._PerEndThis05 != value))
				{
					this.OnPerEndThis05Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis05 = value;
					this.SendPropertyChanged("PerEndThis05");
					this.OnPerEndThis05Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis06", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis06
		{
			get
			{
				return this._PerEndThis06;
			}
			set
			{
				if ((this._PerEndThis06 != value))
				{
					this.OnPerEndThis06Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis06 = value;
					this.SendPropertyChanged("PerEndThis06");
					this.OnPerEndThis06Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis07", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis07
		{
			get
			{
				return this._PerEndThis07;
			}
			set
			{
				if ((this._PerEndThis07 != value))
				{
					this.OnPerEndThis07Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis07 = value;
					this.SendPropertyChanged("PerEndThis07");
					this.OnPerEndThis07Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis08", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis08
		{
			get
			{
				return this._PerEndThis08;
			}
			set
			{
				if ((this._PerEndThis08 != value))
				{
					this.OnPerEndThis08Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis08 = value;
					this.SendPropertyChanged("PerEndThis08");
					this.OnPerEndThis08Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis09", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis09
		{
			get
			{
				return this._PerEndThis09;
			}
			set
			{
				if ((this._PerEndThis09 != value))
				{
					this.OnPerEndThis09Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis09 = value;
					this.SendPropertyChanged("PerEndThis09");
					this.OnPerEndThis09Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis10", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis10
		{
			get
			{
				return this._PerEndThis10;
			}
			set
			{
				if ((this._PerEndThis10 != value))
				{
					this.OnPerEndThis10Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis10 = value;
					this.SendPropertyChanged("PerEndThis10");
					this.OnPerEndThis10Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis11", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis11
		{
			get
			{
				return this._PerEndThis11;
			}
			set
			{
				if ((this._PerEndThis11 != value))
				{
					this.OnPerEndThis11Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis11 = value;
					this.SendPropertyChanged("PerEndThis11");
					this.OnPerEndThis11Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis12", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis12
		{
			get
			{
				return this._PerEndThis12;
			}
			set
			{
				if ((this._PerEndThis12 != value))
				{
					this.OnPerEndThis12Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis12 = value;
					this.SendPropertyChanged("PerEndThis12");
					this.OnPerEndThis12Changed();
				}
			}
		}
		
		/// <summary>
		/// Final This end slot.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndThis13", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndThis13
		{
			get
			{
				return this._PerEndThis13;
			}
			set
			{
				if ((this._PerEndThis13 != value))
				{
					this.OnPerEndThis13Changing(value);
					this.SendPropertyChanging();
					this._PerEndThis13 = value;
					this.SendPropertyChanged("PerEndThis13");
					this.OnPerEndThis13Changed();
				}
			}
		}
		
		/// <summary>
		/// First Last end slot.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast01", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast01
		{
			get
			{
				return this._PerEndLast01;
			}
			set
			{
				if ((this._PerEndLast01 != value))
				{
					this.OnPerEndLast01Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast01 = value;
					this.SendPropertyChanged("PerEndLast01");
					this.OnPerEndLast01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast02", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast02
		{
			get
			{
				return this._PerEndLast02;
			}
			set
			{
				if ((this._PerEndLast02 != value))
				{
					this.OnPerEndLast02Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast02 = value;
					this.SendPropertyChanged("PerEndLast02");
					this.OnPerEndLast02Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast03", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast03
		{
			get
			{
				return this._PerEndLast03;
			}
			set
			{
				if ((this._PerEndLast03 != value))
				{
					this.OnPerEndLast03Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast03 = value;
					this.SendPropertyChanged("PerEndLast03");
					this.OnPerEndLast03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast04", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast04
		{
			get
			{
				return this._PerEndLast04;
			}
			set
			{
				if ((this._PerEndLast04 != value))
				{
					this.OnPerEndLast04Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast04 = value;
					this.SendPropertyChanged("PerEndLast04");
					this.OnPerEndLast04Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast05", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast05
		{
			get
			{
				return this._PerEndLast05;
			}
			set
			{
				if ((this._PerEndLast05 != value))
				{
					this.OnPerEndLast05Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast05 = value;
					this.SendPropertyChanged("PerEndLast05");
					this.OnPerEndLast05Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast06", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast06
		{
			get
			{
				return this._PerEndLast06;
			}
			set
			{
				if ((this._PerEndLast06 != value))
				{
					this.OnPerEndLast06Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast06 = value;
					this.SendPropertyChanged("PerEndLast06");
					this.OnPerEndLast06Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast07", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast07
		{
			get
			{
				return this._PerEndLast07;
			}
			set
			{
				if ((this._PerEndLast07 != value))
				{
					this.OnPerEndLast07Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast07 = value;
					this.SendPropertyChanged("PerEndLast07");
					this.OnPerEndLast07Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast08", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast08
		{
			get
			{
				return this._PerEndLast08;
			}
			set
			{
				if ((this._PerEndLast08 != value))
				{
					this.OnPerEndLast08Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast08 = value;
					this.SendPropertyChanged("PerEndLast08");
					this.OnPerEndLast08Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast09", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast09
		{
			get
			{
				return this._PerEndLast09;
			}
			set
			{
				if ((this._PerEndLast09 != value))
				{
					this.OnPerEndLast09Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast09 = value;
					this.SendPropertyChanged("PerEndLast09");
					this.OnPerEndLast09Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast10", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast10
		{
			get
			{
				return this._PerEndLast10;
			}
			set
			{
				if ((this._PerEndLast10 != value))
				{
					this.OnPerEndLast10Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast10 = value;
					this.SendPropertyChanged("PerEndLast10");
					this.OnPerEndLast10Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast11", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast11
		{
			get
			{
				return this._PerEndLast11;
			}
			set
			{
				if ((this._PerEndLast11 != value))
				{
					this.OnPerEndLast11Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast11 = value;
					this.SendPropertyChanged("PerEndLast11");
					this.OnPerEndLast11Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast12", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast12
		{
			get
			{
				return this._PerEndLast12;
			}
			set
			{
				if ((this._PerEndLast12 != value))
				{
					this.OnPerEndLast12Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast12 = value;
					this.SendPropertyChanged("PerEndLast12");
					this.OnPerEndLast12Changed();
				}
			}
		}
		
		/// <summary>
		/// Last of the fifty-two period date columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerEndLast13", DbType="DateTime")]
		public System.Nullable<System.DateTime> PerEndLast13
		{
			get
			{
				return this._PerEndLast13;
			}
			set
			{
				if ((this._PerEndLast13 != value))
				{
					this.OnPerEndLast13Changing(value);
					this.SendPropertyChanging();
					this._PerEndLast13 = value;
					this.SendPropertyChanged("PerEndLast13");
					this.OnPerEndLast13Changed();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column that is not restricted to 0 or 1 here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxInclusiveRetail", DbType="Int")]
		public System.Nullable<int> TaxInclusiveRetail
		{
			get
			{
				return this._TaxInclusiveRetail;
			}
			set
			{
				if ((this._TaxInclusiveRetail != value))
				{
					this.OnTaxInclusiveRetailChanging(value);
					this.SendPropertyChanging();
					this._TaxInclusiveRetail = value;
					this.SendPropertyChanged("TaxInclusiveRetail");
					this.OnTaxInclusiveRetailChanged();
				}
			}
		}
		
		/// <summary>
		/// Same nullable int shape as TaxInclusiveRetail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxInclusiveWholesale", DbType="Int")]
		public System.Nullable<int> TaxInclusiveWholesale
		{
			get
			{
				return this._TaxInclusiveWholesale;
			}
			set
			{
				if ((this._TaxInclusiveWholesale != value))
				{
					this.OnTaxInclusiveWholesaleChanging(value);
					this.SendPropertyChanging();
					this._TaxInclusiveWholesale = value;
					this.SendPropertyChanged("TaxInclusiveWholesale");
					this.OnTaxInclusiveWholesaleChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(10), so loaded values are space-padded to ten characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashCustAccount", DbType="NChar(10)")]
		public string CashCustAccount
		{
			get
			{
				return this._CashCustAccount;
			}
			set
			{
				// Ordinal comparison means a padded loaded value and an unpadded assigned one
				// differ, so this branch runs even when only trailing spaces change.
				if ((this._CashCustAccount != value))
				{
					this.OnCashCustAccountChanging(value);
					this.SendPropertyChanging();
					this._CashCustAccount = value;
					this.SendPropertyChanged("CashCustAccount");
					this.OnCashCustAccountChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) NOT NULL with CanBeNull=false. The setter accepts null, and a null meets
		/// the NOT NULL rule only when the row is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirearmsInvGroup", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string FirearmsInvGroup
		{
			get
			{
				return this._FirearmsInvGroup;
			}
			set
			{
				if ((this._FirearmsInvGroup != value))
				{
					this.OnFirearmsInvGroupChanging(value);
					this.SendPropertyChanging();
					this._FirearmsInvGroup = value;
					this.SendPropertyChanged("FirearmsInvGroup");
					this.OnFirearmsInvGroupChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL 50-character code, bound by the same submit-time rule as FirearmsInvGroup.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsedFirearmItemCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UsedFirearmItemCode
		{
			get
			{
				return this._UsedFirearmItemCode;
			}
			set
			{
				if ((this._UsedFirearmItemCode != value))
				{
					this.OnUsedFirearmItemCodeChanging(value);
					this.SendPropertyChanging();
					this._UsedFirearmItemCode = value;
					this.SendPropertyChanged("UsedFirearmItemCode");
					this.OnUsedFirearmItemCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Prefix in NChar(10), padded on read like SalesAcc.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVNumberPrefix", DbType="NChar(10)")]
		public string CCVNumberPrefix
		{
			get
			{
				return this._CCVNumberPrefix;
			}
			set
			{
				if ((this._CCVNumberPrefix != value))
				{
					this.OnCCVNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._CCVNumberPrefix = value;
					this.SendPropertyChanged("CCVNumberPrefix");
					this.OnCCVNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVNumberStart", DbType="Int")]
		public System.Nullable<int> CCVNumberStart
		{
			get
			{
				return this._CCVNumberStart;
			}
			set
			{
				if ((this._CCVNumberStart != value))
				{
					this.OnCCVNumberStartChanging(value);
					this.SendPropertyChanging();
					this._CCVNumberStart = value;
					this.SendPropertyChanged("CCVNumberStart");
					this.OnCCVNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Another NChar(10) prefix, with a nullable counter after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GINNumberPrefix", DbType="NChar(10)")]
		public string GINNumberPrefix
		{
			get
			{
				return this._GINNumberPrefix;
			}
			set
			{
				if ((this._GINNumberPrefix != value))
				{
					this.OnGINNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._GINNumberPrefix = value;
					this.SendPropertyChanged("GINNumberPrefix");
					this.OnGINNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GINNumberStart", DbType="Int")]
		public System.Nullable<int> GINNumberStart
		{
			get
			{
				return this._GINNumberStart;
			}
			set
			{
				if ((this._GINNumberStart != value))
				{
					this.OnGINNumberStartChanging(value);
					this.SendPropertyChanging();
					this._GINNumberStart = value;
					this.SendPropertyChanged("GINNumberStart");
					this.OnGINNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL. Any int passes the setter, so 1 and 2 are distinct values and each raises
		/// events when set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableCreditBalCheck", DbType="Int NOT NULL")]
		public int EnableCreditBalCheck
		{
			get
			{
				return this._EnableCreditBalCheck;
			}
			set
			{
				if ((this._EnableCreditBalCheck != value))
				{
					this.OnEnableCreditBalCheckChanging(value);
					this.SendPropertyChanging();
					this._EnableCreditBalCheck = value;
					this.SendPropertyChanged("EnableCreditBalCheck");
					this.OnEnableCreditBalCheckChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableGenSignatures", DbType="Int NOT NULL")]
		public int EnableGenSignatures
		{
			get
			{
				return this._EnableGenSignatures;
			}
			set
			{
				if ((this._EnableGenSignatures != value))
				{
					this.OnEnableGenSignaturesChanging(value);
					this.SendPropertyChanging();
					this._EnableGenSignatures = value;
					this.SendPropertyChanged("EnableGenSignatures");
					this.OnEnableGenSignaturesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableFirearmSignatures", DbType="Int NOT NULL")]
		public int EnableFirearmSignatures
		{
			get
			{
				return this._EnableFirearmSignatures;
			}
			set
			{
				if ((this._EnableFirearmSignatures != value))
				{
					this.OnEnableFirearmSignaturesChanging(value);
					this.SendPropertyChanging();
					this._EnableFirearmSignatures = value;
					this.SendPropertyChanged("EnableFirearmSignatures");
					this.OnEnableFirearmSignaturesChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL like the Enable columns, despite the Is prefix.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsShowDB", DbType="Int NOT NULL")]
		public int IsShowDB
		{
			get
			{
				return this._IsShowDB;
			}
			set
			{
				if ((this._IsShowDB != value))
				{
					this.OnIsShowDBChanging(value);
					this.SendPropertyChanging();
					this._IsShowDB = value;
					this.SendPropertyChanged("IsShowDB");
					this.OnIsShowDBChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable int; no range is refused here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatementDay", DbType="Int")]
		public System.Nullable<int> StatementDay
		{
			get
			{
				return this._StatementDay;
			}
			set
			{
				if ((this._StatementDay != value))
				{
					this.OnStatementDayChanging(value);
					this.SendPropertyChanging();
					this._StatementDay = value;
					this.SendPropertyChanged("StatementDay");
					this.OnStatementDayChanged();
				}
			}
		}
		
		/// <summary>
		/// NText with UpdateCheck.Never, like the other MAIL texts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAIL120", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string MAIL120
		{
			get
			{
				return this._MAIL120;
			}
			set
			{
				if ((this._MAIL120 != value))
				{
					this.OnMAIL120Changing(value);
					this.SendPropertyChanging();
					this._MAIL120 = value;
					this.SendPropertyChanged("MAIL120");
					this.OnMAIL120Changed();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime with the same tick-based change test as the period slots.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterestRunDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InterestRunDate
		{
			get
			{
				return this._InterestRunDate;
			}
			set
			{
				if ((this._InterestRunDate != value))
				{
					this.OnInterestRunDateChanging(value);
					this.SendPropertyChanging();
					this._InterestRunDate = value;
					this.SendPropertyChanged("InterestRunDate");
					this.OnInterestRunDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Float NOT NULL maps to a non-nullable double, which is 0.0 on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterestRate", DbType="Float NOT NULL")]
		public double InterestRate
		{
			get
			{
				return this._InterestRate;
			}
			set
			{
				// Double inequality: NaN differs from everything including itself, so repeated NaN
				// assignments keep raising events, while 0.0 and -0.0 compare equal and do not.
				if ((this._InterestRate != value))
				{
					this.OnInterestRateChanging(value);
					this.SendPropertyChanging();
					this._InterestRate = value;
					this.SendPropertyChanged("InterestRate");
					this.OnInterestRateChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable text, not tied to any supplier number pair here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalSupplier", DbType="NVarChar(50)")]
		public string InternalSupplier
		{
			get
			{
				return this._InternalSupplier;
			}
			set
			{
				if ((this._InternalSupplier != value))
				{
					this.OnInternalSupplierChanging(value);
					this.SendPropertyChanging();
					this._InternalSupplier = value;
					this.SendPropertyChanged("InternalSupplier");
					this.OnInternalSupplierChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(10) prefix paired with BOrderStart.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BOrderPrefix", DbType="NChar(10)")]
		public string BOrderPrefix
		{
			get
			{
				return this._BOrderPrefix;
			}
			set
			{
				if ((this._BOrderPrefix != value))
				{
					this.OnBOrderPrefixChanging(value);
					this.SendPropertyChanging();
					this._BOrderPrefix = value;
					this.SendPropertyChanged("BOrderPrefix");
					this.OnBOrderPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BOrderStart", DbType="Int")]
		public System.Nullable<int> BOrderStart
		{
			get
			{
				return this._BOrderStart;
			}
			set
			{
				if ((this._BOrderStart != value))
				{
					this.OnBOrderStartChanging(value);
					this.SendPropertyChanging();
					this._BOrderStart = value;
					this.SendPropertyChanged("BOrderStart");
					this.OnBOrderStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime; nothing here relates it to the period slots.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastYearEnd", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastYearEnd
		{
			get
			{
				return this._LastYearEnd;
			}
			set
			{
				if ((this._LastYearEnd != value))
				{
					this.OnLastYearEndChanging(value);
					this.SendPropertyChanging();
					this._LastYearEnd = value;
					this.SendPropertyChanged("LastYearEnd");
					this.OnLastYearEndChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(10) prefix, separate from CustConsPrefix, which is NVarChar(10) NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsPrefix", DbType="NChar(10)")]
		public string ConsPrefix
		{
			get
			{
				return this._ConsPrefix;
			}
			set
			{
				if ((this._ConsPrefix != value))
				{
					this.OnConsPrefixChanging(value);
					this.SendPropertyChanging();
					this._ConsPrefix = value;
					this.SendPropertyChanged("ConsPrefix");
					this.OnConsPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsStart", DbType="Int")]
		public System.Nullable<int> ConsStart
		{
			get
			{
				return this._ConsStart;
			}
			set
			{
				if ((this._ConsStart != value))
				{
					this.OnConsStartChanging(value);
					this.SendPropertyChanging();
					this._ConsStart = value;
					this.SendPropertyChanged("ConsStart");
					this.OnConsStartChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(10), independent of BranchCode above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FBranchCode", DbType="NChar(10)")]
		public string FBranchCode
		{
			get
			{
				return this._FBranchCode;
			}
			set
			{
				if ((this._FBranchCode != value))
				{
					this.OnFBranchCodeChanging(value);
					this.SendPropertyChanging();
					this._FBranchCode = value;
					this.SendPropertyChanged("FBranchCode");
					this.OnFBranchCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Bit with three states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMaster", DbType="Bit")]
		public System.Nullable<bool> IsMaster
		{
			get
			{
				return this._IsMaster;
			}
			set
			{
				if ((this._IsMaster != value))
				{
					this.OnIsMasterChanging(value);
					this.SendPropertyChanging();
					this._IsMaster = value;
					this.SendPropertyChanged("IsMaster");
					this.OnIsMasterChanged();
				}
			}
		}
		
		/// <summary>
		/// First field of the second-copy block. Each member maps to its own column and changes
		/// independently of its unsuffixed twin.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradingName2", DbType="NVarChar(50)")]
		public string TradingName2
		{
			get
			{
				return this._TradingName2;
			}
			set
			{
				if ((this._TradingName2 != value))
				{
					this.OnTradingName2Changing(value);
					this.SendPropertyChanging();
					this._TradingName2 = value;
					this.SendPropertyChanged("TradingName2");
					this.OnTradingName2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredName2", DbType="NVarChar(50)")]
		public string RegisteredName2
		{
			get
			{
				return this._RegisteredName2;
			}
			set
			{
				if ((this._RegisteredName2 != value))
				{
					this.OnRegisteredName2Changing(value);
					this.SendPropertyChanging();
					this._RegisteredName2 = value;
					this.SendPropertyChanged("RegisteredName2");
					this.OnRegisteredName2Changed();
				}
			}
		}
		
		/// <summary>
		/// Named Address12 as it stands; it and Address22, Address32 and Address42 make up the
		/// street lines of the second-copy block.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address12", DbType="NVarChar(50)")]
		public string Address12
		{
			get
			{
				return this._Address12;
			}
			set
			{
				if ((this._Address12 != value))
				{
					this.OnAddress12Changing(value);
					this.SendPropertyChanging();
					this._Address12 = value;
					this.SendPropertyChanged("Address12");
					this.OnAddress12Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address22", DbType="NVarChar(50)")]
		public string Address22
		{
			get
			{
				return this._Address22;
			}
			set
			{
				if ((this._Address22 != value))
				{
					this.OnAddress22Changing(value);
					this.SendPropertyChanging();
					this._Address22 = value;
					this.SendPropertyChanged("Address22");
					this.OnAddress22Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address32", DbType="NVarChar(50)")]
		public string Address32
		{
			get
			{
				return this._Address32;
			}
			set
			{
				if ((this._Address32 != value))
				{
					this.OnAddress32Changing(value);
					this.SendPropertyChanging();
					this._Address32 = value;
					this.SendPropertyChanged("Address32");
					this.OnAddress32Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address42", DbType="NVarChar(50)")]
		public string Address42
		{
			get
			{
				return this._Address42;
			}
			set
			{
				if ((this._Address42 != value))
				{
					this.OnAddress42Changing(value);
					this.SendPropertyChanging();
					this._Address42 = value;
					this.SendPropertyChanged("Address42");
					this.OnAddress42Changed();
				}
			}
		}
		
		/// <summary>
		/// Second-copy address code, stored as text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressCode2", DbType="NVarChar(50)")]
		public string AddressCode2
		{
			get
			{
				return this._AddressCode2;
			}
			set
			{
				if ((this._AddressCode2 != value))
				{
					this.OnAddressCode2Changing(value);
					this.SendPropertyChanging();
					this._AddressCode2 = value;
					this.SendPropertyChanged("AddressCode2");
					this.OnAddressCode2Changed();
				}
			}
		}
		
		/// <summary>
		/// First postal line of the second-copy block.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress12", DbType="NVarChar(50)")]
		public string PostalAddress12
		{
			get
			{
				return this._PostalAddress12;
			}
			set
			{
				if ((this._PostalAddress12 != value))
				{
					this.OnPostalAddress12Changing(value);
					this.SendPropertyChanging();
					this._PostalAddress12 = value;
					this.SendPropertyChanged("PostalAddress12");
					this.OnPostalAddress12Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress22", DbType="NVarChar(50)")]
		public string PostalAddress22
		{
			get
			{
				return this._PostalAddress22;
			}
			set
			{
				if ((this._PostalAddress22 != value))
				{
					this.OnPostalAddress22Changing(value);
					this.SendPropertyChanging();
					this._PostalAddress22 = value;
					this.SendPropertyChanged("PostalAddress22");
					this.OnPostalAddress22Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress32", DbType="NVarChar(50)")]
		public string PostalAddress32
		{
			get
			{
				return this._PostalAddress32;
			}
			set
			{
				if ((this._PostalAddress32 != value))
				{
					this.OnPostalAddress32Changing(value);
					this.SendPropertyChanging();
					this._PostalAddress32 = value;
					this.SendPropertyChanged("PostalAddress32");
					this.OnPostalAddress32Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddress42", DbType="NVarChar(50)")]
		public string PostalAddress42
		{
			get
			{
				return this._PostalAddress42;
			}
			set
			{
				if ((this._PostalAddress42 != value))
				{
					this.OnPostalAddress42Changing(value);
					this.SendPropertyChanging();
					this._PostalAddress42 = value;
					this.SendPropertyChanged("PostalAddress42");
					this.OnPostalAddress42Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostalAddressCode2", DbType="NVarChar(50)")]
		public string PostalAddressCode2
		{
			get
			{
				return this._PostalAddressCode2;
			}
			set
			{
				if ((this._PostalAddressCode2 != value))
				{
					this.OnPostalAddressCode2Changing(value);
					this.SendPropertyChanging();
					this._PostalAddressCode2 = value;
					this.SendPropertyChanged("PostalAddressCode2");
					this.OnPostalAddressCode2Changed();
				}
			}
		}
		
		/// <summary>
		/// Second-copy work phone code, kept apart from TelWorkCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkCode2", DbType="NVarChar(50)")]
		public string TelWorkCode2
		{
			get
			{
				return this._TelWorkCode2;
			}
			set
			{
				if ((this._TelWorkCode2 != value))
				{
					this.OnTelWorkCode2Changing(value);
					this.SendPropertyChanging();
					this._TelWorkCode2 = value;
					this.SendPropertyChanged("TelWorkCode2");
					this.OnTelWorkCode2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelWorkNumber2", DbType="NVarChar(50)")]
		public string TelWorkNumber2
		{
			get
			{
				return this._TelWorkNumber2;
			}
			set
			{
				if ((this._TelWorkNumber2 != value))
				{
					this.OnTelWorkNumber2Changing(value);
					this.SendPropertyChanging();
					this._TelWorkNumber2 = value;
					this.SendPropertyChanged("TelWorkNumber2");
					this.OnTelWorkNumber2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxCode2", DbType="NVarChar(50)")]
		public string TelFaxCode2
		{
			get
			{
				return this._TelFaxCode2;
			}
			set
			{
				if ((this._TelFaxCode2 != value))
				{
					this.OnTelFaxCode2Changing(value);
					this.SendPropertyChanging();
					this._TelFaxCode2 = value;
					this.SendPropertyChanged("TelFaxCode2");
					this.OnTelFaxCode2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelFaxNumber2", DbType="NVarChar(50)")]
		public string TelFaxNumber2
		{
			get
			{
				return this._TelFaxNumber2;
			}
			set
			{
				if ((this._TelFaxNumber2 != value))
				{
					this.OnTelFaxNumber2Changing(value);
					this.SendPropertyChanging();
					this._TelFaxNumber2 = value;
					this.SendPropertyChanged("TelFaxNumber2");
					this.OnTelFaxNumber2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelCellNumber2", DbType="NVarChar(50)")]
		public string TelCellNumber2
		{
			get
			{
				return this._TelCellNumber2;
			}
			set
			{
				if ((this._TelCellNumber2 != value))
				{
					this.OnTelCellNumber2Changing(value);
					this.SendPropertyChanging();
					this._TelCellNumber2 = value;
					this.SendPropertyChanged("TelCellNumber2");
					this.OnTelCellNumber2Changed();
				}
			}
		}
		
		/// <summary>
		/// Second-copy contact name, nullable 50-character text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactName2", DbType="NVarChar(50)")]
		public string ContactName2
		{
			get
			{
				return this._ContactName2;
			}
			set
			{
				if ((this._ContactName2 != value))
				{
					this.OnContactName2Changing(value);
					this.SendPropertyChanging();
					this._ContactName2 = value;
					this.SendPropertyChanged("ContactName2");
					this.OnContactName2Changed();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX), unlike the 50-character EmailAddress, so long strings fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress2", DbType="NVarChar(MAX)")]
		public string EmailAddress2
		{
			get
			{
				return this._EmailAddress2;
			}
			set
			{
				if ((this._EmailAddress2 != value))
				{
					this.OnEmailAddress2Changing(value);
					this.SendPropertyChanging();
					this._EmailAddress2 = value;
					this.SendPropertyChanged("EmailAddress2");
					this.OnEmailAddress2Changed();
				}
			}
		}
		
		/// <summary>
		/// Image column with UpdateCheck.Never, compared by Binary contents in the setter like
		/// Logo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Logo2", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Logo2
		{
			get
			{
				return this._Logo2;
			}
			set
			{
				if ((this._Logo2 != value))
				{
					this.OnLogo2Changing(value);
					this.SendPropertyChanging();
					this._Logo2 = value;
					this.SendPropertyChanged("Logo2");
					this.OnLogo2Changed();
				}
			}
		}
		
		/// <summary>
		/// Same Image and Binary shape as Logo and Logo2.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LogoLabels", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary LogoLabels
		{
			get
			{
				return this._LogoLabels;
			}
			set
			{
				if ((this._LogoLabels != value))
				{
					this.OnLogoLabelsChanging(value);
					this.SendPropertyChanging();
					this._LogoLabels = value;
					this.SendPropertyChanged("LogoLabels");
					this.OnLogoLabelsChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable 50-character text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label1Name", DbType="NVarChar(50)")]
		public string Label1Name
		{
			get
			{
				return this._Label1Name;
			}
			set
			{
				if ((this._Label1Name != value))
				{
					this.OnLabel1NameChanging(value);
					this.SendPropertyChanging();
					this._Label1Name = value;
					this.SendPropertyChanged("Label1Name");
					this.OnLabel1NameChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL; 0 on a new instance, and negative values are accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label1Height", DbType="Int NOT NULL")]
		public int Label1Height
		{
			get
			{
				return this._Label1Height;
			}
			set
			{
				if ((this._Label1Height != value))
				{
					this.OnLabel1HeightChanging(value);
					this.SendPropertyChanging();
					this._Label1Height = value;
					this.SendPropertyChanged("Label1Height");
					this.OnLabel1HeightChanged();
				}
			}
		}
		
		/// <summary>
		/// Same Int NOT NULL shape as Label1Height.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label1Width", DbType="Int NOT NULL")]
		public int Label1Width
		{
			get
			{
				return this._Label1Width;
			}
			set
			{
				if ((this._Label1Width != value))
				{
					this.OnLabel1WidthChanging(value);
					this.SendPropertyChanging();
					this._Label1Width = value;
					this.SendPropertyChanged("Label1Width");
					this.OnLabel1WidthChanged();
				}
			}
		}
		
		/// <summary>
		/// Float NOT NULL; any double, including negatives or NaN, is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rounding", DbType="Float NOT NULL")]
		public double Rounding
		{
			get
			{
				return this._Rounding;
			}
			set
			{
				// Exact double comparison: assigning 0.1 + 0.2 over a stored 0.3 counts as a
				// change, because the two doubles differ in the last bit.
				if ((this._Rounding != value))
				{
					this.OnRoundingChanging(value);
					this.SendPropertyChanging();
					this._Rounding = value;
					this.SendPropertyChanged("Rounding");
					this.OnRoundingChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; false on a new instance and always sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustDefaultAccount", DbType="Bit NOT NULL")]
		public bool CustDefaultAccount
		{
			get
			{
				return this._CustDefaultAccount;
			}
			set
			{
				if ((this._CustDefaultAccount != value))
				{
					this.OnCustDefaultAccountChanging(value);
					this.SendPropertyChanging();
					this._CustDefaultAccount = value;
					this.SendPropertyChanged("CustDefaultAccount");
					this.OnCustDefaultAccountChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL; no unit or lower bound is applied here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotifyInterval", DbType="Int NOT NULL")]
		public int NotifyInterval
		{
			get
			{
				return this._NotifyInterval;
			}
			set
			{
				if ((this._NotifyInterval != value))
				{
					this.OnNotifyIntervalChanging(value);
					this.SendPropertyChanging();
					this._NotifyInterval = value;
					this.SendPropertyChanged("NotifyInterval");
					this.OnNotifyIntervalChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL and independent of NotifyInterval; setting one never changes the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnableNotify", DbType="Bit NOT NULL")]
		public bool EnableNotify
		{
			get
			{
				return this._EnableNotify;
			}
			set
			{
				if ((this._EnableNotify != value))
				{
					this.OnEnableNotifyChanging(value);
					this.SendPropertyChanging();
					this._EnableNotify = value;
					this.SendPropertyChanged("EnableNotify");
					this.OnEnableNotifyChanged();
				}
			}
		}
		
		/// <summary>
		/// NChar(10) prefix with a nullable start.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccBookingNumberPrefix", DbType="NChar(10)")]
		public string AccBookingNumberPrefix
		{
			get
			{
				return this._AccBookingNumberPrefix;
			}
			set
			{
				if ((this._AccBookingNumberPrefix != value))
				{
					this.OnAccBookingNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._AccBookingNumberPrefix = value;
					this.SendPropertyChanged("AccBookingNumberPrefix");
					this.OnAccBookingNumberPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccBookingNumberStart", DbType="Int")]
		public System.Nullable<int> AccBookingNumberStart
		{
			get
			{
				return this._AccBookingNumberStart;
			}
			set
			{
				if ((this._AccBookingNumberStart != value))
				{
					this.OnAccBookingNumberStartChanging(value);
					this.SendPropertyChanging();
					this._AccBookingNumberStart = value;
					this.SendPropertyChanged("AccBookingNumberStart");
					this.OnAccBookingNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL; null on a new instance, so it must be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteHeader", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string QuoteHeader
		{
			get
			{
				return this._QuoteHeader;
			}
			set
			{
				if ((this._QuoteHeader != value))
				{
					this.OnQuoteHeaderChanging(value);
					this.SendPropertyChanging();
					this._QuoteHeader = value;
					this.SendPropertyChanged("QuoteHeader");
					this.OnQuoteHeaderChanged();
				}
			}
		}
		
		/// <summary>
		/// First of seven 50-character nullable text user fields; nothing here gives them a
		/// meaning.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldS1", DbType="NVarChar(50)")]
		public string UserFieldS1
		{
			get
			{
				return this._UserFieldS1;
			}
			set
			{
				if ((this._UserFieldS1 != value))
				{
					this.OnUserFieldS1Changing(value);
					this.SendPropertyChanging();
					this._UserFieldS1 = value;
					this.SendPropertyChanged("UserFieldS1");
					this.OnUserFieldS1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldS2", DbType="NVarChar(50)")]
		public string UserFieldS2
		{
			get
			{
				return this._UserFieldS2;
			}
			set
			{
				if ((this._UserFieldS2 != value))
				{
					this.OnUserFieldS2Changing(value);
					this.SendPropertyChanging();
					this._UserFieldS2 = value;
					this.SendPropertyChanged("UserFieldS2");
					this.OnUserFieldS2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldS3", DbType="NVarChar(50)")]
		public string UserFieldS3
		{
			get
			{
				return this._UserFieldS3;
			}
			set
			{
				if ((this._UserFieldS3 != value))
				{
					this.OnUserFieldS3Changing(value);
					this.SendPropertyChanging();
					this._UserFieldS3 = value;
					this.SendPropertyChanged("UserFieldS3");
					this.OnUserFieldS3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldS4", DbType="NVarChar(50)")]
		public string UserFieldS4
		{
			get
			{
				return this._UserFieldS4;
			}
			set
			{
				if ((this._UserFieldS4 != value))
				{
					this.OnUserFieldS4Changing(value);
					this.SendPropertyChanging();
					this._UserFieldS4 = value;
					this.SendPropertyChanged("UserFieldS4");
					this.OnUserFieldS4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldS5", DbType="NVarChar(50)")]
		public string UserFieldS5
		{
			get
			{
				return this._UserFieldS5;
			}
			set
			{
				if ((this._UserFieldS5 != value))
				{
					this.OnUserFieldS5Changing(value);
					this.SendPropertyChanging();
					this._UserFieldS5 = value;
					this.SendPropertyChanged("UserFieldS5");
					this.OnUserFieldS5Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldS6", DbType="NVarChar(50)")]
		public string UserFieldS6
		{
			get
			{
				return this._UserFieldS6;
			}
			set
			{
				if ((this._UserFieldS6 != value))
				{
					this.OnUserFieldS6Changing(value);
					this.SendPropertyChanging();
					this._UserFieldS6 = value;
					this.SendPropertyChanged("UserFieldS6");
					this.OnUserFieldS6Changed();
				}
			}
		}
		
		/// <summary>
		/// Last text user field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldS7", DbType="NVarChar(50)")]
		public string UserFieldS7
		{
			get
			{
				return this._UserFieldS7;
			}
			set
			{
				if ((this._UserFieldS7 != value))
				{
					this.OnUserFieldS7Changing(value);
					this.SendPropertyChanging();
					this._UserFieldS7 = value;
					this.SendPropertyChanged("UserFieldS7");
					this.OnUserFieldS7Changed();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; the bool user fields default to false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB1", DbType="Bit NOT NULL")]
		public bool UserFieldB1
		{
			get
			{
				return this._UserFieldB1;
			}
			set
			{
				// Plain bool comparison: only a real flip between false and true raises events.
				if ((this._UserFieldB1 != value))
				{
					this.OnUserFieldB1Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB1 = value;
					this.SendPropertyChanged("UserFieldB1");
					this.OnUserFieldB1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB2", DbType="Bit NOT NULL")]
		public bool UserFieldB2
		{
			get
			{
				return this._UserFieldB2;
			}
			set
			{
				if ((this._UserFieldB2 != value))
				{
					this.OnUserFieldB2Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB2 = value;
					this.SendPropertyChanged("UserFieldB2");
					this.OnUserFieldB2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB3", DbType="Bit NOT NULL")]
		public bool UserFieldB3
		{
			get
			{
				return this._UserFieldB3;
			}
			set
			{
				if ((this._UserFieldB3 != value))
				{
					this.OnUserFieldB3Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB3 = value;
					this.SendPropertyChanged("UserFieldB3");
					this.OnUserFieldB3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB4", DbType="Bit NOT NULL")]
		public bool UserFieldB4
		{
			get
			{
				return this._UserFieldB4;
			}
			set
			{
				if ((this._UserFieldB4 != value))
				{
					this.OnUserFieldB4Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB4 = value;
					this.SendPropertyChanged("UserFieldB4");
					this.OnUserFieldB4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB5", DbType="Bit NOT NULL")]
		public bool UserFieldB5
		{
			get
			{
				return this._UserFieldB5;
			}
			set
			{
				if ((this._UserFieldB5 != value))
				{
					this.OnUserFieldB5Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB5 = value;
					this.SendPropertyChanged("UserFieldB5");
					this.OnUserFieldB5Changed();
				}
			}
		}
		
		/// <summary>
		/// First of five Float NOT NULL user values, each 0.0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldF1", DbType="Float NOT NULL")]
		public double UserFieldF1
		{
			get
			{
				return this._UserFieldF1;
			}
			set
			{
				if ((this._UserFieldF1 != value))
				{
					this.OnUserFieldF1Changing(value);
					this.SendPropertyChanging();
					this._UserFieldF1 = value;
					this.SendPropertyChanged("UserFieldF1");
					this.OnUserFieldF1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldF2", DbType="Float NOT NULL")]
		public double UserFieldF2
		{
			get
			{
				return this._UserFieldF2;
			}
			set
			{
				if ((this._UserFieldF2 != value))
				{
					this.OnUserFieldF2Changing(value);
					this.SendPropertyChanging();
					this._UserFieldF2 = value;
					this.SendPropertyChanged("UserFieldF2");
					this.OnUserFieldF2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldF3", DbType="Float NOT NULL")]
		public double UserFieldF3
		{
			get
			{
				return this._UserFieldF3;
			}
			set
			{
				if ((this._UserFieldF3 != value))
				{
					this.OnUserFieldF3Changing(value);
					this.SendPropertyChanging();
					this._UserFieldF3 = value;
					this.SendPropertyChanged("UserFieldF3");
					this.OnUserFieldF3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldF4", DbType="Float NOT NULL")]
		public double UserFieldF4
		{
			get
			{
				return this._UserFieldF4;
			}
			set
			{
				if ((this._UserFieldF4 != value))
				{
					this.OnUserFieldF4Changing(value);
					this.SendPropertyChanging();
					this._UserFieldF4 = value;
					this.SendPropertyChanged("UserFieldF4");
					this.OnUserFieldF4Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldF5", DbType="Float NOT NULL")]
		public double UserFieldF5
		{
			get
			{
				return this._UserFieldF5;
			}
			set
			{
				if ((this._UserFieldF5 != value))
				{
					this.OnUserFieldF5Changing(value);
					this.SendPropertyChanging();
					this._UserFieldF5 = value;
					this.SendPropertyChanged("UserFieldF5");
					this.OnUserFieldF5Changed();
				}
			}
		}
		
		/// <summary>
		/// The bool user fields resume here, after the five doubles.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB6", DbType="Bit NOT NULL")]
		public bool UserFieldB6
		{
			get
			{
				return this._UserFieldB6;
			}
			set
			{
				if ((this._UserFieldB6 != value))
				{
					this.OnUserFieldB6Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB6 = value;
					this.SendPropertyChanged("UserFieldB6");
					this.OnUserFieldB6Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB7", DbType="Bit NOT NULL")]
		public bool UserFieldB7
		{
			get
			{
				return this._UserFieldB7;
			}
			set
			{
				if ((this._UserFieldB7 != value))
				{
					this.OnUserFieldB7Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB7 = value;
					this.SendPropertyChanged("UserFieldB7");
					this.OnUserFieldB7Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB8", DbType="Bit NOT NULL")]
		public bool UserFieldB8
		{
			get
			{
				return this._UserFieldB8;
			}
			set
			{
				if ((this._UserFieldB8 != value))
				{
					this.OnUserFieldB8Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB8 = value;
					this.SendPropertyChanged("UserFieldB8");
					this.OnUserFieldB8Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB9", DbType="Bit NOT NULL")]
		public bool UserFieldB9
		{
			get
			{
				return this._UserFieldB9;
			}
			set
			{
				if ((this._UserFieldB9 != value))
				{
					this.OnUserFieldB9Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB9 = value;
					this.SendPropertyChanged("UserFieldB9");
					this.OnUserFieldB9Changed();
				}
			}
		}
		
		/// <summary>
		/// Named UserField10, without the B its neighbours use; code and bindings must use this
		/// exact name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserField10", DbType="Bit NOT NULL")]
		public bool UserField10
		{
			get
			{
				return this._UserField10;
			}
			set
			{
				if ((this._UserField10 != value))
				{
					this.OnUserField10Changing(value);
					this.SendPropertyChanging();
					this._UserField10 = value;
					this.SendPropertyChanged("UserField10");
					this.OnUserField10Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB11", DbType="Bit NOT NULL")]
		public bool UserFieldB11
		{
			get
			{
				return this._UserFieldB11;
			}
			set
			{
				if ((this._UserFieldB11 != value))
				{
					this.OnUserFieldB11Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB11 = value;
					this.SendPropertyChanged("UserFieldB11");
					this.OnUserFieldB11Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB12", DbType="Bit NOT NULL")]
		public bool UserFieldB12
		{
			get
			{
				return this._UserFieldB12;
			}
			set
			{
				if ((this._UserFieldB12 != value))
				{
					this.OnUserFieldB12Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB12 = value;
					this.SendPropertyChanged("UserFieldB12");
					this.OnUserFieldB12Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB13", DbType="Bit NOT NULL")]
		public bool UserFieldB13
		{
			get
			{
				return this._UserFieldB13;
			}
			set
			{
				if ((this._UserFieldB13 != value))
				{
					this.OnUserFieldB13Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB13 = value;
					this.SendPropertyChanged("UserFieldB13");
					this.OnUserFieldB13Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB14", DbType="Bit NOT NULL")]
		public bool UserFieldB14
		{
			get
			{
				return this._UserFieldB14;
			}
			set
			{
				if ((this._UserFieldB14 != value))
				{
					this.OnUserFieldB14Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB14 = value;
					this.SendPropertyChanged("UserFieldB14");
					this.OnUserFieldB14Changed();
				}
			}
		}
		
		/// <summary>
		/// Last bool user field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserFieldB15", DbType="Bit NOT NULL")]
		public bool UserFieldB15
		{
			get
			{
				return this._UserFieldB15;
			}
			set
			{
				if ((this._UserFieldB15 != value))
				{
					this.OnUserFieldB15Changing(value);
					this.SendPropertyChanging();
					this._UserFieldB15 = value;
					this.SendPropertyChanged("UserFieldB15");
					this.OnUserFieldB15Changed();
				}
			}
		}
		
		/// <summary>
		/// NChar(10) prefix, padded on read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferRequestNumberPrefix", DbType="NChar(10)")]
		public string TransferRequestNumberPrefix
		{
			get
			{
				return this._TransferRequestNumberPrefix;
			}
			set
			{
				if ((this._TransferRequestNumberPrefix != value))
				{
					this.OnTransferRequestNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._TransferRequestNumberPrefix = value;
					this.SendPropertyChanged("TransferRequestNumberPrefix");
					this.OnTransferRequestNumberPrefixChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL, so it reads 0 instead of null when never set, unlike most other start
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferRequestNumberStart", DbType="Int NOT NULL")]
		public int TransferRequestNumberStart
		{
			get
			{
				return this._TransferRequestNumberStart;
			}
			set
			{
				// Non-nullable int comparison, so assigning 0 on a new instance does nothing
				// because the field already holds 0.
				if ((this._TransferRequestNumberStart != value))
				{
					this.OnTransferRequestNumberStartChanging(value);
					this.SendPropertyChanging();
					this._TransferRequestNumberStart = value;
					this.SendPropertyChanged("TransferRequestNumberStart");
					this.OnTransferRequestNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(10) NOT NULL: both the length cap and the non-null rule apply only when the row
		/// is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GCNumberPrefix", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string GCNumberPrefix
		{
			get
			{
				return this._GCNumberPrefix;
			}
			set
			{
				if ((this._GCNumberPrefix != value))
				{
					this.OnGCNumberPrefixChanging(value);
					this.SendPropertyChanging();
					this._GCNumberPrefix = value;
					this.SendPropertyChanged("GCNumberPrefix");
					this.OnGCNumberPrefixChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL start, 0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GCNumberStart", DbType="Int NOT NULL")]
		public int GCNumberStart
		{
			get
			{
				return this._GCNumberStart;
			}
			set
			{
				if ((this._GCNumberStart != value))
				{
					this.OnGCNumberStartChanging(value);
					this.SendPropertyChanging();
					this._GCNumberStart = value;
					this.SendPropertyChanged("GCNumberStart");
					this.OnGCNumberStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; false on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllowOpenInvoiceFinance", DbType="Bit NOT NULL")]
		public bool AllowOpenInvoiceFinance
		{
			get
			{
				return this._AllowOpenInvoiceFinance;
			}
			set
			{
				if ((this._AllowOpenInvoiceFinance != value))
				{
					this.OnAllowOpenInvoiceFinanceChanging(value);
					this.SendPropertyChanging();
					this._AllowOpenInvoiceFinance = value;
					this.SendPropertyChanged("AllowOpenInvoiceFinance");
					this.OnAllowOpenInvoiceFinanceChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; false by default and always sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnforceCustDetail", DbType="Bit NOT NULL")]
		public bool EnforceCustDetail
		{
			get
			{
				return this._EnforceCustDetail;
			}
			set
			{
				if ((this._EnforceCustDetail != value))
				{
					this.OnEnforceCustDetailChanging(value);
					this.SendPropertyChanging();
					this._EnforceCustDetail = value;
					this.SendPropertyChanged("EnforceCustDetail");
					this.OnEnforceCustDetailChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL prefix of at most ten characters in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustConsPrefix", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string CustConsPrefix
		{
			get
			{
				return this._CustConsPrefix;
			}
			set
			{
				if ((this._CustConsPrefix != value))
				{
					this.OnCustConsPrefixChanging(value);
					this.SendPropertyChanging();
					this._CustConsPrefix = value;
					this.SendPropertyChanged("CustConsPrefix");
					this.OnCustConsPrefixChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL counter paired with CustConsPrefix.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustConsStart", DbType="Int NOT NULL")]
		public int CustConsStart
		{
			get
			{
				return this._CustConsStart;
			}
			set
			{
				if ((this._CustConsStart != value))
				{
					this.OnCustConsStartChanging(value);
					this.SendPropertyChanging();
					this._CustConsStart = value;
					this.SendPropertyChanged("CustConsStart");
					this.OnCustConsStartChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL; false by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BlockInvoiceCustBlocked", DbType="Bit NOT NULL")]
		public bool BlockInvoiceCustBlocked
		{
			get
			{
				return this._BlockInvoiceCustBlocked;
			}
			set
			{
				if ((this._BlockInvoiceCustBlocked != value))
				{
					this.OnBlockInvoiceCustBlockedChanging(value);
					this.SendPropertyChanging();
					this._BlockInvoiceCustBlocked = value;
					this.SendPropertyChanged("BlockInvoiceCustBlocked");
					this.OnBlockInvoiceCustBlockedChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) text held exactly as assigned; nothing here reads or checks it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicensePayload", DbType="NVarChar(MAX)")]
		public string LicensePayload
		{
			get
			{
				return this._LicensePayload;
			}
			set
			{
				if ((this._LicensePayload != value))
				{
					this.OnLicensePayloadChanging(value);
					this.SendPropertyChanging();
					this._LicensePayload = value;
					this.SendPropertyChanged("LicensePayload");
					this.OnLicensePayloadChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored apart from LicensePayload; the class neither relates nor verifies the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseSignature", DbType="NVarChar(MAX)")]
		public string LicenseSignature
		{
			get
			{
				return this._LicenseSignature;
			}
			set
			{
				if ((this._LicenseSignature != value))
				{
					this.OnLicenseSignatureChanging(value);
					this.SendPropertyChanging();
					this._LicenseSignature = value;
					this.SendPropertyChanged("LicenseSignature");
					this.OnLicenseSignatureChanged();
				}
			}
		}
		
		/// <summary>
		/// Last mapped column, a nullable NVarChar(MAX).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LicenseAPI", DbType="NVarChar(MAX)")]
		public string LicenseAPI
		{
			get
			{
				return this._LicenseAPI;
			}
			set
			{
				// Same guard as every other setter: the events fire only when the value actually
				// changes.
				if ((this._LicenseAPI != value))
				{
					this.OnLicenseAPIChanging(value);
					this.SendPropertyChanging();
					this._LicenseAPI = value;
					this.SendPropertyChanged("LicenseAPI");
					this.OnLicenseAPIChanged();
				}
			}
		}
		
		/// <summary>
		/// A DataContext that tracks this entity subscribes here and uses the event to copy the
		/// original state before the first modification. The args carry an empty name, so it learns
		/// nothing about which column is changing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Named notifications for data binding and other listeners, raised after each field write.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual, so a subclass can add to or replace what happens before each
		/// write. Every setter calls it with no argument.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the call does nothing, so an instance not attached to a context
			// or bound to UI costs only this null test.
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-named args rather than a new object per call.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each setter calls this with its own property name as a literal string.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Allocates new args on every change, unlike SendPropertyChanging, because the
				// name differs for each property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

}
#pragma warning restore 1591
