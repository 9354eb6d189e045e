/*
 * Hands out document numbers from a pool row of thirty slot columns per type, and refills empty
 * slots from a shared counter row. Every public entry point runs through InPoolTransaction, which
 * supplies a connection and, outside an ambient TransactionScope, a transaction. Inside it,
 * ReadSlotsLocked takes an update lock on the pool row, the slots are inspected in memory, and
 * changes go back one column at a time through WriteSlot. Checkout picks the smallest free
 * number, marks it checked out and returns it with its slot index, which the caller later passes
 * to the cancel or used calls.
 * RefillPool and NumberUsed are shared by checkout, the maintenance calls and the sweep.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;

namespace EldaRia
{
    /// <summary>
    /// DB-backed pool of pre-reserved document numbers.
    ///
    /// Each number type has one NumberPool row whose columns Num1..Num30 are the slots.
    /// Numbers are refilled from the Parameters counter table and handed out in one
    /// transaction, with UPDLOCK/HOLDLOCK so two tills can never be handed the same number.
    ///
    /// TERMINOLOGY
    /// -----------
    /// A "slot" is one of the NumberPool row's columns Num1..Num30.  A slot is FREE (holds
    /// a number), CHECKED OUT (the number string carries the marker ",INUSE") or EMPTY
    /// (holds "0").
    /// </summary>
    public static partial class NumberPool
    {
        /// <summary>
        /// Number of slot columns per pool row. ReadSlotsLocked reads ordinals 1 up to this value
        /// and WriteSlot builds column names Num1 up to it, so it must match the table.
        /// </summary>
        private const int PoolSlots = 30;

        // Marker appended to a slot value while its number is checked out.
        private const string InUse = ",INUSE";

        /// <summary>
        /// The document table/column holding the numbers of each NumberType, used to skip
        /// numbers a document already holds.
        /// </summary>
        private static readonly Dictionary<NumberType, string[][]> DocumentColumns =
            new Dictionary<NumberType, string[][]>
            {
                { NumberType.INVOICE, new[] { new[] { "InvoiceHeader", "InvoiceNumber" } } },
                { NumberType.CREDIT, new[] { new[] { "CreditNoteHeader", "CreditNoteNumber" } } },
                { NumberType.DEBIT, new[] { new[] { "SupplierDebitNoteHeader", "DebitNoteNumber" } } },
                { NumberType.GRV, new[] { new[] { "GRVHeader", "GRVNumber" } } },
                { NumberType.QUOTE, new[] { new[] { "QuoteHeader", "QuoteNumber" } } },
                { NumberType.JOBCARD, new[] { new[] { "JobCard", "JobNumber" } } },
                { NumberType.PORDER, new[] { new[] { "OrderHeader", "OrderNumber" } } },
                { NumberType.CCV, new[] { new[] { "CCVHeader", "CCVNumber" } } },
                { NumberType.CASHDISB, new[] { new[] { "CashDisb", "DisbursementNo" } } },
                {
                    NumberType.IWT,
                    new[] { new[] { "IWTHeader", "IWTNumber" }, new[] { "TransfersIBTHeader", "IBTNumber" } }
                },
                { NumberType.CUST, new[] { new[] { "Customer", "CustomerNumber" } } },
                { NumberType.SUPP, new[] { new[] { "Supplier", "SupplierNumber" } } },
                { NumberType.SERVDOCK, new[] { new[] { "ServiceDocket", "ServiceDocketNumber" } } },
                { NumberType.LEGALARM, new[] { new[] { "LegalyArmed", "LegalyArmedNumber" } } },
                { NumberType.BORDER, new[] { new[] { "InventoryBackOrder", "BONumber" } } },
                { NumberType.CREDITEXCH, new[] { new[] { "CreditExchangeHeader", "CreditExchangeNumber" } } },
                { NumberType.TRAINING, new[] { new[] { "Training", "TrainingNumber" } } },
                { NumberType.TRANSREQ, new[] { new[] { "TransferRequestHeader", "TRNumber" } } }
            };

        /// <summary>
        /// Member names are used verbatim as Parameters column names by RefillPool, so renaming a
        /// member changes the column that is read.
        /// </summary>
        public enum PrefixField
        {
            InvoiceNumberPrefix = 1,
            CreditNumberPrefix,
            ReceiptNumberPrefix,
            GRVNumberPrefix,
            QuoteNumberPrefix,
            JobNumberPrefix,
            OrderNumberPrefix,
            CCVNumberPrefix,
            GINNumberPrefix,
            PaymentNumberPrefix,
            DisbursementNumberPrefix,
            IBTInPrefix,
            IBTOutPrefix,
            WarehouseTransferPrefix,
            CustomerNumberPrefix,
            SupplierNumberPrefix,
            ServiceDocketNumberPrefix,
            LegalyArmedPrefix,
            BOrderPrefix,
            ConsPrefix,
            ExchangeNumberPrefix,
            TrainingNumberPrefix,
            VehicleNumberPrefix,
            EmployeeNumberPrefix,
            HospitalityNumberPrefix,
            AccBookingNumberPrefix,
            UserFieldS1,
            DebitNoteNumberPrefix,
            TransferRequestNumberPrefix,
            ProjectNumberPrefix,
            GCNumberPrefix,
            CustConsPrefix
        }

        /// <summary>
        /// Each member name is the Parameters counter column that RefillPool reads and then
        /// advances.
        /// </summary>
        public enum NumberField
        {
            InvoiceNumberStart = 1,
            CreditNumberStart,
            ReceiptNumberStart,
            GRVNumberStart,
            QuoteNumberStart,
            JobNumberStart,
            OrderNumberStart,
            CCVNumberStart,
            GINNumberStart,
            PaymentNumberStart,
            DisbursementNumberStart,
            IBTInStart,
            IBTOutStart,
            WarehouseTransferStart,
            CustomerNumberStart,
            SupplierNumberStart,
            ServiceDocketNumberStart,
            LegalyArmedStart,
            BOrderStart,
            ConsStart,
            ExchangeNumberStart,
            TrainingNumberStart,
            VehicleNumberStart,
            EmployeeNumberStart,
            HospitalityNumberStart,
            AccBookingNumberStart,
            UserFieldF1,
            DebitNoteNumberStart,
            TransferRequestNumberStart,
            ProjectNumberStart,
            GCNumberStart,
            CustConsStart
        }

        /// <summary>
        /// Member names, via ToString, are the NumberType key of the NumberPool row.
        /// RetireInUseNumbers parses stored keys back with a case-sensitive Enum.TryParse.
        /// </summary>
        public enum NumberType
        {
            INVOICE = 1,
            CREDIT,
            DEBIT,
            GRV,
            QUOTE,
            JOBCARD,
            RECEIPT,
            PORDER,
            CCV,
            GIN,
            CASHDISB,
            PAYMENT,
            IBT,
            IWT,
            CUST,
            SUPP,
            SERVDOCK,
            LEGALARM,
            BORDER,
            CONSINV,
            CREDITEXCH,
            TRAINING,
            TRANSPORT,
            EMPLOYEE,
            HOSPITALITY,
            ACCBOOKING,
            AMMODISP,
            TRANSREQ,
            PROJECT,
            GCARD,
            CUSTCONS
        }

        /// <summary>
        /// Maps each NumberType to the Parameters prefix and counter columns its pool is
        /// refilled from when a checkout finds no free number.  A type missing here cannot
        /// be refilled by a checkout.
        /// </summary>
        private static readonly Dictionary<NumberType, KeyValuePair<PrefixField, NumberField>> Counters =
            new Dictionary<NumberType, KeyValuePair<PrefixField, NumberField>>
            {
                { NumberType.INVOICE, new KeyValuePair<PrefixField, NumberField>(PrefixField.InvoiceNumberPrefix, NumberField.InvoiceNumberStart) },
                { NumberType.CREDIT, new KeyValuePair<PrefixField, NumberField>(PrefixField.CreditNumberPrefix, NumberField.CreditNumberStart) },
                { NumberType.DEBIT, new KeyValuePair<PrefixField, NumberField>(PrefixField.DebitNoteNumberPrefix, NumberField.DebitNoteNumberStart) },
                { NumberType.GRV, new KeyValuePair<PrefixField, NumberField>(PrefixField.GRVNumberPrefix, NumberField.GRVNumberStart) },
                { NumberType.QUOTE, new KeyValuePair<PrefixField, NumberField>(PrefixField.QuoteNumberPrefix, NumberField.QuoteNumberStart) },
                { NumberType.JOBCARD, new KeyValuePair<PrefixField, NumberField>(PrefixField.JobNumberPrefix, NumberField.JobNumberStart) },
                { NumberType.PORDER, new KeyValuePair<PrefixField, NumberField>(PrefixField.OrderNumberPrefix, NumberField.OrderNumberStart) },
                { NumberType.CCV, new KeyValuePair<PrefixField, NumberField>(PrefixField.CCVNumberPrefix, NumberField.CCVNumberStart) },
                { NumberType.CASHDISB, new KeyValuePair<PrefixField, NumberField>(PrefixField.DisbursementNumberPrefix, NumberField.DisbursementNumberStart) },
                { NumberType.IWT, new KeyValuePair<PrefixField, NumberField>(PrefixField.WarehouseTransferPrefix, NumberField.WarehouseTransferStart) },
                { NumberType.CUST, new KeyValuePair<PrefixField, NumberField>(PrefixField.CustomerNumberPrefix, NumberField.CustomerNumberStart) },
                { NumberType.SUPP, new KeyValuePair<PrefixField, NumberField>(PrefixField.SupplierNumberPrefix, NumberField.SupplierNumberStart) },
                { NumberType.SERVDOCK, new KeyValuePair<PrefixField, NumberField>(PrefixField.ServiceDocketNumberPrefix, NumberField.ServiceDocketNumberStart) },
                { NumberType.LEGALARM, new KeyValuePair<PrefixField, NumberField>(PrefixField.LegalyArmedPrefix, NumberField.LegalyArmedStart) },
                { NumberType.BORDER, new KeyValuePair<PrefixField, NumberField>(PrefixField.BOrderPrefix, NumberField.BOrderStart) },
                { NumberType.CREDITEXCH, new KeyValuePair<PrefixField, NumberField>(PrefixField.ExchangeNumberPrefix, NumberField.ExchangeNumberStart) },
                { NumberType.TRAINING, new KeyValuePair<PrefixField, NumberField>(PrefixField.TrainingNumberPrefix, NumberField.TrainingNumberStart) },
                { NumberType.TRANSREQ, new KeyValuePair<PrefixField, NumberField>(PrefixField.TransferRequestNumberPrefix, NumberField.TransferRequestNumberStart) },
                { NumberType.RECEIPT, new KeyValuePair<PrefixField, NumberField>(PrefixField.ReceiptNumberPrefix, NumberField.ReceiptNumberStart) },
                { NumberType.PAYMENT, new KeyValuePair<PrefixField, NumberField>(PrefixField.PaymentNumberPrefix, NumberField.PaymentNumberStart) },
                { NumberType.CONSINV, new KeyValuePair<PrefixField, NumberField>(PrefixField.ConsPrefix, NumberField.ConsStart) },
                { NumberType.CUSTCONS, new KeyValuePair<PrefixField, NumberField>(PrefixField.CustConsPrefix, NumberField.CustConsStart) },
                { NumberType.GCARD, new KeyValuePair<PrefixField, NumberField>(PrefixField.GCNumberPrefix, NumberField.GCNumberStart) },
                { NumberType.AMMODISP, new KeyValuePair<PrefixField, NumberField>(PrefixField.UserFieldS1, NumberField.UserFieldF1) }
            };
#region CheckOut - the documented surface.

 /// <summary>
 /// The next pooled number of the given type, ready to be stored on the document.
 /// Pass the document's own connection as externalConn to keep the checkout on it;
 /// without an externalConn the answer is committed separately.
 /// </summary>
 public static string GetNextItemNumber(NumberType thisNumberType,
  System.Data.SqlClient.SqlConnection externalConn = null)
 {
  // Keeps checkout on the caller's connection when one is given. With null it falls back to a
  // local connection on the main connection string.
  return GetNextItemNumber(thisNumberType, externalConn, null);
 }

 public static string GetNextItemNumber(NumberType thisNumberType, string connString)
 {
  // Always opens its own connection; a null connString uses the main connection string.
  return GetNextItemNumber(thisNumberType, null, connString);
 }
#endregion

 // Reads the pool, recovers an empty pool from the counter, checks out a free number.
 private static string GetNextItemNumber(NumberType thisNumberType,
  System.Data.SqlClient.SqlConnection externalConn, string connString)
 {
  // All reads and writes below share one connection, and its transaction when InPoolTransaction
  // owns one, so the row lock taken by ReadSlotsLocked holds until the number is marked.
  return InPoolTransaction(externalConn, connString, (conn, tx) =>
  {
   string numberType = thisNumberType.ToString();
   string[] slots = ReadSlotsLocked(conn, tx, numberType);

   bool refilled = false;
   int lastSlot;
   long minNumber;
   string slotValue;
   while (true)
   {
    // Each pass rescans the in-memory slots, so after a refill or after emptying a used slot the
    // choice starts again from scratch.
    lastSlot = 0;
    minNumber = long.MaxValue;

    for (int i = 1; i <= PoolSlots; i++)
    {
     string thisSlot = slots[i - 1];
     long candidate;

     // Checked-out, empty and non-numeric slots are never candidates. The comparison uses the
     // cleaned numeric form, while the raw slot text is what gets handed out.
     if (thisSlot.Contains("INUSE") ||
      SlotNumber(thisSlot) == string.Empty ||
      !long.TryParse(General.CleanNumber(thisSlot), out candidate)) continue;

     // Strict less-than keeps the lowest slot index on a tie. With candidates 105 in slot 1 and
     // 104 in slot 4, slot 4 wins.
     if (candidate < minNumber)
     {
      minNumber = candidate;
      lastSlot = i;
     }
    }

    // Nothing usable left: the pool is empty.  Recover it from the
    // counter exactly once, else refuse.
    if (lastSlot == 0)
    {
     KeyValuePair<PrefixField, NumberField> counter;
     // A second empty pass after a refill, or a type with no Counters entry, ends in an exception.
     // When InPoolTransaction owns the transaction, the exception leaves before commit, so no slot
     // change from this call is kept.
     if (refilled || !Counters.TryGetValue(thisNumberType, out counter))
      throw new InvalidOperationException("There are no free " + numberType +
       " numbers in the number pool. Run CheckPool to refill it.");

     RefillPool(conn, tx, counter.Key, counter.Value, thisNumberType);
     // The pool is read again because RefillPool wrote the new numbers straight to the table, not
     // to this array.
     slots = ReadSlotsLocked(conn, tx, numberType);
     refilled = true;
    }
    else
    {
     slotValue = slots[lastSlot - 1];
     // Only the chosen slot is checked against documents. A clash empties it in both the database
     // and the array, and the loop then picks the next smallest.
     if (!NumberUsed(conn, tx, thisNumberType, SlotNumber(slotValue))) break;

     // Already held by a saved document: empty the slot and pick again.
     WriteSlot(conn, tx, numberType, lastSlot, "0");
     slots[lastSlot - 1] = "0";
    }
   }

   // Appends the marker to check the slot out. Example: slot 4 holding "104" becomes "104,INUSE",
   // and the caller gets "104,4", the number and its slot index joined by a comma.
   WriteSlot(conn, tx, numberType, lastSlot, slotValue + InUse);
   return slotValue + "," + lastSlot;
  });
 }

 /// <summary>The number part of a pool slot value; "0" (empty slot) stands for no number.</summary>
 private static string SlotNumber(string slotValue)
 {
  // Takes the text before the first comma, so "104,INUSE" gives "104". A value of "0" maps to
  // empty so callers treat it as no number, and a blank value also yields empty.
  string number = slotValue.Split(new char[] { ',' })[0].Trim();
  return number == "0" ? string.Empty : number;
 }

#region CheckIn / Refill - maintenance.

 // Index and value of the smallest value, as "index;value".
 public static string FindMin(params int[] values)
 {
  // An empty argument list returns "0;2147483647", and ties keep the first index. Example:
  // FindMin(5, 2, 9) returns "1;2", using a zero-based index.
  int min = int.MaxValue, index = 0, minIndex = 0;
  foreach (int value in values)
  {
   if (value < min)
   {
    min = value;
    minIndex = index;
   }
   index++;
  }

  return minIndex + ";" + min;
 }

 /// <summary>
 /// Refill every empty slot of a number type's pool from its Parameters counter.
 /// Numbers already in the pool or held by a document are skipped, so a number can
 /// never be handed out twice.
 /// </summary>
 public static void CheckPool(PrefixField ThisPrefixField, NumberField ThisNumberField, NumberType ThisNumberType)
 {
  // Runs on the main connection string.
  CheckPool(ThisPrefixField, ThisNumberField, ThisNumberType, null);
 }

 public static void CheckPool(PrefixField ThisPrefixField, NumberField ThisNumberField,
  NumberType ThisNumberType, string strConnString)
 {
  // The refill only keeps the pool topped up; the next checkout refills on its own
  // and reports in its own terms.
  try
  {
   // Any SqlException from the refill is caught and dropped, so the caller is not told of it.
   // Other exceptions, such as a missing pool row, still propagate.
   InPoolTransaction(null, strConnString, (conn, tx) =>
   {
    // The pool row is locked before the counter, in the same order as checkout.
    ReadSlotsLocked(conn, tx, ThisNumberType.ToString());
    RefillPool(conn, tx, ThisPrefixField, ThisNumberField, ThisNumberType);
    return true;
   });
  }
  catch (SqlException)
  {
  }
 }

 /// <summary>
 /// Fill the empty slots of the pool from the counter - the routine used by CheckPool and,
 /// when a checkout finds no free slot, by checkout itself.  Column names can only come
 /// from the enums above, never from user input, so concatenating them is safe.
 /// </summary>
 private static void RefillPool(SqlConnection conn, SqlTransaction tx, PrefixField prefixField,
  NumberField numberField, NumberType numberType)
 {
  int counterId = 0, next = 0;
  string prefix = string.Empty;

  // UPDLOCK and HOLDLOCK on Parameters keep two refills from reading the same counter before
  // either writes it back.
  string read = "SELECT ID, " + prefixField.ToString() + ", " + numberField.ToString()
   + " FROM Parameters WITH (UPDLOCK, HOLDLOCK)";
  using (SqlCommand getCounter = new SqlCommand(read, conn, tx))
  using (SqlDataReader counter = getCounter.ExecuteReader())
  {
   // Every Parameters row is read and each one overwrites the previous values, so the last row
   // returned supplies the ID, prefix and counter.
   while (counter.Read())
   {
    counterId = Convert.ToInt32(counter.GetValue(0).ToString());
    prefix = counter.GetValue(1).ToString().Trim();
    next = Convert.ToInt32(counter.GetValue(2).ToString());
   }
  }

  string tableName = numberType.ToString();
  // The pool row is locked here as well; when called from checkout, the same connection already
  // holds that lock.
  string[] slots = ReadSlotsLocked(conn, tx, tableName);

  // Every number present in the pool, for the duplicate check.
  HashSet<string> existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
  // Checked-out slots count too, because SlotNumber strips the marker.
  foreach (string slotValue in slots)
   if (SlotNumber(slotValue) != string.Empty) existing.Add(SlotNumber(slotValue));

  for (int slot = 1; slot <= PoolSlots; slot++)
  {
   // Only slots whose text begins with "0" are filled; free and checked-out slots keep their
   // values.
   if (!slots[slot - 1].StartsWith("0")) continue;

   // The counter may point at numbers the pool or a document already holds:
   // step forward past anything found, so no path can mint a duplicate.
   string value;
   // next is incremented after each try, so it always ends one past the last value tried. Example:
   // prefix "INV", next 100, slot 1 holding "INV101" and slots 2 and 5 empty. Slot 2 gets INV100,
   // INV101 is skipped, slot 5 gets INV102, and the counter is saved as 103.
   do
   {
    value = prefix + next;
    next++;
   }
   while (existing.Contains(value) || NumberUsed(conn, tx, numberType, value));

   WriteSlot(conn, tx, tableName, slot, value);
   // Adding the written value keeps later slots in this pass from repeating it.
   existing.Add(value);
  }

  // The counter is written back even when no slot was empty, in which case its value is unchanged.
  string advance = "UPDATE Parameters SET " + numberField.ToString() + " = @Next WHERE [ID] = @ID";
  using (SqlCommand updateCounter = new SqlCommand(advance, conn, tx))
  {
   updateCounter.Parameters.AddWithValue("@Next", next);
   updateCounter.Parameters.AddWithValue("@ID", counterId);
   updateCounter.ExecuteNonQuery();
  }
 }

 /// <summary>
 /// Whether a number value is already held by any document of the type.  A table or
 /// column this database does not have simply does not hold it (sp_executesql is
 /// deferred-resolution, so the COL_LENGTH guard protects the compile as well as the run).
 /// </summary>
 private static bool NumberUsed(SqlConnection conn, SqlTransaction tx, NumberType numberType, string number)
 {
  string[][] columns;
  // Blank numbers, and types without a DocumentColumns entry such as RECEIPT, are reported unused
  // without a query.
  if (string.IsNullOrWhiteSpace(number) || !DocumentColumns.TryGetValue(numberType, out columns)) return false;

  // A type with several document tables, as IWT has, counts as used if any one table holds the
  // number.
  foreach (string[] documentColumn in columns)
  {
   // Table and column names are spliced into the text from DocumentColumns. The number travels as
   // @Number into the inner @N parameter, and the result comes back through @Used, which stays 0
   // when the column is absent.
   string sql = "DECLARE @Used int = 0; IF COL_LENGTH(N'dbo." + documentColumn[0] + "', N'"
    + documentColumn[1] + "') IS NOT NULL EXEC sp_executesql N'"
    + "SELECT @U = CASE WHEN EXISTS (SELECT 1 FROM dbo.["
    + documentColumn[0] + "] WHERE [" + documentColumn[1] + "] = @N) THEN 1 ELSE 0 END', "
    + "N'@N nvarchar(100), @U int OUTPUT', @N = @Number, @U = @Used OUTPUT; SELECT @Used;";

   using (SqlCommand cmd = new SqlCommand(sql, conn, tx))
   {
    cmd.Parameters.AddWithValue("@Number", number.Trim());
    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0) return true;
   }
  }

  return false;
 }

 /// <summary>
 /// Return a checked-out number to its pool slot.  If a document already holds the
 /// number, the slot is emptied instead.
 /// </summary>
 public static void CancelPoolNumber(string InvNumber, int ThisField, NumberType ThisNumberType)
 {
  // Runs on the main connection string.
  CancelPoolNumber(InvNumber, ThisField, ThisNumberType, null);
 }

 public static void CancelPoolNumber(string InvNumber, int ThisField, NumberType ThisNumberType, string strConnString)
 {
  // SqlException is caught and dropped here, as in CheckPool.
  try
  {
   InPoolTransaction(null, strConnString, (conn, tx) =>
   {
    string numberType = ThisNumberType.ToString();
    // Only a checked-out slot holding this number qualifies, with ThisField tried first. If none
    // is found, nothing is written.
    int slot = FindSlot(ReadSlotsLocked(conn, tx, numberType), InvNumber, ThisField, true);
    // A number that some document already holds is not returned to the pool. Its slot becomes
    // empty instead, and a later refill fills it.
    if (slot > 0) WriteSlot(conn, tx, numberType, slot, NumberUsed(conn, tx, ThisNumberType, InvNumber) ? "0" : InvNumber.Trim());
    return true;
   });
  }
  catch (SqlException)
  {
  }
 }

 /// <summary>
 /// Empty a checked-out pool slot once its number has been used.
 /// </summary>
 public static void SetAsUsedPoolNumber(int ThisField, NumberType ThisNumberType)
 {
  // The cast picks the overload taking a connection string over the one taking a SqlConnection.
  SetAsUsedPoolNumber(ThisField, ThisNumberType, (string)null);
 }

 public static void SetAsUsedPoolNumber(int ThisField, NumberType ThisNumberType, string connString)
 {
  try
  {
   // SqlException is dropped. A slot index outside 1 to 30 returns without touching the database.
   ClearTakenSlot(null, connString, ThisField, ThisNumberType);
  }
  catch (SqlException)
  {
  }
 }

 /// <summary>
 /// Empty the given slot if it is checked out; free and empty slots are left alone.
 /// </summary>
 private static void ClearTakenSlot(SqlConnection externalConn, string connString, int slot, NumberType numberType)
 {
  // An out-of-range slot would name a column that does not exist in WriteSlot, so it is ignored
  // here.
  if (slot < 1 || slot > PoolSlots) return;

  InPoolTransaction(externalConn, connString, (conn, tx) =>
  {
   string table = numberType.ToString();
   string[] slots = ReadSlotsLocked(conn, tx, table);
   // A slot that is free or already empty is left as is, so a repeated call changes nothing.
   if (slots[slot - 1].Contains("INUSE")) WriteSlot(conn, tx, table, slot, "0");
   return true;
  });
 }

 /// <summary>
 /// A document was saved with this number - empty WHICHEVER slot holds it.  Any slot
 /// holding the number is emptied, free or checked out.
 /// </summary>
 public static void SetAsUsedPoolNumber(string number, int slot, NumberType numberType)
 {
  // slot is not used: the number is looked up in every slot.
  try
  {
   // Runs on the main connection string, with no way to pass another.
   InPoolTransaction(null, null, (conn, tx) =>
   {
    string table = numberType.ToString();
    string[] slots = ReadSlotsLocked(conn, tx, table);
    // Every matching slot is emptied, including duplicates. The comparison is case-insensitive on
    // the part before the comma.
    for (int i = 1; i <= PoolSlots; i++)
     if (string.Equals(SlotNumber(slots[i - 1]), number.Trim(), StringComparison.OrdinalIgnoreCase))
      WriteSlot(conn, tx, table, i, "0");

    return true;
   });
  }
  catch (SqlException)
  {
  }
 }

 /// <summary>
 /// Find the slot holding a number.  The preferred slot wins (it may be a duplicate),
 /// then any matching slot; optionally restricted to checked-out slots.
 /// </summary>
 private static int FindSlot(string[] slots, string number, int preferredSlot, bool takenOnly)
 {
  // A slot matches when its number, before any comma, equals the trimmed number ignoring case.
  // When takenOnly is set, the slot must also carry the marker.
  Func<int, bool> matches = i => string.Equals(SlotNumber(slots[i - 1]), number.Trim(),
   StringComparison.OrdinalIgnoreCase) && (!takenOnly || slots[i - 1].Contains("INUSE"));

  // Example: with slot 4 holding "104,INUSE", number "104" and preferredSlot 4, the result is 4.
  // With preferredSlot 0, the scan returns the first match, or 0 when there is none.
  if (preferredSlot >= 1 && preferredSlot <= PoolSlots && matches(preferredSlot)) return preferredSlot;

  for (int i = 1; i <= PoolSlots; i++)
   if (matches(i)) return i;

  return 0;
 }

 /// <summary>
 /// Sweep of all checked-out slots: a number no document holds goes back into its slot
 /// as a free number, every other checked-out slot is emptied.  Afterwards the invoice
 /// pool is refilled.
 /// </summary>
 public static void RetireInUseNumbers()
 {
  // No exception is caught here. When this method owns the transaction, any failure before commit
  // leaves every pool row unchanged.
  InPoolTransaction(null, null, (conn, tx) =>
  {
   List<string> tables = new List<string>();
   // Locks every pool row up front. The reader is drained into a list and closed before the
   // per-type commands run, since one connection without MARS cannot run a command while a reader
   // is open.
   using (SqlCommand getTables = new SqlCommand("SELECT NumberType FROM NumberPool WITH (UPDLOCK, HOLDLOCK)", conn, tx))
   using (SqlDataReader reader = getTables.ExecuteReader())
    while (reader.Read()) tables.Add(reader.GetValue(0).ToString().Trim());

   foreach (string table in tables)
   {
    NumberType type;
    // A stored key that does not parse to a NumberType, or a type without document columns, cannot
    // be checked, so its checked-out slots are emptied.
    bool checkable = Enum.TryParse(table, out type) && DocumentColumns.ContainsKey(type);

    string[] slots = ReadSlotsLocked(conn, tx, table);
    for (int slot = 1; slot <= PoolSlots; slot++)
    {
     if (!slots[slot - 1].Contains("INUSE")) continue;

     // Only a type WITH document columns can be checked; for any other type the
     // checked-out slot is emptied.
     string number = SlotNumber(slots[slot - 1]); bool free = checkable &&
      number != string.Empty && !NumberUsed(conn, tx, type, number);
     // A freed number is written back without the marker. An empty number, or one that some
     // document holds, leaves "0".
     WriteSlot(conn, tx, table, slot, free ? number : "0");
    }
   }

   // Only the invoice pool is refilled here; other types wait for CheckPool or for the refill
   // inside checkout.
   RefillPool(conn, tx, PrefixField.InvoiceNumberPrefix, NumberField.InvoiceNumberStart, NumberType.INVOICE);
   return true;
  });
 }

 public static void SetAsUsedPoolNumber(int thisField, NumberType thisNumberType,
  System.Data.SqlClient.SqlConnection externalConn = null)
 {
  // Runs on the caller's connection when one is given, in a short transaction of its own unless
  // an ambient TransactionScope is active.
  // SqlException is not caught here, unlike in the string overload.
  ClearTakenSlot(externalConn, null, thisField, thisNumberType);
 }
#endregion
#region SQL helpers.

 /// <summary>
 /// Run pool work on a connection: the externalConn when given, else a local one.  Unless
 /// an ambient TransactionScope is active, the work is wrapped in a transaction of its own.
 /// </summary>
 private static T InPoolTransaction<T>(SqlConnection externalConn, string connString,
  Func<SqlConnection, SqlTransaction, T> work)
 {
  // The caller owns an external connection. It is opened if needed but never closed or disposed
  // here.
  if (externalConn != null)
  {
   if (externalConn.State != ConnectionState.Open) externalConn.Open();
   return InOwnTransaction(externalConn, work);
  }

  using (SqlConnection conn = new SqlConnection(connString ?? DbConfig.MainConnectionString))
  {
   conn.Open();
   return InOwnTransaction(conn, work);
  }
 }

 private static T InOwnTransaction<T>(SqlConnection conn, Func<SqlConnection, SqlTransaction, T> work)
 {
  // Under an ambient TransactionScope, commit is left to the scope: a connection opened inside
  // it joins that transaction with default enlistment.
  if (Transaction.Current != null) return work(conn, null);

  using (SqlTransaction tx = conn.BeginTransaction())
  {
   // If work throws, the transaction is disposed without Commit and rolled back, so partial slot
   // writes are discarded.
   T result = work(conn, tx);
   tx.Commit();
   return result;
  }
 }

 /// <summary>
 /// One pool row as PoolSlots slot values.  UPDLOCK/HOLDLOCK on the row read is what
 /// serialises concurrent tills: a reader of a locked row waits, then sees the post-write
 /// value once the number has been handed out.
 /// </summary>
 private static string[] ReadSlotsLocked(SqlConnection conn, SqlTransaction tx, string numberType)
 {
  string[] slots = new string[PoolSlots];
  // SELECT * is read by ordinal. Ordinal 0 is skipped and ordinals 1 to PoolSlots are taken as the
  // slots in order, so the table's column order matters.
  using (SqlCommand getNum = new SqlCommand(
   "SELECT * FROM NumberPool WITH (UPDLOCK, HOLDLOCK) WHERE NumberType = @NumberType", conn, tx))
  {
   getNum.Parameters.AddWithValue("@NumberType", numberType);
   using (SqlDataReader rdNum = getNum.ExecuteReader())
   {
    // A missing pool row raises an exception rather than returning empty slots, and every caller
    // lets it through.
    if (!rdNum.Read())
     throw new InvalidOperationException("There is no NumberPool row for " + numberType + ".");

    // A NULL column comes back as DBNull, whose ToString is empty, so SlotNumber treats it as no
    // number.
    for (int i = 1; i <= PoolSlots; i++)
     slots[i - 1] = rdNum.GetValue(i).ToString().Trim();
   }
  }

  return slots;
 }

 /// <summary>
 /// Slot columns are named Num1 - Num30.  slot is an int; value and type are bound
 /// as parameters.
 /// </summary>
 private static void WriteSlot(SqlConnection conn, SqlTransaction tx, string numberType, int slot, string value)
 {
  // The slot index becomes part of the column name, so it must already lie within 1 to PoolSlots.
  // Every row with this NumberType key is updated.
  string query = "UPDATE NumberPool SET Num" + slot + " = @Value WHERE NumberType = @NumberType";
  using (SqlCommand saveNum = new SqlCommand(query, conn, tx))
  {
   saveNum.Parameters.AddWithValue("@Value", value);
   saveNum.Parameters.AddWithValue("@NumberType", numberType);
   saveNum.ExecuteNonQuery();
  }
 }
#endregion
}
}
