/*
 * Reads and writes invoice, credit-note, quote and serial-number rows in the sales database
 * through static helpers that each run one SQL statement. Several writers take an optional
 * SqlConnection, so a caller can run them on a connection it already holds. The rest open their
 * own connection from DbConfig.MainConnectionString, go through the Db helpers, or query a LINQ to
 * SQL data context. Serial movements are stored in SerialTransaction with the TransType name as
 * text. Invoice serials and lines are matched on invoice number plus part or serial number. The
 * writers that open their own SqlConnection catch SqlException and carry on, so a caller learns of
 * failure only where a bool is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace EldaRia
{
	public static partial class InvoiceDL
	{
		/// <summary>
		/// Result row for GetInvoiceNumbers, carrying only the invoice number.
		/// </summary>
		public class InvoiceList
		{
			public string InvoiceNumber { get; set; }
		}

		/// <summary>
		/// Removes one serial from an invoice, matched on all three keys, so other serials on the
		/// same invoice and part are kept.
		/// </summary>
		public static void InvoiceSerialDelete(string InvoiceNumber, string ItemCode, string SerialNumber, SqlConnection externalConn = null)
		{
			// With a caller's connection the delete goes through SharedConnection.Execute on it;
			// otherwise Db.TryExecute runs it on its own.
			if (externalConn != null)
			{
				SharedConnection.Execute(externalConn,
					"DELETE FROM InvoiceSerials WHERE InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber",
					new { InvoiceNumber, ItemCode, SerialNumber });
				return;
			}
			Db.TryExecute(
				"DELETE FROM InvoiceSerials WHERE InvoiceNumber = @InvoiceNumber AND PartNumber = @ItemCode AND SerialNumber = @SerialNumber",
				Db.Text("@InvoiceNumber", InvoiceNumber),
				Db.Text("@ItemCode", ItemCode),
				Db.Text("@SerialNumber", SerialNumber));
		}

		/// <summary>
		/// Only the member name is written to the database, since callers pass transT.ToString();
		/// renaming a member changes what is stored and matched, while the numbers are not used
		/// here.
		/// </summary>
		public enum TransType
		{
			INVOICE = 1,
			GRV = 2,
			CREDIT = 3,
			FACINT = 4,
			CCV = 5,
			IBT = 6,
			CCVCANCEL = 7,
			IBTCANCEL = 8
		}

		/// <summary>
		/// Logs one serial-number movement, stamped with the database server's clock through
		/// GETDATE() rather than the client's.
		/// </summary>
		public static void SerialTransactionInsert(string warehouse, string serialNumber, TransType transT, string itemCode, string pUser, string transNumber, SqlConnection externalConn = null)
		{
			SqlConnection myConnection = externalConn;
			// True only when this method opened the connection, so the finally block disposes its
			// own connection and leaves a caller's connection open for further work.
			bool ownsConn = false;
			try
			{
				if (myConnection == null)
				{
					myConnection = new System.Data.SqlClient.SqlConnection(DbConfig.MainConnectionString);
					myConnection.Open();
					ownsConn = true;
				}
				string query = "INSERT INTO SerialTransaction \r\n";
				query = query + @"                       (Warehouse, SerialNumber, TransactionType, PartNumber, [User], [TransDate], TransactionNumber) 
                       VALUES (@Warehouse, @SerialNumber, @TransType, @ItemCode, @User, GETDATE(), @TransNumber)";
				using (SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query, myConnection))
				{
					cmd.Parameters.AddWithValue("@Warehouse", warehouse);
					cmd.Parameters.AddWithValue("@SerialNumber", serialNumber);
					// The enum's name goes in as text: TransType.CREDIT stores "CREDIT", not 3.
					cmd.Parameters.AddWithValue("@TransType", transT.ToString());
					cmd.Parameters.AddWithValue("@ItemCode", itemCode);
					cmd.Parameters.AddWithValue("@User", pUser);
					cmd.Parameters.AddWithValue("@TransNumber", transNumber);
					cmd.ExecuteNonQuery();
				}
				return;
			}
			catch (SqlException)
			{
				throw;
			}
			finally
			{
				if (ownsConn && myConnection != null)
				{
					myConnection.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Deletes every SerialTransaction row for the serial, warehouse and type, whatever its
		/// part or transaction number, so one call can remove several movements.
		/// </summary>
		public static void SerialTransactionDelete(string Warehouse,string SerialNumber, TransType TransT, SqlConnection externalConn = null)
		{
			if (externalConn != null)
			{
				SharedConnection.Execute(externalConn,
					"DELETE FROM SerialTransaction WHERE SerialNumber = @SerialNumber AND Warehouse = @Warehouse AND TransactionType = @TransactionType",
					new { SerialNumber, Warehouse, TransactionType = TransT.ToString() });
				return;
			}
			string connStr = DbConfig.MainConnectionString;
			try
			{
				using (SqlConnection conn = new System.Data.SqlClient.SqlConnection(connStr))
				{
					conn.Open();
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("DELETE FROM SerialTransaction WHERE SerialNumber = @SerialNumber AND Warehouse = @Warehouse AND TransactionType = @TransactionType", conn);
					cmd.CommandType = CommandType.Text;
					// Null keys become empty strings, because AddWithValue with a null value
					// leaves the parameter without a value and the command fails.
					cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
					cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
					cmd.Parameters.AddWithValue("@TransactionType", TransT.ToString());
					cmd.ExecuteNonQuery();
					conn.Close();
				}
			}
			catch (System.Data.SqlClient.SqlException) { }
		}


		/// <summary>
		/// Returns DateTime.Now when no invoice row is read, so a missing invoice cannot be told
		/// apart from one dated now.
		/// </summary>
		public static DateTime GetInvoiceDate(string InvoiceNumber)
		{
			DateTime InvDate = DateTime.Now;
			Db.TryRead("SELECT InvoiceDate FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber",
				reader => InvDate = Convert.ToDateTime(reader.GetValue(0).ToString()),
				Db.Text("@InvoiceNumber", InvoiceNumber));
			return InvDate;
		}

		/// <summary>
		/// Returns true once the UPDATE has run, even when no InvoiceHeader row matched, since the
		/// affected-row count is not checked; a SqlException gives false.
		/// </summary>
		public static bool UpdateInvoiceSalesPerson(string InvoiceNumber, string SalesPerson)
		{
			bool IsSuccess = false;
			try
			{
				string connStr = DbConfig.MainConnectionString;
				try
				{
					using (SqlConnection conn = new System.Data.SqlClient.SqlConnection(connStr))
					{
						conn.Open();
						System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE InvoiceHeader SET Salesman = @SalesPerson WHERE  InvoiceNumber = @InvoiceNumber", conn);
						cmd.CommandType = CommandType.Text;
						cmd.Parameters.AddWithValue("@SalesPerson", SalesPerson ?? "");
						cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
						cmd.ExecuteNonQuery();
						conn.Close();
						IsSuccess = true;
					}
				}
				catch (System.Data.SqlClient.SqlException) { IsSuccess = false; }
			}
			catch (System.Data.SqlClient.SqlException) { IsSuccess = false; }
			return IsSuccess;
		}




		/// <summary>
		/// Works like UpdateInvoiceSalesPerson but on CreditNoteHeader keyed by CreditNoteNumber,
		/// with the same rule that true does not mean a row changed.
		/// </summary>
		public static bool UpdateCreditNotetSalesPerson(string CreditNoteNumber, string SalesPerson)
		{
			bool IsSuccess = false;
			try
			{
				string connStr = DbConfig.MainConnectionString;
				try
				{
					using (SqlConnection conn = new System.Data.SqlClient.SqlConnection(connStr))
					{
						conn.Open();
						System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("UPDATE CreditNoteHeader SET Salesman = @SalesPerson WHERE  CreditNoteNumber = @CreditNoteNumber", conn);
						cmd.CommandType = CommandType.Text;
						cmd.Parameters.AddWithValue("@SalesPerson", SalesPerson ?? "");
						cmd.Parameters.AddWithValue("@CreditNoteNumber", CreditNoteNumber ?? "");
						cmd.ExecuteNonQuery();
						conn.Close();
						IsSuccess = true;
					}
				}
				catch (System.Data.SqlClient.SqlException) { IsSuccess = false; }
			}
			catch (System.Data.SqlClient.SqlException) { IsSuccess = false; }
			return IsSuccess;
		}

		/// <summary>
		/// Marks the quote as invoiced and always closes it as well, whatever value Invoiced
		/// carries, and links it to the given invoice number.
		/// </summary>
		public static void UpdateQuoteInvoiced(string QuoteNumber, string InvoiceNumber, int Invoiced, SqlConnection externalConn = null)
		{
			SharedConnection.Execute(externalConn,
				"UPDATE QuoteHeader SET Invoiced = @Invoiced, InvoiceNumber = @InvoiceNumber, TransactionClosed = 1 WHERE QuoteNumber = @QuoteNumber",
				new { Invoiced, InvoiceNumber, QuoteNumber });
		}


		/// <summary>
		/// Returns an empty string when no serial is recorded for the invoice and part.
		/// </summary>
		public static string GetInvoiceSerialItemNumber(string InvoiceNumber, string PartNumber)
		{
			string SerialNumber = "";
			Db.TryRead(
				"SELECT SerialNumber FROM InvoiceSerials WHERE InvoiceNumber = @InvoiceNumber AND PartNumber = @PartNumber",
				reader => SerialNumber = reader.GetValue(0).ToString(),
				Db.Text("@InvoiceNumber", InvoiceNumber),
				Db.Text("@PartNumber", PartNumber));
			return SerialNumber;
		}

		/// <summary>
		/// Closes the invoice and stamps ClosedDate with the server time; each call overwrites
		/// ClosedDate.
		/// </summary>
		public static void UpdateInvoiceTransClosed(string InvoiceNumber, SqlConnection externalConn = null)
		{
			SharedConnection.Execute(externalConn,
				"UPDATE InvoiceHeader SET TransactionClosed = 1, ClosedDate = GETDATE() WHERE InvoiceNumber = @InvoiceNumber",
				new { InvoiceNumber });
		}
		/// <summary>
		/// A NULL TransactionClosed leaves the result false, the same as an open invoice or a
		/// missing one.
		/// </summary>
		public static bool IsInvoiceClosed(string InvoiceNumber)
		{
			bool IsClosed = false;
			// Convert.ToBoolean turns a bit column value straight into true or false.
			Db.TryRead("SELECT TransactionClosed FROM InvoiceHeader WHERE InvoiceNumber = @InvoiceNumber",
				reader => { if (reader.GetValue(0) != DBNull.Value) { IsClosed = Convert.ToBoolean(reader.GetValue(0)); } },
				Db.Text("@InvoiceNumber", InvoiceNumber));
			return IsClosed;
		}
		/// <summary>
		/// Writes one invoice line including the tax percentage into the TAX column, on a new
		/// connection to the main database.
		/// </summary>
		public static void InsertInvoiceLine(string InvoiceNumber, string ItemCode, string Description, double Quantity, double UnitPrice, double Total, double Discount, double DiscountedTotal, double CostPrice, double LastReceivedCost, string Warehouse, string SerialNumber, double IntUnitPrice, double IntTotal, double IntDiscountedTotal, int IsConsignment, double TaxPerc)
		{
			string connStr = DbConfig.MainConnectionString;
			try
			{
				using (SqlConnection conn = new System.Data.SqlClient.SqlConnection(connStr))
				{
					conn.Open();
					// CreditQty always starts at 0 for a new line; the line is not checked against
					// existing lines, so a repeated call adds a second identical row.
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, [Discounted Total], CostPrice, LastReceivedCost, Warehouse, CreditQty, Serialnumber, IntUnitPrice, IntTotal,IntDiscountedTotal, IsConsignment, TAX) VALUES (@InvoiceNumber, @ItemCode, @Description, @Quantity, @UnitPrice, @Total, @Discount, @DiscountedTotal, @CostPrice, @LastReceivedCost, @Warehouse, 0, @SerialNumber, @IntUnitPrice, @IntTotal, @IntDiscountedTotal, @IsConsignment, @TaxPerc)", conn);
					cmd.CommandType = CommandType.Text;
					cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
					cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
					cmd.Parameters.AddWithValue("@Description", Description ?? "");
					cmd.Parameters.AddWithValue("@Quantity", Quantity);
					cmd.Parameters.AddWithValue("@UnitPrice", UnitPrice);
					cmd.Parameters.AddWithValue("@Total", Total);
					cmd.Parameters.AddWithValue("@Discount", Discount);
					cmd.Parameters.AddWithValue("@DiscountedTotal", DiscountedTotal);
					cmd.Parameters.AddWithValue("@CostPrice", CostPrice);
					cmd.Parameters.AddWithValue("@LastReceivedCost", LastReceivedCost);
					cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
					cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
					cmd.Parameters.AddWithValue("@IntUnitPrice", IntUnitPrice);
					cmd.Parameters.AddWithValue("@IntTotal", IntTotal);
					cmd.Parameters.AddWithValue("@IntDiscountedTotal", IntDiscountedTotal);
					cmd.Parameters.AddWithValue("@IsConsignment", IsConsignment);
					cmd.Parameters.AddWithValue("@TaxPerc", TaxPerc);
					cmd.ExecuteNonQuery();
					conn.Close();
				}
			}
			catch (System.Data.SqlClient.SqlException) { }
		}

		/// <summary>
		/// Same insert as the other overload but against the database named by strConnString, and
		/// it leaves TAX out so that column gets the database's default.
		/// </summary>
		public static void InsertInvoiceLine(string InvoiceNumber, string ItemCode, string Description, double Quantity, double UnitPrice, double Total, double Discount, double DiscountedTotal, double CostPrice, double LastReceivedCost, string Warehouse, string SerialNumber, double IntUnitPrice, double IntTotal, double IntDiscountedTotal, int IsConsignment, string strConnString)
		{
			try
			{
				using (SqlConnection conn = new System.Data.SqlClient.SqlConnection(strConnString))
				{
					conn.Open();
					System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, UnitPrice, Total, Discount, [Discounted Total], CostPrice, LastReceivedCost, Warehouse, CreditQty, Serialnumber, IntUnitPrice, IntTotal,IntDiscountedTotal, IsConsignment) VALUES (@InvoiceNumber, @ItemCode, @Description, @Quantity, @UnitPrice, @Total, @Discount, @DiscountedTotal, @CostPrice, @LastReceivedCost, @Warehouse, 0, @SerialNumber, @IntUnitPrice, @IntTotal, @IntDiscountedTotal, @IsConsignment)", conn);
					cmd.CommandType = CommandType.Text;
					cmd.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber ?? "");
					cmd.Parameters.AddWithValue("@ItemCode", ItemCode ?? "");
					cmd.Parameters.AddWithValue("@Description", Description ?? "");
					cmd.Parameters.AddWithValue("@Quantity", Quantity);
					cmd.Parameters.AddWithValue("@UnitPrice", UnitPrice);
					cmd.Parameters.AddWithValue("@Total", Total);
					cmd.Parameters.AddWithValue("@Discount", Discount);
					cmd.Parameters.AddWithValue("@DiscountedTotal", DiscountedTotal);
					cmd.Parameters.AddWithValue("@CostPrice", CostPrice);
					cmd.Parameters.AddWithValue("@LastReceivedCost", LastReceivedCost);
					cmd.Parameters.AddWithValue("@Warehouse", Warehouse ?? "");
					cmd.Parameters.AddWithValue("@SerialNumber", SerialNumber ?? "");
					cmd.Parameters.AddWithValue("@IntUnitPrice", IntUnitPrice);
					cmd.Parameters.AddWithValue("@IntTotal", IntTotal);
					cmd.Parameters.AddWithValue("@IntDiscountedTotal", IntDiscountedTotal);
					cmd.Parameters.AddWithValue("@IsConsignment", IsConsignment);
					cmd.ExecuteNonQuery();
					conn.Close();
				}
			}
			catch (System.Data.SqlClient.SqlException) { }
		}
		/// <summary>
		/// Repoints the serial's invoice record to a new part number; use it with
		/// UpdateInvoiceLineItemCode so InvoiceSerials and InvoiceLine keep the same part for that
		/// serial.
		/// </summary>
		public static void UpdateInvoiceSerialsPartNumber(string PartNumber, string SerialNumber, string InvoiceNumber)
		{
			Db.TryExecute(
				"UPDATE InvoiceSerials SET PartNumber = @PartNumber WHERE SerialNumber = @SerialNumber AND InvoiceNumber = @InvoiceNumber",
				Db.Text("@PartNumber", PartNumber),
				Db.Text("@SerialNumber", SerialNumber),
				Db.Text("@InvoiceNumber", InvoiceNumber));
		}

		/// <summary>
		/// Changes the part on every line of the invoice that carries this serial number.
		/// </summary>
		public static void UpdateInvoiceLineItemCode(string InvoiceNumber, string SerialNumber, string ItemCode)
		{
			Db.TryExecute(
				"UPDATE InvoiceLine SET PartNumber = @ItemCode WHERE Serialnumber = @SerialNumber AND InvoiceNumber = @InvoiceNumber",
				Db.Text("@ItemCode", ItemCode),
				Db.Text("@SerialNumber", SerialNumber),
				Db.Text("@InvoiceNumber", InvoiceNumber));
		}

		/// <summary>
		/// Lists every invoice number in no set order, with ToList run inside the using block so
		/// the query executes before the data context is disposed.
		/// </summary>
		public static List<InvoiceList> GetInvoiceNumbers()
		{
			using (MelvinixDataContext db = new MelvinixDataContext())
			{
				return db.InvoiceHeaders.Select(T => new InvoiceList() { InvoiceNumber = T.InvoiceNumber }).ToList();
			}
		}

		public static List<InvoiceList> GetInvoiceNumbers(string CustomerNumber)
		{
			using (MelvinixDataContext db = new MelvinixDataContext())
			{
				// Ordering is by text, so "INV10" comes before "INV9"; an unmatched customer gives
				// an empty list.
				return db.InvoiceHeaders.Where(x => x.CustomerNumber == CustomerNumber).Select(T => new InvoiceList() { InvoiceNumber = T.InvoiceNumber }).OrderBy(x => x.InvoiceNumber).ToList();
			}
		}
	}
}
