/*
 * Stores and reads document records through stored procedures on SQL Server. At each call,
 * AppConfiguration.IsDMSDatabaseEnabled() picks the DMS connection string when true and the
 * general data connection string otherwise. FileDMS is built either from caller values or from a
 * row returned by GetItem. The caller-value path gives it a new Guid and a file URL made from that
 * Guid plus the original extension. Save inserts the record and, for file-system storage, then
 * writes the bytes to a caller-given path. UpFileInfo reads lighter listing rows, either all of
 * them or one folder's, and every data-access method re-reads the connectionStrings section and
 * opens and disposes its own connection.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using EldaRia;

#endregion Using Directives

namespace EldaRia
{
    public class FileDMS
    {
        #region Definitions
        /// <summary>
        /// Set once, either from Guid.NewGuid() or from the row's Id column; no member changes it
        /// afterwards.
        /// </summary>
        private Guid id;
        private string fileUrl;
        /// <summary>
        /// Stays null when a row's FileData column is DBNull, so readers of FileData must allow for
        /// null.
        /// </summary>
        private byte[] fileData;
        private string contentType;
        private string originalName;
        private DateTime dateCreated;
        /// <summary>
        /// Set to true only by the reader constructor, and only when the row carries content; the
        /// value constructor leaves it false even though it stores bytes.
        /// </summary>
        private bool containsFile;
        private string folderUrl;

        private string currentusername;
        private string doctype;
        /// <summary>
        /// Version, CheckedIn and CheckedOut are passed through unchanged as integers; nothing here
        /// validates or derives them.
        /// </summary>
        private int version;
        private int checkedin;
        private int checkedout;

        private string keywords;
        private string entitynumber;

        #endregion Definitions
        #region Properties
        public Guid Id
        {
            get
            {
                return id;
            }
        }
        public DateTime DateCreated
        {
            get
            {
                return dateCreated;
            }
        }
        public string ContentType
        {
            get
            {
                return contentType;
            }
        }
        public string OriginalName
        {
            get
            {
                return originalName;
            }
        }
        public string FileUrl
        {
            get
            {
                return fileUrl;
            }
        }
        public byte[] FileData
        {
            get
            {
                return fileData;
            }
        }
        public string FolderUrl
        {
            get
            {
                return folderUrl;
            }
        }
        public string CurrentUserName
        {
            get
            {
                return currentusername;
            }
        }
        public string DocType
        {
            get
            {
                return doctype;
            }
        }
        public int Version
        {
            get
            {
                return version;
            }
        }
        public int CheckedIn
        {
            get
            {
                return checkedin;
            }
        }
        public int CheckedOut
        {
            get
            {
                return checkedout;
            }
        }
        public string KeyWords
        {
            get
            {
                return keywords;
            }
        }

        public string EntityNumber
        {
            get
            {
                return entitynumber;
            }
        }
        #endregion Properties
        #region Accessors
        /// <summary>
        /// True only for objects loaded from a row whose FileData column held bytes, which is the
        /// Save() path; rows saved with a file path load with this false.
        /// </summary>
        public bool ContainsFile
        {
            get 
            {
                return containsFile;
            }
        }
        #endregion Accessors
        #region Data Access
        /// <summary>
        /// Returns null when the procedure yields no row, and uses only the first row if several
        /// come back. If the chosen connection-string entry is absent, the indexer returns null and
        /// reading ConnectionString throws NullReferenceException.
        /// </summary>
        public static FileDMS GetItem(Guid fileId)
        {
            FileDMS attachment = null;
            // RefreshSection makes the next ConnectionStrings access reread the configuration
            // file, so edits to it take effect without restarting.
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = "";

            if (AppConfiguration.IsDMSDatabaseEnabled())
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
            }
            else
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            }

            using (SqlConnection myConnection = new SqlConnection(connString))
            {
                SqlCommand myCommand = new SqlCommand("sprocFilesSelectSingleItem", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmId = new SqlParameter("@id", SqlDbType.UniqueIdentifier);
                prmId.Value = fileId;
                myCommand.Parameters.Add(prmId);

                myConnection.Open();
                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    if (myReader.Read())
                    {
                        attachment = new FileDMS(myReader);
                    }
                    myReader.Close();
                }
                myConnection.Close();
            }
            return attachment;
        }
        public bool Save()
        {
            return Save(DataStoreType.Database, String.Empty);
        }
        /// <summary>
        /// The row is inserted without content, and the bytes go to filePath only after the insert
        /// has run.
        /// </summary>
        public bool Save(string filePath)
        {
            return Save(DataStoreType.FileSystem, filePath);
        }
        /// <summary>
        /// The insert runs before any file write, so if File.WriteAllBytes throws, the row already
        /// exists and the exception leaves without a return value. The returned flag reflects only
        /// the insert's affected-row count, never the file write.
        /// </summary>
        private bool Save(DataStoreType dataStoreType, string filePath)
        {
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = "";

            if (AppConfiguration.IsDMSDatabaseEnabled())
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
            }
            else
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            }

            using (SqlConnection myConnection = new SqlConnection(connString))
            {
                SqlCommand myCommand = new SqlCommand("sprocFilesInsertSingleItem", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmId = new SqlParameter("@id", SqlDbType.UniqueIdentifier);
                prmId.Value = id;
                myCommand.Parameters.Add(prmId);

                SqlParameter prmUrl = new SqlParameter("@fileUrl", SqlDbType.NVarChar, 255);
                // A null field here gives the parameter a null Value, which ADO.NET does not send
                // at all, unlike DBNull.Value; the procedure then applies its own default or
                // fails.
                prmUrl.Value = fileUrl;
                myCommand.Parameters.Add(prmUrl);

                SqlParameter prmFolder = new SqlParameter("@folderUrl", SqlDbType.NVarChar, 255);
                prmFolder.Value = folderUrl;
                myCommand.Parameters.Add(prmFolder);

                SqlParameter prmUser = new SqlParameter("@UserID", SqlDbType.NVarChar, 50);
                prmUser.Value = currentusername;
                myCommand.Parameters.Add(prmUser);

                SqlParameter prmType = new SqlParameter("@DocType", SqlDbType.NVarChar, 50);
                prmType.Value = doctype;
                myCommand.Parameters.Add(prmType);

                SqlParameter prmVersion = new SqlParameter("@Version", SqlDbType.Int);
                prmVersion.Value = version;
                myCommand.Parameters.Add(prmVersion);

                SqlParameter prmCIN = new SqlParameter("@CheckedIn", SqlDbType.Int);
                prmCIN.Value = checkedin;
                myCommand.Parameters.Add(prmCIN);

                SqlParameter prmCOUT = new SqlParameter("@CheckedOut", SqlDbType.Int);
                prmCOUT.Value = checkedout;
                myCommand.Parameters.Add(prmCOUT);

                SqlParameter prmFileData = new SqlParameter("@fileData", SqlDbType.VarBinary);
                if (dataStoreType == DataStoreType.Database)
                {
                    prmFileData.Value = fileData;
                    // Size follows the byte count, for example 2048 for a 2 KB file. A null
                    // fileData throws NullReferenceException here, before the connection opens.
                    prmFileData.Size = fileData.Length;
                }
                else
                {
                    // With file-system storage the row stores no content, which is what later
                    // makes GetItem report ContainsFile as false.
                    prmFileData.Value = DBNull.Value;
                }
                myCommand.Parameters.Add(prmFileData);

                SqlParameter prmOriginalName = new SqlParameter("@originalName", SqlDbType.NVarChar, 50);
                prmOriginalName.Value = originalName;
                myCommand.Parameters.Add(prmOriginalName);

                SqlParameter prmContentType = new SqlParameter("@contentType", SqlDbType.NVarChar, 50);
                prmContentType.Value = contentType;
                myCommand.Parameters.Add(prmContentType);

                SqlParameter prmKeyWords = new SqlParameter("@KeyWords", SqlDbType.NVarChar, 255);
                prmKeyWords.Value = keywords;
                myCommand.Parameters.Add(prmKeyWords);



                SqlParameter prmEntityNumber = new SqlParameter("@EntityNumber", SqlDbType.NVarChar, 50);
                prmEntityNumber.Value = entitynumber;
                myCommand.Parameters.Add(prmEntityNumber);
                myConnection.Open();
                // True when the procedure reports at least one affected row. If the procedure
                // suppresses row counts, ExecuteNonQuery returns -1 and this becomes false even
                // when the insert succeeded.
                bool retVal = (myCommand.ExecuteNonQuery() > 0);
                myConnection.Close();

                if (dataStoreType == DataStoreType.FileSystem)
                {
                    // WriteAllBytes truncates an existing file at the same path and closes it, also
                    // when writing throws.
                    File.WriteAllBytes(filePath, this.fileData);
                }
                return retVal;
            }
        }
        #endregion Data Access
        #region Constructors
        /// <summary>
        /// Expects the row to hold Id, DateCreated, OriginalName, ContentType, UserId, DocType,
        /// Version, CheckedIn, CheckedOut, FileData, FileUrl, FolderUrl, KeyWords and EntityNumber.
        /// GetOrdinal throws IndexOutOfRangeException for a missing column, and GetString, GetInt32
        /// and GetDateTime throw on DBNull.
        /// </summary>
        public FileDMS(SqlDataReader myReader)
        {
            id = myReader.GetGuid(myReader.GetOrdinal("Id"));
            dateCreated = myReader.GetDateTime(myReader.GetOrdinal("DateCreated"));
            originalName = myReader.GetString(myReader.GetOrdinal("OriginalName"));
            contentType = myReader.GetString(myReader.GetOrdinal("ContentType"));

            currentusername = myReader.GetString(myReader.GetOrdinal("UserId"));
            doctype = myReader.GetString(myReader.GetOrdinal("DocType"));
            version = myReader.GetInt32(myReader.GetOrdinal("Version"));
            checkedin = myReader.GetInt32(myReader.GetOrdinal("CheckedIn"));
            checkedout = myReader.GetInt32(myReader.GetOrdinal("CheckedOut"));

            // The FileData null check chooses how the four string columns below are read:
            // leniently when content is present, strictly when it is not.
            if (!myReader.IsDBNull(myReader.GetOrdinal("FileData")))
            {
                // The indexer returns the whole column value, so the complete content is loaded
                // into memory.
                fileData = (byte[])myReader[myReader.GetOrdinal("FileData")];
                containsFile = true;

                // The as string casts turn DBNull into null instead of throwing, so these four
                // fields may be null on rows that carry content.
                fileUrl = myReader["FileUrl"] as string;
                folderUrl = myReader["FolderUrl"] as string;
                keywords = myReader["KeyWords"] as string;
                entitynumber = myReader["EntityNumber"] as string;
            }
            else
            {
                // With the content stored on disk, FileUrl, FolderUrl, KeyWords and EntityNumber
                // are expected to hold values.
                fileUrl = myReader.GetString(myReader.GetOrdinal("FileUrl"));
                containsFile = false;

                folderUrl = myReader.GetString(myReader.GetOrdinal("FolderUrl"));

                keywords = myReader.GetString(myReader.GetOrdinal("KeyWords"));
                entitynumber = myReader.GetString(myReader.GetOrdinal("EntityNumber"));
            }
        }
        /// <summary>
        /// Leaves dateCreated at DateTime.MinValue and containsFile false; neither is set until the
        /// record is reloaded through GetItem.
        /// </summary>
        public FileDMS(String contentType, String originalName, byte[] fileData, string folderInfo,
            string CurrentUser, string DocumentType, int Vers, int CIn, int COut, string Keywords, string EntityNumber)
        {
            // The Guid has to be assigned before the file name is built, since the Id property
            // used below reads this field.
            id = Guid.NewGuid();
            this.contentType = contentType;
            this.fileData = fileData;
            this.originalName = originalName;
            // For "report.pdf" the extension is ".pdf", so fileUrl becomes the Guid's 36-character
            // text followed by ".pdf". A name without an extension, or a null name, yields an
            // empty or null extension, and fileUrl is then the bare Guid text.
            string ext = Path.GetExtension(originalName);
            string filenamewithext = Id.ToString() + ext;
            fileUrl = filenamewithext;
            // Stored as given; GetListF looks rows up by a folder value ending in "/", so callers
            // that later list by folder need to supply that form.
            folderUrl = folderInfo;

            currentusername = CurrentUser;
            doctype = DocumentType;
            version = Vers;
            checkedin = CIn;
            checkedout = COut;

            keywords = Keywords;
            entitynumber = EntityNumber;
        }
        #endregion Constructors
    }
    /// <summary>
    /// Read-only listing row that carries only identity, creation time, name and content type, with
    /// no bytes or folder data.
    /// </summary>
    public class UpFileInfo
    {
        #region Definitions
        private Guid id;
        private string contentType;
        private string originalName;
        private DateTime dateCreated;
        #endregion Definitions
        #region Properties
        public Guid Id
        {
            get
            {
                return id;
            }
        }
        public DateTime DateCreated
        {
            get
            {
                return dateCreated;
            }
        }
        public string ContentType
        {
            get
            {
                return contentType;
            }
        }
        public string OriginalName
        {
            get
            {
                return originalName;
            }
        }
        #endregion Properties
        #region Constructors
        /// <summary>
        /// Reads four columns by name; a DBNull in any of them throws, and other columns in the row
        /// are ignored.
        /// </summary>
        public UpFileInfo(SqlDataReader myReader)
        {
            id = myReader.GetGuid(myReader.GetOrdinal("Id"));
            dateCreated = myReader.GetDateTime(myReader.GetOrdinal("DateCreated"));
            originalName = myReader.GetString(myReader.GetOrdinal("OriginalName"));
            contentType = myReader.GetString(myReader.GetOrdinal("ContentType"));
        }
        #endregion Constructors
        #region Data Access
        /// <summary>
        /// The attribute exposes this method to data-source controls as a Select method. It returns
        /// null rather than an empty list when the procedure yields no rows, so callers must check
        /// for null.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public static List<UpFileInfo> GetList()
        {
            List<UpFileInfo> fileInfoColl = null;
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = "";

            if (AppConfiguration.IsDMSDatabaseEnabled())
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
            }
            else
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            }
            using (SqlConnection myConnection = new SqlConnection(connString))
            {
                SqlCommand myCommand = new SqlCommand("sprocFileInfoSelectList", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;

                myConnection.Open();
                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    // The list is created only when rows exist, which is what produces the null
                    // result for an empty set.
                    if (myReader.HasRows)
                    {
                        fileInfoColl = new List<UpFileInfo>();
                        while (myReader.Read())
                        {
                            fileInfoColl.Add(new UpFileInfo(myReader));
                        }
                    }
                }
                myConnection.Close();
            }
            return fileInfoColl;
        }
        #endregion Data Access
        #region Data Access
        /// <summary>
        /// Returns null when nothing matches, in the same way as GetList, and also carries the
        /// Select attribute.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public static List<UpFileInfo> GetListF(string FolderURL)
        {
            List<UpFileInfo> fileInfoColl = null;
            ConfigurationManager.RefreshSection("connectionStrings");
            String connString = "";

            if (AppConfiguration.IsDMSDatabaseEnabled())
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
            }
            else
            {
                connString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.NewDataSQLConnectionString"].ConnectionString;
            }
            using (SqlConnection myConnection = new SqlConnection(connString))
            {
                SqlCommand myCommand = new SqlCommand("sprocFileInfoSelectListF", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;

                // No size is given, so ADO.NET infers it from the value being sent.
                SqlParameter prmFolderUrl = new SqlParameter("@FolderUrl", SqlDbType.NVarChar);
                // A trailing slash is always appended, so "docs" is sent as "docs/". A null
                // FolderURL becomes just "/", since string concatenation treats null as empty.
                prmFolderUrl.Value = FolderURL + "/";
                myCommand.Parameters.Add(prmFolderUrl);

                myConnection.Open();



                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    if (myReader.HasRows)
                    {
                        fileInfoColl = new List<UpFileInfo>();
                        while (myReader.Read())
                        {
                            fileInfoColl.Add(new UpFileInfo(myReader));
                        }
                    }
                }
                myConnection.Close();
            }
            return fileInfoColl;
        }
        #endregion Data Access
    }
}
