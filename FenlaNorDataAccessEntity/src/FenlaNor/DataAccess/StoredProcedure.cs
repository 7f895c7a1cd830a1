/*
 * Lists the names of the database stored procedures that the data-access classes call, as members
 * of one nested enum. Every method in ProductAccess, SalesReceiptAccess and ScratchPadAccess works
 * the same way: it picks a member, turns it into text with ToString, stores that text in
 * StoredProcedureName, and builds a DataBaseHelper with it. So the identifier spelled here is
 * exactly the procedure name sent to the database. The numeric values of the members play no part
 * in those calls.
 */
namespace FenlaNor.DataAccess {
	/// <summary>
	/// Holds only the nested Name enum and an empty constructor. A nested type is reached through
	/// its containing type, so callers write StoredProcedure.Name.Product_Update without ever
	/// creating a StoredProcedure.
	/// </summary>
	public class StoredProcedure {
		public StoredProcedure() { }
		//存储过程名称
		public enum Name {
			/// <summary>
			/// Enum.ToString on a defined member returns its identifier, so Affair_Complete becomes
			/// the text Affair_Complete. Renaming a member therefore renames the procedure that
			/// gets called. The compiler checks the C# references to the member, but the database
			/// name is only checked when the command runs, so a mismatch appears as a run-time
			/// error rather than a build error.
			/// </summary>
			Affair_Complete,			//Affair_Complete
			/// <summary>
			/// Members take implicit values in declaration order, starting at zero: Affair_Complete
			/// is 0, Affair_Delete is 1 and Affair_Select is 2. Inserting a member shifts every
			/// later value by one. Methods that only call ToString are unaffected, but any code
			/// that stored or compared the integer would land on a different member.
			/// </summary>
			Affair_Delete,				//Affair_Delete
			Affair_Select,				//Affair_Select
			Affair_Update,				//Affair_Update
			AffairPersons_Select,		//AffairPersons_Select
			/// <summary>
			/// Names follow the pattern Entity_Action with an optional qualifier. Where the access
			/// classes use both forms, the plural entity backs the Gets method, which sends filter
			/// values: Products_Select takes a category and keywords, and SalesReceipts_Select
			/// takes a sales order ID. The singular Product_Select and SalesReceipt_Select back
			/// Get, which sends a single record ID.
			/// </summary>
			Affairs_Select,				//Affairs_Select
			Affairs_Select_byDepartment,//Affairs_Select_byDepartment
			Affairs_Select2,
			AncillaryEquipment_Delete,	//AncillaryEquipment_Delete
			AncillaryEquipment_Select,	//AncillaryEquipment_Select
			AncillaryEquipment_Update,	//AncillaryEquipment_Update
			AncillaryEquipments_Select,	//AncillaryEquipments_Select
			AssetTransfer_Select,		//AssetTransfer_Select
			AssetTransfer_Update,		//AssetTransfer_Update
			AssetTransfers_Select,		//AssetTransfers_Select
			BankAccount_Delete,			//BankAccount_Delete
			BankAccount_Select,			//BankAccount_Select
			BankAccount_Update,			//BankAccount_Update
			BankAccounts_Select,		//BankAccounts_Select
			BankStatement_Select,		//BankStatement_Select
			BankStatement_Select_Latest,//BankStatement_Select_Latest
			BankStatements_Select,		//BankStatements_Select
			BusinessEvent_Delete,		//BusinessEvent_Delete
			BusinessEvent_Select,		//BusinessEvent_Select
			BusinessEvents_Select,		//BusinessEvents_Select
			BusinessEvent_Update,		//BusinessEvent_Update
			Company_Delete,				//Company_Delete
			Company_Select,
			Company_Update,				//Company_Update
			Companys_Select,
			Contact_Delete,				//Contact_Delete
			Contact_Select,				//Contact_Select
			Contact_Update,				//Contact_Update
			Contacts_Select,			//Contacts_Select
			CustomAttribute_Select,
			CustomAttribute_Select_byCode,
			CustomAttribute_Select_byID,
			CustomAttribute_Update,				//CustomAttribute_Update
			Customer_Delete,			//Customer_Delete
			Customer_Merger,			//Customer_Merger
			Customer_Recent_Select,
			Customer_Select,			//Customer_Select
			Customer_Select_All,		//Customer_Select_All
			Customer_Select_byCode,		//Customer_Select_byCode
			Customer_Select_byID,		//Customer_Select_byID
			Customer_Select_byKeyword,	//Customer_Select_byKeyword
			Customer_Select_byName,
			Customer_SelectSimilar,		//Customer_SelectSimilar
			Customer_Update,			//Customer_Update
			DataDictionary_Delete,			//DataDictionary_Delete
			DataDictionary_Select,			//DataDictionary_Select
			DataDictionary_Select_byID,
			DataDictionary_Select_bySystemCode,
			DataDictionary_Update,			//DataDictionary_Update
			Department_Child_Select,	//Department_Child_Select
			Department_Delete,			//Department_Delete
			Department_Root_Insert,
			Department_Root_Select,
			Department_Update,			//Department_Update
			Department_Select,
			Departments_Select,
			EducationExperience_Delete,		//EducationExperience_Delete
			EducationExperience_Select,		//EducationExperience_Select
			EducationExperience_Update,		//EducationExperience_Update
			EducationExperiences_Select,	//EducationExperiences_Select
			EndUser_Delete,
			EndUser_Limit,				//EndUser_Limit
			EndUser_Login_Select,
			EndUser_Recent_Select,
			EndUser_Select_byCode,
			EndUser_Select_byDepartment,
			EndUser_Select_byID,
			EndUser_Update,				//EndUser_Update
			EndUsers_Count,				//EndUsers_Count
			EndUsers_Select,			//EndUsers_Select
			EndUsers_Select_byRole,
			FileType_Delete,			//FileType_Delete
			FileType_Select,			//FileType_Select
			FileType_Select_byName,
			FileType_Update,			//FileType_Update
			FileTypes_Select,			//FileTypes_Select
			FixedAsset_Delete,			//FixedAsset_Delete
			FixedAsset_Select,			//FixedAsset_Select
			FixedAsset_Update,			//FixedAsset_Update
			FixedAsset_UpdateStatus,
			FixedAssets_Select,			//FixedAssets_Select
			Form_Delete,
			Form_Select_byFormContentID,
			Form_Select_byFormGroupID,
			Form_Select_byFormStatus,
			Form_Select_byID,
			Form_Update,
			Form_UpdateStatus,
			Form_UpdateAsFinal,
			FormContent_Select_byVersion,
			FormContent_Select_byWorkFlowID,
			FormContent_Update,			//FormContent_Update
			FormGroup_Delete,
			FormGroup_Select,
			FormGroup_Update,
			FormGroups_Select,
			GeneralQuery,
			InterviewAssessment_Delete,
			InterviewAssessment_Select,
			InterviewAssessment_Update,
			InterviewAssessments_Select,
			InterviewAssessments_Select_byConditions,
			Mail_Delete,
			Mail_Delete_Draft,
			Mail_Delete_Out,
			Mail_Read,
			Mail_Recipient_Select,
			Mail_Select,
			Mail_Update,
			Mails_Bacth_Delete,
			Mails_Bacth_Delete_Draft,
			Mails_Bacth_Delete_Out,
			Mails_Delete_Select,		//Mails_Delete_Select
			Mails_Delete_Select_SumSize,//Mails_Delete_Select_SumSize
			Mails_Out_Select,			//Mails_Out_Select
			Mails_Out_Select_SumSize,	//Mails_Out_Select_SumSize
			Mails_Select,				//Mails_Select
			Mails_Select_SumSize,		//Mails_Select_SumSize
			MeetingApplication_Delete,	//MeetingApplication_Delete
			MeetingApplication_Select,	//MeetingApplication_Select
			MeetingApplication_Update,	//MeetingApplication_Update
			MeetingApplication_UpdateStatus,//MeetingApplication_UpdateStatus
			MeetingApplications_Select,
			MeetingRoom_Delete,			//MeetingRoom_Delete
			MeetingRoom_Select,			//MeetingRoom_Select
			MeetingRoom_Update,			//MeetingRoom_Update
			MeetingRooms_Select,
			Message_Select,
			Message_SelectNewCount,
			Message_Update,
			Messages_Batch_Delete,
			Messages_Batch_Read,
			Messages_Select_byReceiver,
			Messages_Select_bySender,
			MonthlySettlement_Check,
			MonthlySettlement_Delete,
			MonthlySettlement_Select,
			MonthlySettlement_Select_FirstMonth,
			MonthlySettlement_Select_Latest,
			MonthlySettlement_Update,
			MonthlySettlements_Select,
			MonthlySettlements_Select_byYear,
			Notice_Delete,
			Notice_Select,
			Notice_Update,
			Notice_UpdateStatus,
			Notices_Select,				//Notices_Select
			Notices_Select2,
			OfficeSupplies_Delete,		//OfficeSupplies_Delete
			OfficeSupplies_Select,		//OfficeSupplies_Select
			OfficeSupplies_Update,		//OfficeSupplies_Update
			OfficeSuppliesRegistration_Select,
			OfficeSuppliesRegistration_Update,
			OfficeSuppliesRegistrations_Recent_Select,
			OfficeSuppliesRegistrations_Select,
			OfficeSuppliesStorage_Select,
			OfficeSuppliesStorage_Update,
			OfficeSuppliesStorages_Select,
			OfficeSupply_Select,
			Overhaul_Delete,
			Overhaul_Select,
			Overhaul_Update,
			Overhauls_Select,
			/// <summary>
			/// Payment, Receipt and SalesReceipt share a set of name shapes: Update, UpdateAudit,
			/// an UpdatePayment or UpdateReceiving step, and UpdateToDraft. In SalesReceiptAccess
			/// each of these maps to a method of the matching name, and each method has its own
			/// parameter list.
			/// </summary>
			Payment_Delete,				//Payment_Delete
			Payment_Select,				//Payment_Select
			Payment_Select_byCode,
			Payment_Select_Latest,
			Payment_Update,				//Payment_Update
			Payment_UpdateAudit,		//Payment_UpdateAudit
			Payment_UpdatePayment,		//Payment_UpdatePayment
			Payment_UpdateToDraft,		//Payment_UpdateToDraft
			Payments_Select,			//Payments_Select
			PermissionTable_Select,		
			PermissionTable_Update,		
			PermissionTables_Select,	
			/// <summary>
			/// The Product group maps one to one onto ProductAccess. Product_Delete backs Delete,
			/// Product_Select backs Get, Product_Select_byCode backs GetByCode,
			/// Product_Select_byKeyword backs GetByKeyword, Product_Update backs Update,
			/// Products_Recent_Select backs GetRecent, and Products_Select backs Gets. Removing or
			/// renaming any of them stops that class from compiling, because it names each one
			/// directly.
			/// </summary>
			Product_Delete,				//Product_Delete
			Product_Select,				//Product_Select
			Product_Select_byCode,		//Product_Select_byCode
			Product_Select_byKeyword,
			Product_Update,				//Product_Update
			Products_Recent_Select,
			Products_Select,			//Products_Select
			Project_Delete,				//Project_Delete
			Project_Select,				//Project_Select
			Project_Select_Permission1,	//Project_Select_Permission1
			Project_Select_Permission2,
			Project_Update,				//Project_Update
			Project_Update_Degree,
			ProjectAdjusts_Select,
			ProjectCustomers_Select,
			ProjectEndUser_Update,
			ProjectEndUsers_Select,		//ProjectEndUsers_Select
			ProjectLog_Delete,			//ProjectLog_Delete
			ProjectLog_Select,			//ProjectLog_Select
			ProjectLog_Update,			//ProjectLog_Update
			ProjectLogs_Select,			//ProjectLogs_Select
			ProjectPlan_Delete,
			ProjectPlan_Find,
			ProjectPlan_Update,
			ProjectPlans_Find,
			Projects_Select,
			Receipt_Delete,				//Receipt_Delete
			Receipt_Select,				//Receipt_Select
			Receipt_Select_byCode,		//Receipt_Select_byCode
			Receipt_Select_Latest,		//Receipt_Select_Latest
			Receipt_Update,				//Receipt_Update
			Receipt_UpdateAudit,		//Receipt_UpdateAudit
			Receipt_UpdateReceiving,	//Receipt_UpdateReceiving
			Receipt_UpdateToDraft,		//Receipt_UpdateToDraft
			Receipts_Select,			//Receipts_Select
			Recipients_Select,
			Reports_F_1_1,				
			Reports_F_1_2,
			Reports_F_1_3,
			Reports_F_1_4,
			Reports_F_1_5,
			Resource_Delete,
			Resource_Select,
			Resource_Update,
			ResourceBorrow_Delete,
			ResourceBorrow_In,
			ResourceBorrow_Out,
			ResourceBorrow_Select,
			ResourceBorrow_Select_Latest,
			ResourceBorrow_Update,
			ResourceBorrows_Select,
			Resources_Select,
			Resume_Delete,
			Resume_Select,
			Resume_Update,
			Resumes_Select,
			Role_Delete,
			Role_Select,
			Role_Update,
			RoleMembers_Select,
			RoleMembers_Update,
			Roles_Select,
			Roles_Select_byEndUserID,
			Salary_Delete,
			Salary_Select,
			Salary_Update,
			Salary_UpdatePayment,
			Salary_UpdateStatus,
			SalaryItem_Select,
			SalaryItem_Update,
			SalaryItems_Select,
			Salarys_Select,
			Salarys_Select2,
			SalaryScheme_Delete,
			SalaryScheme_Select,
			SalaryScheme_Update,
			SalarySchemes_Select,
			SalaryStandard_Delete,
			SalaryStandard_Reset,
			SalaryStandard_Select,
			SalaryStandard_Select_byStaffID,
			SalaryStandard_Update,
			SalaryStandard_UpdateStatus,
			SalaryStandards_Select,
			SalesDelivery_Delete,		//SalesDelivery_Delete
			SalesDelivery_Select,		//SalesDelivery_Select
			SalesDelivery_Update,		//SalesDelivery_Update
			SalesDelivery_UpdateStatus,	//SalesDelivery_UpdateStatus
			SalesDeliverys_Select,		//SalesDeliverys_Select
			SalesOrder_Delete,			//SalesOrder_Delete
			SalesOrder_Select,			//SalesOrder_Select
			SalesOrder_Select_byCode,	//SalesOrder_Select_byCode
			SalesOrder_Select_Latest,	//SalesOrder_Select_Latest
			SalesOrder_Update,			//SalesOrder_Update
			SalesOrder_UpdateStatus,	//SalesOrder_UpdateStatus
			SalesOrderContent_Delete,	//SalesOrderContent_Delete
			SalesOrderContent_Select,	//SalesOrderContent_Select
			SalesOrderContent_Update,	//SalesOrderContent_Update
			SalesOrderContents_Select,	//SalesOrderContents_Select
			SalesOrders_Select,			//SalesOrders_Select
			/// <summary>
			/// SalesReceiptAccess uses all seven SalesReceipt members. UpdateAudit, UpdateReceiving
			/// and UpdateToDraft each send fewer parameters than SalesReceipt_Update, and
			/// UpdateToDraft sends only the receipt ID.
			/// </summary>
			SalesReceipt_Delete,		//SalesReceipt_Delete
			SalesReceipt_Select,		//SalesReceipt_Select
			SalesReceipt_Update,		//SalesReceipt_Update
			SalesReceipt_UpdateAudit,	//SalesReceipt_UpdateAudit
			SalesReceipt_UpdateReceiving,//SalesReceipt_UpdateReceiving
			SalesReceipt_UpdateToDraft,	//SalesReceipt_UpdateToDraft
			SalesReceipts_Select,		//SalesReceipts_Select

			/// <summary>
			/// These two members back ScratchPadAccess.Get and Update. The member text is what
			/// reaches the database, so it must equal the procedure's name character for character.
			/// Its spelling is part of that contract and cannot be changed on this side alone.
			/// </summary>
			ScratchPad_Selelct,
			ScratchPad_Update,
			Setting_Select,
			Setting_Update,
			Staff_Delete,
			Staff_Select,
			Staff_Select_All,
			Staff_Update,
			Staffs_Select,
			SubDictionary_Delete,
			SubDictionary_Select,
			SubDictionary_Select_bySystemCode,
			SubDictionary_Update,
			SubDictionarys_Select,
			SystemErrorLogs_Count,
			SystemErrorLogs_Delete,
			SystemErrorLogs_Select,
			SystemLog_Update,
			SystemLogs_Count,
			SystemLogs_Delete,
			SystemLogs_Select,
			TempFileRec_Count,			//TempFileRec_Count
			TempFileRec_Find,			//TempFileRec_Find
			TempFileRecs_Find,			//TempFileRecs_Find
			TempMailRec_Count,			//TempMailRec_Count
			TempMailRec_Find,			//TempMailRec_Find
			TempMailRecs_Find,			//TempMailRecs_Find
			TrainingExperience_Delte,
			TrainingExperience_Select,
			TrainingExperience_Update,
			TrainingExperiences_Select,
			UsefulLink_Delete,			//UsefulLink_Delete
			UsefulLink_Select,			//UsefulLink_Select
			UsefulLink_Update,			//UsefulLink_Update
			UsefulLinks_Select,			//UsefulLinks_Select
			Vehicle_Delete,
			Vehicle_Select,
			Vehicle_Update,
			VehicleMaintenance_Delete,
			VehicleMaintenance_Select,
			VehicleMaintenance_Update,
			VehicleMaintenances_Select,
			VehicleMaintenances_Select_byVID,
			Vehicles_Select,
			VehicleUsage_Delete,
			VehicleUsage_Select,
			VehicleUsage_Update,
			VehicleUsages_Select,
			VehicleUsages_Select_byVID,
			Work_Delete,
			Work_Select,
			Work_Select_byCode,
			Work_Select_Latest,			//Work_Select_Latest
			Work_Update,
			Work_UpdateStatus,
			WorkExperience_Delete,
			WorkExperience_Select,
			WorkExperience_Update,
			WorkExperiences_Select,
			WorkFlow_Content_Update,
			WorkFlow_Delete,
			WorkFlow_Select_byFormID,
			WorkFlow_Select_byWorkFlowGroupID,
			WorkFlow_Select_byWorkFlowID,
			WorkFlow_Update,
			WorkFlow_UpdateStatus,
			WorkFlowGroup_Delete,
			WorkFlowGroup_Select,
			WorkFlowGroup_Update,
			WorkFlowGroups_Select,
			WorkGroup_Delete,
			WorkGroup_Select_byID,
			WorkGroup_Update,
			WorkgroupMember_Select_byWorkgroupID,
			WorkGroups_Select,
			Workgroups_Select_All,
			WorkLog_Delete,				//WorkLog_Delete
			WorkLog_Select,				//WorkLog_Select
			WorkLog_Update,				//WorkLog_Update
			WorkLogOpinion_Delete,
			WorkLogOpinion_Select,
			WorkLogOpinion_Update,
			WorkLogOpinions_Select,
			WorkLogs_Select,			//WorkLogs_Select
			WorkLogs_Select_byDepartment,
			Works_Select_Approved,
			Works_Select_byWorkFlowID,
			Works_Select_ForAudit,
			Works_Select_FromMe,		//Works_Select_FromMe
			WorkStep_Advance,
			WorkStep_Return,
			WorkStep_Select,
			WorkStep_Select_StartEnd,
			WorkStep_Submit,
			WorkStep_Update,
			/// <summary>
			/// The trailing comma after the last member is legal in C#, so a new member can be
			/// appended below without editing this line. Position has no effect on the text
			/// ToString returns.
			/// </summary>
			WorkSteps_Select,			//WorkSteps_Select
			
		};
				
	}
}
