/*
 * Defines the data shapes that carry mail between the database and the screens. A MailRecord, with
 * its MailAttachmentData list, is written as one MailMessage row plus one attachment row per
 * attachment. MailListItem and its subclass MailDetail are what come back for the list and the
 * preview, with MailAttachmentInfo rows in place of attachment bytes. MailMatch records which
 * account a mail was tied to and by which method, and MailAccountFolder backs one entry of the
 * folder list. Read-only properties work out the display text from the stored fields, so nothing
 * in these classes touches the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Transactions;

namespace EldaRia.Mail
{
    /// <summary>An attachment as read off a message, before it is stored in document storage</summary>
    public class MailAttachmentData
    {
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Data { get; set; }

        /// <summary>Set for an attachment the mail refers to in its body (a signature logo): how
        /// the message text names it, and whether it is shown where it appears or listed with the
        /// other attachments</summary>
        public string ContentId { get; set; }
        public bool IsInline { get; set; }
    }

    /// <summary>A mail being stored: one row in MailMessage plus its attachments in MailMessageAttachment</summary>
    public class MailRecord
    {
        /// <summary>
        /// These two values are the only directions the CK_MailMessage_Direction check on
        /// MailMessage accepts, and both fit its nvarchar(3) column.
        /// </summary>
        public const string In = "In";
        public const string Out = "Out";

        /// <summary>In or Out</summary>
        public string Direction { get; set; }

        /// <summary>The account that fetched or sent it (null for an imported mail)</summary>
        public int? MailAccountId { get; set; }
        public string UserName { get; set; }

        /// <summary>POP3 UIDL - what we remember so a fetch does not bring the same mail down twice</summary>
        public string Uidl { get; set; }
        public string MessageId { get; set; }
        public string InReplyTo { get; set; }
        public string References { get; set; }

        public string FromAddress { get; set; }
        public string FromName { get; set; }
        /// <summary>Comma separated</summary>
        public string ToAddress { get; set; }
        /// <summary>Comma separated</summary>
        public string CcAddress { get; set; }
        public string Subject { get; set; }
        public DateTime MailDate { get; set; }

        public string BodyText { get; set; }
        public string BodyHtml { get; set; }

        /// <summary>What it was logged against: C101234 customer, S101234 supplier, or empty when left unlinked</summary>
        public string LinkType { get; set; }
        public string AccountNumber { get; set; }

        /// <summary>
        /// Starts as an empty list, so a mail with no attachments can be looped over without a null
        /// check.
        /// </summary>
        public List<MailAttachmentData> Attachments { get; set; } = new List<MailAttachmentData>();

        public string Source { get; set; }
        /// <summary>CommunicationLog temp key this mail represents, when it came from there</summary>
        public string CommTempKey { get; set; }
    }

    /// <summary>How a mail with no account on it got matched to a customer or supplier</summary>
    public class MailMatch
    {
        /// <summary>
        /// Each of these values fits the nvarchar(20) MatchMethod column of MailMessage.
        /// </summary>
        public const string ByThread = "Thread";
        public const string BySubject = "Subject";
        public const string ByDocument = "Document";
        public const string ByAddress = "Address";
        public const string BySender = "Sender";
        public const string Manual = "Manual";

        public string LinkType { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>One of the ByX constants, shown in the preview so it is clear why a mail bore an account</summary>
        public string Method { get; set; }

        /// <summary>
        /// A match needs both parts. A link type with a blank account number, or an account number
        /// with no link type, counts as unlinked.
        /// </summary>
        public bool Linked => !string.IsNullOrEmpty(LinkType) && !string.IsNullOrEmpty(AccountNumber);

        /// <summary>
        /// This is one shared instance with both parts null, so Linked is false on it. Every caller
        /// gets the same object, so a property set on it is seen by all of them.
        /// </summary>
        public static readonly MailMatch None = new MailMatch();
    }

    /// <summary>The fixed folders of the Mail view (MailStore.GetMailbox)</summary>
    public enum MailFolder { Inbox, Sent, Unlinked }

    /// <summary>An account's folder in the Mail folder list, and how many mails in it are still unread</summary>
    public class MailAccountFolder
    {
        /// <summary>C a customer, S a supplier</summary>
        public string LinkType { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>Company name, as one of the searched fields</summary>
        public string AccountName { get; set; }
        public int Unread { get; set; }

        public bool IsSupplier => LinkType == "S";

        /// <summary>Text shown on a folder in the folder list: the name where there is one, then the account number</summary>
        public string Caption
        {
            get
            {
                // Any link type other than S falls back to Customer when there is no name. With
                // LinkType S, AccountNumber 101234 and no name, the caption is "Supplier
                // (S101234)". When there is a name, spaces around it are trimmed first.
                string name = string.IsNullOrWhiteSpace(AccountName) ? (IsSupplier ? "Supplier" : "Customer") : AccountName.Trim();
                return name + " (" + LinkType + AccountNumber + ")";
            }
        }

        public override string ToString() => Caption;
    }

    /// <summary>A line in the mail list - a mail the system received or sent, client or supplier side</summary>
    public class MailListItem
    {
        /// <summary>Mail, when it lives in MailMessage, CommLog when it was typed in as a transcript</summary>
        public const string MailSource = "Mail";
        public const string CommLogSource = "CommLog";

        public int Id { get; set; }
        public string Source { get; set; }
        public string Direction { get; set; }
        public DateTime MailDate { get; set; }

        public string FromAddress { get; set; }
        public string FromName { get; set; }
        public string ToAddress { get; set; }
        public string Subject { get; set; }

        public string LinkType { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>Company name, for the list - derived from the account number</summary>
        public string AccountName { get; set; }
        public string MatchMethod { get; set; }

        public bool IsRead { get; set; }
        public bool HasAttachments { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Any direction other than Out, including null, counts as received.
        /// </summary>
        public bool IsSent => Direction == MailRecord.Out;

        /// <summary>What is shown in the Correspondent column: the sender on a received mail,
        /// the recipient on a sent one - "to" makes clear which of the two a row is</summary>
        public string Correspondent
        {
            get
            {
                // A sent row shows the To list exactly as stored, with no display names.
                if (IsSent) return "To: " + ToAddress;
                // When there is a sender name, the result reads "Name <address>". When the name is
                // missing or only spaces, it is the bare address.
                return string.IsNullOrWhiteSpace(FromName) ? FromAddress : FromName + " <" + FromAddress + ">";
            }
        }

        /// <summary>Link type, account number and company name, or blank when the mail is not on any account</summary>
        public string Account => string.IsNullOrEmpty(AccountNumber)
            ? ""
            : LinkType + AccountNumber + (string.IsNullOrWhiteSpace(AccountName) ? "" : " " + AccountName.Trim());

        public string DirectionText => IsSent ? "Sent" : "Received";
    }

    /// <summary>A mail in full, as the preview needs it</summary>
    public class MailDetail : MailListItem
    {
        public string CcAddress { get; set; }
        public string MessageId { get; set; }
        public string References { get; set; }
        public string BodyText { get; set; }
        public string BodyHtml { get; set; }
        /// <summary>
        /// Starts empty, so a mail with no attachment rows still gives the preview an empty list.
        /// </summary>
        public List<MailAttachmentInfo> Attachments { get; set; } = new List<MailAttachmentInfo>();
    }

    /// <summary>An attachment row - what the preview lists, without pulling the data off disk</summary>
    public class MailAttachmentInfo
    {
        public Guid DocID { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public int FileSize { get; set; }

        /// <summary>Set for a picture the mail's own text refers to - a signature logo, say - which
        /// the preview shows where it appears rather than listing with the attachments</summary>
        public string ContentId { get; set; }
        public bool IsInline { get; set; }

        /// <summary>True for a picture, which the preview can show where it sits in the text rather than listing it with the attachments</summary>
        public bool IsImage
        {
            get
            {
                string type = ContentType ?? "";
                // The content type is checked first, ignoring case, and the file extension decides
                // only when the type does not start with image/. For example, a part sent as
                // application/octet-stream and named logo.PNG lowercases to .png and still counts
                // as a picture.
                if (type.StartsWith("image/", StringComparison.OrdinalIgnoreCase)) return true;
                string ext = Path.GetExtension(FileName ?? "").ToLowerInvariant();
                return ext == ".png" || ext == ".jpg" || ext == ".jpeg" || ext == ".gif" || ext == ".bmp";
            }
        }

        public string SizeText
        {
            get
            {
                // A size of zero or less gives no text, and ToString then shows the file name
                // alone.
                if (FileSize <= 0) return "";
                // From 1 MiB up, the size is shown to one decimal place in the current culture's
                // number format, so 1572864 bytes gives 1.5 MB.
                if (FileSize >= 1024 * 1024) return (FileSize / 1048576.0).ToString("0.0") + " MB";
                // Integer division truncates, so 1536 bytes shows as 1 KB and 1048575 bytes shows
                // as 1023 KB.
                if (FileSize >= 1024) return (FileSize / 1024) + " KB";
                return FileSize + " B";
            }
        }

        public override string ToString()
        {
            // Two spaces separate the name from the size, as in "report.pdf  (12 KB)".
            return FileName + (string.IsNullOrEmpty(SizeText) ? "" : "  (" + SizeText + ")");
        }
    }
}
