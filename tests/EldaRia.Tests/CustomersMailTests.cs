using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using EldaRia.Mail;
using Xunit;

namespace EldaRia.Tests
{
    /// <summary>The customers, suppliers and mail part's jobs, through the library's own calls, against the stand-in.</summary>
    [Collection("db")]
    public class CustomersMailTests
    {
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
            using (var c = Open())
            using (var cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                var v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        /// <summary>Inserts a row, giving every NOT NULL column the test leaves out an empty value of its type.</summary>
        static void Row(string table, params object[] columnsAndValues)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < columnsAndValues.Length; i += 2) values[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            using (var c = Open())
            {
                using (var cmd = new SqlCommand("SELECT name, system_type_id FROM sys.columns WHERE object_id = OBJECT_ID(@t) AND is_nullable = 0 AND is_identity = 0", c))
                {
                    cmd.Parameters.AddWithValue("@t", "dbo." + table);
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                            if (!values.ContainsKey(r.GetString(0))) values[r.GetString(0)] = Empty(Convert.ToInt32(r.GetValue(1)));
                }
                var names = values.Keys.ToList();
                using (var cmd = new SqlCommand("INSERT INTO dbo.[" + table + "] ([" + string.Join("], [", names) + "]) VALUES ("
                    + string.Join(", ", names.Select((n, i) => "@v" + i)) + ")", c))
                {
                    for (int i = 0; i < names.Count; i++) cmd.Parameters.AddWithValue("@v" + i, values[names[i]] ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        static object Empty(int systemTypeId)
        {
            switch (systemTypeId)
            {
                case 35: case 99: case 167: case 175: case 231: case 239: return "";
                case 40: case 42: case 58: case 61: return DateTime.Today;
                case 36: return Guid.NewGuid();
                case 34: case 165: case 173: return new byte[0];
                default: return 0;
            }
        }

        static string NewCustomer(string surname = "Smith", string email = null, string cell = "0821234567")
        {
            string no = Number("C");
            Row("Customer", "CustomerNumber", no, "CustomerName", surname, "Initial", "J", "EmailAddress", email ?? no.ToLowerInvariant() + "@example.com",
                "TelCellNumber", cell, "IdCoNo", no, "Notes", "", "LegalActionNotes", "", "PINQuestion", "0", "CreditLimit", 0.0);
            return no;
        }

        static string NewSupplier(string name = "Acme Arms", string email = null)
        {
            string no = Number("S");
            Row("Supplier", "SupplierNumber", no, "SupplierName", name, "EmailAddress", email ?? no.ToLowerInvariant() + "@example.com",
                "CellNumber", "0831112222", "Notes", "", "PaymentTerms2", "INVOICE");
            return no;
        }

        static void Journal(string customer, double amount, DateTime date, string desc = "Invoice", string reference = null)
            => Row("Journal", "Client", customer, "Amount", amount, "JournalDate", date, "JournalDesc", desc, "Reference", reference ?? Unique("R"));

        static double Col(string column, string customer)
            => Convert.ToDouble(Scalar("SELECT " + column + " FROM Customer WHERE CustomerNumber = @p0", customer));

        static void AgeingRow(string customer, double current, double d30, double d60, double d90, double d120)
            => Row("rptCustomerAgeing", "CustomerNumber", customer, "Customer", "x", "Current", current, "30Days", d30, "60Days", d60, "90Days", d90, "120Days", d120);

        // ----- CustomerCommDL ----------------------------------------------------------------

        [Fact]
        public void CustomerCommDL_ReadsTheContactAndCreditDetailsForMessaging()
        {
            string no = NewCustomer("Dlamini", "t.dlamini@example.com", "0825550001");
            Scalar("UPDATE Customer SET CreditLimit = 500, CreditBalance = 120.5, EnforceCreditLimit = 1, Ageing01 = 10, Ageing03 = 5 WHERE CustomerNumber = @p0", no);

            Assert.Equal("t.dlamini@example.com", CustomerCommDL.GetCustEMail(no));
            Assert.Equal("0825550001", CustomerCommDL.GetCustCell(no));
            Assert.Equal("J Dlamini", CustomerCommDL.GetCustName(no));
            Assert.Equal(500, CustomerCommDL.GetCustCreditLimit(no));
            Assert.Equal(120.5, CustomerCommDL.GetCustCreditBalance(no));
            Assert.Equal(15, CustomerCommDL.GetCustAgeing(no));
            Assert.True(CustomerCommDL.GetCustEnforceCreditLimit(no));
            Assert.Equal("", CustomerCommDL.GetCustEMail(Unique("X")));
        }

        [Fact]
        public void CustomerCommDL_NotesAppendOrReplace_LegalActionFieldsAndCreditBalanceAreWritten()
        {
            string no = NewCustomer();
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

            CustomerCommDL.UpdateLegalActionTaken(no, 1);
            CustomerCommDL.UpdateLegalActionAmount(no, 950.25);
            CustomerCommDL.UpdateLegalActionStatus(no, "SUMMONS");
            Assert.True(CustomerCommDL.GetCustLegalAction(no));
            Assert.Equal(950.25, Convert.ToDouble(Scalar("SELECT LegalActionAmount FROM Customer WHERE CustomerNumber = @p0", no)));
            Assert.Equal("SUMMONS", Scalar("SELECT LegalActionStatus FROM Customer WHERE CustomerNumber = @p0", no));

            CustomerCommDL.UpdateCustCreditBalance(no, 300, 1000);
            Assert.Equal(300, CustomerCommDL.GetCustCreditBalance(no));
            Assert.Equal(1000, CustomerCommDL.GetCustCreditLimit(no));
        }

        [Fact]
        public void CustomerCommDL_QueuesAMessageWithItsAttachments_AndClsMessagesReadsItBack()
        {
            string no = NewCustomer();
            string key = Guid.NewGuid().ToString();
            CustomerCommDL.CustomerCommInsert(no, "0821234567", "x@example.com", 1, 0, "Statement", "Your statement", "anna", "stmt.pdf", key);
            int id = CustomerCommDL.GetCustCommID(no, key);
            Assert.True(id > 0);
            var doc = Guid.NewGuid();
            CustomerCommDL.CustomerCommDocsInsert(doc, id, "stmt.pdf", "Statement");

            Assert.Equal("SEND", Scalar("SELECT Type FROM CustomerCommunication WHERE ID = @p0", id));
            Assert.Equal(true, Scalar("SELECT TypeSMS FROM CustomerCommunication WHERE ID = @p0", id));
            Assert.Equal(id, Convert.ToInt32(Scalar("SELECT CommID FROM CustomerCommDocs WHERE DocID = @p0", doc)));
            var sms = clsMessages.GetCustommerCommunicationByID(id);
            Assert.Equal("0821234567", sms.CellNumber);
            Assert.Equal("Your statement", sms.Message);

            Assert.True(clsMessages.InsertCustomerSMS(no, "0827654321", "Collect your order", "bob"));
            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM CustomerCommunication WHERE CustomerNumber = @p0", no)));
            Assert.Null(clsMessages.GetCustommerCommunicationByID(-1));
        }

        [Fact]
        public void ClsMessages_AUsersMessagesByClass()
        {
            int user = new Random().Next(100000, int.MaxValue);
            Row("UserMessage", "UserID", user, "MessageID", 2, "MessageClass", "Stock");
            Row("UserMessage", "UserID", user, "MessageID", 1, "MessageClass", "Accounts");
            Row("UserMessage", "UserID", user + 1, "MessageID", 3, "MessageClass", "Accounts");
            Assert.Equal(new[] { 1, 2 }, clsMessages.GetUserMessages(user).Select(m => m.MessageID));
            Assert.Empty(clsMessages.GetUserMessages(-5));
        }

        [Fact]
        public void CustomerCommDL_FindsTheCustomerOfADocument()
        {
            string no = NewCustomer();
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
            Assert.Equal("0", CustomerCommDL.GetCustNumFromInvoice("I" + Unique("")));
        }

        [Fact]
        public void CustomerCommDL_ActivityDecidesIsActive_AndOnlyAnUnusedCustomerMayBeDeleted()
        {
            string busy = NewCustomer(), idle = NewCustomer();
            Row("InvoiceHeader", "InvoiceNumber", Unique("I"), "CustomerNumber", busy, "InvoiceDate", DateTime.Now.AddDays(-20));
            Row("JobCard", "JobNumber", Unique("J"), "CustomerNumber", idle, "DateTime", DateTime.Now.AddDays(-800));

            CustomerCommDL.UpdateCustIsActiveJobC(busy);
            CustomerCommDL.UpdateCustIsActiveJobC(idle);
            Assert.Equal(true, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", busy));
            Assert.Equal(false, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", idle));
            CustomerCommDL.UpdateCustIsActive(idle);
            Assert.Equal(true, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", idle));
            CustomerCommDL.UpdateCustIsActiveB(idle, 0);
            Assert.Equal(false, Scalar("SELECT IsActive FROM Customer WHERE CustomerNumber = @p0", idle));

            string unused = NewCustomer();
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
            Assert.Equal("0831112222", SupplierCommDL.GetSupplierCell(no));
            Assert.Equal("orders@acme.example", SupplierCommDL.GetSupplierEMail(no));
            SupplierCommDL.UpdateSupplierNotes(no, "Late.");
            SupplierCommDL.UpdateSupplierNotes(no, " Again.");
            Assert.Equal("Late. Again.", SupplierCommDL.GetSupplierNotes(no));
            Assert.Equal("Late. Again.", CustomerCommDL.GetSupplierNotes(no));

            string key = Guid.NewGuid().ToString("N");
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
            CustomerGroupSchema.Ensure();
            CustomerGroupSchema.Ensure();
            string a = Unique("C"), b = Unique("C"), taken = Unique("C");
            Scalar("INSERT INTO CustomerGroup (GroupName, MainCustomerNumber) VALUES (@p0, @p1)", Unique("G"), a);
            int g = Convert.ToInt32(Scalar("SELECT Id FROM CustomerGroup WHERE MainCustomerNumber = @p0", a));
            Scalar("INSERT INTO CustomerGroupMember (CustomerNumber, GroupId) VALUES (@p0, @p1)", a, g);

            CustomerGroupSchema.Renumber(a, b);
            Assert.Equal(g, Convert.ToInt32(Scalar("SELECT GroupId FROM CustomerGroupMember WHERE CustomerNumber = @p0", b)));
            Assert.Equal(b, Scalar("SELECT MainCustomerNumber FROM CustomerGroup WHERE Id = @p0", g));
            Assert.Null(Scalar("SELECT GroupId FROM CustomerGroupMember WHERE CustomerNumber = @p0", a));

            // The new number already belongs to a group: the old row goes and the main customer is cleared.
            int g2 = Convert.ToInt32(Scalar("INSERT INTO CustomerGroup (GroupName) VALUES (@p0); SELECT CAST(SCOPE_IDENTITY() AS int)", Unique("G")));
            Scalar("INSERT INTO CustomerGroupMember (CustomerNumber, GroupId) VALUES (@p0, @p1)", taken, g2);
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
            var inDb = new FileDMS("application/pdf", "quote.pdf", bytes, folder + "/", "anna", "Quote", 1, 0, 0, "quote", "C100");
            Assert.True(inDb.Save());
            var back = FileDMS.GetItem(inDb.Id);
            Assert.True(back.ContainsFile);
            Assert.Equal(bytes, back.FileData);
            Assert.Equal("quote.pdf", back.OriginalName);

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                var onDisk = new FileDMS("text/plain", "note.txt", new byte[] { 65, 66 }, folder + "/", "anna", "Note", 1, 0, 0, "note", "C100");
                Assert.True(onDisk.Save(path));
                Assert.Equal(new byte[] { 65, 66 }, File.ReadAllBytes(path));
                var meta = FileDMS.GetItem(onDisk.Id);
                Assert.False(meta.ContainsFile);
                Assert.Equal(onDisk.Id + ".txt", meta.FileUrl);
                Assert.Equal("C100", meta.EntityNumber);
            }
            finally { File.Delete(path); }

            Assert.Equal(new[] { "quote.pdf", "note.txt" }, UpFileInfo.GetListF(folder).Select(f => f.OriginalName).OrderByDescending(n => n));
            Assert.Contains(UpFileInfo.GetList(), f => f.Id == inDb.Id);
            Assert.Null(UpFileInfo.GetListF(Unique("empty")));
            Assert.Null(FileDMS.GetItem(Guid.NewGuid()));
        }

        [Fact]
        public void DropDownLists_TitlesAndActiveStatusCodes_UpperCasedAndSorted()
        {
            string t = Unique("t");
            Row("Title", "Title", "zz" + t);
            Row("Title", "Title", "aa" + t);
            Row("Codes", "CodeType", "StatementStatus", "Code", "x" + t, "Active", true);
            Row("Codes", "CodeType", "StatementStatus", "Code", "y" + t, "Active", false);
            Row("Codes", "CodeType", "CustLegalStatus", "Code", "w" + t, "Active", true);

            var titles = DropDownLists.GetTitles().Select(x => x.Title).ToList();
            Assert.True(titles.IndexOf("AA" + t.ToUpperInvariant()) < titles.IndexOf("ZZ" + t.ToUpperInvariant()));
            Assert.True(titles.IndexOf("AA" + t.ToUpperInvariant()) >= 0);
            var statuses = DropDownLists.GetStatementStatus().Select(x => x.Status).ToList();
            Assert.Contains("X" + t.ToUpperInvariant(), statuses);
            Assert.DoesNotContain("Y" + t.ToUpperInvariant(), statuses);
            Assert.Contains("W" + t.ToUpperInvariant(), DropDownLists.GetLegalStatus().Select(x => x.Status));
        }

        [Fact]
        public void TasksDL_RaiseATaskWithNotes_SeeItAsNew_CloseItByItsLinkKey()
        {
            string sender = Unique("u"), group = Unique("g");
            TasksDL.InsertToDoTable(sender, "Invoice", "Follow up", Unique("I"));
            int id = TasksDL.GetNewIDKey(sender);
            Assert.True(id > 0);
            int link = id + 500000;
            TasksDL.UpdateToDoTableLinkIDKey(link, id);
            Assert.Empty(TasksDL.CheckIfLinkIdRecordExist(link));
            TasksDL.InsertToDoNotes(link);
            TasksDL.UpdateToDoNotes("Phone the client", link);
            Assert.Single(TasksDL.CheckIfLinkIdRecordExist(link));

            AppSession.UserName = Unique("other");
            Assert.Contains(TasksDL.GetNewTasks(), t => t.LinkIdKey == link.ToString());
            TasksDL.UpdateToDoTableClosedANDCompleted(link);
            Assert.DoesNotContain(TasksDL.GetNewTasks(), t => t.LinkIdKey == link.ToString());

            Row("UsersInGroup", "GroupName", group, "UserName", "anna");
            Assert.Equal(new[] { "anna" }, TasksDL.GetUsersInGroup(group).Select(u => u.UserNames));
            TasksDL.DeleteTaskByIDKey(id);
            TasksDL.DeleteTaskNoteByLinkID(link);
            Assert.Empty(TasksDL.CheckIfLinkIdRecordExist(link));
        }

        // ----- mail ------------------------------------------------------------------------

        static MailStore NewMailStore()
        {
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
            string stored = (string)Scalar("SELECT Password FROM dbo.MailAccount WHERE Id = @p0", id);
            Assert.StartsWith(BranchSecret.Marker, stored);
            Assert.Equal("s3cret;x", store.GetAccount(id).Password);

            account.Password = null;
            account.Server = "pop2.shop.example";
            store.SaveAccount(account);
            Assert.Equal("s3cret;x", store.GetAccount(id).Password);
            Assert.Equal("pop2.shop.example", store.GetAccounts(user).Single().Server);

            store.SaveSetting(MailStore.Office365Tenant, " contoso ");
            store.SaveSetting(MailStore.Office365Tenant, "fabrikam");
            Assert.Equal("fabrikam", store.GetSetting(MailStore.Office365Tenant));
            store.SetFetchResult(id, "timeout");
            Assert.Equal("timeout", store.GetAccount(id).LastError);

            store.DeleteAccount(id);
            Assert.Null(store.GetAccount(id));
            Assert.Throws<ArgumentException>(() => store.SaveAccount(new MailAccount { UserName = user, EmailAddress = "a@b.example" }));
        }

        [Fact]
        public void Mail_FetchLockIsExclusive_SeenListRemembersStoredAndSkipped()
        {
            var store = NewMailStore();
            int account = store.SaveAccount(new MailAccount { UserName = Unique("u"), EmailAddress = Unique("m") + "@x.example", Server = "pop.x.example" });
            using (var held = store.TryLockAccount(account))
            {
                Assert.NotNull(held);
                Assert.Null(store.TryLockAccount(account));
            }
            using (var again = store.TryLockAccount(account)) Assert.NotNull(again);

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
            string invoice = "I" + new Random().Next(100000, 999999);
            Row("InvoiceHeader", "InvoiceNumber", invoice, "CustomerNumber", cust);
            int account = store.SaveAccount(new MailAccount { UserName = user, EmailAddress = user + "@shop.example", Server = "pop.shop.example" });

            MailRecord Mail(string subject, string from, string replyTo = null) => new MailRecord
            {
                MailAccountId = account, UserName = user, Uidl = Guid.NewGuid().ToString(), MessageId = "<" + Guid.NewGuid() + "@m>",
                Subject = subject, FromAddress = from, InReplyTo = replyTo, MailDate = DateTime.Now, BodyText = "body",
                Attachments = new List<MailAttachmentData> { new MailAttachmentData { FileName = "a.txt", ContentType = "text/plain", Data = new byte[] { 7 } } }
            };

            var byAddress = Mail("Hello", "Naidoo <" + CustomerCommDL.GetCustEMail(cust).ToUpperInvariant() + ">");
            int m1 = store.StoreReceived(byAddress);
            var bySubject = Mail("RE: " + MailSubject.Prefix("S", supp) + "Delivery", "someone@else.example");
            int m2 = store.StoreReceived(bySubject);
            int m3 = store.StoreReceived(Mail("Query on " + invoice, "someone@else.example"));
            int m4 = store.StoreReceived(Mail("Re: whatever", "someone@else.example", bySubject.MessageId));
            int m5 = store.StoreReceived(Mail("Who am I", "stranger@else.example"));
            Assert.Equal(m1, store.StoreReceived(byAddress));

            var inbox = store.GetMailbox(user, MailFolder.Inbox).ToDictionary(x => x.Id);
            Assert.Equal(("C", cust, "Address"), (inbox[m1].LinkType, inbox[m1].AccountNumber, inbox[m1].MatchMethod));
            Assert.Equal(("S", supp, "Subject"), (inbox[m2].LinkType, inbox[m2].AccountNumber, inbox[m2].MatchMethod));
            Assert.Equal(("C", cust, "Document"), (inbox[m3].LinkType, inbox[m3].AccountNumber, inbox[m3].MatchMethod));
            Assert.Equal(("S", supp, "Thread"), (inbox[m4].LinkType, inbox[m4].AccountNumber, inbox[m4].MatchMethod));
            Assert.Equal(new[] { m5 }, store.GetMailbox(user, MailFolder.Unlinked).Select(x => x.Id));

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
            int sent = store.RecordSent(new MailRecord { UserName = user, ToAddress = "x@y.example", Subject = "Quote", LinkType = "c", AccountNumber = cust, MailDate = DateTime.Now });
            var out1 = store.GetMailbox(user, MailFolder.Sent).Single();
            Assert.Equal((sent, "C", cust, "Sender", true), (out1.Id, out1.LinkType, out1.AccountNumber, out1.MatchMethod, out1.IsRead));

            int inMail = store.StoreReceived(new MailRecord { MailAccountId = account, UserName = user, Subject = MailSubject.ForReply("Quote", "C", cust), FromAddress = "x@y.example" });
            store.StoreReceived(new MailRecord { MailAccountId = account, UserName = user, Subject = "spam", FromAddress = "z@y.example" });
            store.CountUnreadByFolder(user, out int inbox, out int unlinked);
            Assert.Equal((1, 1, 2), (inbox, unlinked, store.CountUnread(user)));

            store.AddFolder(user, "c", " " + cust + " ");
            store.AddFolder(user, "C", cust);
            var folder = store.GetFolders(user).Single();
            Assert.Equal(("C", cust, "Botha", 1), (folder.LinkType, folder.AccountNumber, folder.AccountName, folder.Unread));
            Assert.Empty(store.GetMailbox(user, MailFolder.Inbox));
            Assert.Equal(new[] { inMail, sent }.OrderBy(x => x), store.GetFolderMails(user, "C", cust).Select(x => x.Id).OrderBy(x => x));
            Assert.Throws<ArgumentException>(() => store.AddFolder(user, "C", Unique("C")));

            store.MarkRead(inMail, user, true);
            Assert.Equal(0, store.GetFolders(user).Single().Unread);
            store.MarkRead(inMail, user, false);
            Assert.Equal(1, store.GetFolders(user).Single().Unread);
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
            Guid doc = store.GetDetail(store.GetMailbox(user, MailFolder.Unlinked).Single()).Attachments.Single().DocID;

            store.Link(stray, "C", cust, user);
            Assert.False(store.DeleteUnlinked(stray));
            var linked = store.GetMailbox(user, MailFolder.Inbox).Single();
            Assert.Equal(("C", cust, "Manual"), (linked.LinkType, linked.AccountNumber, linked.MatchMethod));
            Assert.Throws<ArgumentException>(() => store.Link(stray, "S", Unique("S"), user));

            string key = Guid.NewGuid().ToString();
            CustomerCommDL.CustomerCommInsert(cust, "", "m@client.example", 0, 1, "Statement", "See attached", "anna", "", key);
            var view = store.GetAccountMails("C", cust);
            Assert.Equal(new[] { "CommLog", "Mail" }, view.Select(x => x.Source).OrderBy(s => s));
            Assert.Equal("See attached", store.GetDetail(view.Single(x => x.Source == "CommLog")).BodyText);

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
            Assert.Equal("C0831/Reorder", MailSubject.StripPrefixes("RE: FW: [Ticket 12] C0831/Reorder"));
            Assert.True(MailSubject.TryParseLeading("Re: c 0831 Reorder", out var type, out var account));
            Assert.Equal(("C", "0831"), (type, account));
            Assert.False(MailSubject.TryParseLeading("Catalogue", out _, out _));
            Assert.Equal(new[] { "C0831", "S1200" }, MailSubject.Candidates("C0831/Reorder for S1200 and C0831").Select(k => k.Key + k.Value));
            Assert.Equal(new[] { "I4648", "Q12345" }, MailSubject.DocumentNumbers("i4648, I4648 and Q12345 but not I12"));
            Assert.Equal("RE: C0831/Reorder", MailSubject.ForReply("RE: RE: C0831/Reorder", "C", "0831"));
            Assert.Equal("RE: C0900/C0831/Reorder", MailSubject.ForReply("RE: C0831/Reorder", "c", " 0900 "));
            Assert.Equal("someone@x.example", MailStore.FirstAddress("\"Someone\" <Someone@X.example>; other@y.example"));
        }

        [Fact]
        public void BranchSecret_ProtectsOnlyThePasswordPart_AndRevealsIt()
        {
            const string plain = "Data Source=10.0.0.5;Initial Catalog=Shop;User ID=sa;pwd = 'a;b'";
            string stored = BranchSecret.Protect(plain);
            Assert.StartsWith("Data Source=10.0.0.5;Initial Catalog=Shop;User ID=sa;Password=" + BranchSecret.Marker, stored);
            Assert.False(BranchSecret.HasPlainPassword(stored));
            Assert.True(BranchSecret.HasPlainPassword(plain));
            Assert.Equal(stored, BranchSecret.Protect(stored));
            Assert.Equal("a;b", new SqlConnectionStringBuilder(BranchSecret.Reveal(stored)).Password);
            Assert.Equal("x", BranchSecret.RevealValue(BranchSecret.ProtectValue("x")));
            Assert.NotEqual(BranchSecret.ProtectValue("x"), BranchSecret.ProtectValue("x"));

            string tampered = stored.Substring(0, stored.Length - 2) + (stored.EndsWith("A") ? "BB" : "AA");
            Assert.Throws<InvalidOperationException>(() => BranchSecret.Reveal(tampered));
        }

        [Fact]
        public void SMS_CellNumbersGoToInternationalForm()
        {
            Assert.Equal("27821234567", SMS.Tools.CellConvert("0821234567"));
            Assert.Equal("27821234567", SMS.Tools.CellConvert("27821234567"));
            Assert.Equal("", SMS.Tools.CellConvert("+27 82 123"));
            Assert.True(SMS.IsNumeric("-5"));
            Assert.False(SMS.IsNumeric(DateTime.Now));
        }
    }
}
