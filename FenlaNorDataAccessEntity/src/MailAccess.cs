/*
 * Runs the mail stored procedures: marking as read, deleting by recipient mark, by the mail's
 * RemoveMark or by ID alone, each singly and in batch, listing with matching SumSize queries, and
 * saving a mail. Each method fills SqlParameter values from the Mail or Recipient property, or
 * from MailIDList for batch calls. It stores the procedure name in the inherited
 * StoredProcedureName and runs it with a new DataBaseHelper on the inherited ConnectionString.
 * Writes use RunScalar and return nothing, and reads return Run's DataSet unchanged. A null
 * property that a method reads throws NullReferenceException while the parameters are built.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class MailAccess : DataAccessBase
    {
        #region Property	
        /// <summary>
        /// Source of MailID, RemoveMark, Creator and IsDraft for the sender-side methods, and of
        /// every field sent by Update.
        /// </summary>
        public Mail Mail { get; set; }
        /// <summary>
        /// Source of MailID, ObjectID, IsRead and DeleteMark for the recipient-keyed methods;
        /// GetDelete and GetDeleteSumSize read it alongside Mail.Creator.
        /// </summary>
        public Recipient Recipient { get; set; }
        
        public string MailIDList { get; set; }
        #endregion

        #region Constructor		
        public MailAccess(): base() { }   
        #endregion
        
        #region Public Method		
        /// <summary>
        /// Writes the recipient's IsRead flag for one mail, keyed on the recipient's MailID and
        /// ObjectID; only Recipient is read.
        /// </summary>
        public void Read()
        {
            StoredProcedureName = StoredProcedure.Name.Mail_Read.ToString();

            SqlParameter[] sqlParameter =
            {
                new SqlParameter("@MaildID", Recipient.MailID),
                new SqlParameter("@ObjectID", Recipient.ObjectID),
                new SqlParameter("@IsRead", Recipient.IsRead)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);  
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// MailID, ObjectID and DeleteMark all come from Recipient, so Mail may be null here.
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Mail_Delete.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@MailID", Recipient.MailID),
                  new SqlParameter("@ObjectID", Recipient.ObjectID),
                  new SqlParameter("@DeleteMark", Recipient.DeleteMark)
            };
            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
       
     
        /// <summary>
        /// Filters by Recipient.ObjectID together with Mail.Creator, so both properties must be
        /// set; GetDeleteSumSize sends the same two values, so keep the two in step when changing
        /// either.
        /// </summary>
        public DataSet GetDelete()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Delete_Select.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@ObjectID", Recipient.ObjectID),
                  new SqlParameter("@Creator", Mail.Creator)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// SumSize counterpart of GetDelete, with identical parameters.
        /// </summary>
        public DataSet GetDeleteSumSize()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Delete_Select_SumSize.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@ObjectID", Recipient.ObjectID),
                  new SqlParameter("@Creator", Mail.Creator)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Keyed on the Mail side: sends Mail.MailID and Mail.RemoveMark, so unlike Delete it needs
        /// no Recipient.
        /// </summary>
        public void DeleteOut()
        {
            StoredProcedureName = StoredProcedure.Name.Mail_Delete_Out.ToString();

            SqlParameter[] sqlParameter =
            {                   
                new SqlParameter("@MailID", Mail.MailID),
                 new SqlParameter("@RemoveMark", Mail.RemoveMark)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Sends only Mail.MailID; no mark value is passed, unlike Delete and DeleteOut.
        /// </summary>
        public void DeleteDraft()
        {
            StoredProcedureName = StoredProcedure.Name.Mail_Delete_Draft.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@MailID", Mail.MailID)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Filters by Mail.Creator and Mail.IsDraft; GetOutSumSize takes the same two values.
        /// </summary>
        public DataSet GetOut()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Out_Select.ToString();

            SqlParameter[] sqlParameter =
            {  
                   new SqlParameter("@Creator", Mail.Creator),
                   new SqlParameter("@IsDraft", Mail.IsDraft)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        public DataSet GetOutSumSize()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Out_Select_SumSize.ToString();

            SqlParameter[] sqlParameter =
            {  
                   new SqlParameter("@Creator", Mail.Creator),
                   new SqlParameter("@IsDraft", Mail.IsDraft)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Fetches one mail by Mail.MailID, whereas Gets lists by Recipient.ObjectID.
        /// </summary>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Mail_Select.ToString();

            DataSet ds;
            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@MailID", Mail.MailID)  
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            ds = dbh.Run(ConnectionString, sqlParameter);
            return ds;
        }
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Select.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@ObjectID", Recipient.ObjectID)  
            };
            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Runs the SumSize procedure with the same single ObjectID that Gets sends.
        /// </summary>
        public DataSet GetsSumSize()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Select_SumSize.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@ObjectID", Recipient.ObjectID)  
            };
            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            return dbh.Run(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Batch form of Delete: MailIDList replaces the single MailID, while ObjectID and
        /// DeleteMark still come from Recipient.
        /// </summary>
        public void BatchDelete()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Bacth_Delete.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@MailIDs", MailIDList),
                   new SqlParameter("@ObjectID", Recipient.ObjectID),
                  new SqlParameter("@DeleteMark", Recipient.DeleteMark)                  
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Batch form of DeleteDraft; only MailIDList is read, so Mail and Recipient may both be
        /// null.
        /// </summary>
        public void BatchDeleteDraft()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Bacth_Delete_Draft.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@MailIDs", MailIDList)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Batch form of DeleteOut: MailIDList plus one Mail.RemoveMark value sent for the whole
        /// list.
        /// </summary>
        public void BatchDeleteOut()
        {
            StoredProcedureName = StoredProcedure.Name.Mails_Bacth_Delete_Out.ToString();

            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@MailIDs", MailIDList),
                  new SqlParameter("@RemoveMark", Mail.RemoveMark)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// Sends Mail's fields in one call keyed on MailID: title, content, urgency and importance
        /// flags, draft flag, creator stamps, the To, Cc and Bcc user and group values, the MailTo,
        /// MailCc and MailBcc values, MailSize and YearMonth. Only Mail is read, and a new field
        /// needs a parameter added here under the procedure's @ name.
        /// </summary>
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Mail_Update.ToString();
            SqlParameter[] sqlParameter =
            {
                  new SqlParameter("@MailID", Mail.MailID),
                  new SqlParameter("@MailTitle", Mail.MailTitle),
                  new SqlParameter("@MailContent",Mail.MailContent),
                  new SqlParameter("@IsUrgent", Mail.IsUrgent),
                  new SqlParameter("@IsImportant", Mail.IsImportant),
                  new SqlParameter("@IsDraft", Mail.IsDraft),
                  new SqlParameter("@Creator", Mail.Creator),
                  new SqlParameter("@CreateTime", Mail.CreateTime),
                  new SqlParameter("@MailToUser", Mail.MailToUser),
                  new SqlParameter("@MailToGroup", Mail.MailToGroup),
                  new SqlParameter("@MailCcUser", Mail.MailCcUser),
                  new SqlParameter("@MailCcGroup", Mail.MailCcGroup),
                  new SqlParameter("@MailBccUser", Mail.MailBccUser),
                  new SqlParameter("@MailBccGroup", Mail.MailBccGroup),
                  new SqlParameter("@MailTo", Mail.MailTo),
                  new SqlParameter("@MailCc", Mail.MailCc),
                  new SqlParameter("@MailBcc", Mail.MailBcc),
                  new SqlParameter("@MailSize", Mail.MailSize),
                  new SqlParameter("@YearMonth", Mail.YearMonth)

            };         
            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        #endregion
    }
}
