/*
 * Hands out, reserves, retires and refills document numbers kept in a NumberPool table, where each
 * number type has a row with thirty slot columns, Num1 to Num30. GetNextItemNumber picks the
 * lowest free slot, marks it with ",INUSE" and returns the number together with its slot position.
 * The caller passes that position to SetAsUsedPoolNumber, which writes 0 into the slot once the
 * number is consumed, or to CancelPoolNumber, which writes a number back so the slot is free
 * again. CheckPool replaces slots that start with "0" with fresh numbers, counting from a start
 * value in the Parameters table, and saves the next start value there. The three enums supply
 * column names and row keys, and their member names go straight into SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace EldaRia
{
    /// <summary>
    /// Holds no state of its own: all shared state lives in the NumberPool and Parameters tables,
    /// so every call reads it again from the database.
    /// </summary>
    public static class NumberPool
    {
        // This function gets the next available number from the POOL
        public static String GetNextItemNumber(NumberPool.NumberType thisNumberType, SqlConnection externalConn = null)
        {
            // Uses the caller's connection when one is given, so the reservation can run inside
            // the caller's own work; otherwise it opens a connection from configuration, and the
            // finally block disposes only that one.
            SqlConnection thisConn = externalConn;
            bool createdLocally = false;

            try
            {
                if (thisConn == null)
                {
                    string connStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    thisConn = new SqlConnection(connStr);
                    thisConn.Open();
                    createdLocally = true;
                }

                // One entry per slot column, Num1 to Num30, where index i-1 holds reader column i.
                // Int32.MaxValue marks a slot that cannot be handed out, so FindMin never picks it
                // while any free slot has a real value.
                int[] NumberPoseOps = new int[30];
                // Keeps each slot's raw text so the later update can check that the slot still
                // holds exactly what was read here.
                string[] SlotValues = new string[30];

                // Initialize prefix and starting number placeholders
                string StartOfprefix = "";
                // Ends up holding the cleaned value of the last free slot read; its digit count is
                // used to split the prefix off that slot's text.
                int NumberPoseOpsClean = 0;

                // Parameterized query to find next available item number
                string PoseOps = "SELECT * FROM NumberPool WHERE NumberType = @NumberType";

                using (SqlCommand cmd = new SqlCommand(PoseOps, thisConn))
                {
                    // The enum member name, for example INVOICE, is the key of the pool row.
                    cmd.Parameters.AddWithValue("@NumberType", thisNumberType.ToString());
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // One row per type is expected; with several rows, the arrays and the
                        // prefix are overwritten by the last one. With no row, the arrays stay all
                        // zero, FindMin gives "0;0", and the update compares Num1 with NULL, which
                        // matches no row, so the InvalidOperationException below is raised.
                        while (reader.Read())
                        {
                            string OldNumberPosOps1 = "";
                            // Column 0 is skipped, and columns are read by position, so ordinals 1
                            // to 30 must be Num1 to Num30 for the reserved column to match the one
                            // that was read.
                            for (int i = 1; i < 31; i++)
                            {
                                string loopVal = reader.GetValue(i).ToString();
                                SlotValues[i - 1] = loopVal;
                                // A reserved slot holds its number followed by ",INUSE" and is
                                // never offered again until it is rewritten.
                                if (!loopVal.Contains("INUSE"))
                                {
                                    // A slot holding only 0 was consumed through
                                    // SetAsUsedPoolNumber and waits for CheckPool to refill it.
                                    if (loopVal.Trim() == "0") NumberPoseOps[i - 1] = Int32.MaxValue;
                                    else
                                    {
                                        // The trimmed text is kept for the prefix split below,
                                        // while the cleaned integer is the value FindMin compares.
                                        OldNumberPosOps1 = loopVal.Trim();
                                        NumberPoseOpsClean = Convert.ToInt32(General.CleanNumber(loopVal));
                                        NumberPoseOps[i - 1] = NumberPoseOpsClean;
                                    }
                                }
                                else
                                {
                                    NumberPoseOps[i - 1] = Int32.MaxValue;
                                }
                            }

                            // With every slot checked out or used there is no number to hand out and no
                            // slot to take the prefix from; CheckPool refills the used ones.
                            if (OldNumberPosOps1 == "")
                                throw new InvalidOperationException($"There are no free {thisNumberType} numbers in the number pool. Run CheckPool to refill it.");
                            // The prefix is the trimmed text minus as many trailing characters as
                            // the cleaned number has digits. For "INV1005" cleaned to 1005, 7 - 4
                            // = 3 characters are kept, giving "INV". Only the last free slot is
                            // used, so all free slots are taken to share one prefix.
                            int OldNumberPosOps1Length = OldNumberPosOps1.Length;
                            int NumberPoseOpsCleanLength = NumberPoseOpsClean.ToString().Length;
                            StartOfprefix = OldNumberPosOps1.Substring(0, OldNumberPosOps1Length - NumberPoseOpsCleanLength);
                        }
                    } // DataReader closed
                } // Command disposed

                // Determine minimum free number
                string MinimumNumber = FindMin(NumberPoseOps);

                // Parse number and index
                string[] MinimumNumberPart = MinimumNumber.Split(';');
                // FindMin returns "index;value" with a zero-based index; adding 1 gives the column
                // number, so "2;1003" means column Num3 holding 1003.
                int MinimumNumberPos = Convert.ToInt32(MinimumNumberPart[0]) + 1;
                // Rebuilds the number from the prefix and the smallest value, so "INV" and 1003
                // give "INV1003".
                string MinimumNumberResult = StartOfprefix + MinimumNumberPart[1].Trim();

                // Parameterized update of pool
                string query = string.Format("UPDATE NumberPool SET Num{0} = @Value WHERE NumberType = @NumberType AND Num{0} = @OldValue", MinimumNumberPos);

                using (SqlCommand cmdUpdate = new SqlCommand(query, thisConn))
                {
                    // Appending ",INUSE" keeps the number stored in the slot while excluding it
                    // from later picks.
                    cmdUpdate.Parameters.AddWithValue("@Value", MinimumNumberResult + ",INUSE");
                    cmdUpdate.Parameters.AddWithValue("@NumberType", thisNumberType.ToString());
                    // A SlotValues entry is null only when no pool row was read; DBNull is then
                    // sent so the command can still be built.
                    cmdUpdate.Parameters.AddWithValue("@OldValue", (object)SlotValues[MinimumNumberPos - 1] ?? DBNull.Value);
                    // Zero rows means the slot changed after the read or the row is missing;
                    // throwing here stops two callers from receiving the same number.
                    if (cmdUpdate.ExecuteNonQuery() == 0)
                        throw new InvalidOperationException($"No NumberPool slot could be reserved for type {thisNumberType}");
                }

                // Returns the number and its one-based slot joined by a comma, for example
                // "INV1003,3". Callers split off the slot and pass it as the field to
                // SetAsUsedPoolNumber or CancelPoolNumber.
                return MinimumNumberResult + "," + MinimumNumberPos.ToString();
            }
            catch (SqlException)
            {
                throw;
            }
            finally
            {
                // Only a connection opened in this method is disposed; a caller's connection stays
                // open for its further work.
                if (createdLocally && thisConn != null) thisConn.Dispose();
            }
        }


        //this functions gets the minimum and it's index, returns it joint with a ;-sings
        public static string FindMin(params Int32 [] values)
        {
            var returns = "";

            // Starts from Int32.MaxValue at index 0, so an empty array, or one where every value
            // is MaxValue, yields "0;2147483647".
            var min = Int32.MaxValue;
            int i = 0;
            int minPos = 0;

            foreach (var value in values)
            {
                // Strict less-than keeps the first of equal minima, so {5, 3, 3} gives "1;3".
                if (value < min)
                {
                    min = value;
                    minPos = i;
                }

                i++;
            }

            returns = minPos.ToString() + ";" + min.ToString();

            return returns;
        }

        //this functions gets the Number Pool lenght and refills any empty space
        public static void CheckPool(PrefixField ThisPrefixField, NumberField ThisNumberField, NumberType ThisNumberType)
        {
            string StartOfNo = "";
            string StartOfPrefix = "";
            int StartOfNumber = 0;
            int startOfId = 0;

            try
            {
                // Holds a failed slot write so the loop can finish and the next start value can be
                // saved before the error is raised.
                SqlException refillError = null;
                //refericing the connectionsettings from file
                ConfigurationManager.RefreshSection("connectionStrings");
                string connStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

                try
                {
                    //Searching the Starting no and prefix in Database for reference(Invoice,Credit;Receipt)
                    using (SqlConnection ComSettConnection = new SqlConnection(connStr))
                    {
                        ComSettConnection.Open();

                        // The column names are the enum member names, such as InvoiceNumberPrefix
                        // and InvoiceNumberStart. The caller must pass a matching pair, because
                        // nothing here ties the two together.
                        string SqlComSettPoseOps = "SELECT ID" +
                                               ", " + ThisPrefixField +
                                               ", " + ThisNumberField +
                                               " FROM Parameters";

                        SqlCommand SqlComSettCmd = new SqlCommand(SqlComSettPoseOps, ComSettConnection);
                        SqlComSettCmd.CommandType = CommandType.Text;
                        SqlDataReader ComSetSqlReader = SqlComSettCmd.ExecuteReader();

                        // If Parameters has several rows, the last one wins. If it has none, the
                        // prefix is empty, the start is 0, and the final update targets ID 0.
                        while (ComSetSqlReader.Read())
                        {
                            startOfId = Convert.ToInt32(ComSetSqlReader.GetValue(0).ToString());
                            StartOfPrefix = ComSetSqlReader.GetValue(1).ToString().Trim();
                            StartOfNumber = Convert.ToInt32(ComSetSqlReader.GetValue(2).ToString());
                        }
                        StartOfNo = StartOfPrefix.Trim() + Convert.ToString(StartOfNumber);
                        // Closing and reopening releases the reader still open on this connection,
                        // which would otherwise block the next command on it.
                        ComSettConnection.Close();

                        //Over-writing ALL PROPERTIES in Pool if the NUMBER is Starting number, for LOOPING
                        ComSettConnection.Open();
                        // The enum name is concatenated into the SQL text as the key of the pool
                        // row.
                        string SqlCompanySettPoseOps = "SELECT * FROM NumberPool WHERE NUMBERTYPE = '" + ThisNumberType + "'";
                        SqlCommand SqlCompanySettCmd = new SqlCommand(SqlCompanySettPoseOps, ComSettConnection);

                        SqlCompanySettCmd.CommandType = CommandType.Text;
                        SqlDataReader SqlPoolReader = SqlCompanySettCmd.ExecuteReader();

                        // Decrementing first lets the first refilled slot receive the start value
                        // itself.
                        StartOfNumber = StartOfNumber - 1;
                        while (SqlPoolReader.Read())
                        {
                            for (int i = 1; i < 31; i++)
                            {
                                string poolColumnValue = SqlPoolReader.GetValue(i).ToString();

                                // Any slot text starting with "0" counts as consumed here, a wider
                                // test than the exact "0" that GetNextItemNumber skips.
                                if (poolColumnValue.StartsWith("0"))
                                {
                                    // Example: with start 1005 and prefix "INV", where only Num2
                                    // and Num7 start with "0", Num2 gets INV1005 and Num7 gets
                                    // INV1006.
                                    StartOfNumber = StartOfNumber + 1;
                                    try
                                    {
                                        //adding 1 number at a time
                                        using (SqlConnection connAdd = new SqlConnection(connStr))
                                        {
                                            // A separate connection is needed because
                                            // SqlPoolReader is still open on ComSettConnection.
                                            connAdd.Open();

                                            // vars for the pool locally so that the no dupes can be inserted into the pool
                                            string SqlPool1PoseOps = "Update NumberPool Set Num" + i.ToString() +
                                                            " = @Value WHERE NUMBERTYPE = @NumberType";
                                            SqlCommand SqlPool1Cmd = new SqlCommand(SqlPool1PoseOps, connAdd);
                                            SqlPool1Cmd.Parameters.AddWithValue("@Value", StartOfPrefix.Trim() + StartOfNumber.ToString());
                                            SqlPool1Cmd.Parameters.AddWithValue("@NumberType", ThisNumberType.ToString());

                                            SqlPool1Cmd.CommandType = CommandType.Text;
                                            SqlPool1Cmd.ExecuteNonQuery();

                                            connAdd.Close();
                                        }
                                    }
                                    catch (SqlException EX1)
                                    {
                                        // Undoing the increment lets the next consumed slot reuse
                                        // the number that failed to be written, so no number is
                                        // skipped.
                                        StartOfNumber = StartOfNumber - 1;
                                        refillError = EX1;
                                    }
                                }
                            }
                        }
                        ComSettConnection.Close();

                        //Updating the previous Props value of Number with new Number(Increment it by One to make new prop value)
                        ComSettConnection.Open();
                        // StartOfNumber is the last number written, so adding 1 saves the next
                        // unissued one: 1007 in the example above. When no slot was refilled, it
                        // becomes the start value read, 1005, unchanged.
                        string NextNOPoseOp = ("Update Parameters Set " + ThisNumberField + " = " + (StartOfNumber + 1) +
                                         " WHERE [ID] = " + startOfId) ?? "";
                        SqlCommand SqlNextCmd = new SqlCommand(NextNOPoseOp, ComSettConnection);

                        SqlNextCmd.CommandType = CommandType.Text;
                        SqlNextCmd.ExecuteNonQuery();
                        ComSettConnection.Close();
                        // The refill error is raised only after the start value is saved, so
                        // numbers already written are not issued again by a later refill.
                        if (refillError != null) throw refillError;
                    }
                }
                catch (SqlException EX2)
                {
                    throw;
                }
            }
            catch (SqlException EX3)
            {
                throw;
            }
        }


        //this functions gets the Number Pool lenght and refills any empty space
        public static void CheckPool(PrefixField ThisPrefixField, NumberField ThisNumberField, NumberType ThisNumberType,
                                     string strConnString)
        {
            // Runs the same steps as the overload above, but on the given connection string and
            // without re-reading configuration.
            SqlException refillError = null;
            string StartOfNo = "";
            string StartOfPrefix = "";
            int StartOfNumber = 0;
            int startOfId = 0;

            try
            {
                try
                {
                    //Searching the Starting no and prefix in Database for reference(Invoice,Credit;Receipt)
                    using (SqlConnection ComSettConnection = new SqlConnection(strConnString))
                    {
                        ComSettConnection.Open();

                        string SqlComSettPoseOps = "SELECT ID" +
                                               ", " + ThisPrefixField +
                                               ", " + ThisNumberField +
                                               " FROM Parameters";

                        SqlCommand SqlComSettCmd = new SqlCommand(SqlComSettPoseOps, ComSettConnection);
                        SqlComSettCmd.CommandType = CommandType.Text;
                        SqlDataReader ComSetSqlReader = SqlComSettCmd.ExecuteReader();

                        while (ComSetSqlReader.Read())
                        {
                            startOfId = Convert.ToInt32(ComSetSqlReader.GetValue(0).ToString());
                            StartOfPrefix = ComSetSqlReader.GetValue(1).ToString().Trim();
                            StartOfNumber = Convert.ToInt32(ComSetSqlReader.GetValue(2).ToString());
                        }
                        StartOfNo = StartOfPrefix.Trim() + Convert.ToString(StartOfNumber);
                        ComSettConnection.Close();

                        //Over-writing ALL PROPERTIES in Pool if the NUMBER is Starting number, for LOOPING
                        ComSettConnection.Open();
                        string SqlCompanySettPoseOps = "SELECT * FROM NumberPool WHERE NUMBERTYPE = '" + ThisNumberType +
                                                   "'";
                        SqlCommand SqlCompanySettCmd = new SqlCommand(SqlCompanySettPoseOps, ComSettConnection);

                        SqlCompanySettCmd.CommandType = CommandType.Text;
                        SqlDataReader SqlPoolReader = SqlCompanySettCmd.ExecuteReader();

                        // Decrementing first makes the first refilled slot take the start value
                        // read from Parameters.
                        StartOfNumber = StartOfNumber - 1;
                        while (SqlPoolReader.Read())
                        {
                            for (int i = 1; i < 31; i++)
                            {
                                string poolColumnValue = SqlPoolReader.GetValue(i).ToString();

                                // A slot counts as consumed whenever its text starts with "0".
                                if (poolColumnValue.StartsWith("0"))
                                {
                                    StartOfNumber = StartOfNumber + 1;
                                    try
                                    {
                                        //adding 1 number at a time
                                        using (SqlConnection connAdd = new SqlConnection(strConnString))
                                        {
                                            // Its own connection is used because the pool reader
                                            // still holds ComSettConnection.
                                            connAdd.Open();

                                            // vars for the pool locally so that the no dupes can be inserted into the pool
                                            string SqlPool1PoseOps = "Update NumberPool Set Num" + i.ToString() +
                                                                 " = @Value WHERE NUMBERTYPE = @NumberType";
                                            SqlCommand SqlPool1Cmd = new SqlCommand(SqlPool1PoseOps, connAdd);
                                            SqlPool1Cmd.Parameters.AddWithValue("@Value", StartOfPrefix.Trim() + StartOfNumber.ToString());
                                            SqlPool1Cmd.Parameters.AddWithValue("@NumberType", ThisNumberType.ToString());

                                            SqlPool1Cmd.CommandType = CommandType.Text;
                                            SqlPool1Cmd.ExecuteNonQuery();

                                            connAdd.Close();
                                        }
                                    }
                                    catch (SqlException EX1)
                                    {
                                        // Rolling the counter back lets the failed number go to
                                        // the next consumed slot instead of being lost.
                                        StartOfNumber = StartOfNumber - 1;
                                        refillError = EX1;
                                    }
                                }
                            }
                        }
                        ComSettConnection.Close();

                        //Updating the previous Props value of Number with new Number(Increment it by One to make new prop value)
                        ComSettConnection.Open();
                        // Saves the number after the last one written as the next start; when
                        // nothing was refilled, the value is unchanged.
                        string NextNOPoseOp = ("Update Parameters Set " + ThisNumberField + " = " + (StartOfNumber + 1) +
                                           " WHERE [ID] = " + startOfId) ?? "";
                        SqlCommand SqlNextCmd = new SqlCommand(NextNOPoseOp, ComSettConnection);

                        SqlNextCmd.CommandType = CommandType.Text;
                        SqlNextCmd.ExecuteNonQuery();
                        ComSettConnection.Close();
                        // The error is raised only after the start value has been saved.
                        if (refillError != null) throw refillError;
                    }
                }
                catch (SqlException EX2)
                {
                    throw;
                }
            }
            catch (SqlException EX3)
            {
                throw;
            }
        }

        // this functions gets the Invoice no and puts it back in the Pool if the invoice gets Cancelled
        public static void CancelPoolNumber(string InvNumber, int ThisField, NumberType ThisNumberType)
        {
            // refereincing the given ConnectionString
            ConfigurationManager.RefreshSection("connectionStrings");
            // The connection string is re-read from the config file on every call.
            string connStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            // putting back the number into pool
            try
            {
                //OverWriting the Specific cell in pool
                // vars for the pool locally so that the no dupes can be inserted into the pool
                using (SqlConnection InvSettConnection = new SqlConnection(connStr))
                {
                    InvSettConnection.Open();

                    // The field is the slot position that GetNextItemNumber returns after the
                    // comma, and it is concatenated into the column name Num{field}.
                    string SqlInvSettPoseOps = "Update NumberPool Set Num" + ThisField.ToString() +
                                                " = @Value WHERE NUMBERTYPE = @NumberType";
                    SqlCommand SqlInvSettCmd = new SqlCommand(SqlInvSettPoseOps, InvSettConnection);
                    // Writing the plain number, without ",INUSE", frees the slot again. Because
                    // GetNextItemNumber takes the lowest free value, a returned number is handed
                    // out before higher ones. The affected row count is not checked.
                    SqlInvSettCmd.Parameters.AddWithValue("@Value", InvNumber.ToString());
                    SqlInvSettCmd.Parameters.AddWithValue("@NumberType", ThisNumberType.ToString());

                    SqlInvSettCmd.CommandType = CommandType.Text;
                    SqlInvSettCmd.ExecuteNonQuery();
                    InvSettConnection.Close();
                }
            }
            catch (SqlException EX1)
            {
                throw;
            }
        }

        // OVERLOADED this functions gets the Invoice no and puts it back in the Pool if the invoice gets Cancelled
        public static void CancelPoolNumber(string InvNumber, int ThisField, NumberType ThisNumberType,
                                            string strConnString)
        {
            try
            {
                //OverWriting the Specific cell in pool
                // vars for the pool locally so that the no dupes can be inserted into the pool
                using (SqlConnection InvSettConnection = new SqlConnection(strConnString))
                {
                    // Same single-cell write as the overload above, using the given connection
                    // string.
                    InvSettConnection.Open();

                    string SqlInvSettPoseOps = "Update NumberPool Set Num" + ThisField.ToString() +
                                               " = @Value WHERE NUMBERTYPE = @NumberType";
                    SqlCommand SqlInvSettCmd = new SqlCommand(SqlInvSettPoseOps, InvSettConnection);
                    // The text is stored as given, so it must not carry ",INUSE" if the slot is to
                    // become free.
                    SqlInvSettCmd.Parameters.AddWithValue("@Value", InvNumber.ToString());
                    SqlInvSettCmd.Parameters.AddWithValue("@NumberType", ThisNumberType.ToString());

                    SqlInvSettCmd.CommandType = CommandType.Text;
                    SqlInvSettCmd.ExecuteNonQuery();
                    InvSettConnection.Close();
                }
            }
            catch (SqlException EX1)
            {
                throw;
            }
        }

        // this functions gets the Invoice no and changes the status in the Pool from pending to used if the invoice is still proccesing
        public static void SetAsUsedPoolNumber(int ThisField, NumberType ThisNumberType)
        {
            // refereincing the given ConnectionString
            ConfigurationManager.RefreshSection("connectionStrings");
            // The connection string is re-read from the config file before the update.
            string connStr = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;

            // putting back the nuber into pool
            try
            {
                //OverWriting the Specific cell in pool

                // vars for the pool locally so that the no dupes can be inserted into the pool
                using (SqlConnection InvSettConnection = new SqlConnection(connStr))
                {
                    InvSettConnection.Open();

                    // Writing "0" marks the slot consumed: GetNextItemNumber then skips it, and
                    // CheckPool later refills it with a new number. Both the field and the type
                    // name are concatenated into the SQL text, and the row count is not checked.
                    string SqlInvSettPoseOps = "Update NumberPool Set Num" + ThisField.ToString() + " = '0' WHERE NUMBERTYPE = '" + ThisNumberType + "'";
                    SqlCommand SqlInvSettCmd = new SqlCommand(SqlInvSettPoseOps, InvSettConnection);

                    SqlInvSettCmd.CommandType = CommandType.Text;
                    SqlInvSettCmd.ExecuteNonQuery();
                    InvSettConnection.Close();
                }
            }
            catch (SqlException EX1)
            {
                throw;
            }
        }


        /// <summary>
        /// Does the same marking as the overload above, but can work on a caller's open connection
        /// and throws when no pool row exists for the type.
        /// </summary>
        public static void SetAsUsedPoolNumber(int thisField, NumberType thisNumberType,
            SqlConnection externalConn = null)
        {
            // work on provided or new connection
            SqlConnection conn = externalConn;
            // Set only when this method opens the connection, so that the finally block never
            // disposes a connection it does not own.
            bool createdLocally = false;

            try
            {
                if (conn == null)
                {
                    // open local connection
                    string connStr = System.Configuration.ConfigurationManager
                        .ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
                    conn = new SqlConnection(connStr);
                    conn.Open();
                    createdLocally = true;
                }

                // parameterized update: set specific Num column for the given NumberType
                string columnName = "Num" + thisField.ToString();
                // Only the column name is formatted into the text. The field is the one-based slot
                // position from GetNextItemNumber, so a value outside 1 to 30 names a column that
                // does not exist.
                string query = string.Format(@"UPDATE NumberPool 
                        SET {0} = 0 
                        WHERE NumberType = @NumberType", columnName);

                using (SqlCommand cmd = new SqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@NumberType", thisNumberType.ToString());
                    int rows = cmd.ExecuteNonQuery();
                    // Zero rows means there is no pool row for the type; throwing stops the slot
                    // from silently staying reserved.
                    if (rows == 0)
                        throw new InvalidOperationException($"No NumberPool row updated for type {thisNumberType} field {thisField}");
                }
            }
            catch (SqlException)
            {
                throw; // rethrow so transaction caller can rollback and see error
            }
            finally
            {
                // The caller's connection is left open.
                if (createdLocally && conn != null)
                    conn.Dispose();
            }
        }

        // The Number and text fields in parameter settings
        public enum PrefixField
        {
            /// <summary>
            /// CheckPool concatenates the member name into SQL as a Parameters column holding the
            /// prefix text, so each name must match its column exactly. The numeric values, which
            /// start at 1, are not used by this class.
            /// </summary>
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

        public enum NumberField
        {
            /// <summary>
            /// Matches PrefixField member by member in the same order, for example UserFieldS1 with
            /// UserFieldF1. Each name is a Parameters column holding the next start number, which
            /// CheckPool reads and then raises.
            /// </summary>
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

        public enum NumberType
        {
            /// <summary>
            /// Each name is the NumberType key of one NumberPool row. Its 31 members are not in the
            /// same order as the 32 members of the two field enums, so a type cannot be mapped to a
            /// field by its numeric value.
            /// </summary>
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
    }
}
