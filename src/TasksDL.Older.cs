/*
 * Adds to-do tasks with a fixed set of default values and marks them closed and completed by link
 * key. Both methods open their own MelvinixDataContext. The nested classes are single-property
 * shapes for task list rows, and no method shown here fills them.
 */
using BarcodeLib;
using System;
using System.Data.SqlClient;

namespace EldaRia
{
    public static class TasksDL
    {
        #region New To Do Tasks
        /// <summary>
        /// Writes a new open task. SenderName is stored as both RecName and SenderName, and Number
        /// goes into TransNumber. Every date field is set to the current time. Exceptions are not
        /// caught here and reach the caller.
        /// </summary>
        public static void InsertToDoTable(string SenderName, string Type, string Name, string Number)
        {
            ToDoTable ToDoItem = new ToDoTable();
            using (MelvinixDataContext context = new MelvinixDataContext())
            {
                ToDoItem.Closed = false;
                ToDoItem.ClosedByRec = false;
                ToDoItem.ClosedBySender = false;
                ToDoItem.CompletedDate = DateTime.Now;
                ToDoItem.CompletedNotes = "";
                ToDoItem.CompleteFlag = false;
                ToDoItem.CustSupNum = "";
                ToDoItem.DateTime = DateTime.Now;
                ToDoItem.Group = "";
                ToDoItem.IsGroup = false;
                ToDoItem.LastReminded = DateTime.Now;
                // Every row inserted here gets this same key, so UpdateToDoTableClosedANDCompleted
                // with this value closes all of them together.
                ToDoItem.LinkIDKey = 900090009;
                ToDoItem.Name = Name;
                ToDoItem.New = true;
                ToDoItem.Notes = "";
                ToDoItem.Notice = false;
                ToDoItem.PersonalNotes = "";
                ToDoItem.Priority = "";
                ToDoItem.Recipients = "";
                ToDoItem.RecName = SenderName;
                ToDoItem.Reminder = false;
                ToDoItem.ReminderDateEnd = DateTime.Now;
                ToDoItem.ReminderDateStart = DateTime.Now;
                ToDoItem.ReminderInterval = 15;
                ToDoItem.ReminderStopped = false;
                ToDoItem.Replied = false;
                ToDoItem.RepliedByRec = false;
                ToDoItem.RepliedBySender = false;
                ToDoItem.ReplyDate = DateTime.Now;
                ToDoItem.ResponseRequired = true;
                ToDoItem.SenderName = SenderName;
                ToDoItem.Status = 0;
                ToDoItem.Subject = "";
                ToDoItem.TargetDate = DateTime.Now;
                ToDoItem.Task = true;
                ToDoItem.TransNumber = Number;
                ToDoItem.Type = Type;

                context.ToDoTables.InsertOnSubmit(ToDoItem);
                context.SubmitChanges();
            }
        }
        #endregion

        #region Update ToDo Table Closed & Completed
        public static void UpdateToDoTableClosedANDCompleted(int LinkIDKey)
        {
            try
            {
                using (MelvinixDataContext context = new MelvinixDataContext())
                {
                    context.ExecuteCommand("UPDATE ToDoTable SET Closed = 1,CompleteFlag = 1 WHERE LinkIdKey = " + LinkIDKey.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetOpenTaskList
        public class OpenTaskList
        {
            public string Priority { get; set; }
        }
        #endregion

        #region GetNewTaskList
        public class NewTaskList
        {
            public string LinkIdKey { get; set; }
        }
        #endregion

        #region GetToDoNoteLinkList
        public class ToDoNoteLinkList
        {
            public int LinkIDKey { get; set; }
        }
        #endregion

        #region GetNewTaskList
        public class NewTasksList
        {
            public string SenderName { get; set; }
        }
        #endregion

        #region GetExistingIDKeyList
        public class ExistingIDKeyList
        {
            public int IDKey { get; set; }
        }
        #endregion

        #region GetDistinctPrioritiesList
        public class DistinctPrioritiesList
        {
            public string Priorities { get; set; }
        }
        #endregion

        #region GetUsersInGroupList
        public class UsersInGroupList
        {
            public string UserNames { get; set; }
        }
        #endregion
    }
}
