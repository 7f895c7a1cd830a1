/*
 * Reads and writes form records through stored procedures, one procedure per method. Each method
 * copies fields from the Form and FormContent properties into a SqlParameter array, stores the
 * procedure name in the inherited StoredProcedureName, and runs it with a new DataBaseHelper
 * against the inherited ConnectionString. Writes go through RunScalar and return nothing, while
 * reads return Run's DataSet unchanged. Callers must set whichever of Form or FormContent a method
 * reads before calling it.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class FormAccess : DataAccessBase
    {
        #region Property	
        /// <summary>
        /// Read by every method except UpdateContent and GetByContentID; if it is null, those
        /// methods throw NullReferenceException while building their parameters.
        /// </summary>
        public Form Form { get; set; }
        /// <summary>
        /// Read only by Update, UpdateAsFinal, UpdateContent and GetByContentID; the other methods
        /// work with it left null.
        /// </summary>
        public FormContent FormContent { get; set; }
        #endregion

        #region Constructor		
        public FormAccess() : base() { }   
        #endregion
      
        #region Public Method		
        /// <summary>
        /// 更新表单和表单内容
        /// </summary>
        public void Update()
        {
            // Sends the form fields and a full content row in one procedure call, so Form and
            // FormContent must both be set; the enum name becomes the procedure name, e.g.
            // Form_Update.ToString() gives "Form_Update".
            StoredProcedureName = StoredProcedure.Name.Form_Update.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("FormID",Form.FormID),
                new SqlParameter("FormName",Form.FormName),
                new SqlParameter("FormGroupID",Form.FormGroupID),
                new SqlParameter("CurrentVersion",Form.CurrentVersion),
                new SqlParameter("FormStatus",Form.FormStatus),
                new SqlParameter("WorkFlow",Form.WorkFlow),
                new SqlParameter("FormContentID",FormContent.FormContentID),
                new SqlParameter("FormVersion",FormContent.FormVersion),
                new SqlParameter("ContentDraft",FormContent.ContentDraft),
                new SqlParameter("ContentFinal",FormContent.ContentFinal),
                new SqlParameter("Creator",FormContent.Creator),
                new SqlParameter("CreateTime",FormContent.CreateTime),
                new SqlParameter("Modifier",FormContent.Modifier),
                new SqlParameter("ModifyTime",FormContent.ModifyTime)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            // The caller gets nothing back, because nothing RunScalar produces is kept here.
            dbh.RunScalar(ConnectionString, sqlParameter);
        }

        /// <summary>
        /// 表单设计完毕，置表单为终稿
        /// </summary>
        public void UpdateAsFinal()
        {
            // Sets the form as final: status and version come from Form, but the creator and
            // modifier stamps come from FormContent, so both must be set even though no content
            // text is sent.
            StoredProcedureName = StoredProcedure.Name.Form_UpdateAsFinal.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("FormID",Form.FormID),
                new SqlParameter("FormStatus",Form.FormStatus),
                new SqlParameter("CurrentVersion",Form.CurrentVersion),
                new SqlParameter("Creator",FormContent.Creator),
                new SqlParameter("CreateTime",FormContent.CreateTime),
                new SqlParameter("Modifier",FormContent.Modifier),
                new SqlParameter("ModifyTime",FormContent.ModifyTime)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }

        /// <summary>
        /// 更新表单状态
        /// </summary>
        public void UpdateStatus()
        {
            // Only FormID and FormStatus are sent, so FormContent may be null.
            StoredProcedureName = StoredProcedure.Name.Form_UpdateStatus.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("FormID",Form.FormID),
                new SqlParameter("FormStatus",Form.FormStatus)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }
        /// <summary>
        /// 更新表单内容
        /// </summary>
        public void UpdateContent()
        {
            // Sends only the content ID and draft text; ContentFinal and all Form fields are left
            // out of the parameters, so Form may be null.
            StoredProcedureName = StoredProcedure.Name.FormContent_Update.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("FormContentID",FormContent.FormContentID),
                new SqlParameter("ContentDraft",FormContent.ContentDraft)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.RunScalar(ConnectionString, sqlParameter);
        }

        /// <summary>
        /// 根据表单ID获取表单信息
        /// </summary>
        public DataSet GetByID()
        {
            // Looks up by Form.FormID alone and returns Run's DataSet without checking whether any
            // row came back.
            StoredProcedureName = StoredProcedure.Name.Form_Select_byID.ToString();

            DataSet ds;
            SqlParameter[] sqlParameter ={
                new SqlParameter("@FormID",Form.FormID)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            ds = dbh.Run(ConnectionString, sqlParameter);
            return ds;
        }
        /// <summary>
        /// 根据表单分组ID获取表单信息
        /// </summary>
        public DataSet GetByGroupID()
        {
            // Same shape as GetByID but keyed on Form.FormGroupID, so only that field of Form
            // needs a value.
            StoredProcedureName = StoredProcedure.Name.Form_Select_byFormGroupID.ToString();

            DataSet ds;
            SqlParameter[] sqlParameter ={
                new SqlParameter("@FormGroupID",Form.FormGroupID)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            ds = dbh.Run(ConnectionString, sqlParameter);
            return ds;
        }

        /// <summary>
        /// 根据表单内容ID获取表单信息
        /// </summary>
        public DataSet GetByContentID()
        {
            // Keyed on FormContent rather than Form, so this read works with Form left null.
            StoredProcedureName = StoredProcedure.Name.Form_Select_byFormContentID.ToString();

            DataSet ds;
            SqlParameter[] sqlParameter ={
                new SqlParameter("@FormContentID",FormContent.FormContentID)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            ds = dbh.Run(ConnectionString, sqlParameter);
            return ds;
        }

        /// <summary>
        /// 根据表单状态获取表单信息
        /// </summary>
        public DataSet GetByStatus()
        {
            StoredProcedureName = StoredProcedure.Name.Form_Select_byFormStatus.ToString();

            DataSet ds;
            SqlParameter[] sqlParameter ={
                new SqlParameter("@FormStatus",Form.FormStatus)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            ds = dbh.Run(ConnectionString, sqlParameter);
            return ds;
        }

        /// <summary>
        /// 根据表单ID删除表单
        /// </summary>
        public void Delete()
        {
            // Unlike the other methods, the parameters go in through the Parameters property and
            // the parameterless Run is called, so this object's ConnectionString is not passed
            // from here and nothing is returned.
            StoredProcedureName = StoredProcedure.Name.Form_Delete.ToString();

            SqlParameter[] sqlParameter ={
                new SqlParameter("@FormID",Form.FormID)
            };

            DataBaseHelper dbh = new DataBaseHelper(StoredProcedureName);
            dbh.Parameters = sqlParameter;
            dbh.Run();
        }
        #endregion


    }
}
