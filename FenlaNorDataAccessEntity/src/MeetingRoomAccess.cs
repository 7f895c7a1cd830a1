/*
 * Runs the meeting-room stored procedures with values taken from the MeetingRoom property. Each
 * method overwrites the inherited StoredProcedureName and constructs a DataBaseHelper with that
 * name. Update and Delete return nothing, while Gets and Get return the helper's DataSet, fetched
 * with the inherited ConnectionString. MeetingRoom must be set before any of these calls.
 */
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Data;

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// 会议室的数据库访问类。
    /// </summary>
    public class MeetingRoomAccess : DataAccessBase
    {
        /// <summary>
        /// Read by every method; if it is null, each method throws NullReferenceException before
        /// reaching the database.
        /// </summary>
        public MeetingRoom MeetingRoom
        {
            get;
            set;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MeetingRoomAccess()
        {
        }

        /// <summary>
        /// 增加、修改或删除一条或多条记录。
        /// </summary> 
        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.MeetingRoom_Update.ToString();

            // Twelve values, including the creator, create-time, modifier and modify-time columns.
            // Nothing here fills those stamps, so the caller must supply them on MeetingRoom.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@MeetingRoomID",MeetingRoom.MeetingRoomID),
                new SqlParameter("@MeetingRoomName",MeetingRoom.MeetingRoomName),
                new SqlParameter("@Capacity",MeetingRoom.Capacity),
                new SqlParameter("@EquipmentCase",MeetingRoom.EquipmentCase),
                new SqlParameter("@Location",MeetingRoom.Location),
                new SqlParameter("@MeetingRoomManager",MeetingRoom.MeetingRoomManager),
                new SqlParameter("@MeetingRoomStatus",MeetingRoom.MeetingRoomStatus),
                new SqlParameter("@Remark",MeetingRoom.Remark),
                new SqlParameter("@Creator",MeetingRoom.Creator),
                new SqlParameter("@CreateTime",MeetingRoom.CreateTime),
                new SqlParameter("@Modifier",MeetingRoom.Modifier),
                new SqlParameter("@ModifyTime",MeetingRoom.ModifyTime)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // The scalar result is discarded.
            dbHelper.RunScalar(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取多条记录。
        /// </summary>
        /// <returns>返回数据集。</returns>
        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.MeetingRooms_Select.ToString();

            // Filters by MeetingRoomStatus, so the list depends on the status set on MeetingRoom
            // before the call. MeetingRoomID is not sent.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@MeetingRoomStatus", MeetingRoom.MeetingRoomStatus)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 获取单条记录。
        /// </summary>
        /// <returns>返回单条记录。</returns>
        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.MeetingRoom_Select.ToString();

            // Looks up by MeetingRoomID alone.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@MeetingRoomID", MeetingRoom.MeetingRoomID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            return dbHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// 删除一条或多条记录，多条记录间用英文半角逗号进行分隔。
        /// </summary>
        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.MeetingRoom_Delete.ToString();

            SqlParameter[] parameters = new SqlParameter[]{
                new SqlParameter("@MeetingRoomID",MeetingRoom.MeetingRoomID)
            };

            DataBaseHelper dbHelper = new DataBaseHelper(StoredProcedureName);
            // Parameters are attached through the helper's property, and Run receives no
            // connection string argument.
            dbHelper.Parameters = parameters;
            dbHelper.Run();
        }
    }
}
