/*
 * Encrypts and decrypts the password inside a branch connection string so the string can be stored
 * with only that value hidden. Protect and Reveal find every Password= or Pwd= pair with one
 * regular expression and rewrite only its value. ProtectValue and RevealValue do the same for a
 * bare value, and HasPlainPassword reports whether any pair still needs encrypting. All of them
 * meet in Encrypt and Decrypt, which use two keys derived once from the same key material when the
 * type is first used.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace EldaRia
{
    /// <summary>
    /// Reversible password protection for a branch connection string.
    /// Only the connection string's Password= part is encrypted - everything else stays readable.
    /// AES-256-CBC + encrypt-then-MAC (separate derived enc/mac keys).
    ///
    /// Token = "enc1:" + base64url(IV16 + ct + mac32).
    /// Tamper / wrong key / malformed input surfaces as InvalidOperationException.
    /// </summary>
    public static class BranchSecret
    {
        public const string Marker = "enc1:";

        private const int IvLength = 16;
        private const int MacLength = 32;

        // Key material: the 64-byte secret, base64, of the BranchSecretKey setting (appSettings);
        // null when it is not set, and then Encrypt and Decrypt throw.
        private static readonly byte[] KeyMaterial = ReadKeyMaterial();
        /// <summary>
        /// Static fields initialise in textual order, so KeyMaterial must stay declared above these
        /// two or Derive would see it null. Each key is HMAC-SHA256 of its label keyed by the key
        /// material, giving two distinct 32-byte keys, the length AES-256 needs.
        /// </summary>
        private static readonly byte[] EncKey = Derive("MelvinixBranchSecret.enc");
        private static readonly byte[] MacKey = Derive("MelvinixBranchSecret.mac");

        // The connection string's password pair (case-insensitive, spaces allowed around =):
        // matched after start-or-";", stopping at ";", the captured prefix is reused unchanged.
        // An already wrapped value (enc1: prefix) is never encrypted twice.
        private static readonly Regex PasswordPart = new Regex(
            @"(?<pre>(?:^|;)\s*(?:password|pwd)\s*=\s*)(?<val>""(?:[^""]|"""")*""|'(?:[^']|'')*'|[^;]*)",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant
        );

        /// <summary>
        /// Each matched pair is rewritten as Password=enc1:token whatever spelling, case or spacing
        /// it had, keeping only a leading semicolon. For example, Server=s; pwd = 'a;b' becomes
        /// Server=s;Password=enc1:… with a;b encrypted. The token holds only base64url characters,
        /// so it needs no quoting.
        /// </summary>
        public static string Protect(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString)) return connectionString;
            return PasswordPart.Replace(connectionString, m =>
            {
                string raw = m.Groups["val"].Value.Trim();
                string plain = Unquote(raw);
                // Empty values and values already carrying the marker are returned untouched, so a
                // second Protect changes nothing.
                if (plain.Length == 0 || plain.StartsWith(Marker, StringComparison.Ordinal))
                    return m.Value;
                string pre = m.Groups["pre"].Value;
                return (pre.StartsWith(";") ? ";" : "") + "Password=" + Marker + Encrypt(plain);
            });
        }

        public static string Reveal(string connectionString)
        {
            // Strings with no marker anywhere are returned as they are, without running the
            // expression.
            if (string.IsNullOrEmpty(connectionString) || connectionString.IndexOf(Marker, StringComparison.Ordinal) < 0)
                return connectionString;
            return PasswordPart.Replace(connectionString, m =>
            {
                string raw = m.Groups["val"].Value.Trim();
                if (!Unquote(raw).StartsWith(Marker, StringComparison.Ordinal)) return m.Value;
                // The prefix is kept as it was, and the plain password is quoted again when needed
                // so the result still parses. A value that fails its check throws instead of
                // passing through.
                return m.Groups["pre"].Value + Quote(Decrypt(Unquote(raw).Substring(Marker.Length)));
            });
        }

        // True when the connection string holds a non-empty password that is not encrypted yet.
        public static bool HasPlainPassword(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString)) return false;
            return PasswordPart.Matches(connectionString)
                .Cast<Match>()
                .Any(m =>
                {
                    string u = Unquote(m.Groups["val"].Value.Trim());
                    return u.Length > 0 && !u.StartsWith(Marker, StringComparison.Ordinal);
                });
        }

        public static string ProtectValue(string plain)
        {
            if (string.IsNullOrEmpty(plain) || plain.StartsWith(Marker, StringComparison.Ordinal)) return plain;
            return Marker + Encrypt(plain);
        }

        public static string RevealValue(string value)
        {
            if (string.IsNullOrEmpty(value) || !value.StartsWith(Marker, StringComparison.Ordinal)) return value;
            return Decrypt(value.Substring(Marker.Length));
        }

        private static string Encrypt(string plain)
        {
            byte[] plainBytes = System.Text.Encoding.UTF8.GetBytes(plain);
            using (Aes aes = Aes.Create())
            {
                aes.Key = EncKey ?? throw NoKey();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // A fresh random IV per call makes the same password encrypt to a different token
                // each time, so equal tokens never reveal equal passwords.
                aes.GenerateIV();
                byte[] cipher;
                using (ICryptoTransform enc = aes.CreateEncryptor())
                    cipher = enc.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                byte[] body = Concat(aes.IV, cipher);
                // The MAC covers IV and ciphertext together and is appended last, giving IV(16) +
                // ciphertext + MAC(32) before encoding.
                return ToBase64Url(Concat(body, Mac(body)));
            }
        }

        private static string Decrypt(string token)
        {
            byte[] all;
            try { all = FromBase64Url(token); }
            catch (FormatException) { throw Unreadable(); }
            // The smallest valid token is 64 bytes: a 16-byte IV, one 16-byte padded block and a
            // 32-byte MAC. A 5-character password pads to one block and encodes to 86 characters.
            if (all.Length < IvLength + MacLength + 16) throw Unreadable();
            byte[] body = all.Take(all.Length - MacLength).ToArray();
            byte[] tag = all.Skip(all.Length - MacLength).ToArray();
            // The tag is checked before any decryption, so altered bytes or a different key fail
            // here, and padding is never examined on unauthenticated data.
            if (!SameBytes(tag, Mac(body))) throw Unreadable(); // fixed-time compare inside
            using (Aes aes = Aes.Create())
            {
                aes.Key = EncKey;
                aes.IV = body.Take(IvLength).ToArray();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] plainBytes = dec.TransformFinalBlock(body, IvLength, body.Length - IvLength);
                    return System.Text.Encoding.UTF8.GetString(plainBytes);
                }
            }
        }

        private static Exception Unreadable()
        {
            return new InvalidOperationException(
                "A branch connection's encrypted password can't be read. It was changed by "
                + "hand or encrypted by a different version of Melvinix. Enter the password again in plain text.");
        }

        private static byte[] Mac(byte[] body)
        {
            using (HMACSHA256 mac = new HMACSHA256(MacKey ?? throw NoKey()))
                return mac.ComputeHash(body);
        }

        private static Exception NoKey()
        {
            return new InvalidOperationException(
                "No key is set for branch connection passwords. Add the BranchSecretKey setting (64 random bytes, base64) to the application's config file.");
        }

        private static byte[] ReadKeyMaterial()
        {
            string key = ConfigurationManager.AppSettings.Get("BranchSecretKey");
            return string.IsNullOrWhiteSpace(key) ? null : Convert.FromBase64String(key.Trim());
        }

        private static byte[] Derive(string label)
        {
            if (KeyMaterial == null) return null;
            using (HMACSHA256 prf = new HMACSHA256(KeyMaterial))
                return prf.ComputeHash(System.Text.Encoding.UTF8.GetBytes(label));
        }

        /// <summary>
        /// Every byte pair is XORed into diff with no early exit, so the time taken does not depend
        /// on where the first difference lies; only the lengths are compared up front.
        /// </summary>
        private static bool SameBytes(byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            int diff = 0;
            for (int i = 0; i < a.Length; i++) diff |= a[i] ^ b[i];
            return diff == 0;
        }

        private static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] r = new byte[a.Length + b.Length];
            Buffer.BlockCopy(a, 0, r, 0, a.Length);
            Buffer.BlockCopy(b, 0, r, a.Length, b.Length);
            return r;
        }

        private static string ToBase64Url(byte[] data)
        {
            // Base64url: '+' and '/' become '-' and '_', and '=' padding is dropped, so the token
            // contains no character that needs quoting in a connection string.
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static byte[] FromBase64Url(string s)
        {
            string p = s.Trim().Replace('-', '+').Replace('_', '/');
            // Padding is restored from the length mod 4: 2 needs "==" and 3 needs "=". A remainder
            // of 1 never comes from base64, so it is a format error that Decrypt turns into
            // Unreadable.
            switch (p.Length % 4)
            {
                case 2: p += "=="; break;
                case 3: p += "="; break;
                case 1: throw new FormatException();
            }
            return Convert.FromBase64String(p);
        }

        private static string Unquote(string v)
        {
            // Only a value starting and ending with the same quote is unquoted, and doubled inner
            // quotes are undone; for example "a""b" gives a"b.
            if (v.Length >= 2 && v[0] == '"' && v[v.Length - 1] == '"') return v.Substring(1, v.Length - 2).Replace("\"\"", "\"");
            if (v.Length >= 2 && v[0] == '\'' && v[v.Length - 1] == '\'') return v.Substring(1, v.Length - 2).Replace("''", "'");
            return v;
        }

        private static string Quote(string v)
        {
            // Values with no semicolon or quote and no leading or trailing whitespace pass
            // unchanged. Others are wrapped in double quotes with inner double quotes doubled, so
            // a;b becomes "a;b".
            return v.IndexOfAny(new[] { ';', '"', '\'' }) < 0 && !(v.Length > 0 && (char.IsWhiteSpace(v[0]) || char.IsWhiteSpace(v[v.Length - 1])))
                ? v
                : "\"" + v.Replace("\"", "\"\"") + "\"";
        }
    }
}
