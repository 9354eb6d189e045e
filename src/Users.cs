/*
 * Reads user, warehouse and group records through a LINQ to SQL data context and writes back one
 * field, a user's password. Each method that touches the database creates its own context in a
 * using block, turns the result into a list or single value with ToList or FirstOrDefault, and
 * disposes the context before the value reaches the caller. The nested classes are one-string row
 * types that callers receive instead of the data entities. Most list methods upper-case user
 * names. Lookups by name either upper-case both sides or compare the name exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
namespace EldaRia
{
    public static class Users
    {
        #region Variables
        public static List<UserList> UserLists = new List<UserList>();
        /// <summary>
        /// Orders rows by Username with string.CompareTo. Both sales-list methods use it to sort in
        /// memory after ToList; the other list methods sort inside the query with OrderBy.
        /// </summary>
        public class SortUserList : IComparer<UserList>
        {
            public int Compare(UserList x, UserList y)
            {
                // A null Username on x throws here, because CompareTo is called on it. For
                // example, "ADAMS" compared with "BAKER" gives a negative result, so ADAMS sorts
                // first.
                return x.Username.CompareTo(y.Username);
            } // End of Compare
        }
        // End of Sort Collection
        public class UserList
        {
            public string Username { get; set; }
        }
        public class WarehouseList
        {
            public string WarehouseShortName { get; set; }
        }
        public class UserWarehouseList
        {
            public string WarehouseShortName { get; set; }
        }
        public class UserGroupList
        {
            public string Groups { get; set; }
        }
        #endregion
        /// <summary>
        /// IsActive and External are matched exactly, so passing false returns only inactive or
        /// non-external users, not everyone. Names come back upper-cased and sorted.
        /// </summary>
        public static List<UserList> GetUserList(bool IsActive, bool External)
        {
            try
            {
                
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<UserList> UserLists = new List<UserList>();
                    // OrderBy comes after the Select, so the sort key is the upper-cased name
                    // rather than the stored one.
                    UserLists = db.Users.Where(Users => Users.Active == IsActive && Users.ExternalSalesman == External)
                        .Select(Users => new UserList
                        {
                            Username = Users.Username.ToUpper()
                        })
                       .OrderBy(X => X.Username).ToList();
                    
                    return UserLists;
                }; // End of Using
            }
            catch (Exception)
            {
                throw;
            }

        } // End of GetUserList Function
        public static List<UserList> GetSupervisorList(bool IsActive)
        {
            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<UserList> UserLists = new List<UserList>();
                    // Only rows whose IsSupervisor is true are kept; ExternalSalesman is not
                    // filtered here.
                    UserLists = db.Users.Where(Users => Users.Active == IsActive && Users.IsSupervisor == true)
                        .Select(Users => new UserList
                        {
                            Username = Users.Username.ToUpper()
                        })
                       .OrderBy(X => X.Username).ToList();

                    return UserLists;
                }; // End of Using
            }
            catch (Exception)
            {
                throw;
            }

        } // End of GetSupervisorList Function

        public static string GetSupervisorPassword(string UserName)
        {
            try
            {
                string Password = "";
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Both sides are upper-cased, so "admin" and "ADMIN" find the same row. If no
                    // user matches, FirstOrDefault returns null, which replaces the initial empty
                    // string.
                    Password = db.Users.Where(Users => Users.Username.ToUpper() == UserName.ToUpper())
                        .Select(Users => Users.SuperPassword).FirstOrDefault();

                    return Password;
                }; // End of Using
            }
            catch (Exception)
            {
                throw;
            }

        } // End of GetSupervisorPassword Function

        public static bool CheckUserName(string UserName)
        {
            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // True as soon as one row matches case-insensitively. Duplicate names
                    // differing only in case still give a single true.
                    if (db.Users.Where(U => U.Username.ToUpper() == UserName.ToUpper())
                        .FirstOrDefault()!= null)
                    {
                        return true;
                    }; // End if

                }; // End of Using
                return false;
            }
            catch (Exception)
            {
                throw;
            }

        } // End of CheckUserName Function

        public static User GetUserRights(string UserName)
        {
            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    User Rights = new User();
                    // Unlike the lookups above, this compares the name as given, without
                    // upper-casing. The User created on the line above is discarded. The result is
                    // null when nothing matches, and otherwise the full entity after its context
                    // has been disposed.
                    Rights = db.Users.Where(U=> U.Username == UserName)
                        .FirstOrDefault();

                    return Rights;
                }; // End of Using
            }
            catch (Exception)
            {
                throw;
            }

        } // End of GetUserRights Function

        public static List<UserList> GetSalesUserList(bool IsActive, bool External)
        {
            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<UserList> UserLists = new List<UserList>();
                    // Requires Salesman to be true on top of the same Active and ExternalSalesman
                    // filters that GetUserList applies.
                    UserLists = db.Users.Where(Users => Users.Active == IsActive && Users.ExternalSalesman == External && Users.Salesman == true)
                        .Select(Users => new UserList
                        {
                            Username = Users.Username.ToUpper()
                        }).ToList();
                    // Sorts after the list is in memory, using SortUserList on the already
                    // upper-cased names.
                    UserLists.Sort(new SortUserList());
                    return UserLists;
                }; // End of Using
            }
            catch (Exception)
            {
                throw;
            }

        } // End of GetSalesUserList Function

        public static List<UserList> GetSalesUserListAll()
        {
            try
            {

                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<UserList> UserLists = new List<UserList>();
                    // No Active or ExternalSalesman filter, so inactive and external salesmen are
                    // included.
                    UserLists = db.Users.Where(Users =>  Users.Salesman == true)
                        .Select(Users => new UserList
                        {
                            Username = Users.Username.ToUpper()
                        }).ToList();
                    UserLists.Sort(new SortUserList());
                    return UserLists;
                }; // End of Using
            }
            catch (Exception)
            {
                throw;
            }

        } // End of GetSalesUserListAll Function

        public static List<UserList> GetUserListBySuperVisor(string SuperVisor)
        {
            try
            {
                string SuperVisorDivision ="";
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    // Finds the supervisor's DefaultWarehouse, upper-cased. If no user matches,
                    // SuperVisorDivision becomes null rather than staying empty.
                    SuperVisorDivision = db.Users.Where(Users => Users.Username.ToUpper() == SuperVisor.ToUpper())
                        .Select(Users => Users.DefaultWarehouse.ToUpper()).FirstOrDefault();
                }
                using (MelvinixDataContext db = new MelvinixDataContext())
                {
                    List<UserList> UserLists = new List<UserList>();
                    // Returns every user whose upper-cased DefaultWarehouse equals the
                    // supervisor's, including the supervisor. For example, a supervisor whose
                    // default is "North" yields all users whose default upper-cases to "NORTH".
                    UserLists = db.Users.Where(Users => Users.DefaultWarehouse.ToUpper() == SuperVisorDivision)
                        .Select(Users => new UserList
                        {
                            Username = Users.Username.ToUpper()
                        })
                       .OrderBy(X => X.Username).ToList();

                    return UserLists;
                }; // End of Using
            }
            catch (Exception)
            {
                throw;
            }

        } // End of GetUserListBySuperVisor Function

        public static List<WarehouseList> GetWarehouseNames()
        {
            List<WarehouseList> WareHouseLists = new List<WarehouseList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Names are trimmed before sorting, so surrounding whitespace neither appears in
                // the result nor affects the order.
                WareHouseLists = db.WareHouses.Select(T => new WarehouseList
                {
                    WarehouseShortName = T.WarehouseShortName.Trim()
                })
                   .OrderBy(x => x.WarehouseShortName).ToList();

            } // End of Using         
            return WareHouseLists;
        } // End of GetWarehouseNames Function

        public static string GetUserDefaultWarehouse(string Username)
        {
            string Default = "";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Exact match on Username. Returns null when the user is not found or has no
                // default warehouse.
                Default = db.Users.Where(T => T.Username == Username)
                      .Select(T => T.DefaultWarehouse).FirstOrDefault();
            } // End of Using     
            return Default;
        } // End of GetUserDefaultWarehouse() 
        public static string GetUserPassword(string Username)
        {
            string Password = "";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Same exact-match lookup as above, returning the stored Password value, or null
                // if there is no match.
                Password = db.Users.Where(T => T.Username == Username)
                      .Select(T => T.Password).FirstOrDefault();
            } // End of Using     
            return Password;
        } // End of GetUserPassword() 
        public static string GetUserEmail(string Username)
        {
            string Email = "";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Returns the EMail column, or null when no user matches.
                Email = db.Users.Where(T => T.Username == Username)
                      .Select(T => T.EMail).FirstOrDefault();
            } // End of Using     
            return Email;
        } // End of GetUserEmail() 

        public static void UpdateUserPassword(string Username,string NewPassword)
        {
            User U = new User();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The user must exist. If FirstOrDefault returns null, the assignment on the next
                // line throws before anything is submitted.
                U = db.Users.Where(T => T.Username == Username)
                      .FirstOrDefault();
                U.Password = NewPassword;
                // Only the Password column of the tracked row changes, and it is written when
                // SubmitChanges runs inside the same context.
                db.SubmitChanges();
            } // End of Using     

        } // End of UpdateUserPassword() 
        public static List<UserWarehouseList> GetUserWarehouses(int UserID )
        {
            List<UserWarehouseList> UserWarehouseLists = new List<UserWarehouseList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Filters by numeric UserID rather than by name. Unlike GetWarehouseNames, short
                // names are returned untrimmed and sorted as stored.
                return UserWarehouseLists = db.UserWarehouses.Where(T => T.UserID == UserID)
                    .Select(T => new UserWarehouseList
                    {
                        WarehouseShortName = T.WarehouseShortName
                    })
                  .OrderBy(x => x.WarehouseShortName).ToList();


            } // End of Using         

        } // End of GetUserWarehouses Function

        public static List<UserGroupList> GetUserGroups()
        {
            List<UserGroupList> UserGroupLists = new List<UserGroupList>();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // No ordering is applied, so groups come back in whatever order the query yields.
                UserGroupLists = db.UserGroups.Select(T => new UserGroupList
                {
                    Groups = T.GroupName
                }).ToList();
            } // End of Using         
            return UserGroupLists;
        } // End of GetUserGroups Function

        public static string GetPubClassUserName()
        {
            // Reads the name held in AppSession without querying the database.
            return AppSession.UserName;

        } // End of GetPubClassUserName Function
    } // End of Users Class
} // End of Namespace
