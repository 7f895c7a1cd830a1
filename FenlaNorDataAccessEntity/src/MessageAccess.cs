/*
 * Runs message stored procedures. Each method picks a procedure name, builds SqlParameter values
 * from the Message property, and passes them to a new DataBaseHelper together with the inherited
 * ConnectionString. BatchRead and BatchDelete also draw on MessageIDs and DeleteObject. Read
 * methods return the helper's DataSet, and write methods call RunScalar and drop its result. Every
 * method except BatchDelete reads members of Message, so Message must be assigned first or a
 * NullReferenceException is thrown.
 */
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    public class MessageAccess:DataAccessBase
    {
        /// <summary>
        /// Supplies the values written by Update and the keys used by the select methods and
        /// BatchRead. Only the members a given method sends matter for that call.
        /// </summary>
        public FenlaNor.Common.Message Message { get; set; }

        /// <summary>
        /// Passed unchanged as a single string parameter to BatchRead and BatchDelete. Nothing here
        /// splits or checks it, so its format is whatever those procedures expect.
        /// </summary>
        public string MessageIDs { get; set; }

        public int DeleteObject { get; set; }

        public MessageAccess()
        {
        }

        public void Update()
        {
            // StoredProcedureName is instance state shared by all methods. Each call overwrites it
            // before building the helper, so afterwards it holds the name from the last call.
            this.StoredProcedureName =  StoredProcedure.Name.Message_Update.ToString();

            // Parameter names must match the procedure's own names. @ReceiverIDs is filled from
            // the single ReceiverID property.
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@SenderID", this.Message.SenderID),
                new System.Data.SqlClient.SqlParameter("@ReceiverIDs", this.Message.ReceiverID),
                new System.Data.SqlClient.SqlParameter("@IsRead", this.Message.IsRead),
                new System.Data.SqlClient.SqlParameter("@MessageContent", this.Message.MessageContent),
                new System.Data.SqlClient.SqlParameter("@CreateTime", this.Message.CreateTime),
                new System.Data.SqlClient.SqlParameter("@ReadTime", this.Message.ReadTime),
                new System.Data.SqlClient.SqlParameter("@MessageType", this.Message.MessageType),
                new System.Data.SqlClient.SqlParameter("@ObjectID", this.Message.ObjectID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            // The scalar result is discarded, so the caller gets nothing back from the write.
            dbHelper.RunScalar(this.ConnectionString, parameters);
        }

        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.Message_Select.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@MessageID", this.Message.MessageID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet GetNewCount()
        {
            // Only ReceiverID is read from Message. The count comes back inside the returned
            // DataSet, not as a number.
            this.StoredProcedureName = StoredProcedure.Name.Message_SelectNewCount.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@ReceiverID", this.Message.ReceiverID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet GetByReceiver()
        {
            // IsRead is sent alongside ReceiverID, so the read-state filter follows whatever
            // Message.IsRead holds at call time.
            this.StoredProcedureName = StoredProcedure.Name.Messages_Select_byReceiver.ToString();
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@ReceiverID", this.Message.ReceiverID),
                new System.Data.SqlClient.SqlParameter("@IsRead", this.Message.IsRead)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }

        public DataSet GetBySender()
        {
            this.StoredProcedureName = StoredProcedure.Name.Messages_Select_bySender.ToString();
            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@SenderID", this.Message.SenderID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            return dbHelper.Run(this.ConnectionString, parameters);
        }


        public void BatchRead()
        {
            // One IsRead value and one ReadTime from Message are applied to the whole MessageIDs
            // string in a single procedure call.
            this.StoredProcedureName = StoredProcedure.Name.Messages_Batch_Read.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@MessageIDs", this.MessageIDs),
                new System.Data.SqlClient.SqlParameter("@IsRead", this.Message.IsRead),
                new System.Data.SqlClient.SqlParameter("@ReadTime", this.Message.ReadTime)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, parameters);
        }

        public void BatchDelete()
        {
            // This method never reads Message, so it works even when Message is null.
            this.StoredProcedureName = StoredProcedure.Name.Messages_Batch_Delete.ToString();

            System.Data.SqlClient.SqlParameter[] parameters = 
            {
                new System.Data.SqlClient.SqlParameter("@MessageIDs", this.MessageIDs),
                new System.Data.SqlClient.SqlParameter("@DeleteObject", this.DeleteObject)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(this.StoredProcedureName);
            dbHelper.RunScalar(this.ConnectionString, parameters);

        }
    }
}
