/*
 * Drives the library's document calls against a live SQL Server database and checks the rows they
 * leave. The calls cover number pools and sequences, invoices, credit notes, quotes, purchase and
 * back orders, goods received, supplier returns, consignments, transfers and vouchers. Most facts
 * seed their own rows through InsertRow, which gives every other required column a default, and
 * read results back through Scalar, Col and Slot. Keys come from Unique, so facts sharing the
 * database seldom touch each other's rows. The pool facts first reset the shared NumberPool and
 * Parameters rows with EmptyPool, and two facts swap AppSession values and put them back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The documents part's jobs (numbers, invoices, credits, quotes, orders, GRVs, returns, consignments,
    /// transfers, vouchers), through the library's own calls, against the SQL Server stand-in.</summary>
    [Collection("db")]
    public class DocumentsTests
    {
        /// <summary>
        /// Appends eight upper-case hex digits of a fresh GUID to the prefix, so Unique("Q") gives
        /// nine characters such as "Q" plus eight digits. Callers that cut the result to six
        /// characters keep the prefix and five random digits.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        static object Scalar(string sql, params object[] values) => TestRows.Scalar(sql, values);

        /// <summary>Inserts a row with the given values; every other NOT NULL column gets 0, '' or today.</summary>
        static void InsertRow(string table, object values)
        {
            // Reads the anonymous object's properties by reflection into a dictionary keyed by
            // column name. The key comparison ignores case, so a given property still matches a
            // NOT NULL column spelled differently, and that column is not filled a second time.
            var given = values.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(values), StringComparer.OrdinalIgnoreCase);
            var cols = new List<string>(given.Keys);
            using (var c = new SqlConnection(DbConfig.MainConnectionString))
            {
                c.Open();
                // Collects each NOT NULL, non-identity column of dbo.table with its SQL type name;
                // identity columns are left out because the database supplies them.
                var rest = new List<KeyValuePair<string, string>>();
                using (var cmd = new SqlCommand("SELECT c.name, TYPE_NAME(c.system_type_id) FROM sys.columns c WHERE c.object_id = OBJECT_ID(@t) AND c.is_nullable = 0 AND c.is_identity = 0", c))
                {
                    cmd.Parameters.AddWithValue("@t", "dbo." + table);
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) rest.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1)));
                }
                using (var cmd = new SqlCommand { Connection = c })
                {
                    // Only required columns the caller did not give are added, so a given value,
                    // even null, is never overwritten by a default.
                    foreach (var col in rest.Where(x => !given.ContainsKey(x.Key)))
                    {
                        cols.Add(col.Key);
                        // Picks a default from the type name. Anything containing "char" or "text"
                        // (varchar, nvarchar, ntext) gets an empty string, a name containing
                        // "date" (date, datetime, datetime2) gets today, and uniqueidentifier gets
                        // a new GUID. Every other type, such as int, bit, float or money, gets 0.
                        // "char" is tested first, so a character type never falls through to the
                        // date branch.
                        given[col.Key] = col.Value.Contains("char") || col.Value.Contains("text") ? (object)""
                            : col.Value.Contains("date") ? (object)DateTime.Today
                            : col.Value == "uniqueidentifier" ? (object)Guid.NewGuid() : 0;
                    }
                    // Only the table name is concatenated into the statement; column names are
                    // bracketed and every value goes in as parameter @v0, @v1 and so on, in the
                    // order of cols. For InsertRow("QuoteHeader", new { QuoteNumber = q }) the
                    // list starts with QuoteNumber and then takes the remaining required columns.
                    cmd.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(x => "[" + x + "]")) + ") VALUES ("
                        + string.Join(", ", cols.Select((x, i) => "@v" + i)) + ")";
                    // A null among the given values is sent as DBNull; a required column given
                    // null therefore makes the INSERT fail with a SqlException.
                    for (int i = 0; i < cols.Count; i++) cmd.Parameters.AddWithValue("@v" + i, given[cols[i]] ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>A fresh pool row of thirty empty slots for the type, and its counter set to prefix/start.</summary>
        static void EmptyPool(string type, string prefixColumn, string prefix, string startColumn, int start)
        {
            // Removes any pool row of this type first, so each call leaves exactly one row whose
            // slots are all empty.
            Scalar("DELETE FROM NumberPool WHERE NUMBERTYPE = @p0", type);
            var row = new Dictionary<string, object> { ["NUMBERTYPE"] = type };
            // Builds the column list Num1 through Num30; the VALUES list below puts the text '0',
            // the empty-slot marker, in each of the thirty slots.
            var slots = string.Join(", ", Enumerable.Range(1, 30).Select(i => "Num" + i));
            Scalar("INSERT INTO NumberPool (NUMBERTYPE, " + slots + ") VALUES (@p0, " + string.Join(", ", Enumerable.Range(1, 30).Select(i => "'0'")) + ")", type);
            // The UPDATE below needs a Parameters row to change. If the table is empty, a row is
            // inserted with every required column defaulted, QuoteHeader given as an empty string.
            if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Parameters")) == 0) InsertRow("Parameters", new { QuoteHeader = "" });
            // Has no WHERE clause, so the prefix and start counter are set on every Parameters
            // row. The next refill numbers from start: with start 500 the thirty slots become 500
            // to 529.
            Scalar("UPDATE Parameters SET " + prefixColumn + " = @p0, " + startColumn + " = @p1", prefix, start);
        }

        /// <summary>
        /// Reads one slot of a pool row as trimmed text. "0" is an empty slot, a bare number is
        /// free, and "number,INUSE" is checked out.
        /// </summary>
        static string Slot(string type, int slot) => Scalar("SELECT Num" + slot + " FROM NumberPool WHERE NUMBERTYPE = @p0", type).ToString().Trim();

        /// <summary>
        /// Needs both the QUOTE and INVOICE pools reset, because RetireInUseNumbers at the end is
        /// expected to refill the invoice pool as well.
        /// </summary>
        [Fact]
        public void NumberPool_ChecksOutRefillsCancelsMarksUsedAndRetires()
        {
            // Six characters keep the prefix short enough that prefix plus a three-digit number
            // fits the slot columns; the random part keeps the numbers apart from those of earlier
            // runs.
            string prefix = Unique("Q").Substring(0, 6);
            EmptyPool("QUOTE", "QuoteNumberPrefix", prefix, "QuoteNumberStart", 500);
            EmptyPool("INVOICE", "InvoiceNumberPrefix", Unique("I").Substring(0, 6), "InvoiceNumberStart", 100);

            // An empty pool is refilled from the counter, and the smallest number is checked out with its slot.
            Assert.Equal(prefix + "500,1", NumberPool.GetNextItemNumber(NumberPool.NumberType.QUOTE));
            Assert.Equal(prefix + "500,INUSE", Slot("QUOTE", 1));
            Assert.Equal(prefix + "529", Slot("QUOTE", 30));
            Assert.Equal(530, Convert.ToInt32(Scalar("SELECT MAX(QuoteNumberStart) FROM Parameters")));

            // Cancelled: the number goes back and is handed out again.
            NumberPool.CancelPoolNumber(prefix + "500", 1, NumberPool.NumberType.QUOTE);
            // Cancelling strips the ",INUSE" mark from slot 1, so the number is free again and the
            // next checkout hands out the same 500 from slot 1.
            Assert.Equal(prefix + "500", Slot("QUOTE", 1));
            Assert.Equal(prefix + "500,1", NumberPool.GetNextItemNumber(NumberPool.NumberType.QUOTE));

            // Used: the slot is emptied; a number a saved quote already holds is skipped.
            NumberPool.SetAsUsedPoolNumber(1, NumberPool.NumberType.QUOTE);
            Assert.Equal("0", Slot("QUOTE", 1));
            InsertRow("QuoteHeader", new { QuoteNumber = prefix + "501" });
            // With 500 used and 501 already held by a saved QuoteHeader, checkout skips 501 and
            // empties its slot 2 to "0", then hands out 502 from slot 3.
            Assert.Equal(prefix + "502,3", NumberPool.GetNextItemNumber(NumberPool.NumberType.QUOTE));
            Assert.Equal("0", Slot("QUOTE", 2));

            // Retiring returns a checked-out number no document holds, and refills the invoice pool.
            NumberPool.RetireInUseNumbers();
            Assert.Equal(prefix + "502", Slot("QUOTE", 3));
            Assert.NotEqual("0", Slot("INVOICE", 1));
        }

        [Fact]
        public void NumberPool_WithoutAPoolRowRefusesToHandOutANumber()
        {
            // With no QUOTE-style row for CUSTCONS there is nothing to refill, and checkout throws
            // InvalidOperationException rather than inventing a number.
            Scalar("DELETE FROM NumberPool WHERE NUMBERTYPE = 'CUSTCONS'");
            Assert.Throws<InvalidOperationException>(() => NumberPool.GetNextItemNumber(NumberPool.NumberType.CUSTCONS));
        }

        [Fact]
        public async System.Threading.Tasks.Task NumberPool_TwoTillsCheckingOutOnTheirOwnConnectionsGetDifferentNumbers()
        {
            string prefix = Unique("Q").Substring(0, 6);
            // Only two free numbers are seeded, prefix plus 1 and prefix plus 2, so two checkouts
            // that both read the pool before either writes would return the same one.
            EmptyPool("QUOTE", "QuoteNumberPrefix", prefix, "QuoteNumberStart", 500);
            Scalar("UPDATE NumberPool SET Num1 = @p0, Num2 = @p1 WHERE NUMBERTYPE = 'QUOTE'", prefix + "1", prefix + "2");
            // Each call opens its own SqlConnection and passes it to the overload; the using block
            // disposes that connection as soon as the number is returned.
            Func<string> checkout = () => { using (var c = new SqlConnection(DbConfig.MainConnectionString)) return NumberPool.GetNextItemNumber(NumberPool.NumberType.QUOTE, c); };
            System.Threading.Tasks.Task<string> a, b;
            // A third till's open transaction holds the stand-in's write lock, so both checkouts start before either writes.
            using (var other = new SqlConnection(DbConfig.MainConnectionString))
            {
                other.Open();
                using (var tx = other.BeginTransaction())
                {
                    // Touches Parameters without changing it, which takes a lock on the row inside
                    // the transaction until the commit below.
                    new SqlCommand("UPDATE Parameters SET QuoteNumberStart = QuoteNumberStart", other, tx).ExecuteNonQuery();
                    a = System.Threading.Tasks.Task.Run(checkout);
                    b = System.Threading.Tasks.Task.Run(checkout);
                    // Gives both tasks a second to start and reach the database before the commit
                    // releases them together; a shorter pause may let one finish before the other
                    // begins.
                    System.Threading.Thread.Sleep(1000);
                    tx.Commit();
                }
            }
            // Both tasks are awaited only after the third transaction has committed; equal results
            // would mean one number went to two tills.
            Assert.NotEqual(await a, await b);
        }

        [Fact]
        public void NumberpoolDLLinq_ChecksOutTheSmallestFreeNumberAndCleanUpGivesBackNumbersNoDocumentHolds()
        {
            // The invoice pool is reset as well because CleanUpNumberPool also works on pools
            // other than GRV.
            EmptyPool("GRV", "GRVNumberPrefix", "GX", "GRVNumberStart", 1);
            EmptyPool("INVOICE", "InvoiceNumberPrefix", "GY", "InvoiceNumberStart", 1);
            // Seeds slot 1 with free GX7, slot 2 with free GX5 and slot 3 with GX9 already checked
            // out; the other slots stay "0".
            Scalar("UPDATE NumberPool SET Num1 = 'GX7', Num2 = 'GX5', Num3 = 'GX9,INUSE' WHERE NUMBERTYPE = 'GRV'");

            // GX5 is the smallest free number, so it goes out with its slot, 2, ahead of GX7 in
            // slot 1, and GX9 is passed over because it is in use.
            Assert.Equal("GX5,2", NumberpoolDLLinq.GetNextItemNumber(NumberpoolDLLinq.NumberType.GRV));
            Assert.Equal("GX5,INUSE", Slot("GRV", 2));

            // A checked-out number that a GRV holds is emptied; the other goes back free.
            InsertRow("GRVHeader", new { GRVNumber = "GX9" });
            // Checked-out numbers are sorted by whether a GRVHeader holds them: GX9 is held and
            // its slot is emptied to "0", while GX5 is not and goes back free. Free GX7 is left as
            // it was.
            NumberpoolDLLinq.CleanUpNumberPool();
            Assert.Equal("GX5", Slot("GRV", 2));
            Assert.Equal("0", Slot("GRV", 3));
            Assert.Equal("GX7", Slot("GRV", 1));
        }

        [Fact]
        public void InvoiceNumberGuard_RenumbersAClashingInvoiceFromThePoolAndCancelsOnlyOpenInvoices()
        {
            // Pool starts at 7000 with prefix GI, so the first renumbering is expected to hand out
            // GI7000 from slot 1.
            EmptyPool("INVOICE", "InvoiceNumberPrefix", "GI", "InvoiceNumberStart", 7000);
            string number = Unique("INV");
            // The context's connection is opened first, as SharedTransaction's callers do: under Mono a connection
            // that Run opens and closes inside the completed scope throws on Close.
            Func<MelvinixDataContext> open = () => { var d = new MelvinixDataContext(); d.Connection.Open(); return d; };
            // The first header has a fresh number, so there is no clash and the callback, which
            // throws, must never be called; the row is stored closed.
            using (var db = open())
                InvoiceNumberGuard.InsertNewHeader(db, TestRows.Filled(new InvoiceHeader { InvoiceNumber = number, TransactionClosed = true }), (n, s) => throw new Exception("renumbered"));

            string newNumber = null; int slot = 0;
            // Inserting a second header with the same number clashes, so InsertNewHeader takes a
            // number from the invoice pool and reports the new number and its slot through the
            // callback before storing the row under it.
            using (var db = open())
                InvoiceNumberGuard.InsertNewHeader(db, TestRows.Filled(new InvoiceHeader { InvoiceNumber = number }), (n, s) => { newNumber = n; slot = s; });
            Assert.Equal("GI7000", newNumber);
            Assert.Equal(1, slot);
            // Exactly one header under the new number shows the renumbered row was stored once,
            // not as a second copy.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM InvoiceHeader WHERE InvoiceNumber = @p0", newNumber)));

            // The open invoice goes with its lines; the closed one is refused and stays.
            InsertRow("InvoiceLine", new { InvoiceNumber = newNumber, PartNumber = "P1" });
            // Cancelling an open invoice deletes its header and, as the next two counts show, its
            // lines too.
            using (var db = open())
                InvoiceNumberGuard.CancelNewInvoice(db, newNumber);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM InvoiceHeader WHERE InvoiceNumber = @p0", newNumber)));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM InvoiceLine WHERE InvoiceNumber = @p0", newNumber)));
            // The first header was stored closed, so cancelling it throws
            // InvalidOperationException and the count below shows it was not deleted.
            using (var db = open())
                Assert.Throws<InvalidOperationException>(() => InvoiceNumberGuard.CancelNewInvoice(db, number));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM InvoiceHeader WHERE InvoiceNumber = @p0", number)));
        }

        [Fact]
        public async System.Threading.Tasks.Task NumberSequencing_HandsOutBranchNumbersPastThoseUsedOrReserved()
        {
            // A fresh branch code has no sequence yet, so numbering starts from the base value for
            // the prefix.
            string branch = Unique("B");
            int seq;
            // The number is the prefix letter followed by the sequence, and the out parameter
            // carries the bare sequence, here 1000000.
            Assert.Equal("Q1000000", clsNumberSequencing.CreateNewNumber(clsNumberSequencing.NumberPrefix.Q, branch, out seq));
            Assert.Equal(1000000, seq);
            // Reserved (temp) numbers are skipped; a used number moves from the temp list to the sequence.
            Assert.Equal("Q1000001", clsNumberSequencing.CreateNewNumber(clsNumberSequencing.NumberPrefix.Q, branch, out seq));
            // Recording 1000000 as used moves it out of the reserved list into the branch's
            // sequence, so CheckIfNumberUsed no longer reports it and GetNumbersByPrefixAndBranch
            // lists only 1000000.
            clsNumberSequencing.NumberUsed(clsNumberSequencing.NumberPrefix.Q, 1000000, "Q1000000", branch);
            Assert.False(clsNumberSequencing.CheckIfNumberUsed("Q1000000", branch));
            Assert.Equal("Q1000002", clsNumberSequencing.CreateNewNumber(clsNumberSequencing.NumberPrefix.Q, branch, out seq));
            Assert.Equal(new[] { 1000000 }, clsNumberSequencing.GetNumbersByPrefixAndBranch(clsNumberSequencing.NumberPrefix.Q, branch).Select(x => x.Numbers));
            // Q1000001 is still reserved and Q1000002 was saved first: the number after the reserved gap is not handed out again.
            clsNumberSequencing.NumberUsed(clsNumberSequencing.NumberPrefix.Q, 1000002, "Q1000002", branch);
            Assert.Equal("Q1000003", clsNumberSequencing.CreateNewNumber(clsNumberSequencing.NumberPrefix.Q, branch, out seq));

            // Two users asking at once, both starting while a third writer holds the stand-in's write lock, get different numbers.
            System.Threading.Tasks.Task<string> a, b;
            using (var other = new SqlConnection(DbConfig.MainConnectionString))
            {
                other.Open();
                using (var tx = other.BeginTransaction())
                {
                    // Same locking touch as in the pool fact: both sequence requests start while
                    // Parameters is held and run once the commit releases it.
                    new SqlCommand("UPDATE Parameters SET QuoteNumberStart = QuoteNumberStart", other, tx).ExecuteNonQuery();
                    // The out sequence is discarded with out _ because only the returned numbers
                    // are compared.
                    a = System.Threading.Tasks.Task.Run(() => clsNumberSequencing.CreateNewNumber(clsNumberSequencing.NumberPrefix.Q, branch, out _));
                    b = System.Threading.Tasks.Task.Run(() => clsNumberSequencing.CreateNewNumber(clsNumberSequencing.NumberPrefix.Q, branch, out _));
                    System.Threading.Thread.Sleep(1000);
                    tx.Commit();
                }
            }
            Assert.NotEqual(await a, await b);
        }

        [Fact]
        public void CreditNote_RefundsAtMostWhatTheJournalShowsIsOwedToTheCustomer()
        {
            string cust = Unique("C");
            // Journal amounts below zero are owed to the customer: -80 and -20.004 make -100.004
            // in all.
            InsertRow("Journal", new { Client = cust, Amount = -80.0 });
            InsertRow("Journal", new { Client = cust, Amount = -20.004 });
            // The owed 100.004 comes back as 100, and a request of 150 is capped at that; a
            // request of 60, below the owed amount, is granted in full.
            Assert.Equal(100.0, CreditNoteDL.GetRefundableAmount(cust, "", 150));
            Assert.Equal(60.0, CreditNoteDL.GetRefundableAmount(cust, "", 60));
            // A charge of 150 turns the balance to 49.996 owed by the customer, so nothing is
            // refundable and the call returns 0.
            InsertRow("Journal", new { Client = cust, Amount = 150.0 });
            Assert.Equal(0.0, CreditNoteDL.GetRefundableAmount(cust, "", 60));

            // Cash sales: only the journal lines of that one invoice count.
            string inv = Unique("INV");
            // Stores a -45 line for the cash sales customer tied to one invoice; the query below
            // passes that invoice, so only its lines count and 45 may be refunded even though 100
            // is asked for.
            InsertRow("Journal", new { Client = CreditNoteDL.CashSalesCustomer, RefInv = inv, Amount = -45.0 });
            Assert.Equal(45.0, CreditNoteDL.GetRefundableAmount(" 502", inv, 100));

            string cn = Unique("CN");
            // A bare header is enough for its number to appear in GetCreditNoteNumbers.
            InsertRow("CreditNoteHeader", new { CreditNoteNumber = cn });
            Assert.Contains(CreditNoteDL.GetCreditNoteNumbers(), x => x.CredNoteNumber == cn);
        }

        [Fact]
        public void VoucherConfig_IsCreatedWithTheDefaultAndSaved()
        {
            // Returns the stored configuration or, when none exists, creates one with the default,
            // so the result is not null either way.
            var config = VoucherDL.GetOrCreateVoucherConfig();
            Assert.NotNull(config);
            // A loopback address on port 1 is stored but never contacted; only the saved text is
            // compared.
            config.URL = "http://127.0.0.1:1/voucher/";
            config.CreateDebtorsInvoice = true;
            VoucherDL.SaveVoucherConfig(config);
            var read = VoucherDL.GetVoucherConfig();
            // Reading back through GetVoucherConfig must find the same row by id, showing
            // SaveVoucherConfig updated the row rather than adding another.
            Assert.Equal(config.id, read.id);
            Assert.Equal("http://127.0.0.1:1/voucher/", read.URL);
            Assert.True(read.CreateDebtorsInvoice);
        }

        [Fact]
        public void Quote_LinesAreAddedCountedAndRemovedAndTheQuoteMarkedInvoiced()
        {
            string quote = Unique("Q");
            InsertRow("QuoteHeader", new { QuoteNumber = quote });
            // Quantity 2; UpdateQuoteLineQty below adds one, giving 3.
            QuoteDL.InsertQuoteLine(quote, "P1", "Part one", 2, 10, 20, 0, 20, 6, 6, "MAIN");
            Assert.True(QuoteDL.IsInQuoteLine(quote, "P1"));
            // A line the database refuses (no item code) and a failed look-up reach the caller.
            Assert.Throws<SqlException>(() => QuoteDL.InsertQuoteLine(quote, null, "Part two", 1, 5, 5, 0, 5, 3, 3, "MAIN"));
            Assert.Throws<SqlException>(() => QuoteDL.IsInQuoteLine(quote, null));
            // Increments the existing line's quantity by one (2 to 3) instead of adding a second
            // line for P1.
            QuoteDL.UpdateQuoteLineQty(quote, "P1");
            Assert.Equal(3.0, Convert.ToDouble(Scalar("SELECT Quantity FROM QuoteLine WHERE QuoteNumber = @p0", quote)));
            QuoteDL.DeleteFromQuoteLine("P1", quote);
            Assert.False(QuoteDL.IsInQuoteLine(quote, "P1"));

            // Marks the quote invoiced: it stores the invoice number and sets TransactionClosed,
            // which the two reads below check.
            QuoteDL.UpdateQuoteInvoiced(quote, "INV1", 1);
            Assert.Equal("INV1", Scalar("SELECT InvoiceNumber FROM QuoteHeader WHERE QuoteNumber = @p0", quote));
            Assert.True(Convert.ToBoolean(Scalar("SELECT TransactionClosed FROM QuoteHeader WHERE QuoteNumber = @p0", quote)));
            Assert.Contains(QuoteDL.GetQuotationNumbers(), x => x.QuoteNumber == quote);
        }

        [Fact]
        public void JobCardQuotes_AreLinkedOnceAndTheAcceptedOnesGetTheInvoiceNumber()
        {
            string job = Unique("J"), accepted = Unique("Q"), other = Unique("Q");
            // The pair is saved twice, first unaccepted then accepted; the count below expects one
            // accepted row, so the second save changes the link rather than leaving an accepted
            // duplicate.
            JobCardLinksDL.SaveJobCardQuote(job, accepted, false);
            JobCardLinksDL.SaveJobCardQuote(job, accepted, true);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM JobCardQuotes WHERE JobNumber = @p0 AND Accepted = 1", job)));

            // Two quotes on the same job, one accepted and one not; only the accepted one should
            // receive the invoice number.
            InsertRow("QuoteHeader", new { QuoteNumber = accepted, JobNumber = job, Accepted = true });
            InsertRow("QuoteHeader", new { QuoteNumber = other, JobNumber = job, Accepted = false });
            JobCardLinksDL.UpdateJobcardQuoteInvoiceNumbers(job, "INV9");
            Assert.Equal("INV9", Scalar("SELECT InvoiceNumber FROM QuoteHeader WHERE QuoteNumber = @p0", accepted));
            Assert.NotEqual("INV9", Scalar("SELECT InvoiceNumber FROM QuoteHeader WHERE QuoteNumber = @p0", other));
        }
        static object Col(string table, string column, string where, params object[] values) =>
            Scalar("SELECT " + column + " FROM " + table + " WHERE " + where, values);

        [Fact]
        public void BackOrder_LineRunsFromSupplierToInvoiceAndTheOrderCompletes()
        {
            string bo = Unique("BO"), po = Unique("PO");
            InsertRow("InventoryBackOrder", new { BONumber = bo, CustomerNumber = "C1" });
            // One back-order line of 5 still outstanding, nothing received or invoiced and not yet
            // GRVed; the line's progress is followed to completion below.
            InsertRow("InventoryBackOrderLine", new { BONumber = bo, PartNumber = "P1", RequiredQty = 5.0, OutstandingQty = 5.0, ReceivedQty = 0.0, InvoiceQty = 0.0, GRVed = false });
            InsertRow("OrderHeader", new { OrderNumber = po, Notes = "first" });

            // The supplier id is passed as the text "17" and read back below as the number 17.
            BOrders.UpdateInventoryBackOrderLineSupplierID("P1", "17", bo);
            BOrders.UpdateInventoryBackOrderLinePOrderNumber("P1", bo, po);
            BOrders.UpdateInventoryBackOrderLinePOrderPlaced("P1", bo, new DateTime(2030, 1, 2));
            BOrders.InsertPOrderLineBO(po, "P1", 5, bo);
            // Sets the order type to BORDER and appends the text to the existing notes on a new
            // line, so "first" becomes "first", CRLF, then "for" and the back-order number.
            BOrders.UpdateOrderHeaderType(po, "for " + bo);
            Assert.Equal(17, Convert.ToInt32(Col("InventoryBackOrderLine", "SupplierID", "BONumber = @p0", bo)));
            Assert.Equal(po, Col("InventoryBackOrderLine", "PONumber", "BONumber = @p0", bo));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM OrderLineBO WHERE OrderNumber = @p0 AND BONumber = @p1", po, bo)));
            Assert.Equal("BORDER", Col("OrderHeader", "Type", "OrderNumber = @p0", po));
            Assert.Equal("first\r\nfor " + bo, BOrders.GetOrderNotes(po));

            // The line has not been GRVed yet, so the check fails.
            Assert.False(BOrders.CheckBOAllGRVed(bo));
            // Receiving 5 against a requirement of 5 leaves 0 outstanding, and with every line
            // GRVed the check now passes.
            BOrders.UpdateInventoryBackOrderLineGRVed("P1", bo, 5, 0, "GRV1");
            Assert.Equal(5.0, BOrders.GetBOrderLineRecQty("P1", bo));
            Assert.Equal(0.0, BOrders.GetBOrderLineOutstandingQty("P1", bo));
            Assert.True(BOrders.CheckBOAllGRVed(bo));

            // Being fully received is not enough: the order stays incomplete until the line is
            // invoiced.
            BOrders.CheckBOCompleted(bo);
            Assert.False(Convert.ToBoolean(Col("InventoryBackOrder", "Completed", "BONumber = @p0", bo)));
            // Invoicing all 5 lets the next CheckBOCompleted set Completed.
            BOrders.UpdateInventoryBackOrderLineInvoiced("P1", bo, "INV1", 5);
            BOrders.CheckBOCompleted(bo);
            Assert.True(Convert.ToBoolean(Col("InventoryBackOrder", "Completed", "BONumber = @p0", bo)));
            Assert.Equal("C1", BOrders.GetCustomerNumber(bo));
            Assert.Contains(BOrders.GetBONumbers(), x => x.BONumber == bo);
        }

        [Fact]
        public void BackOrder_IsCancelledAndClosed()
        {
            string bo = Unique("BO"), bo2 = Unique("BO");
            InsertRow("InventoryBackOrder", new { BONumber = bo });
            InsertRow("InventoryBackOrder", new { BONumber = bo2 });
            // Cancelling and closing are separate flags, each set on its own order.
            BOrders.CancelBO(bo, "not wanted");
            BOrders.CloseBO(bo2);
            Assert.True(Convert.ToBoolean(Col("InventoryBackOrder", "Cancelled", "BONumber = @p0", bo)));
            Assert.True(Convert.ToBoolean(Col("InventoryBackOrder", "Closed", "BONumber = @p0", bo2)));
        }

        [Fact]
        public void PurchaseOrder_WithTwoLinesIsWritten_FromAStockListAndFromABackOrder()
        {
            string po = Unique("PO"), bpo = Unique("PO");
            // Header totals 100 exclusive, 15 tax and 115 inclusive, with stock list L1; the two
            // lines below total 20 and 80, so their sum matches the exclusive 100.
            StockList.InsertPOrderHeader(po, "S1", "Supplier", "ACC", "a1", "a2", "a3", "a4", "0001", "clerk", "STOCK", 100, 0, 100, 15, 115, "n", "MAIN", 0, "ZAR", "L1");
            StockList.InsertPOrderLine(po, "P1", "Part", 2, 0, 0, 10, 20, 2, "MAIN", "STOCK");
            StockList.InsertPOrderLine(po, "P2", "Part", 8, 0, 0, 10, 80, 8, "MAIN", "STOCK");
            Assert.Equal("L1", Col("OrderHeader", "StockList", "OrderNumber = @p0", po));
            Assert.Equal(115.0, Convert.ToDouble(Col("OrderHeader", "Inclusive", "OrderNumber = @p0", po)));
            Assert.Equal(100.0, Convert.ToDouble(Col("OrderLine", "SUM(Total)", "OrderNumber = @p0", po)));

            // The back-order version also takes an expected delivery date, read back as EDDate.
            BOrders.InsertPOrderHeader(bpo, "S1", "Supplier", "ACC", "a1", "a2", "a3", "a4", "0001", "clerk", "BORDER", 50, 0, 50, 7.5, 57.5, "n", "MAIN", 0, "ZAR", "L2", new DateTime(2030, 1, 2));
            // Both lines carry back order BO1; the third number from the end, 5 here, is stored as
            // BOQty.
            BOrders.InsertPOrderLine(bpo, "P1", "Part", 5, 0, 0, 10, 50, 5, "MAIN", "STOCK", 5, "BO1");
            BOrders.InsertPOrderLine(bpo, "P2", "Part", 1, 0, 0, 0, 0, 1, "MAIN", "STOCK", 1, "BO1");
            Assert.Equal(new DateTime(2030, 1, 2), Col("OrderHeader", "EDDate", "OrderNumber = @p0", bpo));
            Assert.Equal("L2", Col("OrderHeader", "StockList", "OrderNumber = @p0", bpo));
            Assert.Equal(2, Convert.ToInt32(Col("OrderLine", "COUNT(*)", "OrderNumber = @p0 AND BONumber = 'BO1'", bpo)));
            Assert.Equal(5.0, Convert.ToDouble(Col("OrderLine", "BOQty", "OrderNumber = @p0 AND PartNumber = 'P1'", bpo)));
            // A header the database refuses (here: no order number) is reported to the caller.
            Assert.Throws<SqlException>(() => BOrders.InsertPOrderHeader(null, "S1", "Supplier", "ACC", "a1", "a2", "a3", "a4", "0001", "clerk", "BORDER", 50, 0, 50, 7.5, 57.5, "n", "MAIN", 0, "ZAR", "L2", new DateTime(2030, 1, 2)));
        }

        [Fact]
        public void PurchaseOrder_LinesAreAddedCountedRemovedAndTheOrderClosed()
        {
            string po = Unique("PO");
            // The order starts with GRV set so that UpdatePONOGRV is seen to clear it.
            InsertRow("OrderHeader", new { OrderNumber = po, GRV = true });
            POrderDL.InsertPOLine(po, "P1", "Part", 2, 0, 0, 10, 20, 2, "MAIN", false, 0, "STOCK", 0, "");
            Assert.True(POrderDL.IsInPOLine(po, "P1"));
            // Raises the existing line's quantity by one, 2 to 3.
            POrderDL.UpdatePOLineQty(po, "P1");
            Assert.Equal(3.0, Convert.ToDouble(Col("OrderLine", "Quantity", "OrderNumber = @p0", po)));
            POrderDL.UpdatePONOGRV(po);
            Assert.False(Convert.ToBoolean(Col("OrderHeader", "GRV", "OrderNumber = @p0", po)));
            POrderDL.UpdatePOClosed(po);
            Assert.True(Convert.ToBoolean(Col("OrderHeader", "Closed", "OrderNumber = @p0", po)));
            Assert.Contains(POrderDL.GetPONumbers(), x => x.PONumbers == po);
            POrderDL.DeleteFromPOLine("P1", po);
            Assert.False(POrderDL.IsInPOLine(po, "P1"));
            // A line with no description, warehouse, type or back order is stored; one with no
            // item is refused and the caller hears of it.
            POrderDL.InsertPOLine(po, "P2", null, 1, 0, 0, 10, 10, 1, null, false, 0, null, 0, null);
            Assert.True(POrderDL.IsInPOLine(po, "P2"));
            Assert.Throws<SqlException>(() => POrderDL.InsertPOLine(po, null, "Part", 1, 0, 0, 10, 10, 1, "MAIN", false, 0, "STOCK", 0, ""));
        }

        [Fact]
        public void GoodsReceived_LinesUpdateTheOrderAndImportCostsReachTheItem()
        {
            string grv = Unique("G"), po = Unique("PO"), part = Unique("P");
            InsertRow("GRVHeader", new { GRVNumber = grv });
            // The line for the fresh part is written under the GRV number; the count below expects
            // exactly one.
            GRV.GRVLineInsert(grv, part, "Part", 4, 10, "MAIN", "STOCK", 0, "");
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM GRVLine WHERE GRVNumber = @p0", grv)));

            // Order line for 4, none received yet; the update and completion calls that follow
            // should leave GRVComplete set.
            InsertRow("OrderLine", new { OrderNumber = po, PartNumber = part, Quantity = 4.0, MovementQty = 4.0, GRVQty = 0.0 });
            GRV.OrderLineUpdate(po, part, 1, 3);
            GRV.OrderLineUpdateComplete(po, part);
            Assert.True(Convert.ToBoolean(Col("OrderLine", "GRVComplete", "OrderNumber = @p0", po)));

            InsertRow("Inventory", new { PartNumber = part, StandardCost = 8.0 });
            Assert.Equal(8.0, GRV.GetStandardCost(part));
            // An item with no standard cost recorded gives 0, as a missing item does.
            string noCost = Unique("P");
            // Only the part number is given; the expected 0 matches what a missing item returns.
            InsertRow("Inventory", new { PartNumber = noCost });
            Assert.Equal(0.0, GRV.GetStandardCost(noCost));
            // Updates the item's costs and then writes one history row for the GRV, counted below.
            GRV.UpdateInventoryCosts(12, 10, 20, part);
            GRV.InsertInventoryImpCostHistory(grv, part, 8, 12, 10, 1, 20, "tester");
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM InventoryImpCostHistory WHERE PartNumber = @p0", part)));
            GRV.UpdateGRVImportCostsDone(grv);
            Assert.Contains(GRV.GetGRVNumbers(), x => x.GRVNumber == grv);

            // A return to the supplier gets its CCV order header once.
            string ccvOrder = Unique("PO");
            // Called twice with the same number, yet the count below is 1, so the second call
            // leaves the existing header alone; its notes read CCV.
            GRV.InsertPOrderHeaderCCV(ccvOrder, "S1", "Supplier", 0);
            GRV.InsertPOrderHeaderCCV(ccvOrder, "S1", "Supplier", 0);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM OrderHeader WHERE OrderNumber = @p0", ccvOrder)));
            Assert.Equal("CCV", Col("OrderHeader", "Notes", "OrderNumber = @p0", ccvOrder));
            // Sets ShortSupply on the GRV line directly so that GRVLineUpdateShortSupply is seen
            // to clear it.
            Scalar("UPDATE GRVLine SET ShortSupply = 1 WHERE GRVNumber = @p0", grv);
            CCVGIN.GRVLineUpdateShortSupply(grv, part);
            Assert.False(Convert.ToBoolean(Col("GRVLine", "ShortSupply", "GRVNumber = @p0", grv)));

            // Lines are deleted before the header; afterwards no header remains under the number.
            GRV.GRVLineDeleteAll(grv);
            GRV.GRVHeaderDelete(grv);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM GRVHeader WHERE GRVNumber = @p0", grv)));
            // A line received with no description, warehouse, type or back order is stored; one
            // with no item is refused and the caller hears of it.
            GRV.GRVLineInsert(grv, part, null, 4, 10, null, null, 0, null);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM GRVLine WHERE GRVNumber = @p0", grv)));
            Assert.Throws<SqlException>(() => GRV.GRVLineInsert(grv, null, "Part", 4, 10, "MAIN", "STOCK", 0, ""));
        }

        [Fact]
        public void SupplierReturn_LinesSerialsAndHeaderFlags()
        {
            string ccv = Unique("CCV");
            InsertRow("CCVHeader", new { CCVNumber = ccv });
            CCVGIN.CCVLineInsert(ccv, "P1", "Part", 3, 3, 10, "MAIN", "STOCK");
            Assert.True(CCVGIN.IsInCCVLine(ccv, "P1"));
            // Changes the line's quantity to 2.
            CCVGIN.UpdateCCVLineQty(ccv, "P1", 2);
            CCVGIN.CCVSerialInsert("P1", "MAIN", "SN1", ccv, 0);
            Assert.True(CCVGIN.IsInCCVSerialLine(ccv, "P1", "SN1"));
            // Removes the part's serials from the return, so the serial look-up afterwards is
            // false.
            CCVGIN.DeleteCCVSerials(ccv, "P1");
            Assert.False(CCVGIN.IsInCCVSerialLine(ccv, "P1", "SN1"));
            // Flags the header as needing a GIN, then closes it; only TransactionClosed is read
            // back.
            CCVGIN.CCVHeaderUpdateGINRequired(ccv);
            CCVGIN.CCVHeaderUpdateTransactionClosed(ccv);
            Assert.True(Convert.ToBoolean(Col("CCVHeader", "TransactionClosed", "CCVNumber = @p0", ccv)));
            Assert.Contains(CCVGIN.GetCCVNumbers(), x => x.CCVNumber == ccv);
        }

        [Fact]
        public void CustomerConsignment_BalanceIsIssuedLessReturnedAndUsage()
        {
            string cust = Unique("C");
            // Issued: CI1 for 100 and IBT1 for 40. Returned: CR1 for 50. Used: U1 for 30. I1 is an
            // ordinary invoice for 999.
            CustConsignments.InsertCustConsignments("CI1", CustConsignments.DocType.CONSINVOICE, "P1", 2, 50, 100, "NONE", cust, "MAIN", 100, "", "");
            CustConsignments.InsertCustConsignments("IBT1", CustConsignments.DocType.CONSIBT, "P2", 1, 40, 40, "NONE", cust, "MAIN", 40, "", "");
            CustConsignments.InsertCustConsignments("CR1", CustConsignments.DocType.CREDIT, "P1", 1, 50, 50, "NONE", cust, "MAIN", 50, "", "");
            CustConsignments.InsertCustConsignments("U1", CustConsignments.DocType.USAGEINVOICE, "P1", 1, 50, 30, "NONE", cust, "MAIN", 30, "", "");
            CustConsignments.InsertCustConsignments("I1", CustConsignments.DocType.INVOICE, "P1", 1, 50, 999, "NONE", cust, "MAIN", 999, "", "");
            // The balances are issued less returned (100 + 40 - 50 = 90), usage (30), and their
            // difference (90 - 30 = 60). The 999 invoice changes none of them.
            Assert.Equal(new[] { 90.0, 30.0, 60.0 }, CustConsignments.GetCustConsBalances(cust));
        }
        [Fact]
        public void TransferSession_SavesARequestAndFindsItsLinesTransfersAndStockLists()
        {
            string tr = Unique("TR"), iwt = Unique("IWT"), list = Unique("SL");
            using (var session = new TransfersSession())
            {
                // The header's branch code has a leading space while the line's does not; the
                // look-ups below show which calls trim and which compare exactly.
                session.Insert(TestRows.Filled(new TransferRequestHeader { TRNumber = tr, FromBranchCode = " BR1" }));
                session.Insert(TestRows.Filled(new TransferRequestLine { TRNumber = tr, BranchCode = "BR1", PartNumber = "P1", QTyRequest = 2 }));
                session.SaveChanges();
            }
            using (var session = new TransfersSession())
            {
                // The exact look-up with "BR1" misses the stored " BR1", the trimmed one finds it,
                // and the existence checks also match "BR1 " and lower-case "br1".
                Assert.Null(session.GetTransferRequest(tr, "BR1"));
                Assert.NotNull(session.GetTransferRequestTrimmed(tr, "BR1"));
                Assert.True(session.TransferRequestExists(tr, "BR1 "));
                var line = Assert.Single(session.GetTransferRequestLines(tr, "BR1"));
                Assert.True(session.TransferRequestLineExists(line.ID, tr, "br1"));
                Assert.Contains(session.GetTransferRequests(TransfersSession.TransferRequestFilter.Incomplete), x => x.TRNumber == tr);
                Assert.DoesNotContain(session.GetTransferRequests(TransfersSession.TransferRequestFilter.Completed), x => x.TRNumber == tr);
            }
            // Both calls pass the branch with its leading space, matching the stored header.
            TransfersDL.MarkTransferRequestSent(tr, " BR1");
            TransfersDL.CancelTransferRequest(tr, " BR1", "no stock");
            using (var session = new TransfersSession())
            {
                // The request now appears under the Cancelled filter and keeps both the sent flag
                // and the reason.
                var cancelled = session.GetTransferRequests(TransfersSession.TransferRequestFilter.Cancelled).Single(x => x.TRNumber == tr);
                Assert.True(cancelled.RequestSent);
                Assert.Equal("no stock", cancelled.CancelReason);
                // An IBT for BR1's request leaves BR2's request with the same number alone.
                session.Insert(TestRows.Filled(new TransferRequestHeader { TRNumber = tr, FromBranchCode = "BR2" }));
                session.SaveChanges();
            }
            // Sets IBTCreated on the " BR1" request only; the BR2 request with the same number
            // stays false.
            TransfersDL.SetTransferRequestIBTCreated(tr, " BR1", "IBT1");
            using (var session = new TransfersSession())
            {
                Assert.True(session.GetTransferRequestTrimmed(tr, "BR1").IBTCreated);
                Assert.False(session.GetTransferRequestTrimmed(tr, "BR2").IBTCreated);
            }

            // Inter-warehouse transfer lines.
            InsertRow("IWTHeader", new { IWTNumber = iwt, TransactionClosed = false });
            Transfers.InsertIWTLine(iwt, "P1", "Part", 5, 3, 10, 30, "MAIN", 0, 3, 0, 5, 0);
            // A null item is refused with a SqlException, as for the other document lines.
            Assert.Throws<SqlException>(() => Transfers.InsertIWTLine(iwt, null, "Part", 5, 3, 10, 30, "MAIN", 0, 3, 0, 5, 0));
            Assert.True(Transfers.IsInIWTLine(iwt, "P1"));
            // Sets the line's invoice quantity to 2 and consignment quantity to 1, which the
            // session reads back below.
            Transfers.UpdateIWTLineInvConsQty(iwt, "P1", 2, 1);
            // Marks the header as coming from a stock list and then closes it; both flags are read
            // back below.
            Transfers.SetIsFromStockList(iwt);
            Transfers.UpdateIWTClosed(iwt);

            InsertRow("StockListInfo", new { StockList = list, Imported = false });
            InsertRow("StockTakeTransfer", new { StockList = list, PartNumber = "P1" });
            using (var session = new TransfersSession())
            {
                var l = Assert.Single(session.GetIWTLines(iwt));
                Assert.Equal(2.0, l.InvQty);
                Assert.Equal(1.0, l.ConsQty);
                var h = session.GetIWT(iwt);
                Assert.True(h.TransactionClosed);
                Assert.True(h.IsFromStockList);
                Assert.Contains(session.GetOpenStockLists(), x => x.StockList == list);
                // The list name is passed in lower case with a leading space and still finds its
                // one stock-take row, so this look-up ignores case and the leading space.
                Assert.Single(session.GetStockTakeTransfers(" " + list.ToLowerInvariant()));
            }
        }

        [Fact]
        public void CreditNote_LinesAndSerialsAreWrittenAndLinkedToTheInvoice()
        {
            string cn = Unique("CN"), inv = Unique("INV");
            // No header is written first; the line and serial go in on their own.
            CreditNoteDL.CreditNoteLineInsert(cn, "P1", "Part", 2, 1, 10, 10, 1, "MAIN", "SN1");
            CreditNoteDL.CreditNoteSerialsInsert(cn, "P1", "MAIN", "SN1");
            // Puts the invoice number on the credit note's lines.
            CreditNoteDL.UpdateCreditNoteLinsInvoiceNumber(cn, inv);
            Assert.Equal(inv, Col("CreditNoteLine", "InvoiceNumber", "CreditNoteNumber = @p0", cn));
            Assert.Equal("SN1", Col("CreditNoteSerials", "SerialNumber", "CreditNoteNumber = @p0 AND PartNumber = 'P1'", cn));
            // A line the database refuses (here: no credit note number) is reported to the caller.
            Assert.Throws<SqlException>(() => CreditNoteDL.CreditNoteLineInsert(null, "P1", "Part", 2, 1, 10, 10, 1, "MAIN", "SN1"));
        }
        [Fact]
        public void UnpaidInvoices_WhatTheCustomerPaidSettlesTheOldestInvoicesFirst()
        {
            string cust = Unique("C"), older = Unique("INV"), newer = Unique("INV");
            // Two closed, uncancelled invoices for the same customer, 100 and then 50, with
            // nothing paid and with dates that put the 100 invoice first.
            InsertRow("InvoiceHeader", new { InvoiceNumber = older, CustomerNumber = cust, ClosedDate = new DateTime(2030, 1, 1), Inclusive = 100.0, TransactionClosed = true, Cancelled = false, CustPaidInFull = 0, AmountPaid = 0.0, Balance = 0.0, Discount = 0.0 });
            InsertRow("InvoiceHeader", new { InvoiceNumber = newer, CustomerNumber = cust, ClosedDate = new DateTime(2030, 2, 1), Inclusive = 50.0, TransactionClosed = true, Cancelled = false, CustPaidInFull = 0, AmountPaid = 0.0, Balance = 0.0, Discount = 0.0 });
            // The unpaid sum adds the inclusive amounts of both invoices: 100 + 50 = 150.
            Assert.Equal(150.0, TransactionsDLLinq.GetSumUnpaidInv(cust));

            // The journal says 60 is still owed, so 90 was paid: all of it goes to the older invoice.
            InsertRow("Journal", new { Client = cust, Amount = 60.0 });
            var list = TransactionsDLLinq.GetUnpaidInvoiceList(cust);
            Assert.Equal(new[] { older, newer }, list.Select(x => x.InvoiceNumber));
            Assert.Equal(90.0, list[0].AmountPaid);
            Assert.Equal(10.0, list[0].Balance);

            // Once 100 is paid the older invoice is settled in full and drops off the list.
            Scalar("UPDATE Journal SET Amount = 50 WHERE Client = @p0", cust);
            // Clears the stored paid figures so the next list is worked out from the journal
            // alone; the older invoice is then settled, flagged CustPaidInFull and left off the
            // list.
            Scalar("UPDATE InvoiceHeader SET AmountPaid = 0, Balance = 0, Paid = 0 WHERE CustomerNumber = @p0", cust);
            Assert.Equal(new[] { newer }, TransactionsDLLinq.GetUnpaidInvoiceList(cust).Select(x => x.InvoiceNumber));
            Assert.Equal(1, Convert.ToInt32(Col("InvoiceHeader", "CustPaidInFull", "InvoiceNumber = @p0", older)));
        }

        [Fact]
        public void InvoicePayments_DepositsAddUpAndACashPaymentSettlesTheInvoice()
        {
            string inv = Unique("INV");
            InsertRow("InvoiceHeader", new { InvoiceNumber = inv, AmountPaid = 0.0, Deposit = 0.0, Balance = 80.0 });
            // Deposits add up rather than replace each other: 20 + 30 = 50, and DepositPaid is
            // set.
            TransactionsDLLinq.UpdateInvoiceDepositPaid(inv, 20);
            TransactionsDLLinq.UpdateInvoiceDepositPaid(inv, 30);
            Assert.Equal(50.0, Convert.ToDouble(Col("InvoiceHeader", "Deposit", "InvoiceNumber = @p0", inv)));
            Assert.True(Convert.ToBoolean(Col("InvoiceHeader", "DepositPaid", "InvoiceNumber = @p0", inv)));
            // A cash payment of 30 on top of the 50 in deposits brings AmountPaid to 80, the full
            // balance, so Balance becomes 0.
            TransactionsDLLinq.UpdateCashInvoicePaid(inv, 30);
            Assert.Equal(80.0, Convert.ToDouble(Col("InvoiceHeader", "AmountPaid", "InvoiceNumber = @p0", inv)));
            Assert.Equal(0.0, Convert.ToDouble(Col("InvoiceHeader", "Balance", "InvoiceNumber = @p0", inv)));
            Assert.True(TransactionsDLLinq.IsInvoice(inv));
        }

        [Fact]
        public void CreditExchange_HeaderIsWrittenInvoicedAndClosed()
        {
            string ce = Unique("CE"), inv = Unique("INV");
            // Writes the header with customer C1 and sales person Ann; the invoice number is then
            // set again and the header closed.
            TransactionsDLLinq.InsertCreditExchangeHeader(ce, inv, new DateTime(2030, 1, 5), "CASH", "tester", "C1", "Customer", "a1", "a2", "a3", "a4", "0001", "MAIN", "Ann", false, false, "CASH");
            TransactionsDLLinq.UpdateCreditExchangeExchangeHeaderInvoiced(ce, inv);
            TransactionsDLLinq.UpdateCreditExchangeExchangeHeaderClosed(ce);
            var header = TransactionsDLLinq.GetCredExchHeader(ce);
            Assert.Equal("C1", header.CustomerNumber);
            Assert.Equal(inv, header.InvoiceNumber);
            // The header shows up both in Ann's list and in the credit note module's list of
            // exchange numbers.
            Assert.Contains(TransactionsDLLinq.GetCredExchHeaderSalesPerson("Ann"), x => x.CreditExchangeNumber == ce);
            Assert.Contains(CreditNoteDL.GetCreditExchNumbers(), x => x.CredExchangeNumber == ce);

            // A replacement line for 2 of P1 at 50 (100 in all); the look-ups read back its
            // presence, quantity 2 and a single line.
            TransactionsDLLinq.InsertCreditExchangeInvoiceLine(ce, "P1", "Replacement item", 2, 50, 100, 0, 100, "MAIN", "", false, 2, 0, 15);
            Assert.True(TransactionsDLLinq.IsItemInCEInvoiceLine("P1", ce));
            Assert.Equal(2, TransactionsDLLinq.GetCEInvoiceLineQty("P1", ce));
            Assert.Single(TransactionsDLLinq.GetCredExchInvLines(ce));
        }

        [Fact]
        public void CreditExchange_TheInvoicesLinesBecomeCreditLines()
        {
            string ce = Unique("CE"), inv = Unique("INV");
            // Inserted directly so each line has its own quantity and discounted total: PX is 2
            // for 100, PY is 1 for 30.
            Scalar("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, [Discounted Total], CreditQty, Warehouse, TAX) " +
                "VALUES (@p0, 'PX', 'Item X', 2, 100, 0, 'MAIN', 15), (@p0, 'PY', 'Item Y', 1, 30, 0, 'MAIN', 15)", inv);
            // Each invoice line becomes a credit line; the unit price is the discounted total over
            // the quantity, so PX gives 100 / 2 = 50.
            var lines = TransactionsDLLinq.ProcessNewCreditExchangeCreditLines(inv, ce);
            Assert.Equal(new[] { "PX", "PY" }, lines.Select(l => l.PartNumber).OrderBy(p => p));
            Assert.Equal(50.0, lines.Single(l => l.PartNumber == "PX").UnitPrice);
        }

        [Fact]
        public void PurchaseOrder_HeaderAndLinesWithTheCallersStockFigures()
        {
            string po = Unique("PO");
            // Header totals 100, 15 and 115, with a separate expected delivery date read back as
            // EDDate.
            TransactionsDLLinq.InsertPurchaseOrderHeader(po, "S1", "Supplier", "A1", "a1", "a2", "a3", "a4", "0001", "tester", "EXTERNAL", new DateTime(2030, 1, 1),
                100, 0, 100, 15, 115, "MAIN", false, false, new DateTime(2030, 1, 9), false, 0, "ZAR", 1, false, false, false);
            // The description is 60 characters and comes back 49 long. Of the six stock figures
            // passed in, the last, 8, is read back as OnHandQty and the fifth, 20, as ROQ.
            TransactionsDLLinq.InsertPurchaseOrderLine(po, "P1", new string('d', 60), 2, 0, 0, 50, 100, 2, "MAIN", "STOCK", 0, "", 15, false, "", "", "",
                new[] { 1.5, 30, 0, 10, 20, 8 });
            Assert.Equal(115.0, Convert.ToDouble(Col("OrderHeader", "Inclusive", "OrderNumber = @p0", po)));
            Assert.Equal(new DateTime(2030, 1, 9), Col("OrderHeader", "EDDate", "OrderNumber = @p0", po));
            Assert.Equal(49, Col("OrderLine", "Description", "OrderNumber = @p0", po).ToString().Length);
            Assert.Equal(8.0, Convert.ToDouble(Col("OrderLine", "OnHandQty", "OrderNumber = @p0", po)));
            Assert.Equal(20.0, Convert.ToDouble(Col("OrderLine", "ROQ", "OrderNumber = @p0", po)));
            // The order is listed as open for its user, tester.
            Assert.Contains(TransactionsDLLinq.GetOpenPurchaseOrders("tester"), x => x.OrderNumber == po);
        }
        [Fact]
        public void Invoice_LinesSerialTransactionsAndCloseCancelAnnotate()
        {
            string inv = Unique("INV"), cust = Unique("C"), serial = Unique("S");
            InsertRow("InvoiceHeader", new { InvoiceNumber = inv, CustomerNumber = cust, InvoiceDate = new DateTime(2030, 3, 4), TransactionClosed = false, Inclusive = 115.0 });
            // One of P1 at 100 with the serial; UpdateInvoiceLineQty below raises the quantity to
            // 2.
            InvoiceDL.InsertInvoiceLine(inv, "P1", "Part", 1, 100, 100, 0, 100, 60, 60, "MAIN", serial, 0, 0, 0, 0, 15);
            Assert.True(InvoiceDL.IsInInvoiceLine(inv, "P1"));
            InvoiceDL.UpdateInvoiceLineQty(inv, "P1");
            Assert.Equal(2.0, Convert.ToDouble(Col("InvoiceLine", "Quantity", "InvoiceNumber = @p0", inv)));
            InvoiceDL.DeleteFromInvLine("P1", inv);
            Assert.False(InvoiceDL.IsInInvoiceLine(inv, "P1"));

            // Records the serial against the invoice as an INVOICE transaction; deleting it by
            // warehouse, serial and type leaves no rows for the serial.
            InvoiceDL.SerialTransactionInsert("MAIN", serial, InvoiceDL.TransType.INVOICE, "P1", "tester", inv);
            Assert.Equal(inv, Col("SerialTransaction", "TransactionNumber", "SerialNumber = @p0 AND TransactionType = 'INVOICE'", serial));
            InvoiceDL.SerialTransactionDelete("MAIN", serial, InvoiceDL.TransType.INVOICE);
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM SerialTransaction WHERE SerialNumber = @p0", serial)));

            // Only the date part is compared, since the stored value may carry a time.
            Assert.Equal(new DateTime(2030, 3, 4), InvoiceDL.GetInvoiceDate(inv).Date);
            Assert.Equal(115.0, InvoiceDL.GetInvoiceInclusive(inv));
            Assert.Contains(InvoiceDL.GetInvoiceNumbers(cust), x => x.InvoiceNumber == inv);
            Assert.False(InvoiceDL.IsInvoiceClosed(inv));
            InvoiceDL.UpdateInvoiceTransClosed(inv);
            Assert.True(InvoiceDL.IsInvoiceClosed(inv));
            InvoiceDL.UpdateInvoiceNotes(inv, "note");
            // Cancelling sets Cancelled and writes the reason into Notes, replacing the "note"
            // stored just before.
            InvoiceDL.UpdateInvoiceCancelled(inv, "boss", "void");
            Assert.True(Convert.ToBoolean(Col("InvoiceHeader", "Cancelled", "InvoiceNumber = @p0", inv)));
            Assert.Equal("void", Col("InvoiceHeader", "Notes", "InvoiceNumber = @p0", inv));
            // Returns true when the sales person is stored; the value read back is the same name.
            Assert.True(InvoiceDL.UpdateInvoiceSalesPerson(inv, "Ann"));
            Assert.Equal("Ann", InvoiceDL.GetInvoiceSalesPerson(inv));
        }

        [Fact]
        public void SupplierConsignment_MovementsGiveTheBalanceAndTheUsageIsMarkedPaid()
        {
            string sup = Unique("S"), part = Unique("P");
            // The item's consignment on-hand is seeded at 7, which also equals 10 received less 3
            // invoiced below.
            InsertRow("Inventory", new { PartNumber = part, ConsOHQty = 7.0 });
            Consignment.InsertConsignments("G1", Consignment.DocType.GRV, part, 10, 5, 50, "NONE", sup, "MAIN", 50, "", false, "", "", "");
            Consignment.InsertConsignments("I1", Consignment.DocType.INVOICE, part, 3, 5, 15, "NONE", sup, "MAIN", 15, "", false, "", "", "");
            Assert.Equal(7.0, Consignment.GetSupplierItemConsQty(part, sup));
            var total = Assert.Single(Consignment.GetConsignmentTotals(sup));
            Assert.Equal(part, total.PartNumber);
            Assert.Equal(5.0, total.LastReceivedCost);

            // Marks only the supplier's usage invoice rows as paid, with consignment invoice CI9;
            // the GRV row keeps Paid false.
            Consignment.UpdateUsageInvPaid(sup, "CI9");
            Assert.True(Convert.ToBoolean(Col("Consignments", "Paid", "DocumentNo = 'I1' AND SupplierNumber = @p0", sup)));
            Assert.False(Convert.ToBoolean(Col("Consignments", "Paid", "DocumentNo = 'G1' AND SupplierNumber = @p0", sup)));
            Assert.Equal("CI9", Col("Consignments", "ConsInvNo", "DocumentNo = 'I1' AND SupplierNumber = @p0", sup));
        }
        [Fact]
        public void IBT_ProcessingMovesStockChargesTheBranchCustomerAndMarksItProcessed()
        {
            string ibt = Unique("IBT"), part = Unique("P"), cust = Unique("C");
            // The receipt pool starts at 300 from empty; processing the IBT takes a receipt number
            // and marks its slot used, so slot 1 ends as "0".
            EmptyPool("RECEIPT", "ReceiptNumberPrefix", "RC", "ReceiptNumberStart", 300);
            // 5 on hand both in total and in the MAIN warehouse; moving 2 leaves 3 in both.
            InsertRow("Inventory", new { PartNumber = part, NonStockItem = false, OnHandQty = 5.0 });
            InsertRow("InventoryWarehouse", new { PartNumber = part, Warehouse = "MAIN", OnHandQty = 5.0 });
            InsertRow("TransfersIBTHeader", new { IBTNumber = ibt, CustomerNumber = cust, Inclusive = 46.0 });
            // The header and line passed in are new objects, not rows read from the database; the
            // header row inserted above is what gets marked Processed.
            var header = new TransfersIBTHeader { IBTNumber = ibt, CustomerNumber = cust, CustomerName = "Branch two", Inclusive = 46.0 };
            var line = new TransfersIBTLine { IBTNumber = ibt, PartNumber = part, Warehouse = "MAIN", OHTransQty = 2, UnitCost = 20, Total = 46 };
            bool firearms;
            // Keeps the current user so the finally block can put it back whether ProcessIBT
            // succeeds or throws.
            string user = AppSession.UserName;
            AppSession.UserName = "tester"; // the signed-in user the audit entry names
            try { TransfersDL.ProcessIBT(header, new List<TransfersIBTLine> { line }, new List<TransfersIBTSerialNumber>(), "BR1", "BR2", false, "BR1", "D1", out firearms); }
            finally { AppSession.UserName = user; }

            // No firearm items were passed, so the out flag is false.
            Assert.False(firearms);
            Assert.Equal(3.0, Convert.ToDouble(Col("InventoryWarehouse", "OnHandQty", "PartNumber = @p0", part)));
            Assert.Equal(3.0, Convert.ToDouble(Col("Inventory", "OnHandQty", "PartNumber = @p0", part)));
            Assert.True(Convert.ToBoolean(Col("TransfersIBTHeader", "Processed", "IBTNumber = @p0", ibt)));
            // The branch customer is charged the header's inclusive 46 in the journal.
            Assert.Equal(46.0, Convert.ToDouble(Scalar("SELECT SUM(Amount) FROM Journal WHERE Client = @p0", cust)));
            Assert.Equal("0", Slot("RECEIPT", 1));
        }
        [Fact]
        public void Invoice_SerialsAreAddedFoundAndRemoved()
        {
            string inv = Unique("INV"), serial = Unique("S");
            // Serial with register id 12, read back through GetSerialNumberFAREGID.
            InvoiceDL.InvoiceSerialInsert("P1", "MAIN", serial, inv, 12);
            Assert.True(InvoiceDL.IsInInvoiceSerialLine(inv, "P1", serial));
            Assert.Equal(12, InvoiceDL.GetSerialNumberFAREGID("P1", serial, inv));
            // The credit note module finds the same serial for the invoice and part.
            Assert.Equal(serial, CreditNoteDL.GetInvoiceSerialItemNumber(inv, "P1"));
            InvoiceDL.InvoiceSerialDelete(inv, "P1", serial);
            Assert.False(InvoiceDL.IsInInvoiceSerialLine(inv, "P1", serial));
        }
        [Fact]
        public void SalesCommission_IsTheSalespersonsShareOfTheInvoiceLinesLessVat()
        {
            string user = Unique("U"), inv = Unique("INV"), part = Unique("P");
            // The sales person earns 10 percent commission.
            InsertRow("Users", new { Username = user, CommissionPerc = 10.0 });
            // UPDATE below needs a Parameters row; if none exists one is created with defaults
            // first.
            if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Parameters")) == 0) InsertRow("Parameters", new { QuoteHeader = "" });
            Scalar("UPDATE Parameters SET VATPercentage = 15");
            InsertRow("Inventory", new { PartNumber = part });
            InsertRow("InvoiceHeader", new { InvoiceNumber = inv, SalesMan = user, ClosedDate = new DateTime(2030, 5, 10), InvoiceDate = new DateTime(2030, 5, 10), IsWholesale = false });
            InsertRow("InvoiceLine", new { InvoiceNumber = inv, PartNumber = part });
            // Set by a separate UPDATE because the column name contains a space and cannot be an
            // anonymous property name.
            Scalar("UPDATE InvoiceLine SET [Discounted Total] = 200 WHERE InvoiceNumber = @p0", inv);

            // The commission is worked out on 200 less 15 percent VAT: 200 less 15 percent is 170,
            // and 10 percent of 170 is 17.
            InvoiceDL.CalcComm(new DateTime(2030, 5, 1), new DateTime(2030, 5, 31), user);
            Assert.Equal(17.0, Convert.ToDouble(Col("InvoiceHeader", "CommPayable", "InvoiceNumber = @p0", inv)));
            // Two credit notes against the invoice: their commission credits add up (8.50 + 17.00).
            foreach (var (cn, total) in new[] { (Unique("CN"), 100.0), (Unique("CN"), 200.0) })
            {
                InsertRow("CreditNoteHeader", new { CreditNoteNumber = cn, InvoiceNumber = inv, CreditNoteDate = new DateTime(2030, 5, 20) });
                InsertRow("CreditNoteLine", new { CreditNoteNumber = cn, PartNumber = part, Quantity = 1.0, Total = total });
            }
            InvoiceDL.CalcCommCredits(new DateTime(2030, 5, 1), new DateTime(2030, 5, 31), user);
            Assert.Equal(25.5, Convert.ToDouble(Col("InvoiceHeader", "CommCredits", "InvoiceNumber = @p0", inv)));
        }
        [Fact]
        public void SupplierConsignment_UsageReportGroupsTheSoldItemsWithTheirMarkUp()
        {
            string sup = Unique("S"), part = Unique("P");
            // Keeps the session's tax types to put back at the end, after the single VAT entry at
            // 15 percent has been used.
            var taxTypes = AppSession.TaxTypes;
            AppSession.TaxTypes = new List<TaxType> { new TaxType { TType = "VAT", Percentage = 15 } };
            // Cost 80 and selling price 115, which includes the 15 percent VAT from the tax types.
            InsertRow("Inventory", new { PartNumber = part, Description = "Consigned", TaxType = "VAT", StandardCost = 80.0, LastReceivedCost = 80.0, UnitPrice = 115.0,
                WholesalePrice = 0, SpecialPrice = 0.0, Units = 1, Clearance = false, NotTally = false, InventoryType = "STOCK" });
            Consignment.InsertConsignments("I1", Consignment.DocType.INVOICE, part, 3, 80, 240, "NONE", sup, "MAIN", 240, "", false, "", "", "");
            Consignment.InsertConsignments("C1", Consignment.DocType.CREDIT, part, -1, 80, -80, "NONE", sup, "MAIN", -80, "", false, "", "", "");

            var line = Assert.Single(Consignment.GetConsignmentUsageInfoNew(sup, Consignment.DocType.INVOICE, false));
            Assert.Equal(2.0, line.TransQty);
            Assert.Equal(160.0, line.TransTotal);
            // The selling price of 115 less 15 percent VAT is 100, which is 25 percent above the
            // cost of 80.
            Assert.Equal(25.0, line.CurrentMarkUp);
            // Nothing was received for this supplier, so the GRV report is empty.
            Assert.Empty(Consignment.GetConsignmentUsageInfoNew(sup, Consignment.DocType.GRV, false));
            AppSession.TaxTypes = taxTypes;
        }
    }
}
