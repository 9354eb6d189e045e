/*
 * Resets purchase-order receipt state and lists order numbers. The two update methods clear
 * goods-received figures on an order's lines and the matching flags on its header. When the caller
 * passes an open connection, they run through SharedConnection, so they share that caller's
 * transaction and any error reaches it. Without one, they go through Db.TryExecute on their own.
 * The list methods read OrderHeader through a short-lived MelvinixDataContext and return one POList
 * per order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;

namespace EldaRia
{
    public static partial class POrderDL
    {
        public class POList
        {
            /// <summary>
            /// Carries a single OrderNumber per POList instance.
            /// </summary>
            public string PONumbers { get; set; }

        }

        /// <summary>
        /// Zeroes MovementQty, GRVQty and GRVComplete on every line of the order; an unknown order
        /// number updates nothing.
        /// </summary>
        public static void UpdatePOLineNOGRV(string OrderNumber, SqlConnection externalConn = null)
        {
            if (externalConn != null)
            {
                SharedConnection.Execute(externalConn,
                    "UPDATE OrderLine SET MovementQty = 0, GRVComplete = 0, GRVQty = 0 WHERE OrderNumber = @OrderNumber",
                    new { OrderNumber });
            }
            else
            {
                Db.TryExecute("UPDATE OrderLine SET MovementQty = 0, GRVComplete = 0, GRVQty = 0 WHERE OrderNumber = @OrderNumber",
                    Db.Text("@OrderNumber", OrderNumber));
            };
        }

        /// <summary>
        /// Passing the same externalConn as to UpdatePOLineNOGRV makes the header and line resets
        /// commit or roll back together.
        /// </summary>
        public static void UpdatePONOGRV(string OrderNumber, SqlConnection externalConn = null)
        {
            if (externalConn != null)

            {
                SharedConnection.Execute(externalConn,
                    "UPDATE OrderHeader SET Closed = 0, GRV = 0, GRVCount = 0 , Completed = 0 WHERE OrderNumber = @OrderNumber",
                    new { OrderNumber });
            }
            else
            {
                Db.TryExecute("UPDATE OrderHeader SET Closed = 0, GRV = 0, GRVCount = 0 , Completed = 0 WHERE OrderNumber = @OrderNumber",
                    Db.Text("@OrderNumber", OrderNumber));
            }
        }
        #region PONumberList

        public static List<POList> GetPONumbers()
        {
            var POL = new List<POList>();

            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                // The OrderBy comes after the projection but is still part of the query, so the
                // database sorts with its own collation; the list is empty, not null, when there
                // are no orders.
                POL = (from T in DB.OrderHeaders
                       select (new POList()
                       {
                           PONumbers = T.OrderNumber

                       })
                       ).OrderBy(x => x.PONumbers).ToList();
            }
            return POL;
        }


        public static List<POList> GetPONumbersIncomplete(string SupplierNumber)
        {
            var POL = new List<POList>();

            using (MelvinixDataContext DB = new MelvinixDataContext())

            {
                // Only orders with Completed false and exactly this supplier number are returned.
                POL = (from T in DB.OrderHeaders
                       where T.Completed == false && T.SupplierNumber == SupplierNumber
                       select (new POList()
                       {
                           PONumbers = T.OrderNumber

                       })
                       ).OrderBy(x => x.PONumbers).ToList();
            }
            return POL;
        }
        #endregion

        


    }
}
