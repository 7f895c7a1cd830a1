/*
 * Loads and saves a memo addressed only by EndUserID, through ScratchPad_Selelct and
 * ScratchPad_Update. The ScratchPad property must be set before either call. Update sends just
 * EndUserID and Memo and drops the helper's return value.
 */
using System.Data;
using System.Data.SqlClient;

using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity {
	public class ScratchPadAccess:DataAccessBase {
		public ScratchPad ScratchPad { get; set; }

		public ScratchPadAccess() { }

		//修改
		public void Update() {
			this.StoredProcedureName = StoredProcedure.Name.ScratchPad_Update.ToString();
			SqlParameter[] parameters = {
				new SqlParameter("@EndUserID",		ScratchPad.EndUserID),
				new SqlParameter("@Memo",			ScratchPad.Memo)
			};
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			db.RunScalar(this.ConnectionString, parameters);
		}

		public DataSet Get() {
			this.StoredProcedureName = StoredProcedure.Name.ScratchPad_Selelct.ToString();
			SqlParameter[] parameters = { 
				new SqlParameter("@EndUserID",	ScratchPad.EndUserID)
			};
			DataBaseHelper db = new DataBaseHelper(StoredProcedureName);
			return db.Run(this.ConnectionString, parameters);
		}

	}
}
