/*
 * Keeps mailbox settings, downloaded and sent messages and their attachments in SQL Server, and
 * files each message under a customer (C) or supplier (S) account. A fetch cycle takes an
 * application lock per mailbox with TryLockAccount, reads GetSeenUidls to skip old messages, then
 * calls StoreReceived or MarkSkipped for each one. Storing runs the private Match chain (thread,
 * subject reference, document number, address) and Insert, which writes attachment bytes through
 * SaveFile to the main database or to a separate files database. The read side builds folder
 * lists, unread counts and detail views from one shared column list (ListColumns, ListJoins,
 * Fill). All data access goes through Run, which opens a connection and a local transaction unless
 * an ambient one exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Transactions;

namespace EldaRia.Mail
{
    /// <summary>
    /// Database access for the Melvinix e-mail module.
    /// </summary>
    public class MailStore
    {
        public const string Office365ClientId = "Office365ClientId";
        public const string Office365Tenant = "Office365Tenant";

        /// <summary>The Files row's DocType for stored e-mail attachments, searchable as a document type.</summary>
        public const string FileDocType = "e-Mail";

        /// <summary>
        /// Caps every list query through a TOP clause built into the SQL text, for example "SELECT
        /// TOP (1000) ...", so a folder never returns more than this many rows.
        /// </summary>
        private const int MaxListRows = 1000;

        /// <summary>
        /// Main database connection string; every Run call and every message, account and setting
        /// query uses it.
        /// </summary>
        private readonly string _cs;

        /// <summary>Where attachment files live — the DMS database when the branch uses the separate DMS.</summary>
        private readonly string _filesCs;

        /// <summary>
        /// Resolution of the files connection: an explicit files string wins; otherwise a given
        /// main string is reused, making FilesInMainDatabase true; with neither given, the DMS
        /// string is used when AppConfiguration.IsDMSDatabaseEnabled() is true, else the main
        /// string.
        /// </summary>
        public MailStore(string connectionString = null, string filesConnectionString = null)
        {
            _cs = connectionString ?? DbConfig.MainConnectionString;
            _filesCs = filesConnectionString
                ?? (connectionString != null ? connectionString
                : AppConfiguration.IsDMSDatabaseEnabled() ? DbConfig.DmsConnectionString : DbConfig.MainConnectionString);
        }

        /// <summary>True when the attachment files are in the main database — transaction-safe path.</summary>
        private bool FilesInMainDatabase
        {
            // Compares the two connection strings as text, ignoring case; when true, attachment
            // rows are written and deleted inside the same transaction as the message.
            get { return string.Equals(_filesCs, _cs, StringComparison.OrdinalIgnoreCase); }
        }

        // ----- accounts ---------------------------------------------------------

        public List<MailAccount> GetAccounts(string userName)
        {
            // ReadAccount reads columns by name, so the SELECT * column order does not matter.
            return Query("SELECT * FROM dbo.MailAccount WHERE UserName = @u ORDER BY EmailAddress",
                new { u = userName }, ReadAccount);
        }

        /// <summary>
        /// Returns null when no account has this id.
        /// </summary>
        public MailAccount GetAccount(int id)
        {
            return Query("SELECT * FROM dbo.MailAccount WHERE Id = @id", new { id }, ReadAccount).FirstOrDefault();
        }

        /// <summary>
        /// Inserts when Id is 0 and updates otherwise, returning the row id; a new account's id is
        /// also written back into the passed object.
        /// </summary>
        public int SaveAccount(MailAccount a)
        {
            if (string.IsNullOrWhiteSpace(a.UserName)) throw new ArgumentException("The mailbox has no Melvinix user.");
            if (string.IsNullOrWhiteSpace(a.EmailAddress)) throw new ArgumentException("Enter the mailbox's e-mail address.");
            if (string.IsNullOrWhiteSpace(a.Server)) throw new ArgumentException("Enter the mail server.");
            // An account with IsOffice365 set must come with a stored credential in Password
            // before it can be saved.
            if (a.IsOffice365 && string.IsNullOrEmpty(a.Password)) throw new ArgumentException("Sign in with Microsoft first.");

            // Protocol defaults to POP3 and LoginName to the trimmed address; a null Password sets
            // keep, so an update leaves the stored value alone; FetchFrom is cast to object so a
            // null goes out as an NVarChar NULL through Command.
            var p = new
            {
                id = a.Id,
                u = a.UserName.Trim(),
                e = a.EmailAddress.Trim(),
                pr = string.IsNullOrWhiteSpace(a.Protocol) ? "POP3" : a.Protocol,
                s = a.Server.Trim(),
                port = a.Port,
                ssl = a.UseSsl,
                l = string.IsNullOrWhiteSpace(a.LoginName) ? a.EmailAddress.Trim() : a.LoginName.Trim(),
                pw = a.Password == null ? null : BranchSecret.ProtectValue(a.Password), // null = keep
                keep = a.Password == null,
                en = a.Enabled,
                ff = (object)a.FetchFrom
            };

            // For a new row @pw is stored as it is; with a null Password that means a NULL column.
            if (a.Id == 0)
            {
                // SCOPE_IDENTITY returns the id made by this INSERT in this batch, not one from
                // another session.
                a.Id = Scalar<int>(@"INSERT dbo.MailAccount (UserName, EmailAddress, Protocol, Server, Port, UseSsl, LoginName, Password, Enabled, FetchFrom)
                                     VALUES (@u, @e, @pr, @s, @port, @ssl, @l, @pw, @en, @ff); SELECT CAST(SCOPE_IDENTITY() AS int);", p);
            }
            else
            {
                // The CASE keeps the current Password column when @keep = 1, so editing other
                // fields never wipes the stored credential.
                Execute(@"UPDATE dbo.MailAccount SET UserName = @u, EmailAddress = @e, Protocol = @pr, Server = @s, Port = @port, UseSsl = @ssl,
                            LoginName = @l, Password = CASE WHEN @keep = 1 THEN Password ELSE @pw END, Enabled = @en, FetchFrom = @ff WHERE Id = @id", p);
            }
            return a.Id;
        }

        public void DeleteAccount(int id)
        {
            // Runs as one batch in one transaction: the seen-UIDL list is cleared, stored messages
            // are kept but detached (MailAccountId NULL), and only then is the account row
            // removed.
            Execute(@"DELETE dbo.MailSeenUidl WHERE MailAccountId = @id; UPDATE dbo.MailMessage SET MailAccountId = NULL WHERE MailAccountId = @id; DELETE dbo.MailAccount WHERE Id = @id;", new { id });
        }

        public void SaveToken(int accountId, string refreshToken)
        {
            // Only a row whose Protocol is "O365" is changed; for any other protocol, or an
            // unknown id, nothing is updated and no error is raised.
            Execute("UPDATE dbo.MailAccount SET Password = @pw WHERE Id = @id AND Protocol = @pr",
                new { id = accountId, pw = BranchSecret.ProtectValue(refreshToken), pr = "O365" });
        }

        public string GetSetting(string name)
        {
            // A missing name or a NULL Value both come back as "", never null.
            return Query("SELECT Value FROM dbo.MailSetting WHERE Name = @n", new { n = name }, r => Str(r, 0)).FirstOrDefault() ?? "";
        }

        public void SaveSetting(string name, string value)
        {
            // UPDLOCK with SERIALIZABLE holds the key range until commit, so two concurrent saves
            // of a new name cannot both find no row and both insert; the value is trimmed and null
            // is stored as "".
            Execute(@"UPDATE dbo.MailSetting WITH (UPDLOCK, SERIALIZABLE) SET Value = @v WHERE Name = @n;
                      IF @@ROWCOUNT = 0 INSERT dbo.MailSetting (Name, Value) VALUES (@n, @v);", new { n = name, v = (value ?? "").Trim() });
        }

        public void SetFetchResult(int accountId, string error)
        {
            // LastFetch is stamped with the server clock; a null error goes out as NULL and clears
            // LastError after a good fetch.
            Execute("UPDATE dbo.MailAccount SET LastFetch = GETDATE(), LastError = @err WHERE Id = @id",
                new { id = accountId, err = (object)error });
        }

        // ----- downloading ------------------------------------------------------

        public HashSet<string> GetSeenUidls(int accountId)
        {
            // Ordinal comparison makes UIDL lookups case-sensitive, matching them exactly as the
            // server sent them.
            return new HashSet<string>(Query("SELECT Uidl FROM dbo.MailSeenUidl WHERE MailAccountId = @id",
                new { id = accountId }, r => r.GetString(0)), StringComparer.Ordinal);
        }

        /// <summary>Records a message as seen but not stored — over-size, or it failed, which is never retried.</summary>
        public void MarkSkipped(int accountId, string uidl)
        {
            // Writes a seen row with Stored = 0 inside Run's transaction; the 0 returned is only
            // there to fit Run's signature.
            Run(delegate(SqlConnection cn, SqlTransaction tx)
            {
                MarkSeen(cn, tx, accountId, uidl, false);
                return 0;
            });
        }

        /// <summary>
        /// An application lock, so two copies of Melvinix can't fetch the same mailbox at once — the loser skips
        /// the cycle rather than strain the server. Hold the connection for the whole fetch.
        /// </summary>
        public IDisposable TryLockAccount(int accountId)
        {
            // Enlist = false keeps this connection out of any ambient TransactionScope, so the
            // lock belongs only to this session and lasts until the connection is closed.
            var cn = new SqlConnection(new SqlConnectionStringBuilder(_cs) { Enlist = false }.ConnectionString);
            cn.Open();
            // LockTimeout 0 makes sp_getapplock return at once; a negative result means the lock
            // was not granted.
            using (var cmd = new SqlCommand("DECLARE @r int; EXEC @r = sp_getapplock @Resource = @res, @LockMode = N'Exclusive'," +
                                            " @LockOwner = N'Session', @LockTimeout = 0; SELECT @r;", cn))
            {
                // The resource name includes the account id, so different mailboxes lock
                // independently, for example "Melvinix.MailFetch.7" for account 7.
                cmd.Parameters.AddWithValue("@res", "Melvinix.MailFetch." + accountId.ToString());
                // On refusal the connection is closed and null returned, which tells the caller
                // that another process holds this mailbox.
                if (Convert.ToInt32(cmd.ExecuteScalar()) < 0) { cn.Dispose(); return null; }
            }
            // The open connection itself is the handle; disposing it ends the session and releases
            // the session-owned lock.
            return cn;
        }

        /// <summary>Stores one downloaded message along with its attachments, and marks it seen.</summary>
        public int StoreReceived(MailRecord r)
        {
            // Direction is forced to "In" whatever the caller set, since the dedupe query and
            // Insert both rely on it.
            r.Direction = "In";
            if (!r.MailAccountId.HasValue) throw new ArgumentException("A received mail needs its mailbox.");
            return Run(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // A small window between claiming a message and recording it as seen, so re-check the
                // Message-ID while inside the transaction
                var existing = 0;
                // A message without a Message-ID skips the duplicate check and is always inserted.
                if (!string.IsNullOrEmpty(r.MessageId))
                {
                    // MAX(Id) gives the newest copy already stored for this mailbox and
                    // Message-ID, and ISNULL turns no match into 0.
                    existing = Scalar<int>(cn, tx, "SELECT ISNULL(MAX(Id), 0) FROM dbo.MailMessage" +
                        " WHERE Direction = N'In' AND MailAccountId = @a AND MessageId = @m",
                        new { a = r.MailAccountId, m = r.MessageId });
                }
                // A duplicate is not inserted again and its existing id is returned, but its UIDL
                // is still recorded below, so the server copy is not offered again.
                var id = existing != 0 ? existing : Insert(cn, tx, r, Match(cn, tx, r), false);
                // Stored = 1 marks the UIDL as kept; without a UIDL nothing is recorded.
                if (!string.IsNullOrEmpty(r.Uidl)) MarkSeen(cn, tx, r.MailAccountId.Value, r.Uidl, true);
                return id;
            });
        }

        /// <summary>Records a sent message. An existing account given with it is taken as the match, at weight Sender.</summary>
        public int RecordSent(MailRecord r)
        {
            // Direction "Out" makes Match use the To address instead of From.
            r.Direction = "Out";
            return Run(delegate(SqlConnection cn, SqlTransaction tx)
            {
                MailMatch sent = null;
                // A caller-supplied account is used only if both fields are set and AccountName
                // finds it; for example LinkType "C" with a missing number falls back to automatic
                // matching.
                if (!string.IsNullOrWhiteSpace(r.LinkType) && !string.IsNullOrWhiteSpace(r.AccountNumber)
                    && AccountName(cn, tx, r.LinkType, r.AccountNumber) != null)
                {
                    sent = new MailMatch
                    {
                        LinkType = MailSubject.NormaliseType(r.LinkType),
                        AccountNumber = r.AccountNumber.Trim(),
                        Method = "Sender"
                    };
                }
                // read = true stores sent mail as already read, stamped with the sending user.
                return Insert(cn, tx, r, sent ?? Match(cn, tx, r), true);
            });
        }

        /// <summary>The account a message would be filed under.</summary>
        public MailMatch Match(MailRecord r)
        {
            // Runs the same matching chain as storing, in its own transaction, without writing
            // anything.
            return Run(delegate(SqlConnection cn, SqlTransaction tx) { return Match(cn, tx, r); });
        }

        /// <summary>
        /// Matches in order of confidence — same thread, Melvinix reference in the subject, a document number
        /// in the subject, then the From/To address.
        /// </summary>
        private MailMatch Match(SqlConnection cn, SqlTransaction tx, MailRecord r)
        {
            // The thread: any Message-ID this message refers to, newest match first. At most 50 ids
            var refs = MessageIds(r.InReplyTo).Concat(MessageIds(r.References)).Distinct().Take(50).ToList();
            // The list is de-duplicated and capped at 50 ids, which bounds the number of SQL
            // parameters below.
            if (refs.Count > 0)
            {
                // One placeholder per id (@m0, @m1, ...) so every Message-ID is passed as a
                // parameter, not pasted into the SQL.
                var ph = refs.Select((v, i) => "@m" + i).ToList();
                // Only messages that already carry a link count; ORDER BY Id DESC takes the most
                // recently stored one.
                using (var cmd = new SqlCommand("SELECT TOP (1) LinkType, AccountNumber FROM dbo.MailMessage"
                    + " WHERE LinkType IS NOT NULL AND MessageId IN (" + string.Join(",", ph) + ") ORDER BY Id DESC", cn, tx))
                {
                    for (int i = 0; i < refs.Count; i++) cmd.Parameters.AddWithValue(ph[i], refs[i]);
                    using (var rd = cmd.ExecuteReader())
                    {
                        if (rd.Read())
                            return new MailMatch { LinkType = rd.GetString(0), AccountNumber = rd.GetString(1), Method = "Thread" };
                    }
                }
            }

            // Each pair from MailSubject.Candidates is a link type and account number; the first
            // that AccountName confirms exists wins.
            foreach (var link in MailSubject.Candidates(r.Subject))
            {
                if (AccountName(cn, tx, link.Key, link.Value) != null)
                    return new MailMatch { LinkType = link.Key, AccountNumber = link.Value, Method = "Subject" };
            }

            // A document number in the subject belongs to a customer
            foreach (var number in MailSubject.DocumentNumbers(r.Subject))
            {
                string sql;
                // The first character picks the table: 'I' invoices, 'Q' quotes, and any other
                // prefix is looked up as a job number.
                switch (number[0])
                {
                    // The OBJECT_ID guard skips a table that does not exist; then no result set
                    // comes back, Scalar returns null and the number is passed over.
                    case 'I': sql = "IF OBJECT_ID(N'dbo.InvoiceHeader', N'U') IS NOT NULL SELECT TOP (1) LTRIM(RTRIM(CustomerNumber)) FROM dbo.InvoiceHeader WHERE InvoiceNumber = @d"; break;
                    case 'Q': sql = "IF OBJECT_ID(N'dbo.QuoteHeader', N'U') IS NOT NULL SELECT TOP (1) LTRIM(RTRIM(CustomerNumber)) FROM dbo.QuoteHeader WHERE QuoteNumber = @d"; break;
                    default: sql = "IF OBJECT_ID(N'dbo.JobCard', N'U') IS NOT NULL SELECT TOP (1) LTRIM(RTRIM(CustomerNumber)) FROM dbo.JobCard WHERE JobNumber = @d"; break;
                }
                var cust = Scalar<string>(cn, tx, sql, new { d = number });
                // The document's customer number must still exist as a customer before the mail is
                // filed against it.
                if (!string.IsNullOrEmpty(cust) && AccountName(cn, tx, "C", cust) != null)
                    return new MailMatch { LinkType = "C", AccountNumber = cust, Method = "Document" };
            }

            // Only the first address of the list is used, taken from To for sent mail and From for
            // received mail.
            var address = r.Direction == "Out" ? FirstAddress(r.ToAddress) : FirstAddress(r.FromAddress);
            if (!string.IsNullOrEmpty(address))
            {
                // The same e-mail on more than one account is genuinely ambiguous — file it in the Unlinked
                // folder and let the user choose, rather than guess
                var hits = new List<KeyValuePair<string, string>>();
                // UNION removes duplicates across the three sources, so an address stored both on
                // the customer and in its extra address table yields one hit.
                using (var cmd = new SqlCommand(@"
SELECT DISTINCT N'C', LTRIM(RTRIM(CustomerNumber)) FROM dbo.Customer WHERE LTRIM(RTRIM(EmailAddress)) = @a
UNION SELECT N'C', LTRIM(RTRIM(CustomerNumber)) FROM dbo.CustomerEmailAddress WHERE LTRIM(RTRIM(CAST(EmailAddres AS nvarchar(400)))) = @a
UNION SELECT N'S', LTRIM(RTRIM(SupplierNumber)) FROM dbo.Supplier WHERE LTRIM(RTRIM(EmailAddress)) = @a", cn, tx))
                {
                    cmd.Parameters.AddWithValue("@a", address);
                    // Reading stops after two rows, since only whether there is exactly one hit
                    // matters.
                    using (var rd = cmd.ExecuteReader())
                    {
                        while (rd.Read() && hits.Count < 2) hits.Add(new KeyValuePair<string, string>(rd.GetString(0), rd.GetString(1)));
                    }
                }
                // For example an address on customer C100 and on supplier S20 gives two hits and
                // no match, and the message goes to Unlinked.
                if (hits.Count == 1)
                    return new MailMatch { LinkType = hits[0].Key, AccountNumber = hits[0].Value, Method = "Address" };
            }

            // No rule matched; Insert stores NULL link columns for MailMatch.None.
            return MailMatch.None;
        }

        private int Insert(SqlConnection cn, SqlTransaction tx, MailRecord r, MailMatch match, bool read)
        {
            // A null list becomes empty, and entries that are null or carry no Data are dropped
            // before anything is written.
            var atts = (r.Attachments ?? new List<MailAttachmentData>()).Where(a => a != null && a.Data != null).ToList();
            // Text going into sized columns is cut to fit with Cut, a missing date becomes the
            // current time, and ReadBy and ReadDate are filled only when read is true.
            var id = Scalar<int>(cn, tx, @"
INSERT dbo.MailMessage (Direction, MailAccountId, UserName, Uidl, MessageId, InReplyTo, [References], FromAddress, FromName, ToAddress, CcAddress,
                        Subject, MailDate, BodyText, BodyHtml, HasAttachments, LinkType, AccountNumber, MatchMethod, IsRead, ReadBy, ReadDate, Source, CommTempKey)
VALUES (@dir, @acc, @user, @uidl, @mid, @irt, @refs, @from, @fromName, @to, @cc, @subj, @date, @text, @html, @hasAtt, @lt, @an, @mm,
        @read, CASE WHEN @read = 1 THEN @user END, CASE WHEN @read = 1 THEN GETDATE() END, @src, @key);
SELECT CAST(SCOPE_IDENTITY() AS int);", new
            {
                dir = r.Direction, acc = (object)r.MailAccountId, user = Cut(r.UserName, 50), uidl = Cut(r.Uidl, 255), mid = Cut(r.MessageId, 500),
                irt = Cut(r.InReplyTo, 500), refs = r.References, from = Cut(r.FromAddress, 255), fromName = Cut(r.FromName, 255),
                to = r.ToAddress, cc = r.CcAddress, subj = Cut(r.Subject, 1000), date = r.MailDate == default(DateTime) ? DateTime.Now : r.MailDate,
                text = r.BodyText, html = r.BodyHtml, hasAtt = atts.Any(a => !a.IsInline),
                lt = match.Linked ? match.LinkType : (string)null, an = match.Linked ? match.AccountNumber : (string)null,
                mm = match.Linked ? match.Method : (string)null, read,
                src = Cut(r.Source, 50), key = Cut(r.CommTempKey, 50)
            });

            // Each attachment gets a new Guid that joins its Files row to its
            // MailMessageAttachment row.
            foreach (var a in atts)
            {
                // Path.GetFileName keeps only the last path segment of the name; a blank name
                // becomes "attachment".
                var name = string.IsNullOrWhiteSpace(a.FileName) ? "attachment" : Path.GetFileName(a.FileName.Trim());
                var docId = Guid.NewGuid();
                // The entity number is the matched account number, or "0" for an unlinked message.
                SaveFile(cn, tx, docId, name, a.ContentType, a.Data, r.UserName, match.Linked ? match.AccountNumber : "0");
                Execute(cn, tx, @"INSERT dbo.MailMessageAttachment (MailId, DocID, FileName, ContentType, FileSize, ContentId, IsInline)
                                  VALUES (@id, @doc, @n, @ct, @size, @cid, @inline)",
                    new { id, doc = docId, n = Cut(name, 255), ct = Cut(a.ContentType, 100), size = a.Data.Length, cid = Cut(a.ContentId, 255), inline = a.IsInline });
            }
            return id;
        }

        /// <summary>Stores one attachment in the Files table.</summary>
        private void SaveFile(SqlConnection cn, SqlTransaction tx, Guid id, string name, string contentType, byte[] data, string user, string entity)
        {
            // The same command is built in a delegate so it can run either on the message's
            // connection and transaction or on a separate files connection.
            Action<SqlConnection, SqlTransaction> save = delegate(SqlConnection c, SqlTransaction t)
            {
                // Text parameters are cut to their declared sizes, a missing content type becomes
                // application/octet-stream, and the row is stored as version 1, not checked in or
                // out.
                using (var cmd = new SqlCommand("sprocFilesInsertSingleItem", c, t))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@id", SqlDbType.UniqueIdentifier).Value = id;
                    cmd.Parameters.Add("@fileUrl", SqlDbType.NVarChar, 255).Value = DBNull.Value;
                    cmd.Parameters.Add("@fileData", SqlDbType.VarBinary, -1).Value = data;
                    cmd.Parameters.Add("@originalName", SqlDbType.NVarChar, 100).Value = Cut(name, 100);
                    cmd.Parameters.Add("@contentType", SqlDbType.NVarChar, 100).Value = Cut(contentType ?? "application/octet-stream", 100);
                    cmd.Parameters.Add("@folderUrl", SqlDbType.NVarChar, 255).Value = "";
                    cmd.Parameters.Add("@UserID", SqlDbType.NVarChar, 50).Value = Cut(user, 50) ?? "";
                    // FileDocType marks these Files rows as e-mail attachments.
                    cmd.Parameters.Add("@DocType", SqlDbType.NVarChar, 100).Value = FileDocType;
                    cmd.Parameters.Add("@Version", SqlDbType.Int).Value = 1;
                    cmd.Parameters.Add("@CheckedIn", SqlDbType.Int).Value = 0;
                    cmd.Parameters.Add("@CheckedOut", SqlDbType.Int).Value = 0;
                    cmd.Parameters.Add("@KeyWords", SqlDbType.NVarChar, -1).Value = "";
                    cmd.Parameters.Add("@EntityNumber", SqlDbType.NVarChar, 50).Value = Cut(entity, 50) ?? "0";
                    cmd.ExecuteNonQuery();
                }
            };

            // Same database: the file row is written inside the message transaction and rolls back
            // with it.
            if (FilesInMainDatabase)
            {
                save(cn, tx);
                return;
            }
            // The DMS database is separate — a transaction spanning two databases would need DTC
            var b = new SqlConnectionStringBuilder(_filesCs) { Enlist = false };
            // Enlist = false keeps this connection out of any ambient TransactionScope; its insert
            // is committed by itself, apart from tx.
            using (var fcn = new SqlConnection(b.ConnectionString))
            {
                fcn.Open();
                save(fcn, null);
            }
        }

        /// <summary>
        /// Keeps one row per mailbox and UIDL; a later call never changes the Stored flag of a row
        /// already there.
        /// </summary>
        private static void MarkSeen(SqlConnection cn, SqlTransaction tx, int accountId, string uidl, bool stored)
        {
            Execute(cn, tx, @"IF NOT EXISTS (SELECT 1 FROM dbo.MailSeenUidl WHERE MailAccountId = @a AND Uidl = @u)
                                  INSERT dbo.MailSeenUidl (MailAccountId, Uidl, Stored) VALUES (@a, @u, @s)",
                new { a = accountId, u = Cut(uidl, 255), s = stored });
        }

        // ----- reading ----------------------------------------------------------

        /// <summary>The accounts and customers a user follows, with unread counts.</summary>
        public List<MailAccountFolder> GetFolders(string userName)
        {
            // The correlated subquery counts the user's unread received mail per followed account;
            // the name comes from whichever of Customer or Supplier matches the folder's type and
            // is null when neither does.
            return Query(@"
SELECT f.LinkType, f.AccountNumber, COALESCE(c.CustomerName, s.SupplierName),
       (SELECT COUNT(*) FROM dbo.MailMessage m
        WHERE m.UserName = f.UserName AND m.LinkType = f.LinkType AND m.AccountNumber = f.AccountNumber AND m.Direction = N'In' AND m.IsRead = 0)
FROM dbo.MailUserFolder f
LEFT JOIN dbo.Customer c ON f.LinkType = N'C' AND c.CustomerNumber = f.AccountNumber
LEFT JOIN dbo.Supplier s ON f.LinkType = N'S' AND s.SupplierNumber = f.AccountNumber
WHERE f.UserName = @u
ORDER BY f.LinkType, COALESCE(c.CustomerName, s.SupplierName), f.AccountNumber",
                new { u = userName }, rd => new MailAccountFolder
                {
                    LinkType = Str(rd, 0)?.Trim(),
                    AccountNumber = Str(rd, 1)?.Trim(),
                    AccountName = Str(rd, 2),
                    Unread = rd.GetInt32(3)
                });
        }

        /// <summary>
        /// Type and number are normalised before checking, so the folder is stored in the same form
        /// as MailMessage links.
        /// </summary>
        public void AddFolder(string userName, string linkType, string accountNumber)
        {
            var type = MailSubject.NormaliseType(linkType);
            var acc = (accountNumber ?? "").Trim();
            // An account that doesn't exist would be a folder nothing could ever file into
            if (type != "C" && type != "S") throw new ArgumentException("A folder is for a customer (C) or a supplier (S).");
            // Rejects folders for unknown accounts before anything is written.
            if (AccountName(type, acc) == null) throw new ArgumentException((type == "S" ? "Supplier " : "Customer ") + acc + " doesn't exist.");
            // Adding the same folder twice is a no-op; user name and number are cut to 50 and 20
            // characters.
            Execute(@"IF NOT EXISTS (SELECT 1 FROM dbo.MailUserFolder WHERE UserName = @u AND LinkType = @t AND AccountNumber = @n)
                          INSERT dbo.MailUserFolder (UserName, LinkType, AccountNumber) VALUES (@u, @t, @n)",
                new { u = Cut(userName, 50), t = type, n = Cut(acc, 20) });
        }

        public void RemoveFolder(string userName, string linkType, string accountNumber)
        {
            // Only the folder entry goes; its messages stay linked and show in the Inbox again
            // through NoOwnFolder.
            Execute("DELETE dbo.MailUserFolder WHERE UserName = @u AND LinkType = @t AND AccountNumber = @n",
                new { u = userName, t = MailSubject.NormaliseType(linkType), n = (accountNumber ?? "").Trim() });
        }

        /// <summary>The mails filed straight into one of a user's customer folders — newest first.</summary>
        public List<MailListItem> GetFolderMails(string userName, string linkType, string accountNumber)
        {
            // Limited to the given user's mail, both received and sent, for one linked account.
            return Query("SELECT TOP (" + MaxListRows + ") " + ListColumns + ListJoins +
                " WHERE m.UserName = @u AND m.LinkType = @t AND m.AccountNumber = @n ORDER BY m.MailDate DESC, m.Id DESC",
                new { u = userName, t = MailSubject.NormaliseType(linkType), n = (accountNumber ?? "").Trim() }, ReadListItem);
        }

        /// <summary>
        /// A user's mail in one folder — newest first. Inbox is linked received mail without a folder of its own;
        /// pulling an account into its own folder takes its mail out of the Inbox, so it isn't listed twice.
        /// </summary>
        public List<MailListItem> GetMailbox(string userName, MailFolder folder)
        {
            string where;
            // Each folder adds its own filter to the shared user filter; any other value lists all
            // of the user's mail.
            switch (folder)
            {
                case MailFolder.Inbox:
                    where = "m.Direction = N'In' AND m.LinkType IS NOT NULL AND " + NoOwnFolder;
                    break;
                case MailFolder.Unlinked:
                    where = "m.Direction = N'In' AND m.LinkType IS NULL";
                    break;
                case MailFolder.Sent:
                    where = "m.Direction = N'Out'";
                    break;
                default:
                    where = "1 = 1";
                    break;
            }

            return Query("SELECT TOP (" + MaxListRows + ") " + ListColumns + ListJoins
                + " WHERE m.UserName = @u AND " + where + " ORDER BY m.MailDate DESC, m.Id DESC",
                new { u = userName }, ReadListItem);
        }

        /// <summary>Everything against one customer or supplier, with its logged communications — its folder view.</summary>
        public List<MailListItem> GetAccountMails(string linkType, string accountNumber)
        {
            // Not filtered by user: this shows every user's mail for the account, plus its logged
            // communications.
            linkType = MailSubject.NormaliseType(linkType);
            var num = (accountNumber ?? "").Trim();
            // Dedupe: if this comm was already reconciled into MailMessage (same TempKey), skip the
            // raw CommunicationTable row so it doesn't appear twice in the account folder.
            var commSelect = linkType == "S"
                ? "SELECT cc.ID, N'CommLog', N'Out', ISNULL(cc.CommDate, '19000101'), cc.Sender, NULL, cc.EmailAddress, cc.Subject, N'S', LTRIM(RTRIM(cc.SupplierNumber)),\r\n                           s2.SupplierName, NULL, CAST(1 AS bit), CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.SupplierCommDocs d WHERE d.CommID = cc.ID) THEN 1 ELSE 0 END AS bit), cc.Sender\r\n                    FROM dbo.SupplierCommunication cc LEFT JOIN dbo.Supplier s2 ON s2.SupplierNumber = cc.SupplierNumber\r\n                    WHERE cc.SupplierNumber = @n AND cc.TypeMAIL = 1\r\n                      AND NOT EXISTS (SELECT 1 FROM dbo.MailMessage x WHERE x.CommTempKey = CAST(cc.TempKey AS nvarchar(50)) AND x.LinkType = N'S' AND x.AccountNumber = @n)"
                : "SELECT cc.ID, N'CommLog', N'Out', cc.CommDate, cc.Sender, NULL, cc.EmailAddress, cc.Subject, N'C', LTRIM(RTRIM(cc.CustomerNumber)),\r\n                           c2.CustomerName, NULL, CAST(1 AS bit), CAST(CASE WHEN EXISTS (SELECT 1 FROM dbo.CustomerCommDocs d WHERE d.CommID = cc.ID) THEN 1 ELSE 0 END AS bit), cc.Sender\r\n                    FROM dbo.CustomerCommunication cc LEFT JOIN dbo.Customer c2 ON c2.CustomerNumber = cc.CustomerNumber\r\n                    WHERE cc.CustomerNumber = @n AND cc.TypeMAIL = 1\r\n                      AND NOT EXISTS (SELECT 1 FROM dbo.MailMessage x WHERE x.CommTempKey = CAST(cc.TempKey AS nvarchar(50)) AND x.LinkType = N'C' AND x.AccountNumber = @n)";
            // The union gets its column names from the first branch, which is why the outer ORDER
            // BY can use MailDate and Id; TOP applies after merging both sources.
            var sql = "SELECT TOP (" + MaxListRows + ") * FROM (SELECT " + ListColumns + ListJoins
                + " WHERE m.LinkType = @t AND m.AccountNumber = @n UNION ALL " + commSelect + ") x ORDER BY MailDate DESC, Id DESC";
            return Query(sql, new { t = linkType, n = num }, ReadListItem);
        }

        /// <summary>One message in full, with its attachment list.</summary>
        public MailDetail GetDetail(MailListItem item)
        {
            // Logged communications are not in MailMessage, so their detail is built by
            // GetCommDetail.
            if (item.Source == "CommLog") return GetCommDetail(item);
            // The extra columns follow the 15 list columns, so they are read from ordinals 15 to
            // 19.
            var d = Query("SELECT " + ListColumns + @",
m.CcAddress, m.MessageId, m.[References], m.BodyText, m.BodyHtml " + ListJoins + " WHERE m.Id = @id", new { id = item.Id }, rd =>
            {
                var x = new MailDetail();
                Fill(x, rd);
                x.CcAddress = Str(rd, 15);
                x.MessageId = Str(rd, 16);
                x.References = Str(rd, 17);
                x.BodyText = Str(rd, 18);
                x.BodyHtml = Str(rd, 19);
                return x;
            }).FirstOrDefault();
            // d is null when the message no longer exists, and then no attachment query runs.
            if (d != null)
            {
                d.Attachments = Query("SELECT DocID, FileName, ContentType, FileSize, ContentId, IsInline FROM dbo.MailMessageAttachment WHERE MailId = @id ORDER BY Id",
                    new { id = item.Id }, ReadAttachment);
            }
            return d;
        }

        /// <summary>
        /// Builds the detail from the list row; the body and the document list come from the
        /// supplier or customer tables according to LinkType.
        /// </summary>
        private MailDetail GetCommDetail(MailListItem item)
        {
            var isSupp = item.LinkType == "S";
            return new MailDetail
            {
                Id = item.Id,
                Source = item.Source,
                Direction = item.Direction,
                MailDate = item.MailDate,
                FromAddress = item.FromAddress,
                ToAddress = item.ToAddress,
                Subject = item.Subject,
                LinkType = item.LinkType,
                AccountNumber = item.AccountNumber,
                AccountName = item.AccountName,
                IsRead = true,
                UserName = item.UserName,
                BodyText = Scalar<string>("SELECT CAST(Message AS nvarchar(max)) FROM dbo." + (isSupp ? "SupplierCommunication" : "CustomerCommunication") + " WHERE ID = @id", new { id = item.Id }),
                Attachments = Query("SELECT DocID, CAST(DocName AS nvarchar(255)), CAST(DocType AS nvarchar(100)), 0, NULL, CAST(0 AS bit) FROM dbo." + (isSupp ? "SupplierCommDocs" : "CustomerCommDocs") + " WHERE CommID = @id", new { id = item.Id }, ReadAttachment)
            };
        }

        /// <summary>An attachment's bytes. It's held in the DMS database when the branch uses the separate DMS; when it isn't found there, the main database is tried.</summary>
        public byte[] GetFileData(Guid docId)
        {
            // Each load opens its own connection to the given database.
            Func<string, byte[]> load = delegate(string cs)
            {
                using (var cn = new SqlConnection(cs))
                using (var cmd = new SqlCommand("SELECT FileData FROM dbo.Files WHERE Id = @id", cn))
                {
                    cmd.Parameters.AddWithValue("@id", docId);
                    cn.Open();
                    // Returns null when no row exists or FileData is NULL.
                    return cmd.ExecuteScalar() as byte[];
                }
            };
            var data = load(_filesCs);
            // The second look in the main database is made only when the files database is a
            // different one.
            if (data == null && !FilesInMainDatabase) data = load(_cs);
            return data;
        }

        /// <summary>Unread received mail, relative to the caller's own account folders: inbox = linked to an
        /// account that has no folder of its own, unlinked = not linked at all.</summary>
        public void CountUnreadByFolder(string userName, out int inbox, out int unlinked)
        {
            // With the LEFT JOIN, f.UserName is NULL exactly when the user has no folder for the
            // message's account; for example 3 unread linked mails, one in a followed account,
            // plus 2 unlinked give inbox 2 and unlinked 2.
            var row = Query(@"SELECT ISNULL(SUM(CASE WHEN m.LinkType IS NOT NULL AND f.UserName IS NULL THEN 1 ELSE 0 END), 0),
                                        ISNULL(SUM(CASE WHEN m.LinkType IS NULL THEN 1 ELSE 0 END), 0)
                                 FROM dbo.MailMessage m
                                 LEFT JOIN dbo.MailUserFolder f ON f.UserName = m.UserName AND f.LinkType = m.LinkType AND f.AccountNumber = m.AccountNumber
                                 WHERE m.UserName = @u AND m.Direction = N'In' AND m.IsRead = 0",
                new { u = userName }, rd => new[] { rd.GetInt32(0), rd.GetInt32(1) }).FirstOrDefault() ?? new int[2];
            inbox = row[0];
            unlinked = row[1];
        }

        public int CountUnread(string userName)
        {
            // Counts all unread received mail of the user, including mail inside the user's own
            // account folders.
            return Scalar<int>("SELECT COUNT(*) FROM dbo.MailMessage WHERE UserName = @u AND Direction = N'In' AND IsRead = 0",
                new { u = userName });
        }

        public void MarkRead(int mailId, string userName, bool read)
        {
            // Marking unread clears ReadBy and ReadDate, since the CASE gives NULL when @r is 0.
            Execute(@"UPDATE dbo.MailMessage SET IsRead = @r, ReadBy = CASE WHEN @r = 1 THEN @u END, ReadDate = CASE WHEN @r = 1 THEN GETDATE() END WHERE Id = @id",
                new { id = mailId, u = userName, r = read });
        }

        /// <summary>
        /// Files a message against a customer or supplier. The user themselves decides — for shared addresses
        /// (sales@, info@) and for mail to more than one account.
        /// </summary>
        public void Link(int mailId, string linkType, string accountNumber, string userName)
        {
            // Normalised and trimmed first, so the existence check and the stored link use the
            // same values.
            linkType = MailSubject.NormaliseType(linkType);
            var acc = (accountNumber ?? "").Trim();
            if (AccountName(linkType, acc) == null)
                throw new ArgumentException((linkType == "S" ? "Supplier " : "Customer ") + acc + " doesn't exist.");

            // MatchMethod becomes Manual and LinkedBy records who filed it, whatever the automatic
            // match was.
            Execute(@"UPDATE dbo.MailMessage SET LinkType = @t, AccountNumber = @n, MatchMethod = N'Manual', LinkedBy = @u WHERE Id = @id",
                new { id = mailId, t = linkType, n = acc, u = userName });
        }

        public void Unlink(int mailId, string userName)
        {
            // The link columns are cleared, so the message shows in the Unlinked folder again;
            // LinkedBy still records who did it.
            Execute("UPDATE dbo.MailMessage SET LinkType = NULL, AccountNumber = NULL, MatchMethod = NULL, LinkedBy = @u WHERE Id = @id",
                new { id = mailId, u = userName });
        }

        /// <summary>
        /// Permanently discards an unlinked received mail and its stored attachments. A linked message stays:
        /// it already holds a customer's record.
        /// Returns false when there was nothing to delete (already linked, or it went meanwhile). The delete
        /// is guarded by LinkType IS NULL, so it can never remove a linked message even if the check above raced.
        /// </summary>
        public bool DeleteUnlinked(int mailId)
        {
            // Set inside the transaction and read after it, to delete files held in the separate
            // files database.
            List<Guid> docs = null;
            var ok = Run(delegate(SqlConnection cn, SqlTransaction tx)
            {
                // UPDLOCK holds the row until commit, so a concurrent Link on the same message
                // waits for this delete to finish.
                if (Scalar<int>(cn, tx, "SELECT COUNT(*) FROM dbo.MailMessage WITH (UPDLOCK) WHERE Id = @id AND Direction = N'In' AND LinkType IS NULL", new { id = mailId }) == 0)
                    return false;
                docs = Query(cn, tx, "SELECT DocID FROM dbo.MailMessageAttachment WHERE MailId = @id", new { id = mailId }, rd => rd.GetGuid(0));
                // Attachment ids were read first because they can no longer be found once the
                // message is gone.
                Execute(cn, tx, "DELETE dbo.MailMessage WHERE Id = @id", new { id = mailId });
                // When the attachment files live in the main database, delete them inside this same
                // transaction, so they roll back together with the message delete. Only when the DMS is
                // enabled do the files live elsewhere, so they are deleted separately afterwards.
                if (FilesInMainDatabase)
                    foreach (var d in docs)
                        Execute(cn, tx, "DELETE dbo.Files WHERE Id = @d", new { d });
                return true;
            });
            // Runs only after the message delete has committed, on its own non-enlisted
            // connection, one Files row at a time.
            if (ok && !FilesInMainDatabase && docs != null)
            {
                var b = new SqlConnectionStringBuilder(_filesCs) { Enlist = false };
                using (var c = new SqlConnection(b.ConnectionString))
                {
                    c.Open();
                    foreach (var d in docs)
                    {
                        using (var cmd = new SqlCommand("DELETE dbo.Files WHERE Id = @d", c))
                        {
                            cmd.Parameters.AddWithValue("@d", d);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            return ok;
        }

        /// <summary>The account's name, or null when it doesn't exist.</summary>
        public string AccountName(string linkType, string accountNumber)
        {
            // Opens a connection and transaction just for the lookup.
            return Run(delegate(SqlConnection cn, SqlTransaction tx) { return AccountName(cn, tx, linkType, accountNumber); });
        }

        /// <summary>
        /// Any type other than C or S, or a blank number, gives null without a query; an existing
        /// account with no name returns "" through ISNULL, so null always means "not found".
        /// </summary>
        private static string AccountName(SqlConnection cn, SqlTransaction tx, string linkType, string accountNumber)
        {
            var type = MailSubject.NormaliseType(linkType);
            var sql = type == "C"
                ? "SELECT TOP (1) ISNULL(CustomerName, N'') FROM dbo.Customer WHERE CustomerNumber = @n"
                : type == "S"
                    ? "SELECT TOP (1) ISNULL(SupplierName, N'') FROM dbo.Supplier WHERE SupplierNumber = @n"
                    : null;
            if (sql == null || string.IsNullOrWhiteSpace(accountNumber)) return null;
            return Scalar<string>(cn, tx, sql, new { n = accountNumber.Trim() });
        }

        // ----- threading & matching utilities -----------------------------------

        private static readonly Regex AngleIds = new Regex(@"<[^<>\s]+>", RegexOptions.CultureInvariant);

        /// <summary>Message-IDs inside a References/In-Reply-To header — tolerant of folding and stray spacing.</summary>
        public static IEnumerable<string> MessageIds(string header)
        {
            // Takes every <...> token without spaces or nested brackets, brackets kept; for
            // example "<a@x>\r\n <b@y>" yields "<a@x>" and "<b@y>".
            if (string.IsNullOrWhiteSpace(header)) yield break;
            foreach (Match m in AngleIds.Matches(header)) yield return m.Value;
        }

        /// <summary>The address to match on — user@host, lower-cased, whatever its 'Name' &lt;addr&gt; wrapping.</summary>
        public static string FirstAddress(string addresses)
        {
            if (string.IsNullOrWhiteSpace(addresses)) return null;
            var a = addresses.Split(new[] { ',', ';' })[0].Trim();
            var lt = a.LastIndexOf('<');
            var gt = a.LastIndexOf('>');
            if (lt >= 0 && gt > lt) a = a.Substring(lt + 1, gt - lt - 1);
            a = a.Trim().Trim('"').ToLowerInvariant();
            return a.Contains("@") ? a : null;
        }

        private static string Cut(string s, int max)
        {
            // Keeps null as null; longer strings are cut to max characters.
            return s == null ? null : (s.Length > max ? s.Substring(0, max) : s);
        }

        private static string Str(IDataRecord r, int i)
        {
            // Any column type is returned as its string form, and NULL as null.
            return r.IsDBNull(i) ? null : Convert.ToString(r.GetValue(i));
        }

        private static void Fill(MailListItem x, IDataRecord r)
        {
            // Ordinals follow ListColumns and the comm queries' column order; changing either
            // means changing this.
            x.Id = r.GetInt32(0);
            x.Source = Str(r, 1);
            x.Direction = Str(r, 2);
            // A NULL date becomes DateTime.MinValue, and NULL flags below become false.
            x.MailDate = r.IsDBNull(3) ? DateTime.MinValue : r.GetDateTime(3);
            x.FromAddress = Str(r, 4);
            x.FromName = Str(r, 5);
            x.ToAddress = Str(r, 6);
            x.Subject = Str(r, 7);
            x.LinkType = Str(r, 8) == null ? null : Str(r, 8).Trim();
            x.AccountNumber = Str(r, 9) == null ? null : Str(r, 9).Trim();
            x.AccountName = Str(r, 10);
            x.MatchMethod = Str(r, 11);
            x.IsRead = !r.IsDBNull(12) && r.GetBoolean(12);
            x.HasAttachments = !r.IsDBNull(13) && r.GetBoolean(13);
            x.UserName = Str(r, 14);
        }

        // One column list, so a row from MailMessage and a row from the two comm tables mean the same thing
        private const string ListColumns = @"
m.Id, N'Mail' AS Source, m.Direction, m.MailDate, m.FromAddress, m.FromName, m.ToAddress, m.Subject, m.LinkType, m.AccountNumber,
COALESCE(c.CustomerName, s.SupplierName) AS AccountName, m.MatchMethod, m.IsRead, m.HasAttachments, m.UserName";

        /// <summary>
        /// The join conditions test LinkType, so a number used by both a customer and a supplier
        /// takes its name from the right table only.
        /// </summary>
        private const string ListJoins = @"
FROM dbo.MailMessage m
LEFT JOIN dbo.Customer c ON m.LinkType = N'C' AND c.CustomerNumber = m.AccountNumber
LEFT JOIN dbo.Supplier s ON m.LinkType = N'S' AND s.SupplierNumber = m.AccountNumber";

        /// <summary>
        /// A message belongs in exactly one inbox folder: either the owning user's own folder for that
        /// customer/supplier, or the generic Inbox when no such folder exists.
        /// </summary>
        private const string NoOwnFolder = @"NOT EXISTS (SELECT 1 FROM dbo.MailUserFolder f
                                                      WHERE f.UserName = m.UserName AND f.LinkType = m.LinkType AND f.AccountNumber = m.AccountNumber)";

        /// <summary>
        /// Row reader for list queries, sharing Fill with the detail view.
        /// </summary>
        private static MailListItem ReadListItem(IDataRecord r)
        {
            var x = new MailListItem();
            Fill(x, r);
            return x;
        }

        /// <summary>
        /// FileSize goes through Convert so any numeric column type is accepted; NULL becomes 0.
        /// </summary>
        private static MailAttachmentInfo ReadAttachment(IDataRecord r)
        {
            return new MailAttachmentInfo
            {
                DocID = r.GetGuid(0),
                FileName = Str(r, 1),
                ContentType = Str(r, 2),
                FileSize = r.IsDBNull(3) ? 0 : Convert.ToInt32(r.GetValue(3)),
                ContentId = Str(r, 4),
                IsInline = !r.IsDBNull(5) && r.GetBoolean(5)
            };
        }

        /// <summary>
        /// A stored value that BranchSecret.RevealValue rejects with InvalidOperationException is
        /// returned as a null Password instead of failing the whole read.
        /// </summary>
        private static MailAccount ReadAccount(IDataRecord r)
        {
            var stored = Str(r, r.GetOrdinal("Password"));
            string password;
            try { password = BranchSecret.RevealValue(stored); }
            catch (InvalidOperationException) { password = null; }

            return new MailAccount
            {
                Id = (int)r["Id"],
                UserName = (string)r["UserName"],
                EmailAddress = (string)r["EmailAddress"],
                Protocol = (string)r["Protocol"],
                Server = (string)r["Server"],
                Port = (int)r["Port"],
                UseSsl = (bool)r["UseSsl"],
                LoginName = (string)r["LoginName"],
                Password = password,
                Enabled = (bool)r["Enabled"],
                FetchFrom = r["FetchFrom"] as DateTime?,
                LastFetch = r["LastFetch"] as DateTime?,
                LastError = r["LastError"] as string
            };
        }

        /// <summary>
        /// Inside an ambient TransactionScope no local transaction is started, because the
        /// connection joins the ambient one when it opens; otherwise work is committed, or rolled
        /// back on any exception and the exception rethrown.
        /// </summary>
        private T Run<T>(Func<SqlConnection, SqlTransaction, T> work)
        {
            using (var cn = new SqlConnection(_cs))
            {
                cn.Open();
                SqlTransaction tx = Transaction.Current == null ? cn.BeginTransaction() : null;
                try
                {
                    var result = work(cn, tx);
                    if (tx != null) tx.Commit();
                    return result;
                }
                catch
                {
                    if (tx != null) tx.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Each instance wrapper opens its own connection and transaction through Run; the static
        /// overloads reuse the caller's.
        /// </summary>
        private List<T> Query<T>(string sql, object p, Func<IDataRecord, T> read)
            => Run((cn, tx) => Query(cn, tx, sql, p, read));

        private static List<T> Query<T>(SqlConnection cn, SqlTransaction tx, string sql, object p, Func<IDataRecord, T> read)
        {
            var list = new List<T>();

            using (var cmd = Command(cn, tx, sql, p))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) list.Add(read(rd));
            return list;
        }

        /// <summary>
        /// Single-value form of the instance wrappers, with its own connection per call.
        /// </summary>
        private T Scalar<T>(string sql, object p) => Run((cn, tx) => Scalar<T>(cn, tx, sql, p));

        private void Execute(string sql, object p) => Run((cn, tx) => { Execute(cn, tx, sql, p); return 0; });

        private static T Scalar<T>(SqlConnection cn, SqlTransaction tx, string sql, object p)
        {
            using (var cmd = Command(cn, tx, sql, p))
            {
                var v = cmd.ExecuteScalar();
                // No row or a NULL gives default(T), for example 0 for int and null for string;
                // other values are converted with Convert.ChangeType.
                return v == null || v is DBNull ? default(T) : (T)Convert.ChangeType(v, typeof(T));
            }
        }

        private static void Execute(SqlConnection cn, SqlTransaction tx, string sql, object p)
        {
            using (var cmd = Command(cn, tx, sql, p)) cmd.ExecuteNonQuery();
        }

        private static SqlCommand Command(SqlConnection cn, SqlTransaction tx, string sql, object p)
        {
            // A 120-second timeout for every command, long bodies and attachments included.
            var cmd = new SqlCommand(sql, cn, tx) { CommandTimeout = 120 };
            // Each property of the anonymous object becomes a parameter named "@" plus the
            // property name, so the SQL must use exactly those names.
            if (p != null)
                foreach (var prop in p.GetType().GetProperties())
                {
                    // A null value is sent as DBNull.Value.
                    var v = prop.GetValue(p);
                    // A null typed only as object gets an explicit SQL type
                    var par = cmd.Parameters.AddWithValue("@" + prop.Name, v ?? (object)DBNull.Value);
                    if (v == null && prop.PropertyType == typeof(object)) par.SqlDbType = SqlDbType.NVarChar;
                    // Strings past 4000 characters go with unlimited size
                    if (v is string && ((string)v).Length > 4000) par.Size = -1;
                }
            // The caller owns and disposes the returned command.
            return cmd;
        }
    }
}
