using System.Data.SqlClient;
using System;
using System.Linq;
using System.Collections.Generic;

namespace EldaRia
{
    public static class TasksDL
    {

        public class OpenTaskList
        {
            public string Priority { get; set; }
        }

        public class NewTaskList
        {
            public string LinkIdKey { get; set; }
        }

        public class ToDoNoteLinkList
        {
            public int LinkIDKey { get; set; }
        }

        public class NewTasksList
        {
            public string SenderName { get; set; } 
        }

        public class ExistingIDKeyList
        {
            public int IDKey { get; set; } 
        }

        public class DistinctPrioritiesList
        {
            public string Priorities { get; set; }
            
        }

        public class UsersInGroupList
        {
            public string UserNames { get; set; }
            
        }

        /// <summary>
        /// This lists the priority of every open task not sent by the current user. Duplicates are
        /// kept, one entry per row, so callers can count them.
        /// </summary>
        public static List<OpenTaskList> GetOpenTasks()
        {
            List<OpenTaskList> li = new List<OpenTaskList>();

            using (MelvinixDataContext data = new MelvinixDataContext())
            {
               

                li = ( from T in data.ToDoTables      
                              where T.Closed == false
                              where T.SenderName != AppSession.UserName
                              select new OpenTaskList
                              {
                                  Priority = T.Priority,

                              }).ToList();

            }

            return li;

        }

        /// <summary>
        /// This lists open, incomplete rows still flagged New that another user sent. The link key
        /// is returned as a string.
        /// </summary>
        public static List<NewTaskList> GetNewTasks()
        {
            List<NewTaskList> li = new List<NewTaskList>();

            using (MelvinixDataContext data = new MelvinixDataContext())
            {
              

                // AppSession.UserName is read when the query runs, so it has to be set before this
                // is called.
                li = (from T in data.ToDoTables
                      where T.New == true
                      where T.SenderName != AppSession.UserName
                      where T.Closed == false
                      where T.CompleteFlag == false
                      select new NewTaskList
                      {
                          LinkIdKey = Convert.ToString(T.LinkIDKey),

                      }).ToList();

            }

            return li;

        }

        /// <summary>
        /// This inserts a placeholder task row whose recipient is the sender. Most text fields are
        /// empty, every date is the current client time, and the reminder interval is 15. The
        /// caller is expected to fetch its IdKey with GetNewIDKey and then give it a real link key.
        /// </summary>
        public static void InsertToDoTable(string SenderName, string Type, string Name, string Number)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {
                li.Closed = false;
                li.ClosedByRec = false;
                li.ClosedBySender = false;
                li.CompletedDate = DateTime.Now;
                li.CompletedNotes = "";
                li.CompleteFlag = false;
                li.CustSupNum = "";
                li.DateTime = DateTime.Now;
                li.Group = "";
                li.IsGroup = false;
                li.LastReminded = DateTime.Now;
                // The marker 900090009 is the value GetNewIDKey searches for, so this row can be
                // found again by sender right after the insert, before a real link key is known.
                // While it keeps this value, GetNewTasks reports it with that number as its link
                // key.
                li.LinkIDKey = 900090009;
                li.Name = Name;
                li.New = true ;
                li.Notes = "";
                li.Notice = false;
                li.PersonalNotes = "";
                li.Priority = "";
                li.Recipients = "";
                li.RecName = SenderName;
                li.Reminder = false;
                li.ReminderDateEnd = DateTime.Now;
                li.ReminderDateStart = DateTime.Now;
                li.ReminderInterval = 15;
                li.ReminderStopped = false;
                li.Replied = false;
                li.RepliedByRec = false;
                li.RepliedBySender = false;
                li.ReplyDate = DateTime.Now;
                li.ResponseRequired = true;
                li.SenderName = SenderName;
                li.Status = 0;
                li.Subject = "";
                li.TargetDate = DateTime.Now;
                li.Task = true;
                li.TransNumber = Number;
                li.Type = Type;
          

                data.ToDoTables.InsertOnSubmit(li);
                
                data.SubmitChanges();
            }

        }

        public static int GetNewIDKey(string Sendername)
        {
            int value = 0;

            using (MelvinixDataContext data = new MelvinixDataContext())
            {


                // This returns the IdKey of a row still carrying the marker from InsertToDoTable.
                // If several such rows exist for this sender, the database picks which one comes
                // first. If none exist, FirstOrDefault gives 0.
                value = (from T in data.ToDoTables
                              where T.SenderName == Sendername
                              where T.LinkIDKey == 900090009
                             select T.IdKey).FirstOrDefault(); 

            }

            // 0 comes back when nothing matched.
            return value;

        }

        /// <summary>
        /// This creates an empty note row tied to a task link key. CheckIfLinkIdRecordExist can be
        /// used first to avoid a second note for the same key.
        /// </summary>
        public static void InsertToDoNotes(int LinkIDKey)
        {
            ToDoNote li = new ToDoNote();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li.LinkIdKey = LinkIDKey;
                li.Notes = "";


                data.ToDoNotes.InsertOnSubmit(li);

                data.SubmitChanges();
            }

        }

        /// <summary>
        /// This replaces the marker (or any earlier link key) on a single row found by IdKey. Any
        /// exception is passed on to the caller.
        /// </summary>
        public static void UpdateToDoTableLinkIDKey(int LinkIDKey, int IdKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    data.ExecuteCommand("UPDATE ToDoTable SET LinkIdKey = " + LinkIDKey + " " +
                                          "WHERE IdKey = " + IdKey);
                }

            }
            catch (Exception)
            { throw; }

        }

        public static void DeleteTaskByIDKey(int IDKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    data.ExecuteCommand("DELETE FROM ToDoTable  " +
                             "WHERE IdKey = " + IDKey);
                }

            }
            catch (Exception)
            { throw; }

        }

        /// <summary>
        /// Every note row with the given link key is removed. The parameter holds a link key even
        /// though it is named IDKey.
        /// </summary>
        public static void DeleteTaskNoteByLinkID(int IDKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    data.ExecuteCommand("DELETE FROM ToDoNotes " +
                                      "WHERE LinkIDKey = " + IDKey);
                }

            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// The returned list is empty when no note exists for the key. It has one entry per
        /// matching note otherwise.
        /// </summary>
        public static List<ToDoNoteLinkList> CheckIfLinkIdRecordExist(int LinkIdKey)
        {
            List<ToDoNoteLinkList> li = new List<ToDoNoteLinkList>();

            using (MelvinixDataContext data = new MelvinixDataContext())
            {
               

                li = (from T in data.ToDoNotes
                      where T.LinkIdKey == LinkIdKey
                      select new ToDoNoteLinkList
                      {
                          LinkIDKey = Convert.ToInt32(T.LinkIdKey),

                      }).ToList();

            }

            return li;

        }

        /// <summary>
        /// This inserts a full task row. The int flags Task, Notice and Reminder map to bools
        /// through Convert.ToBoolean, so any nonzero value, including negative ones, becomes true.
        /// RepliedBySender starts true and RepliedByRec starts false.
        /// </summary>
        public static void InsertToDoTableRec(string SenderName, string Priority, string RecName, string Notes, string Type, 
            string TransNumber, string Name, string Subject, string Recipients, int Task, int Notice, bool IsGroup,
            string Group, int Reminder, int RemInterval, int LinkIDKey, bool ResponseRequired)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {
                li.Closed = false;
                li.ClosedByRec = false;
                li.ClosedBySender = false;
                li.CompletedDate = DateTime.Now;
                li.CompletedNotes = "";
                li.CompleteFlag = false;
                li.CustSupNum = "";
                li.DateTime = DateTime.Now;
                li.Group = Group;
                li.IsGroup = IsGroup;
                li.LastReminded = DateTime.Now;
                li.LinkIDKey = LinkIDKey;
                li.Name = Name;
                li.New = true;
                li.Notes = Notes;
                li.Notice = Convert.ToBoolean(Notice);
                li.PersonalNotes = "";
                li.Priority = Priority;
                li.Recipients = Recipients;
                li.RecName = RecName;
                li.Reminder = Convert.ToBoolean(Reminder);
                li.ReminderDateEnd = DateTime.Now;
                li.ReminderDateStart = DateTime.Now;
                // The cast to short is unchecked. Values above 32767 wrap around, for example
                // 40000 becomes -25536.
                li.ReminderInterval = (short)RemInterval;
                li.ReminderStopped = false;
                li.Replied = false;
                li.RepliedByRec = false;
                li.RepliedBySender = true;
                li.ReplyDate = DateTime.Now;
                li.ResponseRequired = ResponseRequired;
                li.SenderName = SenderName;
                li.Subject = Subject;
                li.Task = Convert.ToBoolean(Task);
                li.TransNumber = TransNumber;
                li.Type = Type;
                li.TargetDate = DateTime.Now;

                data.ToDoTables.InsertOnSubmit(li);

                data.SubmitChanges();
            }

        }

        /// <summary>
        /// This counts tasks the current user sent to someone else that are still new, open and
        /// incomplete. There is one entry per row, and every entry carries the current user's name.
        /// </summary>
        public static List<NewTasksList> GetTotalNewTasks()
        {
            List<NewTasksList> li = new List<NewTasksList>();

            using (MelvinixDataContext data = new MelvinixDataContext())
            {
               

                li = (from T in data.ToDoTables
                      where T.Closed == false
                      where T.New == true
                      where T.CompleteFlag == false
                      where T.RecName != AppSession.UserName
                      where T.SenderName == AppSession.UserName
                      select new NewTasksList
                      {
                          SenderName = T.SenderName,

                      }).ToList();

            }

            return li;

        }

       

        /// <summary>
        /// Notice is written as the given int into the SQL text, so the caller passes 0 or 1.
        /// </summary>
        public static void UpdateToDoTableNotice(int Notice, int IDKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    data.ExecuteCommand("UPDATE ToDoTable SET Notice = " + Notice + "   " +
                                      "WHERE IdKey = " + IDKey);
                }

            }
            catch (Exception)
            { }

        }

        public static void UpdateToDoTableRecipientsANDLinkIDKey(string Recipients, int LinkIDKey, int IdKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    // Recipients goes in as the {0} placeholder, which ExecuteCommand sends as a
                    // command parameter. The two int values are written into the SQL text as
                    // numbers.
                    data.ExecuteCommand("UPDATE ToDoTable SET Recipients = {0}, " +
                                            "LinkIdKey = "+ LinkIDKey + " " +
                                       "WHERE IdKey = " + IdKey, Recipients);
                }

            }
            catch (Exception)
            { throw; }

        }

        public static void UpdateToDoTableRepliesByLinkIdKey(int RepliedBySender, int Status, int RepliedByRec,
            int Closed, int LinkIDKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    // This touches every row that shares the link key, which can be more than one
                    // row. ReplyDate comes from the database server's GETDATE(), not from the
                    // client clock that DateTime.Now reads in the insert methods.
                    data.ExecuteCommand("UPDATE ToDoTable SET RepliedBySender = " + RepliedBySender + " , " +
                                            "Status = " + Status + ", RepliedByRec = " + RepliedByRec + "," +
                                            "Closed = " +Closed + " , ReplyDate = GETDATE() " +
                                                    " WHERE LinkIdKey = " + LinkIDKey);
                }

            }
            catch (Exception)
            { }

        }

        public static void UpdateToDoTableClosedBy(int ClosedBySender, int ClosedByRec, int LinkIDKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    // ClosedByRec and ClosedBySender are written as the given ints into bit
                    // columns, so callers are expected to pass 0 or 1. Like the other raw updates,
                    // this covers every row with the link key.
                    data.ExecuteCommand("UPDATE ToDoTable SET ClosedByRec = " + ClosedByRec + " ,"+
                                         "ClosedBySender = "+ ClosedBySender + "  WHERE LinkIdKey = "+ LinkIDKey);
                }

            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Despite the parameter name, the match is on IdKey, not LinkIDKey. If no row matches,
        /// FirstOrDefault yields null and the assignment on the next line throws.
        /// </summary>
        public static void UpdateToDoTableSenderPriority(int LinkIdKey, string Priority)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {
               
                // The object created above is replaced by the query result, so only the tracked
                // row found here is saved.
                li = (from T in data.ToDoTables
                         where T.IdKey == LinkIdKey
                         select T).FirstOrDefault();

                li.Priority = Priority;

                data.SubmitChanges();
            }
        }

        public static void UpdateSenderPersonalNotes(string PersNotes, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                li.PersonalNotes = PersNotes.ToString();

                data.SubmitChanges();
            }
        }

        public static string GetSenderPersonalNotes(int IDKey)
        {
            string value = "";

            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                 value = (from T in data.ToDoTables
                        where T.IdKey == IDKey
                        select T.PersonalNotes).FirstOrDefault();

            }

            // When no row has this IdKey, value is null and ToString throws. A row whose
            // PersonalNotes is null throws the same way.
            return value.ToString();

        }

        /// <summary>
        /// This matches on LinkIDKey, so when several rows share the key, the row returned is
        /// whichever comes first.
        /// </summary>
        public static string GetRecipientPersNotes(int LinkIDKey)
        {
            string value = "";

            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                value = (from T in data.ToDoTables
                      where T.LinkIDKey == LinkIDKey
                      select T.PersonalNotes.ToString()).FirstOrDefault();

            }

            return value;

        }

        public static void UpdateToDoTableClosedByRecIdKey(int ClosedByRec, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                li.ClosedByRec = Convert.ToBoolean(ClosedByRec);

                data.SubmitChanges();
            }
        }

        public static void UpdateToDoTableRepliesByIdKey(int RepliedBySender, int Status, int RepliedByRec,
            int Closed, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                li.RepliedBySender = Convert.ToBoolean(RepliedBySender);
                // The same unchecked short cast applies here. Status values are expected to fit
                // the range -32768..32767.
                li.Status = (short)Status;
                li.RepliedByRec = Convert.ToBoolean(RepliedByRec);
                li.Closed = Convert.ToBoolean(Closed);

                data.SubmitChanges();
            }
        }

        public static void UpdateToDoTableClosedByIdKey(int ClosedByRec, int ClosedBySender, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                li.ClosedByRec = Convert.ToBoolean(ClosedByRec);
                li.ClosedBySender = Convert.ToBoolean(ClosedBySender);

                data.SubmitChanges();
            }
        }

        public static void UpdateToDoTableClosedIDKey(int Closed, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                li.Closed = Convert.ToBoolean(Closed);

                data.SubmitChanges();
            }
        }

        public static void UpdateToDoTablePersonalNotesIDKey(string PersonalNotes, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                li.PersonalNotes = PersonalNotes;

                data.SubmitChanges();
            }
        }

        /// <summary>
        /// The New flag drives GetNewTasks and GetTotalNewTasks. Setting it to 0 removes the row
        /// from both lists.
        /// </summary>
        public static void UpdateToDoTableNew(int New, int IDKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    data.ExecuteCommand("UPDATE ToDoTable SET New = " + New + "   " +
                                      "WHERE IdKey = " + IDKey);
                }

            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// This returns every IdKey for the recipient under one link key. An empty list means that
        /// recipient has no row for the task yet.
        /// </summary>
        public static List<ExistingIDKeyList> GetExistingIDKey(string RecName, int LinkIdKey)
        {
            List<ExistingIDKeyList> li = new List<ExistingIDKeyList>();

            using (MelvinixDataContext data = new MelvinixDataContext())
            {


                li = (from T in data.ToDoTables
                      where T.RecName == RecName
                      where T.LinkIDKey == LinkIdKey
                      select new ExistingIDKeyList
                      {
                          IDKey = T.IdKey,

                      }).ToList();

            }

            return li;

        }

        /// <summary>
        /// Only the first row with this link key is updated. Other rows sharing the key keep their
        /// Notes.
        /// </summary>
        public static void UpdateToDoNotes(string Notes, int LinkIDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.LinkIDKey  == LinkIDKey
                      select T).FirstOrDefault();

                li.Notes = Notes;

                data.SubmitChanges();
            }
        }

        public static void UpdateToDoNotesResponseNotes(string Notes, int LinkIDKey)
        {
            ToDoNote li = new ToDoNote();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoNotes
                      where T.LinkIdKey == LinkIDKey
                      select T).FirstOrDefault();

                li.Notes = Notes;

                data.SubmitChanges();
            }
        }

        public static void UpdateToDoTableResponseNotes(string Notes, int LinkIDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.LinkIDKey == LinkIDKey
                      select T).FirstOrDefault();

                li.Notes = Notes;

                data.SubmitChanges();
            }
        }

        /// <summary>
        /// This returns null when no row has the IdKey, because FirstOrDefault on a string
        /// projection yields null.
        /// </summary>
        public static string GetSenderName(int IDKey)
        {
            string value = "";

            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                value = (from T in data.ToDoTables
                         where T.IdKey == IDKey
                         select T.SenderName.ToString() ).FirstOrDefault();

            }

            return value;

        }

        public static void UpdateToDoTableStatusIdKey(int Status, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                li.Status = (short)Status;

                data.SubmitChanges();
            }
        }

        /// <summary>
        /// Only the first row sharing the link key gets the new recipients text.
        /// </summary>
        public static void UpdateToDoTableRecipients(string Recipients, int LinkIDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.LinkIDKey == LinkIDKey
                      select T).FirstOrDefault();

                li.Recipients = Recipients;

                data.SubmitChanges();
            }
        }


        public static void UpdateToDoNotesNotes(string Notes, int LinkIDKey)
        {
            ToDoNote li = new ToDoNote();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoNotes
                      where T.LinkIdKey == LinkIDKey
                      select T).FirstOrDefault();

                li.Notes = Notes;

                data.SubmitChanges();
            }
        }

        public static void UpdateSenderNotesAndSubject(int IDkey, string Subject, string Notes)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDkey
                      select T).FirstOrDefault();

                li.Subject = Subject;
                li.Notes = Notes;

                data.SubmitChanges();
            }
        }

        public static void UpdateToDoTableClosedANDCompleted(int LinkIDKey)
        {
            try
            {
                using (MelvinixDataContext data = new MelvinixDataContext())
                {
                    // Closed and CompleteFlag are both set on every row with this link key in one
                    // statement. The filters in GetOpenTasks, GetNewTasks and GetTotalNewTasks
                    // then leave those rows out.
                    data.ExecuteCommand("UPDATE ToDoTable SET Closed = 1,CompleteFlag = 1" +
                                      " WHERE LinkIdKey = " + LinkIDKey);
                }

            }
            catch (Exception)
            { throw; }

        }

        public static void UpdateSenderGroup(bool IsGroup, int IDKey)
        {
            ToDoTable li = new ToDoTable();
            using (MelvinixDataContext data = new MelvinixDataContext())
            {

                li = (from T in data.ToDoTables
                      where T.IdKey == IDKey
                      select T).FirstOrDefault();

                // Group is always set to "None" whatever IsGroup is, so passing true leaves
                // IsGroup set with that group name.
                li.Group = "None";
                li.IsGroup = IsGroup;
                

                data.SubmitChanges();
            }
        }

        /// <summary>
        /// Only codes of type "Task" are returned, sorted by code text in memory after the query.
        /// </summary>
        public static List<DistinctPrioritiesList> GetPriorityList()
        {
            List<DistinctPrioritiesList> li = new List<DistinctPrioritiesList>();

            using (MelvinixDataContext data = new MelvinixDataContext())
            {


                li = (from T in data.Codes
                      where T.CodeType == "Task"
                      select new DistinctPrioritiesList
                      {
                          Priorities = T.Code1,

                      }).OrderBy(x => x.Priorities).ToList();

            }

            return li;

        }

        /// <summary>
        /// This returns an empty list for an unknown group. Duplicate user rows in the group are
        /// kept as they are.
        /// </summary>
        public static List<UsersInGroupList> GetUsersInGroup(string GroupName)
        {
            List<UsersInGroupList> li = new List<UsersInGroupList>();

            using (MelvinixDataContext data = new MelvinixDataContext())
            {


                li = (from T in data.UsersInGroups
                      where T.GroupName == GroupName
                      select new UsersInGroupList
                      {
                          UserNames = T.UserName,

                      }).ToList();

            }

            return li;

        }
    }
}
