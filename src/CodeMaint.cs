/*
 * Adds to or subtracts from per-period numeric columns of the Codes table for a single code. Each
 * public method builds one UPDATE statement and runs it on its own short-lived connection. The
 * column name is a field prefix followed by a two-character period. The prefix is either a
 * CodeTypeFieldName member name or the fixed text BalanceThis. The period comes from
 * AppSession.ThisPeriod or from a Period argument, and the row is chosen by a fixed CodeType
 * literal plus the Code parameter. The methods keep no state of their own and need no call order,
 * and every change is applied in SQL relative to the stored value rather than as an overwrite.
 */
namespace EldaRia
{
    using System;

    /// <summary>
    /// Twelve update helpers and three enums. The helpers form a grid: three CodeType filters
    /// ('InventoryType', 'InventoryGroup', 'InventoryCategory') times four ways of choosing the
    /// column (current period, given period, fixed BalanceThis, given field and period).
    /// </summary>
    public static class CodeMaint
    {
        /// <summary>
        /// Writes to the current period taken from AppSession.ThisPeriod. A SqlException is
        /// caught and rethrown, so it reaches the caller as a null period or a missing
        /// connection string entry does.
        /// </summary>
        public static void UpdateCodeTypeValues(string TypeName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus)
        {
            // The outer try also covers the configuration refresh and the period read, so a
            // SqlException raised anywhere in the method leaves through a rethrow; exceptions of
            // any other type are not caught and pass up unchanged.
            try
            {
                // RefreshSection makes the next read of the connectionStrings section come from
                // the configuration file instead of the cached copy; it runs on every call, before
                // DbConfig.MainConnectionString is read.
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                string period = AppSession.ThisPeriod;
                // Pads a one-character period with a leading zero so the column suffix has two
                // characters: "3" becomes "03" and "12" stays "12". An empty string becomes "0",
                // and anything longer than two characters is left as it is.
                if (period.Length < 2)
                {
                    period = "0" + period;
                }
                // Adding an enum to a string uses the member's name, so BudgetThis with period
                // "03" gives BudgetThis03; renaming a CodeTypeFieldName member therefore changes
                // which column is written.
                string columnName = TypeFieldName + period;
                try
                {
                    // The using block disposes the connection when it ends, including when Open or
                    // ExecuteNonQuery throws. The Close call below is reached only on the success
                    // path.
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // AddOrMinus is placed as raw text between the column and @Value. With "+"
                        // and column BudgetThis03 this reads SET [BudgetThis03] = ([BudgetThis03]+
                        // @Value), and "-" subtracts instead. A stored NULL stays NULL, since NULL
                        // plus a number is NULL in SQL.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryType' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        // AddWithValue infers a float parameter from the double, so the amount
                        // reaches SQL Server as float before it is combined with the column.
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        // A null name is replaced with an empty string so @Code always carries a
                        // value; the filter then matches only rows whose Code is empty.
                        command.Parameters.AddWithValue("@Code", TypeName ?? string.Empty);
                        // The affected-row count is discarded. A code with no row under this
                        // CodeType changes nothing and raises no error, and a code held by several
                        // rows of that CodeType changes all of them.
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // A bare throw rethrows the same exception with its stack trace intact, and
                    // the outer handler passes it on the same way.
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Same update as UpdateCodeTypeValues, but the period comes from the Period argument
        /// instead of AppSession.ThisPeriod, so a caller can write to a period other than the
        /// current one.
        /// </summary>
        public static void UpdateCodeTypeValuesPeriod(string TypeName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                // A null Period throws NullReferenceException here, before any connection is
                // opened; "7" is padded to "07".
                if (Period.Length < 2)
                {
                    Period = "0" + Period;
                }
                // Doubling each ] keeps the whole name inside the square brackets of the
                // statement, because SQL Server reads ]] within a bracketed identifier as one
                // literal ]. For an enum name plus a numeric period there is nothing to replace,
                // and the name is unchanged.
                string columnName = (TypeFieldName + Period).Replace("]", "]]");
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // The statement matches the current-period version; only the source of the
                        // period differs, and the row filter is still CodeType 'InventoryType'.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryType' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        // As in the current-period method, a null TypeName is sent as an empty
                        // string rather than leaving @Code without a value.
                        command.Parameters.AddWithValue("@Code", TypeName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Current-period update for rows with CodeType 'InventoryGroup', keyed by GroupName; apart
        /// from that filter it is built step for step like UpdateCodeTypeValues.
        /// </summary>
        public static void UpdateCodeGroupValues(string GroupName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                // AppSession.ThisPeriod is read once per call. If it changes between two calls,
                // those calls write to different columns.
                string period = AppSession.ThisPeriod;
                if (period.Length < 2)
                {
                    period = "0" + period;
                }
                // With PurchaseThis and period "11" the column is PurchaseThis11.
                string columnName = TypeFieldName + period;
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // Only the CodeType literal separates this statement from the type-level
                        // one, so the same name under another CodeType is not touched.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryGroup' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", GroupName ?? string.Empty);
                        // No row count is checked; an unknown group name leaves the table
                        // unchanged without an error.
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Group-level update with an explicit Period, mirroring UpdateCodeTypeValuesPeriod apart
        /// from the 'InventoryGroup' filter.
        /// </summary>
        public static void UpdateCodeGroupValuesPeriod(string GroupName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                if (Period.Length < 2)
                {
                    // Padding follows the same rule: "1" becomes "01", and a null Period fails on
                    // the Length check above.
                    Period = "0" + Period;
                }
                // Closing brackets are doubled as in the other Period methods, so the bracketed
                // name in the statement stays intact.
                string columnName = (TypeFieldName + Period).Replace("]", "]]");
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // The row is picked by CodeType 'InventoryGroup' and the padded period
                        // column named just above.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryGroup' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", GroupName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// The brand name is matched against rows with CodeType 'InventoryCategory'; there is no
        /// CodeType literal named for brands in these statements.
        /// </summary>
        public static void UpdateCodeBrandValues(string BrandName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                // A one-character current period is padded the same way as in the type and group
                // methods before it becomes the column suffix.
                string period = AppSession.ThisPeriod;
                if (period.Length < 2)
                {
                    period = "0" + period;
                }
                string columnName = TypeFieldName + period;
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // The relative update uses the 'InventoryCategory' filter; otherwise it is
                        // identical to the type and group current-period statements.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryCategory' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", BrandName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Category-level update with an explicit Period; the column is built as TypeFieldName plus
        /// the padded Period, so SalesLast with "4" writes SalesLast04.
        /// </summary>
        public static void UpdateCodeBrandValuesPeriod(string BrandName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                if (Period.Length < 2)
                {
                    Period = "0" + Period;
                }
                // The name is escaped exactly as in the other explicit-period methods.
                string columnName = (TypeFieldName + Period).Replace("]", "]]");
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // Rows are picked by CodeType 'InventoryCategory' and @Code; a name found
                        // only under another CodeType is not changed.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryCategory' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", BrandName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// The column prefix is fixed to BalanceThis, so the caller supplies only the amount and
        /// the operator. With ThisPeriod "5" the column is BalanceThis05.
        /// </summary>
        public static void UpdateCodeTypeValuesBalance(string TypeName, double FieldValue, string AddOrMinus)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                string period = AppSession.ThisPeriod;
                if (period.Length < 2)
                {
                    period = "0" + period;
                }
                // No CodeTypeFieldName is involved here; this is the same column
                // UpdateCodeTypeValues writes when it is given BalanceThis.
                string columnName = "BalanceThis" + period;
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // With AddOrMinus "-" and FieldValue 2 the stored balance drops by 2 in
                        // one statement, so no read is needed first.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryType' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", TypeName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Group-level counterpart of UpdateCodeTypeValuesBalance: same BalanceThis column,
        /// filtered on CodeType 'InventoryGroup'.
        /// </summary>
        public static void UpdateCodeGroupValuesBalance(string GroupName, double FieldValue, string AddOrMinus)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                string period = AppSession.ThisPeriod;
                if (period.Length < 2)
                {
                    period = "0" + period;
                }
                // Period "10" gives BalanceThis10; a period that is already two characters is used
                // unpadded.
                string columnName = "BalanceThis" + period;
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // The 'InventoryGroup' filter together with @Code selects the row or rows
                        // to change.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryGroup' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", GroupName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Category-level counterpart of the BalanceThis updates, matching BrandName against
        /// CodeType 'InventoryCategory'.
        /// </summary>
        public static void UpdateCodeBrandValuesBalance(string BrandName, double FieldValue, string AddOrMinus)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                string period = AppSession.ThisPeriod;
                if (period.Length < 2)
                {
                    period = "0" + period;
                }
                // The column name comes from the current session period, just as in the type and
                // group balance methods.
                string columnName = "BalanceThis" + period;
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // As in every method here, a missing row leaves the table unchanged, and a
                        // NULL balance stays NULL after the arithmetic.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryCategory' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", BrandName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// The body is the same as UpdateCodeTypeValuesPeriod: the column comes from TypeFieldName
        /// and Period, not from the method name. A BalanceLast column is written only when the
        /// caller passes BalanceLast; with "12" that gives BalanceLast12.
        /// </summary>
        public static void UpdateCodeTypeValuesBalanceLast(string TypeName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                if (Period.Length < 2)
                {
                    Period = "0" + Period;
                }
                // Brackets in the built name are doubled as in the other explicit-period methods.
                string columnName = (TypeFieldName + Period).Replace("]", "]]");
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // Rows are filtered on CodeType 'InventoryType' and @Code.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryType' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", TypeName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Group-level form of UpdateCodeTypeValuesBalanceLast. The column is again whatever
        /// TypeFieldName plus the padded Period names.
        /// </summary>
        public static void UpdateCodeGroupValuesBalanceLast(string GroupName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                if (Period.Length < 2)
                {
                    Period = "0" + Period;
                }
                // BudgetLast with Period "2" becomes BudgetLast02.
                string columnName = (TypeFieldName + Period).Replace("]", "]]");
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // Rows are filtered on CodeType 'InventoryGroup'.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryGroup' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", GroupName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Category-level form of the BalanceLast updates. The column follows TypeFieldName and
        /// Period, and rows are matched on CodeType 'InventoryCategory'.
        /// </summary>
        public static void UpdateCodeBrandValuesBalanceLast(string BrandName, double FieldValue, CodeTypeFieldName TypeFieldName, string AddOrMinus, string Period)
        {
            try
            {
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                string connectionString = DbConfig.MainConnectionString;
                if (Period.Length < 2)
                {
                    Period = "0" + Period;
                }
                // The doubled-bracket rule and the two-character padding are the same as in every
                // explicit-period method above.
                string columnName = (TypeFieldName + Period).Replace("]", "]]");
                try
                {
                    using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(connectionString))
                    {
                        conn.Open();
                        // Rows are filtered on CodeType 'InventoryCategory' and @Code.
                        string cmdText = "UPDATE [Codes] SET [" + columnName + "]  = ([" + columnName + "]" + AddOrMinus + " @Value) WHERE CodeType = 'InventoryCategory' AND Code = @Code";
                        System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(cmdText, conn) {
                            CommandType = System.Data.CommandType.Text
                        };
                        command.Parameters.AddWithValue("@Value", FieldValue);
                        command.Parameters.AddWithValue("@Code", BrandName ?? string.Empty);
                        command.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    throw;
                }
            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
        }

        /// <summary>
        /// Three member names here are spelled like the CodeType filters in the update statements.
        /// Those statements hold the text as literals, so renaming a member here does not change
        /// what they match. Values are set explicitly from 1, so default(CodeTxt) is 0 and names no
        /// member.
        /// </summary>
        public enum CodeTxt
        {
            InventoryType = 1,
            InventoryGroup = 2,
            InventoryCategory = 3,
            InventoryGroupAlt2 = 4,
            InventoryGroupAlt3 = 5,
            GeoLocation = 6,
            ProductType = 7,
            ProductGroup = 8,
            JobCardStatus = 9,
            Package = 10,
            Insurance = 11,
            ReminderType = 12,
            PriceCategory = 13,
            Promotion = 14,
            Task = 15,
            Model = 16,
            RepairSection = 17,
            LegalyArmedStatus = 18,
            LegalyArmedType = 19
        }

        /// <summary>
        /// Only the member name reaches SQL, as the column prefix; the numbers do not. A value with
        /// no member turns into its digits. For example, default(CodeTypeFieldName) is 0, and with
        /// period "03" it gives column "003".
        /// </summary>
        public enum CodeTypeFieldName
        {
            BudgetThis = 1,
            PurchaseThis = 2,
            ReceivedThis = 3,
            BalanceThis = 4,
            BudgetLast = 5,
            PurchaseLast = 6,
            ReceivedLast = 7,
            BalanceLast = 8,
            SalesLast = 9,
            SalesThis = 10
        }

        /// <summary>
        /// Values are set explicitly from 1 with NONE as 3, so default(ObjectType) is 0 and matches
        /// none of the three members.
        /// </summary>
        public enum ObjectType
        {
            INVOICE = 1,
            DISPATCHED = 2,
            NONE = 3
        }
    }
}
