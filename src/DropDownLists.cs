/*
 * Loads lookup values for drop-down lists from the database, opening and disposing a
 * MelvinixDataContext on each call. Each getter projects rows into a one-property wrapper,
 * upper-cases the text, sorts it and builds the list before the context closes; the methods share
 * no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace EldaRia
{
    public static class DropDownLists
    {

        public class CustTitle
        {
            public string Title { get; set; }
        }

        public static List<CustTitle> GetTitles()
        {
            //populates cust edit cbxTitle box with names from table TITLE
            List<CustTitle> Titles = new List<CustTitle>();
            // ToList runs the query inside the using block; deferring it would query a disposed
            // context.
            using (var db = new MelvinixDataContext())
            {
                Titles = db.Titles
                     .Select(T => new CustTitle
                     {
                         Title = T.Title1.ToUpper()
                     }).
                     OrderBy(x => x.Title
                     ).ToList();
            }
            return Titles;
        }

        public class StatementStatus
        {
            public string Status { get; set; }
        }

        public static List<StatementStatus> GetStatementStatus()
        {
            List<StatementStatus> Status = new List<StatementStatus>();
            using (var db = new MelvinixDataContext())
            {
                Status = db.Codes
                     .Where(x => x.CodeType == "StatementStatus" && x.Active == true)
                     .Select(T => new StatementStatus
                     {
                         Status = T.Code1.ToUpper()
                     }).
                     OrderBy(x => x.Status
                     ).ToList();
            }
            return Status;
        }

        public class LegalStatus
        {
            public string Status { get; set; }
        }

        public static List<LegalStatus> GetLegalStatus()
        {
            List<LegalStatus> Status = new List<LegalStatus>();
            using (var db = new MelvinixDataContext())
            {
                // Same steps as the statement status list, filtered on the customer legal status
                // code type.
                Status = db.Codes
                     .Where(x => x.CodeType == "CustLegalStatus" && x.Active == true)
                     .Select(T => new LegalStatus
                     {
                         Status = T.Code1.ToUpper()
                     }).
                     OrderBy(x => x.Status
                     ).ToList();
            }
            return Status;
        }
    }
}
