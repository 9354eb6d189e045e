/*
 * Holds one mailbox's connection settings and fetch state as plain properties that match the
 * columns of the MailAccount table MailSchema creates. The defaults describe a POP3 mailbox over
 * SSL on port 995.
 */
using System;
using System.Data.SqlClient;

namespace EldaRia.Mail
{
    public class MailAccount
    {
        public const string Pop3 = "POP3";
        public const string Imap = "IMAP";
        public const string Office365 = "O365";

        public int Id { get; set; }
        public string UserName { get; set; }
        public string EmailAddress { get; set; }

        /// <summary>POP3, IMAP or O365</summary>
        public string Protocol { get; set; } = Pop3;
        /// <summary>
        /// The comparison is case-sensitive, so a protocol stored as o365 does not count as Office
        /// 365.
        /// </summary>
        public bool IsOffice365 => Protocol == Office365;
        public string Server { get; set; }
        public int Port { get; set; } = 995;
        public bool UseSsl { get; set; } = true;
        public string LoginName { get; set; }
        public string Password { get; set; }
        public bool Enabled { get; set; } = true;

        public DateTime? FetchFrom { get; set; }
        public DateTime? LastFetch { get; set; }
        public string LastError { get; set; }

        public override string ToString() => EmailAddress;
    }
}
