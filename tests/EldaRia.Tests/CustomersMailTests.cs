/*
 * Drives the customer, supplier, messaging, customer-group, document-store, drop-down, task and
 * mail calls against the database. Each test sets up its own rows, then checks the library's
 * answer or reads the written columns back with raw SQL. Setup goes through Row, which inserts a
 * row by column name and fills every other NOT NULL column with an empty value looked up from
 * sys.columns, so tests name only the columns that matter. NewCustomer, NewSupplier, Journal and
 * AgeingRow are shorthands over Row. Customer and supplier numbers come from Number and other keys
 * from Unique, so results can be narrowed to this test's rows in a shared database.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using EldaRia.Mail;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The customers, suppliers and mail part's jobs, through the library's own calls, against the stand-in.</summary>
    [Collection("db")]
    public class CustomersMailTests
    {
        /// <summary>
        /// Same GUID suffix as elsewhere, but upper-cased, so "C" gives a 9-character key of one
        /// letter and eight upper-case hex characters.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        /// <summary>An account number the way the shop writes them (letter, digits), so mail subject keys can carry it.</summary>
        static string Number(string prefix) => prefix + (BitConverter.ToUInt32(Guid.NewGuid().ToByteArray(), 0) % 100000000).ToString("D8");

        static SqlConnection Open()
        {
            var c = new SqlConnection(DbConfig.MainConnectionString);
            c.Open();
            return c;
        }

        static object Scalar(string sql, params object[] args)
        {
            var v = TestRows.Scalar(sql, args);
            return v is DBNull ? null : v;
        }

        /// <summary>Inserts a row, giving every NOT NULL column the test leaves out an empty value of its type.</summary>
        static void Row(string table, params object[] columnsAndValues)
        {
            // Arguments come as name/value pairs. The case-insensitive dictionary recognises a
            // caller's name even when sys.columns spells it with different casing, and a repeated
            // name keeps its last value.
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < columnsAndValues.Length; i += 2) values[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            using (var c = Open())
            {
                // Lists the table's NOT NULL columns that are not identity columns, since the
                // server fills those itself. Any such column the caller did not name gets Empty
                // for its system type id.
                using (var cmd = new SqlCommand("SELECT name, system_type_id FROM sys.columns WHERE object_id = OBJECT_ID(@t) AND is_nullable = 0 AND is_identity = 0", c))
                {
                    cmd.Parameters.AddWithValue("@t", "dbo." + table);
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                            if (!values.ContainsKey(r.GetString(0))) values[r.GetString(0)] = Empty(Convert.ToInt32(r.GetValue(1)));
                }
                // One fixed key order feeds both the column list and the @v0, @v1, … parameter
                // names, so each value lines up with its column by index.
                var names = values.Keys.ToList();
                // For Row("Journal", "Client", x, "Amount", 5) plus the filled-in columns, this
                // builds INSERT INTO dbo.[Journal] ([Client], [Amount], …) VALUES (@v0, @v1, …).
                using (var cmd = new SqlCommand("INSERT INTO dbo.[" + table + "] ([" + string.Join("], [", names) + "]) VALUES ("
                    + string.Join(", ", names.Select((n, i) => "@v" + i)) + ")", c))
                {
                    // A null value is sent as DBNull.Value, because a parameter given a plain null
                    // is sent without a value and the command fails.
                    for (int i = 0; i < names.Count; i++) cmd.Parameters.AddWithValue("@v" + i, values[names[i]] ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        static object Empty(int systemTypeId)
        {
            // Each listed id gets an empty value of the .NET type returned for it: an empty
            // string, today's date, a new Guid or an empty byte array. Any id not listed gets the
            // int 0.
            switch (systemTypeId)
            {
                case 35: case 99: case 167: case 175: case 231: case 239: return "";
                case 40: case 42: case 58: case 61: return DateTime.Today;
                // A new Guid on every call, so two rows filled in the same way never share a
                // value.
                case 36: return Guid.NewGuid();
                case 34: case 165: case 173: return new byte[0];
                default: return 0;
            }
        }

        /// <summary>Customer's text columns that its entity maps NOT NULL: LINQ to SQL can update no row that holds NULL in one.</summary>
        static readonly object[] CustomerTexts = { "Salesman", "", "BranchCode", "NA", "Bank", "", "AccountType", "", "AccountHolder", "", "BankAccountNumber", "",
            "Province", "", "City", "", "Suburb", "" };

        /// <summary>
        /// Creates a customer numbered C plus eight digits. The default e-mail uses the lower-cased
        /// number as its mailbox name, so no two customers share one. IdCoNo repeats the number so
        /// the by-ID lookups find the row, and PINQuestion starts at "0".
        /// </summary>
        static string NewCustomer(string surname = "Smith", string email = null, string cell = "0821234567")
        {
            string no = Number("C");
            Row("Customer", new object[] { "CustomerNumber", no, "CustomerName", surname, "Initial", "J", "EmailAddress", email ?? no.ToLowerInvariant() + "@example.com",
                "TelCellNumber", cell, "IdCoNo", no, "Notes", "", "LegalActionNotes", "", "PINQuestion", "0", "CreditLimit", 0.0 }.Concat(CustomerTexts).ToArray());
            return no;
        }

        /// <summary>
        /// Creates a supplier numbered S plus eight digits, with a fixed cell number, an e-mail
        /// derived from the number and the payment terms "INVOICE", which one ageing test later
        /// changes.
        /// </summary>
        static string NewSupplier(string name = "Acme Arms", string email = null)
        {
            string no = Number("S");
            Row("Supplier", "SupplierNumber", no, "SupplierName", name, "EmailAddress", email ?? no.ToLowerInvariant() + "@example.com",
                "CellNumber", "0831112222", "Notes", "", "PaymentTerms2", "INVOICE");
            return no;
        }

        /// <summary>
        /// Adds a journal row for a customer. Without a reference a unique one is made, so two
        /// journals never share a reference.
        /// </summary>
        static void Journal(string customer, double amount, DateTime date, string desc = "Invoice", string reference = null)
            => Row("Journal", "Client", customer, "Amount", amount, "JournalDate", date, "JournalDesc", desc, "Reference", reference ?? Unique("R"));

        static double Col(string column, string customer)
            => Convert.ToDouble(Scalar("SELECT " + column + " FROM Customer WHERE CustomerNumber = @p0", customer));

        /// <summary>
        /// One rptCustomerAgeing row holding the five bucket amounts, from current through 120
        /// days.
        /// </summary>
        static void AgeingRow(string customer, double current, double d30, double d60, double d90, double d120)
            => Row("rptCustomerAgeing", "CustomerNumber", customer, "Customer", "x", "Current", current, "30Days", d30, "60Days", d60, "90Days", d90, "120Days", d120);

        // ----- Customers -------------------------------------------------------------------

        [Fact]
        public void Customers_LookUpACustomer_ByNumberIdOrAddress()
        {
            string no = NewCustomer("Pillay", "k.pillay@example.com", "0845550002");
            // The flags, first name and company number are set by raw SQL so each getter below has
            // a known value to return.
            Scalar("UPDATE Customer SET CustomertFirstName = 'Kumar', CompanyRegNumber = '2001/1', Account = 1, AllowConsignment = 1, IsWholesale = 1, Salesman = 'ann' WHERE CustomerNumber = @p0", no);

            var c = Customers.GetCustomer(no);
            Assert.Equal("Pillay", c.CustomerName);
            // Number to internal ID and back to the customer: a round trip through two lookups.
            Assert.Equal(no, Customers.GetCustomerByID(Customers.GetCustID(no)).CustomerNumber);
            Assert.Equal(("Pillay", "Kumar", "k.pillay@example.com", "0845550002", no, "2001/1"),
                (Customers.GetCustName(no), Customers.GetCustFirstName(no), Customers.GetCustEmail(no), Customers.GetCustCELLNumber(no),
                 Customers.GetCustIDNumber(no), Customers.GetCustCompregNumber(no)));
            Assert.True(Customers.IsCustAccount(no) && Customers.IsCustConsignment(no) && Customers.IsCustWholesale(no));
            Assert.Equal("ann", Customers.GetCustDefaultSalesPerson(no));
            Assert.True(Customers.CheckIfCustomerExist(no) && Customers.CheckIfCustomerExisteMail("k.pillay@example.com"));
            // The by-ID getters take the ID number, which NewCustomer set equal to the customer
            // number, so passing the number finds the row.
            Assert.Equal((no, "0845550002", "k.pillay@example.com"),
                (Customers.GetCustomerNumberByID(no), Customers.GetCustomerCellNumberByID(no), Customers.GetCustomereMailByID(no)));
            Assert.Equal(no, Customers.GetCustomerNumberByeMail("k.pillay@example.com"));
            // An unknown number gives null from GetCustomer and false from the existence check.
            Assert.Null(Customers.GetCustomer(Number("C")));
            Assert.False(Customers.CheckIfCustomerExist(Number("C")));

            // A closed, uncancelled invoice from yesterday is the customer's last invoice. Its
            // salesman comes back upper-cased and its wholesale flag false, while a customer with
            // no invoice gives "None".
            Row("InvoiceHeader", "InvoiceNumber", Unique("I"), "CustomerNumber", no, "Cancelled", false, "TransactionClosed", true, "ClosedDate", DateTime.Now.AddDays(-1), "Salesman", "bob", "IsWholesale", false);
            Assert.Equal("BOB", Customers.GetLastInvoiceSalesPerson(no));
            Assert.False(Customers.GetLastInvoiceWholesale(no));
            Assert.Equal("None", Customers.GetLastInvoiceSalesPerson(Number("C")));
        }

        [Fact]
        public void Customers_PickLists()
        {
            string a = NewCustomer("Zulu"), b = NewCustomer("Adams");
            // The second customer keeps the "NA" branch code from CustomerTexts, so only the first
            // matches PTA.
            Scalar("UPDATE Customer SET BranchCode = 'PTA', Alert = 1, AlertMessage = 'COD only' WHERE CustomerNumber = @p0", a);
            Journal(a, 75, DateTime.Now.AddDays(-3));

            // The name in this list is the surname, a space, then the initial.
            Assert.Contains(Customers.GetCustListWithNames(), x => x.CustNumber == a && x.CustName == "Zulu J");
            Assert.Contains(Customers.GetCustListAll(), x => x.CustNo == b);
            // The results are cut down to these two customers so other rows in the shared table
            // cannot change the expected list. Adding a branch with no customers leaves the answer
            // the same.
            Assert.Equal(new[] { a }, Customers.GetCustListWithNamesByBranch(new[] { "PTA" }).Select(x => x.CustNumber).Where(n => n == a || n == b));
            Assert.Equal(new[] { a }, Customers.GetCustListWithNamesByBranch(new[] { "PTA", "JHB" }).Select(x => x.CustNumber).Where(n => n == a || n == b));
            // The alert entry carries the message and a balance of 75, the only journal amount.
            // The customer without Alert set is absent.
            var alert = Customers.GetAlertCustomers().Single(x => x.CustomerNumber == a);
            Assert.Equal(("COD only", 75.0), (alert.AlertMessage, alert.Balance));
            Assert.DoesNotContain(Customers.GetAlertCustomers(), x => x.CustomerNumber == b);
        }

        [Fact]
        public void Customers_BalancesAndStatementFigures_ComeFromTheJournal()
        {
            string no = NewCustomer();
            // The journals are 200 forty days ago, −80 twenty days ago (a payment with a receipt
            // reference) and a 15 LBBonus ten days ago.
            Journal(no, 200, DateTime.Now.AddDays(-40), "Invoice");
            Journal(no, -80, DateTime.Now.AddDays(-20), "Payment", "RC1001");
            Journal(no, 15, DateTime.Now.AddDays(-10), "LBBonus");
            // IntAmount is set to twice Amount so the consolidated balance can be told apart from
            // the plain one: 270 against 135.
            Scalar("UPDATE Journal SET IntAmount = Amount * 2 WHERE Client = @p0", no);

            // 200 − 80 + 15 = 135.
            Assert.Equal(135, Customers.GetCurrentBalance(no));
            Assert.Equal(270, Customers.GetCurrentBalanceCons(no));
            // Thirty days back, only the 200 entry is older than the date.
            Assert.Equal(200, Customers.GetBalanceBFByDate(no, DateTime.Now.AddDays(-30), false));
            // With the flag true the test expects 120 = 200 − 80, leaving out the 15 LBBonus
            // entry.
            Assert.Equal(120, Customers.GetBalanceBFByDate(no, DateTime.Now, true));
            // Fifteen days back, the 200 and −80 entries count; the ten-day-old 15 entry is later
            // than the date, giving 120.
            Assert.Equal(120, Customers.GetCustBalanceBF(no, DateTime.Now.AddDays(-15)));
            // Only the payment row has a receipt number.
            Assert.Equal(new[] { "RC1001" }, Customers.GetCustomerReceiptNumbers(no).Select(r => r.ReceiptNumber));
            // All three entries since fifty days back, in date order.
            Assert.Equal(new[] { 200.0, -80, 15 }, Customers.GetCustJournals(no, DateTime.Now.AddDays(-50)).Select(j => j.Amount));
            // A customer with no journals has a balance of 0.
            Assert.Equal(0, Customers.GetCurrentBalance(Number("C")));
        }

        [Fact]
        public void Customers_AgeingRecalculation_ForOne_ForAllFromTheReport_AndWithoutJournals()
        {
            string one = NewCustomer();
            // 100 ten days old, 50 forty-five days old, 40 two hundred days old, and a −30 payment
            // five days ago.
            Journal(one, 100, DateTime.Now.AddDays(-10));
            Journal(one, 50, DateTime.Now.AddDays(-45));
            Journal(one, 40, DateTime.Now.AddDays(-200));
            Journal(one, -30, DateTime.Now.AddDays(-5));
            // Ageing04 is set to 999 first, to show the recalculation overwrites stale buckets
            // rather than adding to them.
            Scalar("UPDATE Customer SET Ageing04 = 999 WHERE CustomerNumber = @p0", one);
            Customers.UpdateCustomerAgeing(one);
            // Expected buckets are 70, 50, 0, 0, 40: the −30 leaves 70 in the current bucket, the
            // 45-day amount lands in the second and the 200-day amount in the oldest.
            Assert.Equal(new[] { 70.0, 50, 0, 0, 40 }, new[] { "Ageing01", "Ageing02", "Ageing03", "Ageing04", "Ageing05" }.Select(c => Col(c, one)));

            string all = NewCustomer(), noJournals = NewCustomer();
            AgeingRow(all, 10.004, 20, 30, 40, 50);
            AgeingRow(noJournals, 1, 2, 3, 4, 5);
            // Without an argument, every customer's buckets are copied from rptCustomerAgeing.
            // 10.004 comes back as 10, so the copy is rounded.
            Customers.UpdateCustomerAgeing();
            Assert.Equal(new[] { 10.0, 20, 30, 40, 50 }, new[] { "Ageing01", "Ageing02", "Ageing03", "Ageing04", "Ageing05" }.Select(c => Col(c, all)));

            // The report row is changed after the bulk copy, so the single-customer call can be
            // seen reading it again: Ageing01 becomes 7.
            Scalar("UPDATE rptCustomerAgeing SET [Current] = 7 WHERE CustomerNumber = @p0", noJournals);
            Customers.UpdateCustomerAgeingNoJournals(noJournals);
            Assert.Equal(new[] { 7.0, 2, 3, 4, 5 }, new[] { "Ageing01", "Ageing02", "Ageing03", "Ageing04", "Ageing05" }.Select(c => Col(c, noJournals)));
        }

        [Fact]
        public void Customers_RunningSalesAndBalanceStatistics_AddUpAndReset()
        {
            string no = NewCustomer();
            // Within the financial year whichever Parameters row there is (none: the year starts today).
            Customers.UpdateCustBalanceSales(no, 150, DateTime.Now.AddDays(45));
            // A sale of 150 and then −50. The test expects the sales figures to total 150 and the
            // balances 100, so the negative amount lowers the balance but not the sales.
            Customers.UpdateCustBalanceSales(no, -50, DateTime.Now.AddDays(45));
            var stats = Customers.GetCustFinStats(no);
            // Twelve statistics rows are expected for the customer.
            Assert.Equal(12, stats.Count);
            Assert.Equal((150.0, 100.0), (stats.Sum(s => s.SalesThis + s.SalesLast), stats.Sum(s => s.BalanceThis + s.BalanceLast)));

            // The reset zeroes both sales and balances in every row.
            Customers.ResetCustStats(no);
            Assert.All(Customers.GetCustFinStats(no), s => Assert.Equal(0, s.SalesThis + s.SalesLast + s.BalanceThis + s.BalanceLast));
        }

        [Fact]
        public void Customers_CreditBalanceIsTheUnusedPartOfTheLimit()
        {
            string no = NewCustomer();
            Journal(no, 300, DateTime.Now.AddDays(-2));
            // A limit of 1000 with 300 owed leaves 700 of credit.
            Customers.CalculateCustCreditBalance(no, 1000);
            Assert.Equal((1000.0, 700.0), (Customers.GetCustCreditLimit(no), Customers.GetCustCreditBalance(no)));
            Journal(no, 900, DateTime.Now.AddDays(-1));
            // A further 900 makes 1200 owed, which is over the limit. The credit balance is
            // expected to be 0, not −200.
            Customers.CalculateCustCreditBalance(no, 1000);
            Assert.Equal(0, Customers.GetCustCreditBalance(no));
            // The arguments are the balance and then the limit, here 50 and 60.
            Customers.UpdateCustCreditBalance(no, 50, 60);
            Assert.Equal((60.0, 50.0), (Customers.GetCustCreditLimit(no), Customers.GetCustCreditBalance(no)));
            // A new customer with no journals gets the whole limit as credit.
            string fresh = NewCustomer();
            Customers.CalculateCustCreditBalance(fresh, 500);
            Assert.Equal((500.0, 500.0), (Customers.GetCustCreditLimit(fresh), Customers.GetCustCreditBalance(fresh)));
        }

        [Fact]
        public void Customers_LoyaltyCard_RegisterCardAndCommunity()
        {
            string no = NewCustomer();
            // A new customer has no card, and an unknown number answers false rather than
            // throwing.
            Assert.False(Customers.CustomerHasLoyaltyCard(no));
            Assert.False(Customers.CustomerHasLoyaltyCard(Unique("C")));
            Customers.UpdateCustLoyaltyCardNumber(no, "6007001234");
            Customers.UpdateCustLoyaltyRegistered(no);
            // The community is set directly in SignPIN. The read-back below is trimmed, so padding
            // in the stored value does not matter.
            Scalar("UPDATE Customer SET SignPIN = 'FNB' WHERE CustomerNumber = @p0", no);
            Assert.True(Customers.CustomerHasLoyaltyCard(no));
            Assert.Equal(("6007001234", "FNB", true), (Customers.GetLoyaltyCardNumber(no), Customers.GetLoyaltyCommunity(no).Trim(), Customers.LoyaltyCustomerRegistered(no)));

            string unset = NewCustomer();
            // PINQuestion is set to NULL; after the cleanup pass the card number reads "0".
            Scalar("UPDATE Customer SET PINQuestion = NULL WHERE CustomerNumber = @p0", unset);
            Customers.CleanupCustLoyaltyCardNumber();
            Assert.Equal("0", Customers.GetLoyaltyCardNumber(unset));

            string inv = Unique("I");
            // An invoice for this customer with PaymentType "Account" counts as a loyalty account
            // invoice.
            Row("InvoiceHeader", "InvoiceNumber", inv, "CustomerNumber", no, "PaymentType", "Account");
            Assert.True(Customers.IsLoyaltyInvoiceAccount(no, inv));
        }

        [Fact]
        public void Customers_FlagsAndNotes()
        {
            string no = NewCustomer();
            // UpdateCustNotes appends without adding a separator, so the trailing space in the
            // first note is what keeps the words apart.
            Customers.UpdateCustNotes(no, "Prefers e-mail. ");
            Customers.UpdateCustNotes(no, "Pays late.");
            Assert.Equal("Prefers e-mail. Pays late.", Customers.GetCustNotes(no));
            Customers.UpdateCustAlert(no, true);
            Customers.UpdateCustAccount(no, true);
            Customers.UpdateCustOnHold(no, true);
            // Alert and Hold have no getter used here, so they are read with raw SQL. Hold is then
            // cleared to show the flag can be set both ways.
            Assert.Equal((true, true, true), ((bool)Scalar("SELECT Alert FROM Customer WHERE CustomerNumber = @p0", no),
                Customers.IsCustAccount(no), (bool)Scalar("SELECT Hold FROM Customer WHERE CustomerNumber = @p0", no)));
            Customers.UpdateCustOnHold(no, false);
            Assert.False((bool)Scalar("SELECT Hold FROM Customer WHERE CustomerNumber = @p0", no));
        }

        [Fact]
        public void Customers_WalkInCustomerBecomesARealCustomer_WithItsDocuments()
        {
            // The ID number is a fixed stem plus a unique suffix, so no customer holds it before
            // the test starts.
            string reference = Unique("WALK"), idNo = Unique("8001015009"), quote = Unique("Q"), invoice = Unique("I");
            // The walk-in is first stored only as a temporary customer, found again by its
            // reference.
            Customers.InsertTempCustomers(reference, "walk@in.example", idNo, "Mahlangu", "Sipho", "0720000000", DateTime.Today);
            Assert.Contains(Customers.GetTempCustRef(), r => r.RefComp == reference);
            // The temporary row's ID is read by its reference and used as the key for every step
            // that follows.
            int temp = Convert.ToInt32(Scalar("SELECT ID FROM TemporaryCustomer WHERE ReferenceComp = @p0", reference));
            Assert.False(Customers.CheckIfTempCustIsCustomer(temp));
            Assert.False(Customers.CheckIfCustomerExist(idNo));

            // A quote, an invoice and a journal of 99 are booked to the CASH account; the journal
            // is tied to the invoice through RefInv.
            Row("QuoteHeader", "QuoteNumber", quote, "CustomerNumber", "CASH");
            Row("InvoiceHeader", "InvoiceNumber", invoice, "CustomerNumber", "CASH");
            Journal("CASH", 99, DateTime.Now, "Invoice", invoice);
            Scalar("UPDATE Journal SET RefInv = @p0 WHERE Reference = @p0", invoice);
            // Both documents are recorded against the temporary customer, each with its
            // transaction type.
            Customers.InsertTempCustTransaction(temp, "Mahlangu", "Sipho", quote, idNo, Customers.TempTransactionType.QUOTATION);
            Customers.InsertTempCustTransaction(temp, "Mahlangu", "Sipho", invoice, idNo, Customers.TempTransactionType.INVOICE);
            Assert.Equal(new[] { "INVOICE", "QUOTATION" }, Customers.GetTempCustTransactions(temp).Select(t => t.TransType).OrderBy(t => t));
            Assert.True(Customers.CheckIfTransactionsOnTempCust(temp));

            string no = Number("C");
            // Next, the real customer is created with the walk-in's ID number and the temporary
            // row is pointed at it. The quote, invoice, payments and journal are then moved from
            // CASH to the new number.
            Customers.InsertNewCust("Sipho", "0720000000", "walk@in.example", "S", idNo, "1 Main Rd", "", no, "", "", "0001", "Mahlangu");
            Customers.UpdateTempCustCustNo(temp, no);
            Customers.UpdateTempCustQuotes(no, "Mahlangu", "1 Main Rd", "", "", "", "0001", quote);
            Customers.UpdateTempCustInvoice(no, "Mahlangu", "1 Main Rd", "", "", "", "0001", invoice);
            Customers.UpdateTempCustPaymAndJrnl(no, invoice);

            // After the move, the temporary customer reports as a customer, the ID number finds
            // the new number, both documents name it, and the 99 journal makes up its balance.
            Assert.True(Customers.CheckIfTempCustIsCustomer(temp));
            Assert.Equal(no, Customers.GetCustomerNumberByID(idNo));
            Assert.False(Customers.CustomerHasLoyaltyCard(no));
            Assert.Equal(no, CustomerCommDL.GetCustNumFromQuotation(quote));
            Assert.Equal(no, CustomerCommDL.GetCustNumFromInvoice(invoice));
            Assert.Equal(99, Customers.GetCurrentBalance(no));
            Customers.UpdateCustNotes(no, "Walk-in");
            Assert.Equal("Walk-in", Customers.GetCustNotes(no));
        }

        [Fact]
        public void Customers_RemoveDuplicateCustomers_KeepsTheFirstRowOfEachNumber()
        {
            string no = NewCustomer("First");
            // Two more rows with the same number; the test relies on the table accepting a
            // repeated CustomerNumber.
            Row("Customer", new object[] { "CustomerNumber", no, "CustomerName", "Second" }.Concat(CustomerTexts).ToArray());
            Row("Customer", new object[] { "CustomerNumber", no, "CustomerName", "Third" }.Concat(CustomerTexts).ToArray());
            // Afterwards one row remains, and it is the one inserted first.
            Customers.RemoveDuplicateCustomers();
            Assert.Equal("First", Scalar("SELECT CustomerName FROM Customer WHERE CustomerNumber = @p0", no));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Customer WHERE CustomerNumber = @p0", no)));
        }

        [Fact]
        public void Customers_AgeingReportRows()
        {
            string owing = NewCustomer(), settled = NewCustomer(), cash = NewCustomer();
            // Parameters is updated in place if it has a row, otherwise one is inserted. Either
            // way this test's customer becomes the cash account.
            Scalar("IF EXISTS (SELECT 1 FROM Parameters) UPDATE Parameters SET CashCustAccount = @p0 ELSE INSERT INTO Parameters (CashCustAccount) VALUES (@p0)", cash);
            Row("rptCustomerAgeingSub2", "CustomerNumber", cash, "SumOfCurrent", 50.0, "SumOfPayments", 0.0, "SumOf120Days", 0.0, "SumOf90Days", 0.0, "SumOf60Days", 0.0, "SumOf30Days", 0.0);
            AgeingRow(owing, 5, 0, 0, 0, 100);
            // The settled customer's ageing row totals only 0.5.
            AgeingRow(settled, 0, 0, 0, 0, 0.5);
            // In the sub-report rows, the owing customer nets 5 + 100 − 20 = 85 and the settled
            // one 20 − 20 = 0.
            Row("rptCustomerAgeingSub2", "CustomerNumber", owing, "SumOfCurrent", 5.0, "SumOf120Days", 100.0, "SumOfPayments", -20.0, "SumOf90Days", 0.0, "SumOf60Days", 0.0, "SumOf30Days", 0.0);
            Row("rptCustomerAgeingSub2", "CustomerNumber", settled, "SumOfCurrent", 20.0, "SumOfPayments", -20.0, "SumOf120Days", 0.0, "SumOf90Days", 0.0, "SumOf60Days", 0.0, "SumOf30Days", 0.0);

            var report = Customers.GetCustAgeingAll();
            // The full report keeps the owing customer and leaves out the one whose ageing totals
            // 0.5.
            Assert.Contains(report, r => r.CustomerNumber == owing);
            Assert.DoesNotContain(report, r => r.CustomerNumber == settled);
            Assert.Equal(100, Customers.GetCustAgeing(owing)._120Days);
            // An unknown customer has no ageing row, so the result is null.
            Assert.Null(Customers.GetCustAgeing(Number("C")));
            var sub2 = Customers.GetCustAgeingAllSub2();
            Assert.Contains(sub2, r => r.CustomerNumber == owing);
            // The second sub-report drops both the customer that nets to zero and the cash account
            // named in Parameters.
            Assert.DoesNotContain(sub2, r => r.CustomerNumber == settled || r.CustomerNumber == cash);
        }

        // ----- SupplierLINQ ------------------------------------------------------------------

        [Fact]
        public void SupplierLINQ_LookUpsAndLists()
        {
            string no = NewSupplier("zeta traders"), gone = NewSupplier("Gone Ltd");
            // The dealer licence and currency are set to NULL so the header's defaults show: "NA"
            // and "R". The second supplier is marked deleted.
            Scalar("UPDATE Supplier SET Address1 = '5 Dock St', FARLicense = NULL, SCurrency = NULL, IsBranch = 1 WHERE SupplierNumber = @p0", no);
            SupplierCommDL.UpdateSupplierDeleted(gone, 1);

            var head = SupplierLINQ.GetSupplierHeaderInfo(no);
            Assert.Equal(("5 Dock St", "NA", "R"), (head.Address1, head.DealerCode, head.Currency));
            Assert.Equal("R", SupplierLINQ.GetSupplier(no).SCurrency);
            int id = SupplierLINQ.GetSuppID(no);
            // Both classes resolve the same internal ID for the number.
            Assert.Equal(id, SupplierCommDL.GetSupplierID(no));
            // A currency update by ID shows in the header read by ID.
            SupplierLINQ.UpdateSupplierCurrencyByID(id, "USD");
            Assert.Equal("USD", SupplierLINQ.GetSupplierHeaderInfoByID(id).Currency);
            Assert.True(SupplierLINQ.IsSupplierBranchSupplier(no));
            Assert.False(SupplierCommDL.IsSupplierInternational(no));

            var all = SupplierLINQ.GetSupplierListALL();
            // The full list gives names upper-cased and leaves out deleted suppliers.
            Assert.Contains(all, s => s.SupplierNumber == no && s.Name == "ZETA TRADERS");
            Assert.DoesNotContain(all, s => s.SupplierNumber == gone);
            Assert.Contains(SupplierLINQ.GetSupplierListNonStock(), s => s.SupplierNumber == no);

            string grv = Unique("G");
            Row("GRVHeader", "GRVNumber", grv, "SupplierNumber", no, "SupplierName", "zeta traders");
            // Renaming the supplier also rewrites the name on its GRV headers.
            SupplierLINQ.UpdateSupplierNameAndAddress(no, "Zeta Traders (Pty)", "7 Quay", "", "", "", "8001");
            Assert.Equal("Zeta Traders (Pty)", Scalar("SELECT SupplierName FROM GRVHeader WHERE GRVNumber = @p0", grv));
        }

        [Fact]
        public void SupplierLINQ_JournalsBalanceAndAgeing()
        {
            string no = NewSupplier();
            // Invoices of −500 ten days ago and −200 seventy days ago, then a +150 payment two
            // days ago. The last argument follows the running total: 500, 700, 550.
            SupplierLINQ.InsertSupplierJournal(no, "Invoice", "INV1", -500, "INV1", DateTime.Now.AddDays(-10), false, "", "INV", 500);
            SupplierLINQ.InsertSupplierJournal(no, "Invoice", "INV2", -200, "INV2", DateTime.Now.AddDays(-70), false, "", "INV", 700);
            SupplierLINQ.InsertSupplierJournal(no, "Payment", "PAY1", 150, "", DateTime.Now.AddDays(-2), false, "", "PAY", 550);

            Assert.Equal(new[] { "INV1", "INV2", "PAY1" }, SupplierLINQ.GetSupplierJournals(no).Select(j => j.Reference).OrderBy(r => r));
            // Five days back both invoices count (−700); today the payment counts too (−550); a
            // hundred days back nothing does (0).
            Assert.Equal(-700, SupplierLINQ.GetSupplierBalanceBFByDate(no, DateTime.Now.AddDays(-5)));
            Assert.Equal(-550, SupplierLINQ.GetSupplierBalanceBFByDate(no, DateTime.Now));
            Assert.Equal(0, SupplierLINQ.GetSupplierBalanceBFByDate(no, DateTime.Now.AddDays(-100)));

            // Refreshed at today, the buckets hold 700 − 150 = 550, and nothing is old enough for
            // the fifth.
            SupplierLINQ.RefreshSupplierAgeingAtDate(no, DateTime.Now);
            var ageing = new[] { "Ageing01", "Ageing02", "Ageing03", "Ageing04", "Ageing05" }
                .Select(c => Convert.ToDouble(Scalar("SELECT " + c + " FROM Supplier WHERE SupplierNumber = @p0", no))).ToArray();
            Assert.Equal(550, ageing.Sum());
            Assert.Equal(0, ageing[4]);

            // An unset date is outside SQL Server's datetime range: the journal is not written and
            // the refresh stops after its reset, and the caller hears of both.
            Assert.Throws<System.Data.SqlTypes.SqlTypeException>(() => SupplierLINQ.InsertSupplierJournal(no, "Invoice", "INV3", -50, "INV3", default(DateTime), false, "", "INV", 600));
            Assert.Throws<System.Data.SqlTypes.SqlTypeException>(() => SupplierLINQ.RefreshSupplierAgeingAtDate(no, default(DateTime)));
            // So are a payable or invoice re-date with an unset date, and ageing or balance changes for a supplier with no row.
            DateTime d = DateTime.Today;
            // Every argument except the seventh is fixed, so the good call and the failing call
            // differ only in that date.
            Action<DateTime> payable = at => SupplierLINQ.InsertAccPayable(no, "", d, Unique("G"), d, "INV1", at, 10, 0, 10, d, d, d, "", false, false, false, 0, 10m, false, 0m, 0m, false, 0, 1, 0, 0, false);
            // The call with today's date succeeds first, which shows the other arguments are
            // acceptable.
            payable(d);
            Assert.Throws<System.Data.SqlTypes.SqlTypeException>(() => payable(default(DateTime)));
            Assert.Throws<System.Data.SqlTypes.SqlTypeException>(() => SupplierLINQ.UpdateAccPayableSuppInvDate(no, "INV1", default(DateTime)));
            Assert.Throws<System.Data.SqlTypes.SqlTypeException>(() => SupplierLINQ.UpdateSuppJournalSuppInvDate(no, "INV1", default(DateTime)));
            Assert.ThrowsAny<Exception>(() => SupplierLINQ.UpdateSupplierAgeing(Unique("S"), 10, "+", DateTime.Now));
            Assert.ThrowsAny<Exception>(() => SupplierLINQ.UpdateSupplierAgeingPeriod(Unique("S"), 10, "+", 0));
            Assert.ThrowsAny<Exception>(() => SupplierLINQ.UpdateSupplierBalancePurchases(Unique("S"), -10, DateTime.Now));
            // An invoice over a year old is in the oldest bucket, on invoice and on statement terms.
            Assert.Equal(4, SupplierLINQ.GetSupplierAgeingPeriodDays(no, DateTime.Now.AddMonths(-14)));
            // The payment terms are switched by raw SQL from the INVOICE value NewSupplier set.
            Scalar("UPDATE Supplier SET PaymentTerms2 = 'STATEMENT' WHERE SupplierNumber = @p0", no);
            Assert.Equal(4, SupplierLINQ.GetSupplierAgeingPeriodDays(no, DateTime.Now.AddMonths(-14)));
        }

        [Fact]
        public void SupplierLINQ_OutstandingOrdersAndItemsSupplied()
        {
            string no = NewSupplier(), open = Unique("PO"), cancelled = Unique("PO"), part = Unique("P"), early = Unique("P");
            // One open order and one cancelled order for the same supplier.
            Row("OrderHeader", "OrderNumber", open, "SupplierNumber", no, "OrderDate", DateTime.Today);
            Row("OrderHeader", "OrderNumber", cancelled, "SupplierNumber", no, "OrderDate", DateTime.Today, "Cancelled", true);
            // For part, 10 were ordered and 4 received, so it is still outstanding. For early, all
            // 5 were received. The cancelled order's line is ignored.
            Row("OrderLine", "OrderNumber", open, "PartNumber", part, "Quantity", 10.0, "GRVQty", 4.0);
            Row("OrderLine", "OrderNumber", open, "PartNumber", early, "Quantity", 5.0, "GRVQty", 5.0);
            Row("OrderLine", "OrderNumber", cancelled, "PartNumber", part, "Quantity", 3.0, "GRVQty", 0.0);
            // Only the part line is outstanding. GRVQty reports the 4 received, not the 6 still
            // due.
            var line = Assert.Single(SupplierLINQ.GetSupplierOutstandingOrders(no));
            Assert.Equal((open, part), (line.OrderNumber, line.PartNumber));
            Assert.Equal(4, line.GRVQty);

            string grv = Unique("G"), old = Unique("G");
            Row("Inventory", "PartNumber", part);
            Row("Inventory", "PartNumber", early);
            // The part's GRV is dated today, the early item's thirty days ago.
            Row("GRVHeader", "GRVNumber", grv, "SupplierNumber", no, "DeliveryDate", DateTime.Today);
            Row("GRVLine", "GRVNumber", grv, "PartNumber", part);
            Row("GRVHeader", "GRVNumber", old, "SupplierNumber", no, "DeliveryDate", DateTime.Today.AddDays(-30));
            Row("GRVLine", "GRVNumber", old, "PartNumber", early);
            // With yesterday as the cutoff, only today's GRV counts: its item gets the supplier
            // and the older item does not.
            SupplierLINQ.UpdateInventorySupplierItems(no, DateTime.Today.AddDays(-1));
            Assert.Equal(no, Scalar("SELECT Supplier FROM Inventory WHERE PartNumber = @p0", part));
            Assert.NotEqual(no, Scalar("SELECT Supplier FROM Inventory WHERE PartNumber = @p0", early));
        }

        // ----- CustomerCommDL ----------------------------------------------------------------

        [Fact]
        public void CustomerCommDL_ReadsTheContactAndCreditDetailsForMessaging()
        {
            string no = NewCustomer("Dlamini", "t.dlamini@example.com", "0825550001");
            // Credit, enforcement and two ageing buckets are set directly so the messaging reads
            // have known values.
            Scalar("UPDATE Customer SET CreditLimit = 500, CreditBalance = 120.5, EnforceCreditLimit = 1, Ageing01 = 10, Ageing03 = 5 WHERE CustomerNumber = @p0", no);

            Assert.Equal("t.dlamini@example.com", CustomerCommDL.GetCustEMail(no));
            Assert.Equal("0825550001", CustomerCommDL.GetCustCell(no));
            // This name reads initial, a space, then surname, the reverse of the customer pick
            // list.
            Assert.Equal("J Dlamini", CustomerCommDL.GetCustName(no));
            Assert.Equal(500, CustomerCommDL.GetCustCreditLimit(no));
            Assert.Equal(120.5, CustomerCommDL.GetCustCreditBalance(no));
            // 10 + 5 from the two buckets set above gives 15.
            Assert.Equal(15, CustomerCommDL.GetCustAgeing(no));
            Assert.True(CustomerCommDL.GetCustEnforceCreditLimit(no));
            // An unknown customer's e-mail is an empty string, not null.
            Assert.Equal("", CustomerCommDL.GetCustEMail(Unique("X")));
        }

        [Fact]
        public void CustomerCommDL_NotesAppendOrReplace_LegalActionFieldsAndCreditBalanceAreWritten()
        {
            string no = NewCustomer();
            // Update appends, with the caller supplying the space, while Replace overwrites. Legal
            // notes follow the same pair of calls.
            CustomerCommDL.UpdateCustNotes(no, "Called.");
            CustomerCommDL.UpdateCustNotes(no, " Paid.");
            Assert.Equal("Called. Paid.", CustomerCommDL.GetCustNotes(no));
            CustomerCommDL.ReplaceCustNotes(no, "Fresh");
            Assert.Equal("Fresh", CustomerCommDL.GetCustNotes(no));

            CustomerCommDL.UpdateCustLegalNotes(no, "Letter 1.");
            CustomerCommDL.UpdateCustLegalNotes(no, " Letter 2.");
            Assert.Equal("Letter 1. Letter 2.", CustomerCommDL.GetCustLegalNotes(no));
            CustomerCommDL.ReplaceCustLegalNotes(no, "Settled");
            Assert.Equal("Settled", CustomerCommDL.GetCustLegalNotes(no));

            // The flag, amount and status are written by separate calls. The flag is read back
            // through the library, the other two by raw SQL.
            CustomerCommDL.UpdateLegalActionTaken(no, 1);
            CustomerCommDL.UpdateLegalActionAmount(no, 950.25);
            CustomerCommDL.UpdateLegalActionStatus(no, "SUMMONS");
            Assert.True(CustomerCommDL.GetCustLegalAction(no));
            Assert.Equal(950.25, Convert.ToDouble(Scalar("SELECT LegalActionAmount FROM Customer WHERE CustomerNumber = @p0", no)));
            Assert.Equal("SUMMONS", Scalar("SELECT LegalActionStatus FROM Customer WHERE CustomerNumber = @p0", no));

            // The balance comes first, then the limit.
            CustomerCommDL.UpdateCustCreditBalance(no, 300, 1000);
            Assert.Equal(300, CustomerCommDL.GetCustCreditBalance(no));
            Assert.Equal(1000, CustomerCommDL.GetCustCreditLimit(no));
        }

        [Fact]
        public void CustomerCommDL_QueuesAMessageWithItsAttachments_AndClsMessagesReadsItBack()
        {
            string no = NewCustomer();
            string key = Guid.NewGuid().ToString();
            // Queued with the SMS flag 1 and e-mail 0. The key lets GetCustCommID find the new row
            // again.
            CustomerCommDL.CustomerCommInsert(no, "0821234567", "x@example.com", 1, 0, "Statement", "Your statement", "anna", "stmt.pdf", key);
            int id = CustomerCommDL.GetCustCommID(no, key);
            Assert.True(id > 0);
            var doc = Guid.NewGuid();
            CustomerCommDL.CustomerCommDocsInsert(doc, id, "stmt.pdf", "Statement");

            // The row is queued with Type "SEND" and TypeSMS true, and the document row points
            // back to it by CommID.
            Assert.Equal("SEND", Scalar("SELECT Type FROM CustomerCommunication WHERE ID = @p0", id));
            Assert.Equal(true, Scalar("SELECT TypeSMS FROM CustomerCommunication WHERE ID = @p0", id));
            Assert.Equal(id, Convert.ToInt32(Scalar("SELECT CommID FROM CustomerCommDocs WHERE DocID = @p0", doc)));
            // clsMessages reads the same row by its ID.
            var sms = clsMessages.GetCustommerCommunicationByID(id);
            Assert.Equal("0821234567", sms.CellNumber);
            Assert.Equal("Your statement", sms.Message);

            // A second SMS for the customer makes two rows. An ID of −1 returns null.
            Assert.True(clsMessages.InsertCustomerSMS(no, "0827654321", "Collect your order", "bob"));
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM CustomerCommunication WHERE CustomerNumber = @p0", no)));
            Assert.Null(clsMessages.GetCustommerCommunicationByID(-1));
        }

        [Fact]
        public void ClsMessages_AUsersMessagesByClass()
        {
            // A random user ID of at least 100000 keeps this user's rows apart. The row for user +
            // 1 must not appear.
            int user = new Random().Next(100000, int.MaxValue);
            Row("UserMessage", "UserID", user, "MessageID", 2, "MessageClass", "Stock");
            Row("UserMessage", "UserID", user, "MessageID", 1, "MessageClass", "Accounts");
            Row("UserMessage", "UserID", user + 1, "MessageID", 3, "MessageClass", "Accounts");
            // Returned in MessageID order, although message 2 was inserted first.
            Assert.Equal(new[] { 1, 2 }, clsMessages.GetUserMessages(user).Select(m => m.MessageID));
            // An unknown user gives an empty list, not null.
            Assert.Empty(clsMessages.GetUserMessages(-5));
        }

        [Fact]
        public void CustomerCommDL_FindsTheCustomerOfADocument()
        {
            string no = NewCustomer();
            // One unique suffix, with a different letter for each document type.
            string n = Unique("");
            Row("InvoiceHeader", "InvoiceNumber", "I" + n, "CustomerNumber", no);
            Row("JobCard", "JobNumber", "J" + n, "CustomerNumber", no);
            Row("CreditNoteHeader", "CreditNoteNumber", "N" + n, "CustomerNumber", no);
            Row("QuoteHeader", "QuoteNumber", "Q" + n, "CustomerNumber", no);
            Row("LegalyArmed", "CaseNumber", "L" + n, "CustomerNumber", no);

            Assert.Equal(no, CustomerCommDL.GetCustNumFromInvoice("I" + n));
            Assert.Equal(no, CustomerCommDL.GetCustNumFromJobCard("J" + n));
            Assert.Equal(no, CustomerCommDL.GetCustNumFromCreditNote("N" + n));
            Assert.Equal(no, CustomerCommDL.GetCustNumFromQuotation("Q" + n));
            Assert.Equal(no, CustomerCommDL.GetCustNumFromLegalyArmed("L" + n));
            // An invoice that does not exist gives "0".
            Assert.Equal("0", CustomerCommDL.GetCustNumFromInvoice("I" + Unique("")));
        }

        [Fact]
        public void CustomerCommDL_ActivityDecidesIsActive_AndOnlyAnUnusedCustomerMayBeDeleted()
        {
            string busy = NewCustomer(), idle = NewCustomer();
            // The busy customer has an invoice 20 days old; the idle one has only a job card 800
            // days old.
            Row("InvoiceHeader", "InvoiceNumber", Unique("I"), "CustomerNumber", busy, "InvoiceDate", DateTime.Now.AddDays(-20));
            Row("JobCard", "JobNumber", Unique("J"), "CustomerNumber", idle, "DateTime", DateTime.Now.AddDays(-800));

            // Recalculated from activity: a recent invoice makes the customer active, an old job
            // card alone makes it inactive.
            CustomerCommDL.UpdateCustIsActiveJobC(busy);
            CustomerCommDL.UpdateCustIsActiveJobC(idle);
            Assert.Equal(true, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", busy));
            Assert.Equal(false, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", idle));
            // UpdateCustIsActive sets the flag true regardless of activity, and
            // UpdateCustIsActiveB sets it to the value passed.
            CustomerCommDL.UpdateCustIsActive(idle);
            Assert.Equal(true, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", idle));
            CustomerCommDL.UpdateCustIsActiveB(idle, 0);
            Assert.Equal(false, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", idle));

            string unused = NewCustomer();
            // Any document, even the old job card, blocks deletion; only the customer with none
            // can be deleted.
            Assert.False(CustomerCommDL.CanDeleteCust(busy));
            Assert.False(CustomerCommDL.CanDeleteCust(idle));
            Assert.True(CustomerCommDL.CanDeleteCust(unused));
            CustomerCommDL.DeleteFromCustomer(unused);
            Assert.Null(Scalar("SELECT CustomerNumber FROM Customer WHERE CustomerNumber = @p0", unused));
        }

        // ----- SupplierCommDL, SupplierLINQ ----------------------------------------------------

        [Fact]
        public void SupplierCommDL_ContactNotesAndAQueuedMessage()
        {
            string no = NewSupplier(email: "orders@acme.example");
            // The cell number is NewSupplier's default.
            Assert.Equal("0831112222", SupplierCommDL.GetSupplierCell(no));
            Assert.Equal("orders@acme.example", SupplierCommDL.GetSupplierEMail(no));
            SupplierCommDL.UpdateSupplierNotes(no, "Late.");
            SupplierCommDL.UpdateSupplierNotes(no, " Again.");
            Assert.Equal("Late. Again.", SupplierCommDL.GetSupplierNotes(no));
            // Both classes read the same supplier notes.
            Assert.Equal("Late. Again.", CustomerCommDL.GetSupplierNotes(no));
            // A null note is refused, and the server's error reaches the caller as a SqlException.
            Assert.Throws<SqlException>(() => SupplierCommDL.UpdateSupplierNotes(no, null));

            string key = Guid.NewGuid().ToString("N");
            // Queued with SMS 0 and e-mail 1, then found again by supplier and key.
            SupplierCommDL.SupplierCommInsert(no, "0831112222", "orders@acme.example", 0, 1, "Order", "Please deliver", "anna", "po.pdf", key);
            int id = SupplierCommDL.GetSuppCommID(no, key);
            Assert.True(id > 0);
            SupplierCommDL.SupplierCommDocsInsert(Guid.NewGuid(), id, "po.pdf", "Order");
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM SupplierCommDocs WHERE CommID = @p0", id)));
            Assert.Equal("Please deliver", clsMessages.GetSupplierCommunicationByID(id).Message);

            SupplierCommDL.UpdateSupplierDeleted(no, 1);
            Assert.Equal(true, Scalar("SELECT Deleted FROM Supplier WHERE SupplierNumber = @p0", no));
        }

        // ----- customer groups -------------------------------------------------------------

        [Fact]
        public void CustomerGroupSchema_MakesItsTablesOnce_AndMembershipFollowsARenumberedCustomer()
        {
            // Ensure is called twice to show the second call finds the tables in place and does
            // not fail.
            CustomerGroupSchema.Ensure();
            CustomerGroupSchema.Ensure();
            // Plain unique strings; the test creates no Customer rows for these numbers.
            string a = Unique("C"), b = Unique("C"), taken = Unique("C");
            Scalar("INSERT INTO CustomerGroup (GroupName, MainCustomerNumber) VALUES (@p0, @p1)", Unique("G"), a);
            int g = Convert.ToInt32(Scalar("SELECT Id FROM CustomerGroup WHERE MainCustomerNumber = @p0", a));
            Scalar("INSERT INTO CustomerGroupMember (CustomerNumber, GroupId) VALUES (@p0, @p1)", a, g);

            // Renumbering moves both the member row and the group's main customer from the old
            // number to the new one.
            CustomerGroupSchema.Renumber(a, b);
            Assert.Equal(g, Convert.ToInt32(Scalar("SELECT GroupId FROM CustomerGroupMember WHERE CustomerNumber = @p0", b)));
            Assert.Equal(b, Scalar("SELECT MainCustomerNumber FROM CustomerGroup WHERE Id = @p0", g));
            Assert.Null(Scalar("SELECT GroupId FROM CustomerGroupMember WHERE CustomerNumber = @p0", a));

            // The new number already belongs to a group: the old row goes and the main customer is cleared.
            int g2 = Convert.ToInt32(Scalar("INSERT INTO CustomerGroup (GroupName) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", Unique("G")));
            Scalar("INSERT INTO CustomerGroupMember (CustomerNumber, GroupId) VALUES (@p0, @p1)", taken, g2);
            // b is renumbered onto a number already in g2. b's own member row is removed, taken
            // stays in g2, and g, whose main customer was b, is left with none.
            CustomerGroupSchema.Renumber(b, taken);
            Assert.Equal(g2, Convert.ToInt32(Scalar("SELECT GroupId FROM CustomerGroupMember WHERE CustomerNumber = @p0", taken)));
            Assert.Null(Scalar("SELECT MainCustomerNumber FROM CustomerGroup WHERE Id = @p0", g));
        }

        // ----- documents store, drop-down lists, tasks -----------------------------------

        [Fact]
        public void FileDMS_StoresInTheDatabaseOrOnDisk_FetchesAndLists()
        {
            string folder = Unique("docs");
            var bytes = new byte[] { 1, 2, 3, 250 };
            // Saved together with its bytes, so the item reports ContainsFile and returns the same
            // four bytes along with its name, entity and folder.
            var inDb = new FileDMS("application/pdf", "quote.pdf", bytes, folder + "/", "anna", "Quote", 1, 0, 0, "quote", "C100");
            Assert.True(inDb.Save());
            var back = FileDMS.GetItem(inDb.Id);
            Assert.True(back.ContainsFile);
            Assert.Equal(bytes, back.FileData);
            Assert.Equal("quote.pdf", back.OriginalName);
            Assert.Equal("C100", back.EntityNumber);
            Assert.Equal(folder + "/", back.FolderUrl);

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // Five bytes are written first, so the check below shows that Save(path) replaced
                // the file with the two new bytes.
                File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4, 5 });
                var onDisk = new FileDMS("text/plain", "note.txt", new byte[] { 65, 66 }, folder + "/", "anna", "Note", 1, 0, 0, "note", "C100");
                Assert.True(onDisk.Save(path));
                Assert.Equal(new byte[] { 65, 66 }, File.ReadAllBytes(path));
                var meta = FileDMS.GetItem(onDisk.Id);
                Assert.False(meta.ContainsFile);
                // Only metadata is in the database. FileUrl is the new ID plus the original file's
                // extension.
                Assert.Equal(onDisk.Id + ".txt", meta.FileUrl);
                Assert.Equal("C100", meta.EntityNumber);
            }
            finally { File.Delete(path); }

            // The folder is matched without the trailing slash it was saved with, and both files
            // come back.
            Assert.Equal(new[] { "quote.pdf", "note.txt" }, UpFileInfo.GetListF(folder).Select(f => f.OriginalName).OrderByDescending(n => n));
            Assert.Contains(UpFileInfo.GetList(), f => f.Id == inDb.Id);
            // An empty folder gives null, not an empty list, and an unknown ID also gives null.
            Assert.Null(UpFileInfo.GetListF(Unique("empty")));
            Assert.Null(FileDMS.GetItem(Guid.NewGuid()));
        }

        [Fact]
        public void DropDownLists_TitlesAndActiveStatusCodes_UpperCasedAndSorted()
        {
            string t = Unique("t");
            Row("Title", "Title", "zz" + t);
            Row("Title", "Title", "aa" + t);
            // Two StatementStatus codes, one of them inactive, and one CustLegalStatus code, to
            // check filtering by both type and Active.
            Row("Codes", "CodeType", "StatementStatus", "Code", "x" + t, "Active", true);
            Row("Codes", "CodeType", "StatementStatus", "Code", "y" + t, "Active", false);
            Row("Codes", "CodeType", "CustLegalStatus", "Code", "w" + t, "Active", true);

            var titles = DropDownLists.GetTitles().Select(x => x.Title).ToList();
            // Sorted and upper-cased: the AA title comes before the ZZ one.
            Assert.True(titles.IndexOf("AA" + t.ToUpperInvariant()) < titles.IndexOf("ZZ" + t.ToUpperInvariant()));
            // IndexOf returns −1 for a missing title, which would pass the ordering check, so
            // presence is checked too.
            Assert.True(titles.IndexOf("AA" + t.ToUpperInvariant()) >= 0);
            var statuses = DropDownLists.GetStatementStatus().Select(x => x.Status).ToList();
            Assert.Contains("X" + t.ToUpperInvariant(), statuses);
            // The inactive code is left out.
            Assert.DoesNotContain("Y" + t.ToUpperInvariant(), statuses);
            Assert.Contains("W" + t.ToUpperInvariant(), DropDownLists.GetLegalStatus().Select(x => x.Status));
        }

        [Fact]
        public void TasksDL_RaiseATaskWithNotes_SeeItAsNew_CloseItByItsLinkKey()
        {
            string sender = Unique("u"), group = Unique("g");
            // The task is raised by a unique sender, so GetNewIDKey finds this task's ID.
            TasksDL.InsertToDoTable(sender, "Invoice", "Follow up", Unique("I"));
            int id = TasksDL.GetNewIDKey(sender);
            Assert.True(id > 0);
            // The link key is derived from the ID and stored on the task.
            int link = id + 500000;
            TasksDL.UpdateToDoTableLinkIDKey(link, id);
            // No note row exists for the link until InsertToDoNotes adds one.
            Assert.Empty(TasksDL.CheckIfLinkIdRecordExist(link));
            TasksDL.InsertToDoNotes(link);
            TasksDL.UpdateToDoNotes("Phone the client", link);
            Assert.Single(TasksDL.CheckIfLinkIdRecordExist(link));

            // The session user is set to a fresh name first, so the new-task listing runs as
            // someone other than the sender.
            AppSession.UserName = Unique("other");
            Assert.Contains(TasksDL.GetNewTasks(), t => t.LinkIdKey == link.ToString());
            // Once closed and completed, the task drops out of the new-task list.
            TasksDL.UpdateToDoTableClosedANDCompleted(link);
            Assert.DoesNotContain(TasksDL.GetNewTasks(), t => t.LinkIdKey == link.ToString());

            Row("UsersInGroup", "GroupName", group, "UserName", "anna");
            Assert.Equal(new[] { "anna" }, TasksDL.GetUsersInGroup(group).Select(u => u.UserNames));
            // The task and its note are deleted, leaving nothing under the link key.
            TasksDL.DeleteTaskByIDKey(id);
            TasksDL.DeleteTaskNoteByLinkID(link);
            Assert.Empty(TasksDL.CheckIfLinkIdRecordExist(link));
        }

        [Fact]
        public void TasksDL_ATasksNotesAndResponseNotesAreRewritten()
        {
            // A random link key. The note row is created first, then rewritten.
            int link = new Random().Next(600000, 900000);
            TasksDL.InsertToDoNotes(link);
            TasksDL.UpdateToDoNotesNotes("Phone the client", link);
            Assert.Equal("Phone the client", Scalar("SELECT Notes FROM ToDoNotes WHERE LinkIDKey = @p0", link));
            // The response-notes call replaces the same Notes column with the full text.
            TasksDL.UpdateToDoNotesResponseNotes("Phone the client\nClient called back", link);
            Assert.Equal("Phone the client\nClient called back", Scalar("SELECT Notes FROM ToDoNotes WHERE LinkIDKey = @p0", link));
        }

        // ----- mail ------------------------------------------------------------------------

        static MailStore NewMailStore()
        {
            // Ensure runs before each store is made, so the mail tables exist whichever mail test
            // runs first.
            MailSchema.Ensure();
            return new MailStore(DbConfig.MainConnectionString);
        }

        [Fact]
        public void Mail_AccountsAndSettings_PasswordKeptProtected()
        {
            var store = NewMailStore();
            string user = Unique("u");
            var account = new MailAccount { UserName = user, EmailAddress = user + "@shop.example", Server = "pop.shop.example", Password = "s3cret;x" };
            int id = store.SaveAccount(account);
            // The stored password starts with the protection marker, yet GetAccount returns it in
            // plain form.
            string stored = (string)Scalar("SELECT Password FROM dbo.MailAccount WHERE Id = @p0", id);
            Assert.StartsWith(BranchSecret.Marker, stored);
            Assert.Equal("s3cret;x", store.GetAccount(id).Password);

            // Saving again with a null password keeps the stored one, while the server change is
            // still written.
            account.Password = null;
            account.Server = "pop2.shop.example";
            store.SaveAccount(account);
            Assert.Equal("s3cret;x", store.GetAccount(id).Password);
            Assert.Equal("pop2.shop.example", store.GetAccounts(user).Single().Server);

            // A second save of the same setting replaces the first.
            store.SaveSetting(MailStore.Office365Tenant, " contoso ");
            store.SaveSetting(MailStore.Office365Tenant, "fabrikam");
            Assert.Equal("fabrikam", store.GetSetting(MailStore.Office365Tenant));
            // The fetch result is kept as the account's LastError.
            store.SetFetchResult(id, "timeout");
            Assert.Equal("timeout", store.GetAccount(id).LastError);

            store.DeleteAccount(id);
            Assert.Null(store.GetAccount(id));
            // An account without a server is refused. The next test saves one without a password
            // and it is accepted, so the server is the field required here.
            Assert.Throws<ArgumentException>(() => store.SaveAccount(new MailAccount { UserName = user, EmailAddress = "a@b.example" }));
        }

        [Fact]
        public void Mail_FetchLockIsExclusive_SeenListRemembersStoredAndSkipped()
        {
            var store = NewMailStore();
            int account = store.SaveAccount(new MailAccount { UserName = Unique("u"), EmailAddress = Unique("m") + "@x.example", Server = "pop.x.example" });
            // TryLockAccount returns a disposable lock, or null while another lock is held.
            // Disposing the lock lets the next call succeed.
            using (var held = store.TryLockAccount(account))
            {
                Assert.NotNull(held);
                Assert.Null(store.TryLockAccount(account));
            }
            using (var again = store.TryLockAccount(account)) Assert.NotNull(again);

            // UIDLs that were skipped and UIDLs of stored messages both come back in the seen
            // list.
            store.MarkSkipped(account, "UID-1");
            store.StoreReceived(new MailRecord { MailAccountId = account, Uidl = "UID-2", MessageId = "<2@x>", Subject = "hello", FromAddress = "nobody@nowhere.example" });
            Assert.Equal(new[] { "UID-1", "UID-2" }, store.GetSeenUidls(account).OrderBy(u => u));
        }

        [Fact]
        public void Mail_StoringAReceivedMessage_FilesItByThreadSubjectDocumentOrAddress()
        {
            var store = NewMailStore();
            string user = Unique("u");
            string cust = NewCustomer("Naidoo", Unique("n").ToLowerInvariant() + "@client.example");
            string supp = NewSupplier();
            // A letter and six digits, the same form as the document numbers the subject scan
            // finds.
            string invoice = "I" + new Random().Next(100000, 999999);
            Row("InvoiceHeader", "InvoiceNumber", invoice, "CustomerNumber", cust);
            int account = store.SaveAccount(new MailAccount { UserName = user, EmailAddress = user + "@shop.example", Server = "pop.shop.example" });

            // Each call builds a message with a new UIDL and Message-ID and one one-byte
            // attachment.
            MailRecord Mail(string subject, string from, string replyTo = null) => new MailRecord
            {
                MailAccountId = account, UserName = user, Uidl = Guid.NewGuid().ToString(), MessageId = "<" + Guid.NewGuid() + "@m>",
                Subject = subject, FromAddress = from, InReplyTo = replyTo, MailDate = DateTime.Now, BodyText = "body",
                Attachments = new List<MailAttachmentData> { new MailAttachmentData { FileName = "a.txt", ContentType = "text/plain", Data = new byte[] { 7 } } }
            };

            // Matched by sender: the address sits inside a display-name form and is upper-cased,
            // yet it still finds the customer.
            var byAddress = Mail("Hello", "Naidoo <" + CustomerCommDL.GetCustEMail(cust).ToUpperInvariant() + ">");
            int m1 = store.StoreReceived(byAddress);
            // Matched by the supplier key at the start of the subject, after a RE: prefix.
            var bySubject = Mail("RE: " + MailSubject.Prefix("S", supp) + "Delivery", "someone@else.example");
            int m2 = store.StoreReceived(bySubject);
            // Matched through the invoice number in the subject to that invoice's customer.
            int m3 = store.StoreReceived(Mail("Query on " + invoice, "someone@else.example"));
            // A reply whose In-Reply-To is the supplier mail's Message-ID inherits that link
            // through the thread.
            int m4 = store.StoreReceived(Mail("Re: whatever", "someone@else.example", bySubject.MessageId));
            // Nothing matches, so the mail goes to the unlinked folder.
            int m5 = store.StoreReceived(Mail("Who am I", "stranger@else.example"));
            // Storing the same message again returns the existing ID instead of adding a row.
            Assert.Equal(m1, store.StoreReceived(byAddress));

            var inbox = store.GetMailbox(user, MailFolder.Inbox).ToDictionary(x => x.Id);
            Assert.Equal(("C", cust, "Address"), (inbox[m1].LinkType, inbox[m1].AccountNumber, inbox[m1].MatchMethod));
            Assert.Equal(("S", supp, "Subject"), (inbox[m2].LinkType, inbox[m2].AccountNumber, inbox[m2].MatchMethod));
            Assert.Equal(("C", cust, "Document"), (inbox[m3].LinkType, inbox[m3].AccountNumber, inbox[m3].MatchMethod));
            Assert.Equal(("S", supp, "Thread"), (inbox[m4].LinkType, inbox[m4].AccountNumber, inbox[m4].MatchMethod));
            Assert.Equal(new[] { m5 }, store.GetMailbox(user, MailFolder.Unlinked).Select(x => x.Id));

            // The detail holds the body and the attachment, whose bytes are kept in the document
            // store under the mail file type.
            var detail = store.GetDetail(inbox[m1]);
            Assert.Equal("body", detail.BodyText);
            Assert.Equal(new byte[] { 7 }, store.GetFileData(detail.Attachments.Single().DocID));
            Assert.Equal(MailStore.FileDocType, FileDMS.GetItem(detail.Attachments.Single().DocID).DocType);
        }

        [Fact]
        public void Mail_RecordSent_FoldersUnreadCountsAndReadFlags()
        {
            var store = NewMailStore();
            string user = Unique("u");
            string cust = NewCustomer("Botha");
            int account = store.SaveAccount(new MailAccount { UserName = user, EmailAddress = user + "@shop.example", Server = "pop.shop.example" });
            // A sent mail is stored as read, with its lower-case link type upper-cased and the
            // match method "Sender".
            int sent = store.RecordSent(new MailRecord { UserName = user, ToAddress = "x@y.example", Subject = "Quote", LinkType = "c", AccountNumber = cust, MailDate = DateTime.Now });
            var out1 = store.GetMailbox(user, MailFolder.Sent).Single();
            Assert.Equal((sent, "C", cust, "Sender", true), (out1.Id, out1.LinkType, out1.AccountNumber, out1.MatchMethod, out1.IsRead));

            // A reply carrying this customer's reply subject is linked, while "spam" is unlinked.
            // The sent mail is already read, so the unread total is 2.
            int inMail = store.StoreReceived(new MailRecord { MailAccountId = account, UserName = user, Subject = MailSubject.ForReply("Quote", "C", cust), FromAddress = "x@y.example" });
            store.StoreReceived(new MailRecord { MailAccountId = account, UserName = user, Subject = "spam", FromAddress = "z@y.example" });
            store.CountUnreadByFolder(user, out int inbox, out int unlinked);
            Assert.Equal((1, 1, 2), (inbox, unlinked, store.CountUnread(user)));

            // The folder is added once with lower case and padding, then again in normal form, and
            // only one folder results.
            store.AddFolder(user, "c", " " + cust + " ");
            store.AddFolder(user, "C", cust);
            var folder = store.GetFolders(user).Single();
            Assert.Equal(("C", cust, "Botha", 1), (folder.LinkType, folder.AccountNumber, folder.AccountName, folder.Unread));
            // A mail linked to a customer that has a folder leaves the inbox for the folder, which
            // holds both the received and the sent mail.
            Assert.Empty(store.GetMailbox(user, MailFolder.Inbox));
            Assert.Equal(new[] { inMail, sent }.OrderBy(x => x), store.GetFolderMails(user, "C", cust).Select(x => x.Id).OrderBy(x => x));
            // A folder for a customer number that does not exist is refused.
            Assert.Throws<ArgumentException>(() => store.AddFolder(user, "C", Unique("C")));

            // Marking the mail read and then unread moves the folder's unread count from 0 to 1.
            store.MarkRead(inMail, user, true);
            Assert.Equal(0, store.GetFolders(user).Single().Unread);
            store.MarkRead(inMail, user, false);
            Assert.Equal(1, store.GetFolders(user).Single().Unread);
            // Removing the folder puts the received mail back in the inbox.
            store.RemoveFolder(user, "C", cust);
            Assert.Equal(new[] { inMail }, store.GetMailbox(user, MailFolder.Inbox).Select(x => x.Id));
        }

        [Fact]
        public void Mail_LinkUnlinkAndDiscard_AndTheAccountViewShowsLoggedMessages()
        {
            var store = NewMailStore();
            string user = Unique("u");
            string cust = NewCustomer("Mokoena");
            int account = store.SaveAccount(new MailAccount { UserName = user, EmailAddress = user + "@shop.example", Server = "pop.shop.example" });
            int stray = store.StoreReceived(new MailRecord { MailAccountId = account, UserName = user, Subject = "?", FromAddress = "who@nowhere.example",
                Attachments = new List<MailAttachmentData> { new MailAttachmentData { FileName = "x.bin", Data = new byte[] { 1 } } } });
            // The attachment's document ID is kept so the test can later check that deleting the
            // mail removes it.
            Guid doc = store.GetDetail(store.GetMailbox(user, MailFolder.Unlinked).Single()).Attachments.Single().DocID;

            // A manual link moves the mail to the inbox with the match method "Manual", and a
            // linked mail cannot be deleted as unlinked.
            store.Link(stray, "C", cust, user);
            Assert.False(store.DeleteUnlinked(stray));
            var linked = store.GetMailbox(user, MailFolder.Inbox).Single();
            Assert.Equal(("C", cust, "Manual"), (linked.LinkType, linked.AccountNumber, linked.MatchMethod));
            // Linking to a supplier that does not exist throws.
            Assert.Throws<ArgumentException>(() => store.Link(stray, "S", Unique("S"), user));

            string key = Guid.NewGuid().ToString();
            // A communication-log entry for the same customer. The account view merges it with the
            // linked mail, each tagged with its source.
            CustomerCommDL.CustomerCommInsert(cust, "", "m@client.example", 0, 1, "Statement", "See attached", "anna", "", key);
            var view = store.GetAccountMails("C", cust);
            Assert.Equal(new[] { "CommLog", "Mail" }, view.Select(x => x.Source).OrderBy(s => s));
            Assert.Equal("See attached", store.GetDetail(view.Single(x => x.Source == "CommLog")).BodyText);

            // Once unlinked, the mail can be deleted, and its attachment's bytes go with it.
            store.Unlink(stray, user);
            Assert.True(store.DeleteUnlinked(stray));
            Assert.Empty(store.GetMailbox(user, MailFolder.Unlinked));
            Assert.Null(store.GetFileData(doc));
        }
    }

    /// <summary>The part's jobs that need no database: subject keys, branch passwords, cell numbers.</summary>
    public class CustomersMailRulesTests
    {
        [Fact]
        public void MailSubject_FindsKeysAndDocuments_AndBuildsReplySubjects()
        {
            // Reply and forward prefixes and a bracketed tag are stripped from the front.
            Assert.Equal("C0831/Reorder", MailSubject.StripPrefixes("RE: FW: [Ticket 12] C0831/Reorder"));
            // Lower case and a space between the letter and the digits are accepted. "Catalogue"
            // starts with C, but no digits follow.
            Assert.True(MailSubject.TryParseLeading("Re: c 0831 Reorder", out var type, out var account));
            Assert.Equal(("C", "0831"), (type, account));
            Assert.False(MailSubject.TryParseLeading("Catalogue", out _, out _));
            // Keys are found anywhere in the subject, in order of appearance, each only once.
            Assert.Equal(new[] { "C0831", "S1200" }, MailSubject.Candidates("C0831/Reorder for S1200 and C0831").Select(k => k.Key + k.Value));
            // Document numbers are upper-cased and duplicates dropped; I12 is too short to count.
            Assert.Equal(new[] { "I4648", "Q12345" }, MailSubject.DocumentNumbers("i4648, I4648 and Q12345 but not I12"));
            // Repeated RE: prefixes collapse to one, and a key already present is not added again.
            // A different key goes in front, with its type upper-cased and its number trimmed.
            Assert.Equal("RE: C0831/Reorder", MailSubject.ForReply("RE: RE: C0831/Reorder", "C", "0831"));
            Assert.Equal("RE: C0900/C0831/Reorder", MailSubject.ForReply("RE: C0831/Reorder", "c", " 0900 "));
            // The first address in the list, without its display name and lower-cased.
            Assert.Equal("someone@x.example", MailStore.FirstAddress("\"Someone\" <Someone@X.example>; other@y.example"));
        }

        [Fact]
        public void BranchSecret_ProtectsOnlyThePasswordPart_AndRevealsIt()
        {
            const string plain = "Data Source=10.0.0.5;Initial Catalog=Shop;User ID=sa;pwd = 'a;b'";
            // Only the password is replaced, by Password= and its protected form, whatever the
            // keyword (pwd here) or quoting. The other parts stay as given.
            string stored = BranchSecret.Protect(plain);
            Assert.StartsWith("Data Source=10.0.0.5;Initial Catalog=Shop;User ID=sa;Password=" + BranchSecret.Marker, stored);
            Assert.False(BranchSecret.HasPlainPassword(stored));
            Assert.True(BranchSecret.HasPlainPassword(plain));
            // Protecting a string that is already protected leaves it unchanged.
            Assert.Equal(stored, BranchSecret.Protect(stored));
            // Reveal gives the quoted password back, semicolon included.
            Assert.Equal("a;b", new SqlConnectionStringBuilder(BranchSecret.Reveal(stored)).Password);
            Assert.Equal("x", BranchSecret.RevealValue(BranchSecret.ProtectValue("x")));
            // Two protections of the same value differ because each token starts with its own IV.
            Assert.NotEqual(BranchSecret.ProtectValue("x"), BranchSecret.ProtectValue("x"));
            // The MAC key derives from the BranchSecretKey setting (token: IV 16 + one block 16 + MAC 32 bytes).
            byte[] token = Convert.FromBase64String(BranchSecret.ProtectValue("x").Substring(BranchSecret.Marker.Length).Replace('-', '+').Replace('_', '/') + "==");
            // The MAC key is an HMAC-SHA256 of a fixed label under the configured key. The token's
            // last 32 bytes must equal the HMAC of its first 32.
            byte[] macKey = new HMACSHA256(Convert.FromBase64String(ConfigurationManager.AppSettings["BranchSecretKey"])).ComputeHash(Encoding.UTF8.GetBytes("MelvinixBranchSecret.mac"));
            Assert.Equal(token.Skip(32).ToArray(), new HMACSHA256(macKey).ComputeHash(token, 0, 32));

            // The last two characters become BB if the string ends in A and AA otherwise, so the
            // text always changes and the MAC check fails.
            string tampered = stored.Substring(0, stored.Length - 2) + (stored.EndsWith("A") ? "BB" : "AA");
            Assert.Throws<InvalidOperationException>(() => BranchSecret.Reveal(tampered));
        }

        [Fact]
        public void SMS_CellNumbersGoToInternationalForm()
        {
            // A leading 0 becomes 27, a number already starting with 27 is kept, and a number too
            // short gives an empty string.
            Assert.Equal("27821234567", SMS.Tools.CellConvert("0821234567"));
            Assert.Equal("27821234567", SMS.Tools.CellConvert("27821234567"));
            Assert.Equal("", SMS.Tools.CellConvert("+27 82 123"));
            // A signed numeric string counts as numeric; a DateTime does not.
            Assert.True(SMS.IsNumeric("-5"));
            Assert.False(SMS.IsNumeric(DateTime.Now));
        }
    }
}
