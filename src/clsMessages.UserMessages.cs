/*
 * Returns all UserMessages rows for one user ID, ordered by MessageClass, as a list built before
 * the data context is disposed; a user with no rows gets an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

namespace EldaRia
{
    public static partial class clsMessages
    {
        public static List<UserMessage> GetUserMessages(int UserID)
        {
            List<UserMessage> messages = new List<UserMessage>();
            using (MelvinixDataContext Db = new MelvinixDataContext())
            {
                messages = Db.UserMessages.Where(x => x.UserID == UserID).OrderBy(x => x.MessageClass).ToList();
            }
            return messages;
        }
    }
}
