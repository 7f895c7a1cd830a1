-- Generic CRUD functions of the hr area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- EducationExperience_Delete: delete one EducationExperience row by its key.
CREATE OR REPLACE FUNCTION "EducationExperience_Delete"(p_EducationExperienceID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "EducationExperience" WHERE "EducationExperienceID" = p_EducationExperienceID;
$$;

-- EducationExperience_Update: upsert of one EducationExperience row (the same call creates or modifies); the values arrive in the
-- order EducationExperienceAccess builds them.
CREATE OR REPLACE FUNCTION "EducationExperience_Update"(p_EducationExperienceID text,
    p_ResumeID text,
    p_SchoolName text,
    p_Specialty text,
    p_Educationalbackground text,
    p_StartTime timestamp,
    p_EndTime timestamp,
    p_Remark text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "EducationExperience" ("EducationExperienceID", "ResumeID", "SchoolName", "Specialty", "Educationalbackground", "StartTime", "EndTime", "Remark")
    VALUES (p_EducationExperienceID, p_ResumeID, p_SchoolName, p_Specialty, p_Educationalbackground, p_StartTime, p_EndTime, p_Remark)
    ON CONFLICT ("EducationExperienceID") DO UPDATE SET
        "ResumeID" = EXCLUDED."ResumeID",
        "SchoolName" = EXCLUDED."SchoolName",
        "Specialty" = EXCLUDED."Specialty",
        "Educationalbackground" = EXCLUDED."Educationalbackground",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime",
        "Remark" = EXCLUDED."Remark";
$$;

-- InterviewAssessment_Delete: delete one InterviewAssessment row by its key.
CREATE OR REPLACE FUNCTION "InterviewAssessment_Delete"(p_InterviewAssessmentID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "InterviewAssessment" WHERE "InterviewAssessmentID" = p_InterviewAssessmentID;
$$;

-- InterviewAssessment_Update: upsert of one InterviewAssessment row (the same call creates or modifies); the values arrive in the
-- order InterviewAssessmentAccess builds them.
CREATE OR REPLACE FUNCTION "InterviewAssessment_Update"(p_InterviewAssessmentID text,
    p_ResumeID text,
    p_InterviewWay text,
    p_ApplicationDepartment text,
    p_CandidatePosition text,
    p_StartTime timestamp,
    p_EndTime timestamp,
    p_EvaluationItem11 text,
    p_EvaluationItem12 text,
    p_EvaluationItem13 text,
    p_EvaluationItem14 text,
    p_EvaluationItem21 text,
    p_EvaluationItem22 text,
    p_EvaluationItem23 text,
    p_EvaluationItem24 text,
    p_EvaluationItem31 text,
    p_EvaluationItem32 text,
    p_EvaluationItem33 text,
    p_EvaluationItem34 text,
    p_EvaluationItemMemo11 text,
    p_EvaluationItemMemo12 text,
    p_EvaluationItemMemo13 text,
    p_EvaluationItemMemo14 text,
    p_EvaluationItemMemo21 text,
    p_EvaluationItemMemo22 text,
    p_EvaluationItemMemo23 text,
    p_EvaluationItemMemo24 text,
    p_EvaluationItemMemo31 text,
    p_EvaluationItemMemo32 text,
    p_EvaluationItemMemo33 text,
    p_EvaluationItemMemo34 text,
    p_TrialDecision text,
    p_Remark text,
    p_Interviewers text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "InterviewAssessment" ("InterviewAssessmentID", "ResumeID", "InterviewWay", "ApplicationDepartment", "CandidatePosition", "StartTime", "EndTime", "EvaluationItem11", "EvaluationItem12", "EvaluationItem13", "EvaluationItem14", "EvaluationItem21", "EvaluationItem22", "EvaluationItem23", "EvaluationItem24", "EvaluationItem31", "EvaluationItem32", "EvaluationItem33", "EvaluationItem34", "EvaluationItemMemo11", "EvaluationItemMemo12", "EvaluationItemMemo13", "EvaluationItemMemo14", "EvaluationItemMemo21", "EvaluationItemMemo22", "EvaluationItemMemo23", "EvaluationItemMemo24", "EvaluationItemMemo31", "EvaluationItemMemo32", "EvaluationItemMemo33", "EvaluationItemMemo34", "TrialDecision", "Remark", "Interviewers", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_InterviewAssessmentID, p_ResumeID, p_InterviewWay, p_ApplicationDepartment, p_CandidatePosition, p_StartTime, p_EndTime, p_EvaluationItem11, p_EvaluationItem12, p_EvaluationItem13, p_EvaluationItem14, p_EvaluationItem21, p_EvaluationItem22, p_EvaluationItem23, p_EvaluationItem24, p_EvaluationItem31, p_EvaluationItem32, p_EvaluationItem33, p_EvaluationItem34, p_EvaluationItemMemo11, p_EvaluationItemMemo12, p_EvaluationItemMemo13, p_EvaluationItemMemo14, p_EvaluationItemMemo21, p_EvaluationItemMemo22, p_EvaluationItemMemo23, p_EvaluationItemMemo24, p_EvaluationItemMemo31, p_EvaluationItemMemo32, p_EvaluationItemMemo33, p_EvaluationItemMemo34, p_TrialDecision, p_Remark, p_Interviewers, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("InterviewAssessmentID") DO UPDATE SET
        "ResumeID" = EXCLUDED."ResumeID",
        "InterviewWay" = EXCLUDED."InterviewWay",
        "ApplicationDepartment" = EXCLUDED."ApplicationDepartment",
        "CandidatePosition" = EXCLUDED."CandidatePosition",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime",
        "EvaluationItem11" = EXCLUDED."EvaluationItem11",
        "EvaluationItem12" = EXCLUDED."EvaluationItem12",
        "EvaluationItem13" = EXCLUDED."EvaluationItem13",
        "EvaluationItem14" = EXCLUDED."EvaluationItem14",
        "EvaluationItem21" = EXCLUDED."EvaluationItem21",
        "EvaluationItem22" = EXCLUDED."EvaluationItem22",
        "EvaluationItem23" = EXCLUDED."EvaluationItem23",
        "EvaluationItem24" = EXCLUDED."EvaluationItem24",
        "EvaluationItem31" = EXCLUDED."EvaluationItem31",
        "EvaluationItem32" = EXCLUDED."EvaluationItem32",
        "EvaluationItem33" = EXCLUDED."EvaluationItem33",
        "EvaluationItem34" = EXCLUDED."EvaluationItem34",
        "EvaluationItemMemo11" = EXCLUDED."EvaluationItemMemo11",
        "EvaluationItemMemo12" = EXCLUDED."EvaluationItemMemo12",
        "EvaluationItemMemo13" = EXCLUDED."EvaluationItemMemo13",
        "EvaluationItemMemo14" = EXCLUDED."EvaluationItemMemo14",
        "EvaluationItemMemo21" = EXCLUDED."EvaluationItemMemo21",
        "EvaluationItemMemo22" = EXCLUDED."EvaluationItemMemo22",
        "EvaluationItemMemo23" = EXCLUDED."EvaluationItemMemo23",
        "EvaluationItemMemo24" = EXCLUDED."EvaluationItemMemo24",
        "EvaluationItemMemo31" = EXCLUDED."EvaluationItemMemo31",
        "EvaluationItemMemo32" = EXCLUDED."EvaluationItemMemo32",
        "EvaluationItemMemo33" = EXCLUDED."EvaluationItemMemo33",
        "EvaluationItemMemo34" = EXCLUDED."EvaluationItemMemo34",
        "TrialDecision" = EXCLUDED."TrialDecision",
        "Remark" = EXCLUDED."Remark",
        "Interviewers" = EXCLUDED."Interviewers",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- Resume_Delete: delete one Resume row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Resume_Delete"(p_ResumeID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "EducationExperience" WHERE "ResumeID" = p_ResumeID;
    DELETE FROM "TrainingExperience" WHERE "ResumeID" = p_ResumeID;
    DELETE FROM "WorkExperience" WHERE "ResumeID" = p_ResumeID;
    DELETE FROM "InterviewAssessment" WHERE "ResumeID" = p_ResumeID;
    DELETE FROM "ContactInformation" WHERE "ContactInformationID" IN (SELECT "ContactInformationID" FROM "Resume" WHERE "ResumeID" = p_ResumeID);
    DELETE FROM "Resume" WHERE "ResumeID" = p_ResumeID;
$$;

-- SalaryItemAccess.SalaryItem_Select: one SalaryItem row by its key.
CREATE OR REPLACE FUNCTION "SalaryItem_Select"(p_SalaryItemID text)
RETURNS SETOF "SalaryItem" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SalaryItem" WHERE "SalaryItemID" = p_SalaryItemID;
$$;

-- SalaryItem_Update: upsert of one SalaryItem row (the same call creates or modifies); the values arrive in the
-- order SalaryItemAccess builds them.
CREATE OR REPLACE FUNCTION "SalaryItem_Update"(p_SalaryItemID text,
    p_SalaryItemCode text,
    p_SalaryItemName1 text,
    p_SalaryItemName2 text,
    p_SalaryItemName3 text,
    p_SalaryItemName4 text,
    p_SalaryItemName5 text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SalaryItem" ("SalaryItemID", "SalaryItemCode", "SalaryItemName1", "SalaryItemName2", "SalaryItemName3", "SalaryItemName4", "SalaryItemName5")
    VALUES (p_SalaryItemID, p_SalaryItemCode, p_SalaryItemName1, p_SalaryItemName2, p_SalaryItemName3, p_SalaryItemName4, p_SalaryItemName5)
    ON CONFLICT ("SalaryItemID") DO UPDATE SET
        "SalaryItemCode" = coalesce(nullif(EXCLUDED."SalaryItemCode", ''), "SalaryItem"."SalaryItemCode"),
        "SalaryItemName1" = EXCLUDED."SalaryItemName1",
        "SalaryItemName2" = EXCLUDED."SalaryItemName2",
        "SalaryItemName3" = EXCLUDED."SalaryItemName3",
        "SalaryItemName4" = EXCLUDED."SalaryItemName4",
        "SalaryItemName5" = EXCLUDED."SalaryItemName5";
$$;

-- SalaryScheme_Delete: delete one SalaryScheme row by its key.
CREATE OR REPLACE FUNCTION "SalaryScheme_Delete"(p_SalarySchemeID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalaryScheme" WHERE "SalarySchemeID" = p_SalarySchemeID;
$$;

-- SalarySchemeAccess.SalaryScheme_Select: one SalaryScheme row by its key.
CREATE OR REPLACE FUNCTION "SalaryScheme_Select"(p_SalarySchemeID text)
RETURNS SETOF "SalaryScheme" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SalaryScheme" WHERE "SalarySchemeID" = p_SalarySchemeID;
$$;

-- SalaryScheme_Update: upsert of one SalaryScheme row (the same call creates or modifies); the values arrive in the
-- order SalarySchemeAccess builds them.
CREATE OR REPLACE FUNCTION "SalaryScheme_Update"(p_SalarySchemeID text,
    p_SalarySchemeName text,
    p_SI01 boolean,
    p_SI02 boolean,
    p_SI03 boolean,
    p_SI04 boolean,
    p_SI05 boolean,
    p_SI06 boolean,
    p_SI07 boolean,
    p_SI08 boolean,
    p_SI09 boolean,
    p_SI10 boolean,
    p_SI11 boolean,
    p_SI12 boolean,
    p_SI13 boolean,
    p_SI14 boolean,
    p_SI15 boolean,
    p_SI16 boolean,
    p_SI17 boolean,
    p_SI18 boolean,
    p_SI19 boolean,
    p_SI20 boolean,
    p_SI21 boolean,
    p_SI22 boolean,
    p_SI23 boolean,
    p_SI24 boolean,
    p_SI25 boolean,
    p_CI01 boolean,
    p_CI02 boolean,
    p_CI03 boolean,
    p_CI04 boolean,
    p_CI05 boolean,
    p_CI06 boolean,
    p_CI07 boolean,
    p_CI08 boolean,
    p_CI09 boolean,
    p_CI10 boolean,
    p_CI11 boolean,
    p_CI12 boolean,
    p_CI13 boolean,
    p_CI14 boolean,
    p_CI15 boolean,
    p_CI16 boolean,
    p_CI17 boolean,
    p_CI18 boolean,
    p_CI19 boolean,
    p_CI20 boolean,
    p_CI21 boolean,
    p_CI22 boolean,
    p_CI23 boolean,
    p_CI24 boolean,
    p_CI25 boolean,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SalaryScheme" ("SalarySchemeID", "SalarySchemeName", "SI01", "SI02", "SI03", "SI04", "SI05", "SI06", "SI07", "SI08", "SI09", "SI10", "SI11", "SI12", "SI13", "SI14", "SI15", "SI16", "SI17", "SI18", "SI19", "SI20", "SI21", "SI22", "SI23", "SI24", "SI25", "CI01", "CI02", "CI03", "CI04", "CI05", "CI06", "CI07", "CI08", "CI09", "CI10", "CI11", "CI12", "CI13", "CI14", "CI15", "CI16", "CI17", "CI18", "CI19", "CI20", "CI21", "CI22", "CI23", "CI24", "CI25", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_SalarySchemeID, p_SalarySchemeName, p_SI01, p_SI02, p_SI03, p_SI04, p_SI05, p_SI06, p_SI07, p_SI08, p_SI09, p_SI10, p_SI11, p_SI12, p_SI13, p_SI14, p_SI15, p_SI16, p_SI17, p_SI18, p_SI19, p_SI20, p_SI21, p_SI22, p_SI23, p_SI24, p_SI25, p_CI01, p_CI02, p_CI03, p_CI04, p_CI05, p_CI06, p_CI07, p_CI08, p_CI09, p_CI10, p_CI11, p_CI12, p_CI13, p_CI14, p_CI15, p_CI16, p_CI17, p_CI18, p_CI19, p_CI20, p_CI21, p_CI22, p_CI23, p_CI24, p_CI25, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("SalarySchemeID") DO UPDATE SET
        "SalarySchemeName" = EXCLUDED."SalarySchemeName",
        "SI01" = EXCLUDED."SI01",
        "SI02" = EXCLUDED."SI02",
        "SI03" = EXCLUDED."SI03",
        "SI04" = EXCLUDED."SI04",
        "SI05" = EXCLUDED."SI05",
        "SI06" = EXCLUDED."SI06",
        "SI07" = EXCLUDED."SI07",
        "SI08" = EXCLUDED."SI08",
        "SI09" = EXCLUDED."SI09",
        "SI10" = EXCLUDED."SI10",
        "SI11" = EXCLUDED."SI11",
        "SI12" = EXCLUDED."SI12",
        "SI13" = EXCLUDED."SI13",
        "SI14" = EXCLUDED."SI14",
        "SI15" = EXCLUDED."SI15",
        "SI16" = EXCLUDED."SI16",
        "SI17" = EXCLUDED."SI17",
        "SI18" = EXCLUDED."SI18",
        "SI19" = EXCLUDED."SI19",
        "SI20" = EXCLUDED."SI20",
        "SI21" = EXCLUDED."SI21",
        "SI22" = EXCLUDED."SI22",
        "SI23" = EXCLUDED."SI23",
        "SI24" = EXCLUDED."SI24",
        "SI25" = EXCLUDED."SI25",
        "CI01" = EXCLUDED."CI01",
        "CI02" = EXCLUDED."CI02",
        "CI03" = EXCLUDED."CI03",
        "CI04" = EXCLUDED."CI04",
        "CI05" = EXCLUDED."CI05",
        "CI06" = EXCLUDED."CI06",
        "CI07" = EXCLUDED."CI07",
        "CI08" = EXCLUDED."CI08",
        "CI09" = EXCLUDED."CI09",
        "CI10" = EXCLUDED."CI10",
        "CI11" = EXCLUDED."CI11",
        "CI12" = EXCLUDED."CI12",
        "CI13" = EXCLUDED."CI13",
        "CI14" = EXCLUDED."CI14",
        "CI15" = EXCLUDED."CI15",
        "CI16" = EXCLUDED."CI16",
        "CI17" = EXCLUDED."CI17",
        "CI18" = EXCLUDED."CI18",
        "CI19" = EXCLUDED."CI19",
        "CI20" = EXCLUDED."CI20",
        "CI21" = EXCLUDED."CI21",
        "CI22" = EXCLUDED."CI22",
        "CI23" = EXCLUDED."CI23",
        "CI24" = EXCLUDED."CI24",
        "CI25" = EXCLUDED."CI25",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- SalaryStandard_Delete: delete one SalaryStandard row by its key.
CREATE OR REPLACE FUNCTION "SalaryStandard_Delete"(p_SalaryStandardID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SalaryStandard" WHERE "SalaryStandardID" = p_SalaryStandardID;
$$;

-- Salary_Delete: delete one Salary row by its key.
CREATE OR REPLACE FUNCTION "Salary_Delete"(p_SalaryID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Salary" WHERE "SalaryID" = p_SalaryID;
$$;

-- Staff_Delete: delete one Staff row by its key.
CREATE OR REPLACE FUNCTION "Staff_Delete"(p_StaffID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Staff" WHERE "StaffID" = p_StaffID;
$$;

-- Staff_Update: upsert of one Staff row (the same call creates or modifies); the values arrive in the
-- order StaffAccess builds them.
CREATE OR REPLACE FUNCTION "Staff_Update"(p_StaffID text,
    p_StaffCode text,
    p_EmployeeName text,
    p_ForeignName text,
    p_Gender integer,
    p_Hometown text,
    p_Birthday timestamp,
    p_AccountAddress text,
    p_ResidentialAddress text,
    p_Education text,
    p_MaritalStatus text,
    p_PoliticalAffiliation text,
    p_Title text,
    p_IDNumber text,
    p_DepartmentID text,
    p_Position text,
    p_EntryDate timestamp,
    p_RegularizedDate timestamp,
    p_Remark text,
    p_CustomValue1 text,
    p_CustomValue2 text,
    p_CustomValue3 text,
    p_CustomValue4 text,
    p_CustomValue5 text,
    p_CustomValue6 text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_EmployeeStatus integer,
    p_DepartureDate timestamp,
    p_SalarySchemeID text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Staff" ("StaffID", "StaffCode", "EmployeeName", "ForeignName", "Gender", "Hometown", "Birthday", "AccountAddress", "ResidentialAddress", "Education", "MaritalStatus", "PoliticalAffiliation", "Title", "IDNumber", "DepartmentID", "Position", "EntryDate", "RegularizedDate", "Remark", "CustomValue1", "CustomValue2", "CustomValue3", "CustomValue4", "CustomValue5", "CustomValue6", "Creator", "CreateTime", "Modifier", "ModifyTime", "EmployeeStatus", "DepartureDate", "SalarySchemeID")
    VALUES (p_StaffID, p_StaffCode, p_EmployeeName, p_ForeignName, p_Gender, p_Hometown, p_Birthday, p_AccountAddress, p_ResidentialAddress, p_Education, p_MaritalStatus, p_PoliticalAffiliation, p_Title, p_IDNumber, p_DepartmentID, p_Position, p_EntryDate, p_RegularizedDate, p_Remark, p_CustomValue1, p_CustomValue2, p_CustomValue3, p_CustomValue4, p_CustomValue5, p_CustomValue6, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime, p_EmployeeStatus, p_DepartureDate, p_SalarySchemeID)
    ON CONFLICT ("StaffID") DO UPDATE SET
        "StaffCode" = EXCLUDED."StaffCode",
        "EmployeeName" = EXCLUDED."EmployeeName",
        "ForeignName" = EXCLUDED."ForeignName",
        "Gender" = EXCLUDED."Gender",
        "Hometown" = EXCLUDED."Hometown",
        "Birthday" = EXCLUDED."Birthday",
        "AccountAddress" = EXCLUDED."AccountAddress",
        "ResidentialAddress" = EXCLUDED."ResidentialAddress",
        "Education" = EXCLUDED."Education",
        "MaritalStatus" = EXCLUDED."MaritalStatus",
        "PoliticalAffiliation" = EXCLUDED."PoliticalAffiliation",
        "Title" = EXCLUDED."Title",
        "IDNumber" = EXCLUDED."IDNumber",
        "DepartmentID" = EXCLUDED."DepartmentID",
        "Position" = EXCLUDED."Position",
        "EntryDate" = EXCLUDED."EntryDate",
        "RegularizedDate" = EXCLUDED."RegularizedDate",
        "Remark" = EXCLUDED."Remark",
        "CustomValue1" = EXCLUDED."CustomValue1",
        "CustomValue2" = EXCLUDED."CustomValue2",
        "CustomValue3" = EXCLUDED."CustomValue3",
        "CustomValue4" = EXCLUDED."CustomValue4",
        "CustomValue5" = EXCLUDED."CustomValue5",
        "CustomValue6" = EXCLUDED."CustomValue6",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime",
        "EmployeeStatus" = EXCLUDED."EmployeeStatus",
        "DepartureDate" = EXCLUDED."DepartureDate",
        "SalarySchemeID" = EXCLUDED."SalarySchemeID";
$$;

-- TrainingExperience_Delte: delete one TrainingExperience row by its key.
CREATE OR REPLACE FUNCTION "TrainingExperience_Delte"(p_TrainingExperienceID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "TrainingExperience" WHERE "TrainingExperienceID" = p_TrainingExperienceID;
$$;

-- TrainingExperienceAccess.TrainingExperience_Select: one TrainingExperience row by its key.
CREATE OR REPLACE FUNCTION "TrainingExperience_Select"(p_TrainingExperienceID text)
RETURNS SETOF "TrainingExperience" LANGUAGE sql STABLE AS $$
    SELECT * FROM "TrainingExperience" WHERE "TrainingExperienceID" = p_TrainingExperienceID;
$$;

-- TrainingExperience_Update: upsert of one TrainingExperience row (the same call creates or modifies); the values arrive in the
-- order TrainingExperienceAccess builds them.
CREATE OR REPLACE FUNCTION "TrainingExperience_Update"(p_TrainingExperienceID text,
    p_ResumeID text,
    p_AgencyName text,
    p_ProjectName text,
    p_ObtainCertificates text,
    p_StartTime timestamp,
    p_EndTime timestamp,
    p_Remark text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "TrainingExperience" ("TrainingExperienceID", "ResumeID", "AgencyName", "ProjectName", "ObtainCertificates", "StartTime", "EndTime", "Remark")
    VALUES (p_TrainingExperienceID, p_ResumeID, p_AgencyName, p_ProjectName, p_ObtainCertificates, p_StartTime, p_EndTime, p_Remark)
    ON CONFLICT ("TrainingExperienceID") DO UPDATE SET
        "ResumeID" = EXCLUDED."ResumeID",
        "AgencyName" = EXCLUDED."AgencyName",
        "ProjectName" = EXCLUDED."ProjectName",
        "ObtainCertificates" = EXCLUDED."ObtainCertificates",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime",
        "Remark" = EXCLUDED."Remark";
$$;

-- WorkExperience_Delete: delete one WorkExperience row by its key.
CREATE OR REPLACE FUNCTION "WorkExperience_Delete"(p_WorkExperienceID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkExperience" WHERE "WorkExperienceID" = p_WorkExperienceID;
$$;

-- WorkExperienceAccess.WorkExperience_Select: one WorkExperience row by its key.
CREATE OR REPLACE FUNCTION "WorkExperience_Select"(p_WorkExperienceID text)
RETURNS SETOF "WorkExperience" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkExperience" WHERE "WorkExperienceID" = p_WorkExperienceID;
$$;

-- WorkExperience_Update: upsert of one WorkExperience row (the same call creates or modifies); the values arrive in the
-- order WorkExperienceAccess builds them.
CREATE OR REPLACE FUNCTION "WorkExperience_Update"(p_WorkExperienceID text,
    p_ResumeID text,
    p_CompanyName text,
    p_Position text,
    p_WorkingConditions integer,
    p_StartTime timestamp,
    p_EndTime timestamp,
    p_Remark text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "WorkExperience" ("WorkExperienceID", "ResumeID", "CompanyName", "Position", "WorkingConditions", "StartTime", "EndTime", "Remark")
    VALUES (p_WorkExperienceID, p_ResumeID, p_CompanyName, p_Position, p_WorkingConditions, p_StartTime, p_EndTime, p_Remark)
    ON CONFLICT ("WorkExperienceID") DO UPDATE SET
        "ResumeID" = EXCLUDED."ResumeID",
        "CompanyName" = EXCLUDED."CompanyName",
        "Position" = EXCLUDED."Position",
        "WorkingConditions" = EXCLUDED."WorkingConditions",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime",
        "Remark" = EXCLUDED."Remark";
$$;

-- ---------------------------------------------------------------------------------------------
-- HR module: searches, joins and reads the pages and Process classes call.
-- ---------------------------------------------------------------------------------------------

-- Staffs_Select: staff search of StaffList/StaffSalary/Payroll. Empty text, gender 2 (no gender)
-- and an empty scheme are "any"; the keyword matches code, name or foreign name; p_Timestamp tells
-- which entry-date bounds are given (1 start only, 2 end only, 3 none, 4 both).
DROP FUNCTION IF EXISTS "Staffs_Select"(integer, text, text, integer, text, text, timestamp, timestamp, integer, text);
CREATE OR REPLACE FUNCTION "Staffs_Select"(p_EmployeeStatus integer, p_EmployeeName text, p_DepartmentID text,
    p_Gender integer, p_Education text, p_PoliticalAffiliation text, p_StartTime timestamp, p_EndTime timestamp,
    p_Timestamp integer, p_SalarySchemeID text)
RETURNS TABLE ("StaffID" text, "StaffCode" text, "EmployeeName" text, "ForeignName" text, "Gender" integer,
    "DepartmentID" text, "DepartmentName" text, "Education" text, "PoliticalAffiliation" text, "Title" text,
    "Position" text, "EntryDate" timestamp, "EmployeeStatus" integer, "SalarySchemeID" text, "SalarySchemeName" text,
    "edDataValue1" text, "edDataValue2" text, "edDataValue3" text, "edDataValue4" text, "edDataValue5" text,
    "poDataValue1" text, "poDataValue2" text, "poDataValue3" text, "poDataValue4" text, "poDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT s."StaffID", s."StaffCode", s."EmployeeName", s."ForeignName", s."Gender",
           s."DepartmentID", d."DepartmentName", s."Education", s."PoliticalAffiliation", s."Title",
           s."Position", s."EntryDate", s."EmployeeStatus", s."SalarySchemeID", sc."SalarySchemeName",
           ed."DataValue1", ed."DataValue2", ed."DataValue3", ed."DataValue4", ed."DataValue5",
           po."DataValue1", po."DataValue2", po."DataValue3", po."DataValue4", po."DataValue5"
    FROM "Staff" s
    LEFT JOIN "Department" d ON d."DepartmentID" = s."DepartmentID"
    LEFT JOIN "SalaryScheme" sc ON sc."SalarySchemeID" = s."SalarySchemeID"
    LEFT JOIN "DataDictionary" ed ON ed."ID" = s."Education"
    LEFT JOIN "DataDictionary" po ON po."ID" = s."PoliticalAffiliation"
    WHERE (p_EmployeeStatus IS NULL OR p_EmployeeStatus = 0 OR s."EmployeeStatus" = p_EmployeeStatus)
      AND (coalesce(p_EmployeeName, '') = '' OR s."EmployeeName" ILIKE '%' || p_EmployeeName || '%'
           OR s."StaffCode" ILIKE '%' || p_EmployeeName || '%' OR s."ForeignName" ILIKE '%' || p_EmployeeName || '%')
      AND (coalesce(p_DepartmentID, '') = '' OR s."DepartmentID" = p_DepartmentID)
      AND (p_Gender IS NULL OR p_Gender NOT IN (0, 1) OR s."Gender" = p_Gender)
      AND (coalesce(p_Education, '') = '' OR s."Education" = p_Education)
      AND (coalesce(p_PoliticalAffiliation, '') = '' OR s."PoliticalAffiliation" = p_PoliticalAffiliation)
      AND (coalesce(p_SalarySchemeID, '') = '' OR s."SalarySchemeID" = p_SalarySchemeID)
      AND (p_Timestamp NOT IN (1, 4) OR s."EntryDate" >= p_StartTime)
      AND (p_Timestamp NOT IN (2, 4) OR s."EntryDate" < p_EndTime + interval '1 day')
    ORDER BY d."DepartmentName", s."StaffCode", s."EmployeeName";
$$;

-- Staff_Select: one employee with the names of its creator and modifier.
DROP FUNCTION IF EXISTS "Staff_Select"(text);
CREATE OR REPLACE FUNCTION "Staff_Select"(p_StaffID text)
RETURNS TABLE ("StaffID" text, "StaffCode" text, "EmployeeName" text, "ForeignName" text, "Gender" integer,
    "Hometown" text, "Birthday" timestamp, "AccountAddress" text, "ResidentialAddress" text, "Education" text,
    "MaritalStatus" text, "PoliticalAffiliation" text, "Title" text, "IDNumber" text, "DepartmentID" text,
    "DepartmentName" text, "Position" text, "EntryDate" timestamp, "RegularizedDate" timestamp,
    "EmployeeStatus" integer, "DepartureDate" timestamp, "Remark" text, "CustomValue1" text, "CustomValue2" text,
    "CustomValue3" text, "CustomValue4" text, "CustomValue5" text, "CustomValue6" text, "Creator" text,
    "CreatorName" text, "CreateTime" timestamp, "Modifier" text, "ModifierName" text, "ModifyTime" timestamp,
    "SalarySchemeID" text, "SalarySchemeName" text)
LANGUAGE sql STABLE AS $$
    SELECT s."StaffID", s."StaffCode", s."EmployeeName", s."ForeignName", s."Gender", s."Hometown", s."Birthday",
           s."AccountAddress", s."ResidentialAddress", s."Education", s."MaritalStatus", s."PoliticalAffiliation",
           s."Title", s."IDNumber", s."DepartmentID", d."DepartmentName", s."Position", s."EntryDate",
           s."RegularizedDate", s."EmployeeStatus", s."DepartureDate", s."Remark", s."CustomValue1",
           s."CustomValue2", s."CustomValue3", s."CustomValue4", s."CustomValue5", s."CustomValue6", s."Creator",
           c."EndUserName", s."CreateTime", s."Modifier", m."EndUserName", s."ModifyTime", s."SalarySchemeID",
           sc."SalarySchemeName"
    FROM "Staff" s
    LEFT JOIN "Department" d ON d."DepartmentID" = s."DepartmentID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = s."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = s."Modifier"
    LEFT JOIN "SalaryScheme" sc ON sc."SalarySchemeID" = s."SalarySchemeID"
    WHERE s."StaffID" = p_StaffID;
$$;

-- Staff_Select_All: the staff of one status (0 = all), for trees and pickers.
DROP FUNCTION IF EXISTS "Staff_Select_All"(integer);
CREATE OR REPLACE FUNCTION "Staff_Select_All"(p_EmployeeStatus integer)
RETURNS TABLE ("StaffID" text, "StaffCode" text, "EmployeeName" text, "ForeignName" text, "Gender" integer,
    "DepartmentID" text, "DepartmentName" text, "EmployeeStatus" integer, "SalarySchemeID" text)
LANGUAGE sql STABLE AS $$
    SELECT s."StaffID", s."StaffCode", s."EmployeeName", s."ForeignName", s."Gender", s."DepartmentID",
           d."DepartmentName", s."EmployeeStatus", s."SalarySchemeID"
    FROM "Staff" s LEFT JOIN "Department" d ON d."DepartmentID" = s."DepartmentID"
    WHERE coalesce(p_EmployeeStatus, 0) = 0 OR s."EmployeeStatus" = p_EmployeeStatus
    ORDER BY s."StaffCode", s."EmployeeName";
$$;

-- The fifty fixed salary items the HR pages name by code: pay items SI01-SI25 and deduction items
-- CI01-CI25 (SalaryItems lists them, SalaryItemEdit renames them). Added once; names kept after.
INSERT INTO "SalaryItem" ("SalaryItemID", "SalaryItemCode", "SalaryItemName1", "SalaryItemName2", "SalaryItemName3", "SalaryItemName4", "SalaryItemName5")
SELECT k || '-0000-0000-0000-000000000000', k, n, n, n, n, n
FROM (SELECT 'SI' || to_char(i, 'FM00') AS k, 'Pay item ' || i AS n FROM generate_series(1, 25) i
      UNION ALL
      SELECT 'CI' || to_char(i, 'FM00'), 'Deduction item ' || i FROM generate_series(1, 25) i) items
WHERE NOT EXISTS (SELECT 1 FROM "SalaryItem" s WHERE s."SalaryItemID" = k || '-0000-0000-0000-000000000000');
UPDATE "SalaryItem" SET "SalaryItemCode" = left("SalaryItemID", 4)
WHERE coalesce("SalaryItemCode", '') = '' AND "SalaryItemID" LIKE '__%-0000-0000-0000-000000000000';

-- SalaryItems_Select: all salary items, pay items first, in code order; ItemType names the kind
-- by its message key (SalaryItems for pay, ChargebackItems for deductions).
DROP FUNCTION IF EXISTS "SalaryItems_Select"();
CREATE OR REPLACE FUNCTION "SalaryItems_Select"()
RETURNS TABLE ("SalaryItemID" text, "SalaryItemCode" text, "SalaryItemName1" text, "SalaryItemName2" text,
    "SalaryItemName3" text, "SalaryItemName4" text, "SalaryItemName5" text, "ItemType" text)
LANGUAGE sql STABLE AS $$
    SELECT "SalaryItemID", "SalaryItemCode", "SalaryItemName1", "SalaryItemName2", "SalaryItemName3",
           "SalaryItemName4", "SalaryItemName5",
           CASE WHEN "SalaryItemCode" LIKE 'CI%' THEN 'ChargebackItems' ELSE 'SalaryItems' END
    FROM "SalaryItem" ORDER BY left("SalaryItemCode", 2) DESC, "SalaryItemCode";
$$;

-- SalarySchemes_Select: all salary schemes by name, with their creator's and modifier's names.
DROP FUNCTION IF EXISTS "SalarySchemes_Select"();
CREATE OR REPLACE FUNCTION "SalarySchemes_Select"()
RETURNS TABLE ("CI01" boolean, "CI02" boolean, "CI03" boolean, "CI04" boolean, "CI05" boolean, "CI06" boolean, "CI07" boolean, "CI08" boolean, "CI09" boolean, "CI10" boolean, "CI11" boolean, "CI12" boolean, "CI13" boolean, "CI14" boolean, "CI15" boolean, "CI16" boolean, "CI17" boolean, "CI18" boolean, "CI19" boolean, "CI20" boolean, "CI21" boolean, "CI22" boolean, "CI23" boolean, "CI24" boolean, "CI25" boolean, "CreateTime" timestamp, "Creator" text, "Modifier" text, "ModifyTime" timestamp, "SalarySchemeID" text, "SalarySchemeName" text, "SI01" boolean, "SI02" boolean, "SI03" boolean, "SI04" boolean, "SI05" boolean, "SI06" boolean, "SI07" boolean, "SI08" boolean, "SI09" boolean, "SI10" boolean, "SI11" boolean, "SI12" boolean, "SI13" boolean, "SI14" boolean, "SI15" boolean, "SI16" boolean, "SI17" boolean, "SI18" boolean, "SI19" boolean, "SI20" boolean, "SI21" boolean, "SI22" boolean, "SI23" boolean, "SI24" boolean, "SI25" boolean,
    "CreatorName" text, "ModifierName" text) LANGUAGE sql STABLE AS $$
    SELECT s."CI01", s."CI02", s."CI03", s."CI04", s."CI05", s."CI06", s."CI07", s."CI08", s."CI09", s."CI10", s."CI11", s."CI12", s."CI13", s."CI14", s."CI15", s."CI16", s."CI17", s."CI18", s."CI19", s."CI20", s."CI21", s."CI22", s."CI23", s."CI24", s."CI25", s."CreateTime", s."Creator", s."Modifier", s."ModifyTime", s."SalarySchemeID", s."SalarySchemeName", s."SI01", s."SI02", s."SI03", s."SI04", s."SI05", s."SI06", s."SI07", s."SI08", s."SI09", s."SI10", s."SI11", s."SI12", s."SI13", s."SI14", s."SI15", s."SI16", s."SI17", s."SI18", s."SI19", s."SI20", s."SI21", s."SI22", s."SI23", s."SI24", s."SI25", c."EndUserName", m."EndUserName"
    FROM "SalaryScheme" s
    LEFT JOIN "EndUser" c ON c."EndUserID" = s."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = s."Modifier"
    ORDER BY s."SalarySchemeName";
$$;

-- ---------------------------------------------------------------------------------------------
-- Résumés: search, one résumé with its contact details, and the lists of its education, work,
-- training and interview entries (ResumeManagement, ResumeEdit, the entry pages, InterviewRecord).
-- ---------------------------------------------------------------------------------------------

-- Resumes_Select: résumé search. Empty text and gender 2 (no gender) are "any"; the keyword
-- matches names, school, specialty, residence, hometown, wishes, description, remark and contact.
DROP FUNCTION IF EXISTS "Resumes_Select"(text, text, text, integer, text, text, text, text, text, text);
CREATE OR REPLACE FUNCTION "Resumes_Select"(p_FullName text, p_PersonnelStatus text, p_PersonnelLevel text,
    p_Gender integer, p_MaritalStatus text, p_Education text, p_IndustriesInWhich text, p_TechnicalTitle text,
    p_ExpectedSalary text, p_Keyword text)
RETURNS TABLE ("ResumeID" text, "FullName" text, "ForeignName" text, "Gender" integer, "Education" text,
    "eDataValue1" text, "eDataValue2" text, "eDataValue3" text, "eDataValue4" text, "eDataValue5" text,
    "GraduateInstitution" text, "Specialty" text, "Phone" text, "MobileTelephone" text, "Residence" text,
    "CreateTime" timestamp, "ModifyTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT r."ResumeID", r."FullName", r."ForeignName", r."Gender", r."Education",
           e."DataValue1", e."DataValue2", e."DataValue3", e."DataValue4", e."DataValue5",
           r."GraduateInstitution", r."Specialty", c."Phone", c."MobileTelephone", r."Residence",
           r."CreateTime", r."ModifyTime"
    FROM "Resume" r
    LEFT JOIN "ContactInformation" c ON c."ContactInformationID" = r."ContactInformationID"
    LEFT JOIN "DataDictionary" e ON e."ID" = r."Education"
    WHERE (coalesce(p_FullName, '') = '' OR r."FullName" ILIKE '%' || p_FullName || '%' OR r."ForeignName" ILIKE '%' || p_FullName || '%')
      AND (coalesce(p_PersonnelStatus, '') = '' OR r."PersonnelStatus" = p_PersonnelStatus)
      AND (coalesce(p_PersonnelLevel, '') = '' OR r."PersonnelLevel" = p_PersonnelLevel)
      AND (p_Gender IS NULL OR p_Gender NOT IN (0, 1) OR r."Gender" = p_Gender)
      AND (coalesce(p_MaritalStatus, '') = '' OR r."MaritalStatus" = p_MaritalStatus)
      AND (coalesce(p_Education, '') = '' OR r."Education" = p_Education)
      AND (coalesce(p_IndustriesInWhich, '') = '' OR r."IndustriesInWhich" = p_IndustriesInWhich)
      AND (coalesce(p_TechnicalTitle, '') = '' OR r."TechnicalTitle" = p_TechnicalTitle)
      AND (coalesce(p_ExpectedSalary, '') = '' OR r."ExpectedSalary" = p_ExpectedSalary)
      AND (coalesce(p_Keyword, '') = '' OR concat_ws(' ', r."FullName", r."ForeignName", r."GraduateInstitution",
           r."Specialty", r."Residence", r."Hometown", r."ExpectedPositions", r."DesiredLocation", r."ExpectedIndustry",
           r."PersonalDescription", r."Remark", c."Phone", c."MobileTelephone", c."Email") ILIKE '%' || p_Keyword || '%')
    ORDER BY r."ModifyTime" DESC, r."FullName";
$$;

-- Resume_Select: one résumé with its contact details and the names of its creator and modifier;
-- a missing birthday reads as 1900/01/01, the value the page writes for "none".
DROP FUNCTION IF EXISTS "Resume_Select"(text);
CREATE OR REPLACE FUNCTION "Resume_Select"(p_ResumeID text)
RETURNS TABLE ("Birthday" timestamp, "ComputerSkills" text, "ContactInformationID" text, "CreateTime" timestamp, "Creator" text, "CredentialNumber" text, "CredentialType" text, "DesiredLocation" text, "DesiredTypeEmployment" text, "Education" text, "Ethnic" text, "ExpectedIndustry" text, "ExpectedPositions" text, "ExpectedSalary" text, "ForeignLanguage1" text, "ForeignLanguage2" text, "ForeignLanguageCertificate1" text, "ForeignLanguageCertificate2" text, "ForeignLanguageSkills1" text, "ForeignLanguageSkills2" text, "ForeignName" text, "FullName" text, "Gender" integer, "GraduateInstitution" text, "Height" text, "Hometown" text, "IndustriesInWhich" text, "LanguageSkills1" text, "LanguageSkills2" text, "MaritalStatus" text, "Modifier" text, "ModifyTime" timestamp, "MotherTongue1" text, "MotherTongue2" text, "PersonalDescription" text, "PersonnelLevel" text, "PersonnelStatus" text, "PersonnelType" text, "Remark" text, "Residence" text, "ResumeID" text, "ResumeSource" text, "Specialty" text, "TechnicalTitle" text, "CreatorName" text, "ModifierName" text, "Phone" text, "MobileTelephone" text,
    "Fax" text, "Email" text, "IM" text, "Microblog" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(x."Birthday", '1900-01-01'), x."ComputerSkills", x."ContactInformationID", x."CreateTime", x."Creator", x."CredentialNumber", x."CredentialType", x."DesiredLocation", x."DesiredTypeEmployment", x."Education", x."Ethnic", x."ExpectedIndustry", x."ExpectedPositions", x."ExpectedSalary", x."ForeignLanguage1", x."ForeignLanguage2", x."ForeignLanguageCertificate1", x."ForeignLanguageCertificate2", x."ForeignLanguageSkills1", x."ForeignLanguageSkills2", x."ForeignName", x."FullName", x."Gender", x."GraduateInstitution", x."Height", x."Hometown", x."IndustriesInWhich", x."LanguageSkills1", x."LanguageSkills2", x."MaritalStatus", x."Modifier", x."ModifyTime", x."MotherTongue1", x."MotherTongue2", x."PersonalDescription", x."PersonnelLevel", x."PersonnelStatus", x."PersonnelType", x."Remark", x."Residence", x."ResumeID", x."ResumeSource", x."Specialty", x."TechnicalTitle", coalesce(cr."EndUserName", x."Creator"), coalesce(mo."EndUserName", x."Modifier"),
           c."Phone", c."MobileTelephone", c."Fax", c."Email", c."IM", c."Microblog"
    FROM "Resume" x
    LEFT JOIN "ContactInformation" c ON c."ContactInformationID" = x."ContactInformationID"
    LEFT JOIN "EndUser" cr ON cr."EndUserID" = x."Creator"
    LEFT JOIN "EndUser" mo ON mo."EndUserID" = x."Modifier"
    WHERE x."ResumeID" = p_ResumeID;
$$;

-- Resume_Update: upsert of a résumé and of its contact record in one call (44 résumé values, then
-- the contact's six, keyed by the résumé's ContactInformationID). An existing résumé keeps its
-- creator and creation time.
DROP FUNCTION IF EXISTS "Resume_Update"(text, text, text, text, text, text, text, integer, text, timestamp, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, text, timestamp, text, timestamp, text, text, text, text, text, text);
CREATE OR REPLACE FUNCTION "Resume_Update"(p_ResumeID text, p_FullName text, p_ForeignName text,
    p_PersonnelStatus text, p_PersonnelLevel text, p_PersonnelType text, p_ResumeSource text, p_Gender integer,
    p_Height text, p_Birthday timestamp, p_CredentialType text, p_CredentialNumber text, p_Ethnic text,
    p_MaritalStatus text, p_Education text, p_Hometown text, p_Residence text, p_IndustriesInWhich text,
    p_GraduateInstitution text, p_Specialty text, p_TechnicalTitle text, p_ComputerSkills text,
    p_MotherTongue1 text, p_MotherTongue2 text, p_LanguageSkills1 text, p_LanguageSkills2 text,
    p_ForeignLanguage1 text, p_ForeignLanguage2 text, p_ForeignLanguageSkills1 text, p_ForeignLanguageSkills2 text,
    p_ForeignLanguageCertificate1 text, p_ForeignLanguageCertificate2 text, p_ContactInformationID text,
    p_DesiredTypeEmployment text, p_ExpectedSalary text, p_ExpectedPositions text, p_DesiredLocation text,
    p_ExpectedIndustry text, p_PersonalDescription text, p_Remark text, p_Creator text, p_CreateTime timestamp,
    p_Modifier text, p_ModifyTime timestamp, p_Phone text, p_MobileTelephone text, p_Fax text, p_Email text,
    p_IM text, p_Microblog text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "ContactInformation" ("ContactInformationID", "Phone", "MobileTelephone", "Fax", "Email", "IM", "Microblog")
    VALUES (p_ContactInformationID, p_Phone, p_MobileTelephone, p_Fax, p_Email, p_IM, p_Microblog)
    ON CONFLICT ("ContactInformationID") DO UPDATE SET
        "Phone" = EXCLUDED."Phone", "MobileTelephone" = EXCLUDED."MobileTelephone", "Fax" = EXCLUDED."Fax",
        "Email" = EXCLUDED."Email", "IM" = EXCLUDED."IM", "Microblog" = EXCLUDED."Microblog";
    INSERT INTO "Resume" ("ResumeID", "FullName", "ForeignName", "PersonnelStatus", "PersonnelLevel", "PersonnelType",
        "ResumeSource", "Gender", "Height", "Birthday", "CredentialType", "CredentialNumber", "Ethnic", "MaritalStatus",
        "Education", "Hometown", "Residence", "IndustriesInWhich", "GraduateInstitution", "Specialty", "TechnicalTitle",
        "ComputerSkills", "MotherTongue1", "MotherTongue2", "LanguageSkills1", "LanguageSkills2", "ForeignLanguage1",
        "ForeignLanguage2", "ForeignLanguageSkills1", "ForeignLanguageSkills2", "ForeignLanguageCertificate1",
        "ForeignLanguageCertificate2", "ContactInformationID", "DesiredTypeEmployment", "ExpectedSalary",
        "ExpectedPositions", "DesiredLocation", "ExpectedIndustry", "PersonalDescription", "Remark", "Creator",
        "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_ResumeID, p_FullName, p_ForeignName, p_PersonnelStatus, p_PersonnelLevel, p_PersonnelType,
        p_ResumeSource, p_Gender, p_Height, p_Birthday, p_CredentialType, p_CredentialNumber, p_Ethnic, p_MaritalStatus,
        p_Education, p_Hometown, p_Residence, p_IndustriesInWhich, p_GraduateInstitution, p_Specialty, p_TechnicalTitle,
        p_ComputerSkills, p_MotherTongue1, p_MotherTongue2, p_LanguageSkills1, p_LanguageSkills2, p_ForeignLanguage1,
        p_ForeignLanguage2, p_ForeignLanguageSkills1, p_ForeignLanguageSkills2, p_ForeignLanguageCertificate1,
        p_ForeignLanguageCertificate2, p_ContactInformationID, p_DesiredTypeEmployment, p_ExpectedSalary,
        p_ExpectedPositions, p_DesiredLocation, p_ExpectedIndustry, p_PersonalDescription, p_Remark, p_Creator,
        p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("ResumeID") DO UPDATE SET
        "FullName" = EXCLUDED."FullName", "ForeignName" = EXCLUDED."ForeignName",
        "PersonnelStatus" = EXCLUDED."PersonnelStatus", "PersonnelLevel" = EXCLUDED."PersonnelLevel",
        "PersonnelType" = EXCLUDED."PersonnelType", "ResumeSource" = EXCLUDED."ResumeSource",
        "Gender" = EXCLUDED."Gender", "Height" = EXCLUDED."Height", "Birthday" = EXCLUDED."Birthday",
        "CredentialType" = EXCLUDED."CredentialType", "CredentialNumber" = EXCLUDED."CredentialNumber",
        "Ethnic" = EXCLUDED."Ethnic", "MaritalStatus" = EXCLUDED."MaritalStatus", "Education" = EXCLUDED."Education",
        "Hometown" = EXCLUDED."Hometown", "Residence" = EXCLUDED."Residence",
        "IndustriesInWhich" = EXCLUDED."IndustriesInWhich", "GraduateInstitution" = EXCLUDED."GraduateInstitution",
        "Specialty" = EXCLUDED."Specialty", "TechnicalTitle" = EXCLUDED."TechnicalTitle",
        "ComputerSkills" = EXCLUDED."ComputerSkills", "MotherTongue1" = EXCLUDED."MotherTongue1",
        "MotherTongue2" = EXCLUDED."MotherTongue2", "LanguageSkills1" = EXCLUDED."LanguageSkills1",
        "LanguageSkills2" = EXCLUDED."LanguageSkills2", "ForeignLanguage1" = EXCLUDED."ForeignLanguage1",
        "ForeignLanguage2" = EXCLUDED."ForeignLanguage2", "ForeignLanguageSkills1" = EXCLUDED."ForeignLanguageSkills1",
        "ForeignLanguageSkills2" = EXCLUDED."ForeignLanguageSkills2",
        "ForeignLanguageCertificate1" = EXCLUDED."ForeignLanguageCertificate1",
        "ForeignLanguageCertificate2" = EXCLUDED."ForeignLanguageCertificate2",
        "ContactInformationID" = EXCLUDED."ContactInformationID",
        "DesiredTypeEmployment" = EXCLUDED."DesiredTypeEmployment", "ExpectedSalary" = EXCLUDED."ExpectedSalary",
        "ExpectedPositions" = EXCLUDED."ExpectedPositions", "DesiredLocation" = EXCLUDED."DesiredLocation",
        "ExpectedIndustry" = EXCLUDED."ExpectedIndustry", "PersonalDescription" = EXCLUDED."PersonalDescription",
        "Remark" = EXCLUDED."Remark", "Modifier" = EXCLUDED."Modifier", "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- EducationExperience_Select: one education entry by its key.
DROP FUNCTION IF EXISTS "EducationExperience_Select"(text);
CREATE OR REPLACE FUNCTION "EducationExperience_Select"(p_EducationExperienceID text)
RETURNS SETOF "EducationExperience" LANGUAGE sql STABLE AS $$
    SELECT * FROM "EducationExperience" WHERE "EducationExperienceID" = p_EducationExperienceID;
$$;

-- EducationExperiences_Select: the education entries of one résumé, latest first, with the names of
-- their level of education (DataValue1-5).
DROP FUNCTION IF EXISTS "EducationExperiences_Select"(text);
CREATE OR REPLACE FUNCTION "EducationExperiences_Select"(p_ResumeID text)
RETURNS TABLE ("EducationExperienceID" text, "ResumeID" text, "SchoolName" text, "Specialty" text,
    "Educationalbackground" text, "StartTime" timestamp, "EndTime" timestamp, "Remark" text,
    "DataValue1" text, "DataValue2" text, "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT x."EducationExperienceID", x."ResumeID", x."SchoolName", x."Specialty", x."Educationalbackground",
           x."StartTime", x."EndTime", x."Remark",
           d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "EducationExperience" x LEFT JOIN "DataDictionary" d ON d."ID" = x."Educationalbackground"
    WHERE x."ResumeID" = p_ResumeID
    ORDER BY x."StartTime" DESC;
$$;

-- TrainingExperiences_Select: the training entries of one résumé, latest first.
DROP FUNCTION IF EXISTS "TrainingExperiences_Select"(text);
CREATE OR REPLACE FUNCTION "TrainingExperiences_Select"(p_ResumeID text)
RETURNS SETOF "TrainingExperience" LANGUAGE sql STABLE AS $$
    SELECT * FROM "TrainingExperience" WHERE "ResumeID" = p_ResumeID ORDER BY "StartTime" DESC;
$$;

-- WorkExperiences_Select: the work entries of one résumé, latest first.
DROP FUNCTION IF EXISTS "WorkExperiences_Select"(text);
CREATE OR REPLACE FUNCTION "WorkExperiences_Select"(p_ResumeID text)
RETURNS SETOF "WorkExperience" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkExperience" WHERE "ResumeID" = p_ResumeID ORDER BY "StartTime" DESC;
$$;

-- InterviewAssessment_Select: one interview assessment with the names of its creator and modifier.
DROP FUNCTION IF EXISTS "InterviewAssessment_Select"(text);
CREATE OR REPLACE FUNCTION "InterviewAssessment_Select"(p_InterviewAssessmentID text)
RETURNS TABLE ("ApplicationDepartment" text, "CandidatePosition" text, "CreateTime" timestamp, "Creator" text, "EndTime" timestamp, "EvaluationItem11" text, "EvaluationItem12" text, "EvaluationItem13" text, "EvaluationItem14" text, "EvaluationItem21" text, "EvaluationItem22" text, "EvaluationItem23" text, "EvaluationItem24" text, "EvaluationItem31" text, "EvaluationItem32" text, "EvaluationItem33" text, "EvaluationItem34" text, "EvaluationItemMemo11" text, "EvaluationItemMemo12" text, "EvaluationItemMemo13" text, "EvaluationItemMemo14" text, "EvaluationItemMemo21" text, "EvaluationItemMemo22" text, "EvaluationItemMemo23" text, "EvaluationItemMemo24" text, "EvaluationItemMemo31" text, "EvaluationItemMemo32" text, "EvaluationItemMemo33" text, "EvaluationItemMemo34" text, "InterviewAssessmentID" text, "Interviewers" text, "InterviewWay" text, "Modifier" text, "ModifyTime" timestamp, "Remark" text, "ResumeID" text, "StartTime" timestamp, "TrialDecision" text, "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT x."ApplicationDepartment", x."CandidatePosition", x."CreateTime", x."Creator", x."EndTime", x."EvaluationItem11", x."EvaluationItem12", x."EvaluationItem13", x."EvaluationItem14", x."EvaluationItem21", x."EvaluationItem22", x."EvaluationItem23", x."EvaluationItem24", x."EvaluationItem31", x."EvaluationItem32", x."EvaluationItem33", x."EvaluationItem34", x."EvaluationItemMemo11", x."EvaluationItemMemo12", x."EvaluationItemMemo13", x."EvaluationItemMemo14", x."EvaluationItemMemo21", x."EvaluationItemMemo22", x."EvaluationItemMemo23", x."EvaluationItemMemo24", x."EvaluationItemMemo31", x."EvaluationItemMemo32", x."EvaluationItemMemo33", x."EvaluationItemMemo34", x."InterviewAssessmentID", x."Interviewers", x."InterviewWay", x."Modifier", x."ModifyTime", x."Remark", x."ResumeID", x."StartTime", x."TrialDecision", coalesce(cr."EndUserName", x."Creator"), coalesce(mo."EndUserName", x."Modifier")
    FROM "InterviewAssessment" x
    LEFT JOIN "EndUser" cr ON cr."EndUserID" = x."Creator"
    LEFT JOIN "EndUser" mo ON mo."EndUserID" = x."Modifier"
    WHERE x."InterviewAssessmentID" = p_InterviewAssessmentID;
$$;

-- InterviewAssessments_Select: the interview assessments of one résumé (the Access class sends the
-- résumé's id in the only slot), latest first, with the names of the trial decision (InDataValue1-5).
DROP FUNCTION IF EXISTS "InterviewAssessments_Select"(text);
CREATE OR REPLACE FUNCTION "InterviewAssessments_Select"(p_ResumeID text)
RETURNS TABLE ("InterviewAssessmentID" text, "ResumeID" text, "StartTime" timestamp, "EndTime" timestamp,
    "ApplicationDepartment" text, "CandidatePosition" text, "Interviewers" text, "TrialDecision" text,
    "InDataValue1" text, "InDataValue2" text, "InDataValue3" text, "InDataValue4" text, "InDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT x."InterviewAssessmentID", x."ResumeID", x."StartTime", x."EndTime", x."ApplicationDepartment",
           x."CandidatePosition", x."Interviewers", x."TrialDecision",
           d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "InterviewAssessment" x LEFT JOIN "DataDictionary" d ON d."ID" = x."TrialDecision"
    WHERE x."ResumeID" = p_ResumeID
    ORDER BY x."StartTime" DESC;
$$;

-- InterviewAssessments_Select_byConditions: interview records (InterviewRecord) whose interview
-- starts in [p_StartTime, p_EndTime) and whose candidate's name or foreign name holds p_FullName,
-- with the candidate's résumé columns and the names of education (EdDataValue) and decision (InDataValue).
DROP FUNCTION IF EXISTS "InterviewAssessments_Select_byConditions"(timestamp, timestamp, text);
CREATE OR REPLACE FUNCTION "InterviewAssessments_Select_byConditions"(p_StartTime timestamp, p_EndTime timestamp, p_FullName text)
RETURNS TABLE ("InterviewAssessmentID" text, "ResumeID" text, "StartTime" timestamp, "EndTime" timestamp,
    "FullName" text, "ForeignName" text, "Gender" integer, "Birthday" timestamp, "GraduateInstitution" text,
    "Specialty" text, "Residence" text, "ApplicationDepartment" text, "CandidatePosition" text, "Interviewers" text,
    "EdDataValue1" text, "EdDataValue2" text, "EdDataValue3" text, "EdDataValue4" text, "EdDataValue5" text,
    "InDataValue1" text, "InDataValue2" text, "InDataValue3" text, "InDataValue4" text, "InDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT x."InterviewAssessmentID", x."ResumeID", x."StartTime", x."EndTime", r."FullName", r."ForeignName",
           r."Gender", coalesce(r."Birthday", '1900-01-01'), r."GraduateInstitution", r."Specialty", r."Residence",
           x."ApplicationDepartment", x."CandidatePosition", x."Interviewers",
           ed."DataValue1", ed."DataValue2", ed."DataValue3", ed."DataValue4", ed."DataValue5",
           d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "InterviewAssessment" x
    JOIN "Resume" r ON r."ResumeID" = x."ResumeID"
    LEFT JOIN "DataDictionary" ed ON ed."ID" = r."Education"
    LEFT JOIN "DataDictionary" d ON d."ID" = x."TrialDecision"
    WHERE x."StartTime" >= p_StartTime AND x."StartTime" < p_EndTime
      AND (coalesce(p_FullName, '') = '' OR r."FullName" ILIKE '%' || p_FullName || '%' OR r."ForeignName" ILIKE '%' || p_FullName || '%')
    ORDER BY x."StartTime" DESC;
$$;

-- CustomAttribute_Select_byCode: one custom attribute by its system code (the interview
-- assessment's evaluation item and weight captions EI1-EI3, WE1-WE3 are read this way).
DROP FUNCTION IF EXISTS "CustomAttribute_Select_byCode"(text);
CREATE OR REPLACE FUNCTION "CustomAttribute_Select_byCode"(p_SystemCode text)
RETURNS SETOF "CustomAttribute" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomAttribute" WHERE "SystemCode" = p_SystemCode ORDER BY "SortNumber" LIMIT 1;
$$;

-- ---------------------------------------------------------------------------------------------
-- Staff salary standards (StaffSalary, StaffSalaryEdit): a standard holds an amount for each pay
-- item (SI01-SI25) and deduction item (CI01-CI25); its real wage is the sum of the pay items less
-- the deductions that the employee's salary scheme enables.
-- ---------------------------------------------------------------------------------------------

-- hr_scheme_wage: the real wage of a set of amounts under a salary scheme (items the scheme does not
-- enable count for nothing); 0 without a scheme.
CREATE OR REPLACE FUNCTION hr_scheme_wage(p_SalarySchemeID text, a numeric[])
RETURNS numeric LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT (SELECT sum(CASE WHEN e THEN coalesce(a[i], 0) ELSE 0 END * CASE WHEN i <= 25 THEN 1 ELSE -1 END)
                             FROM unnest(ARRAY[sc."SI01", sc."SI02", sc."SI03", sc."SI04", sc."SI05", sc."SI06", sc."SI07", sc."SI08", sc."SI09", sc."SI10", sc."SI11", sc."SI12", sc."SI13", sc."SI14", sc."SI15", sc."SI16", sc."SI17", sc."SI18", sc."SI19", sc."SI20", sc."SI21", sc."SI22", sc."SI23", sc."SI24", sc."SI25", sc."CI01", sc."CI02", sc."CI03", sc."CI04", sc."CI05", sc."CI06", sc."CI07", sc."CI08", sc."CI09", sc."CI10", sc."CI11", sc."CI12", sc."CI13", sc."CI14", sc."CI15", sc."CI16", sc."CI17", sc."CI18", sc."CI19", sc."CI20", sc."CI21", sc."CI22", sc."CI23", sc."CI24", sc."CI25"]) WITH ORDINALITY AS f(e, i))
                     FROM "SalaryScheme" sc WHERE sc."SalarySchemeID" = p_SalarySchemeID), 0);
$$;

-- SalaryStandards_Select: the staff of one status (1 in position, 2 left) whose code, name or
-- foreign name holds p_StaffID (the search text), each with its salary standard if it has one
-- (SalaryStatus); without one, SalaryStandardID is the empty GUID, which opens a new standard.
DROP FUNCTION IF EXISTS "SalaryStandards_Select"(text, integer);
CREATE OR REPLACE FUNCTION "SalaryStandards_Select"(p_StaffID text, p_EmployeeStatus integer)
RETURNS TABLE ("SalaryStandardID" text, "StaffID" text, "SalaryStatus" boolean, "DepartmentName" text,
    "StaffCode" text, "EmployeeName" text, "ForeignName" text, "EmployeeStatus" integer, "SalarySchemeID" text,
    "RealWages" numeric, "AuditStatus" boolean, "Creator" text, "CreatorName" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(ss."SalaryStandardID", '00000000-0000-0000-0000-000000000000'), s."StaffID",
           ss."SalaryStandardID" IS NOT NULL, d."DepartmentName", s."StaffCode", s."EmployeeName", s."ForeignName",
           s."EmployeeStatus", s."SalarySchemeID", ss."RealWages", coalesce(ss."AuditStatus", false), ss."Creator",
           c."EndUserName", ss."CreateTime"
    FROM "Staff" s
    LEFT JOIN "Department" d ON d."DepartmentID" = s."DepartmentID"
    LEFT JOIN "SalaryStandard" ss ON ss."StaffID" = s."StaffID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = ss."Creator"
    WHERE (coalesce(p_EmployeeStatus, 0) = 0 OR s."EmployeeStatus" = p_EmployeeStatus)
      AND (coalesce(p_StaffID, '') = '' OR s."StaffID" = p_StaffID OR s."EmployeeName" ILIKE '%' || p_StaffID || '%'
           OR s."StaffCode" ILIKE '%' || p_StaffID || '%' OR s."ForeignName" ILIKE '%' || p_StaffID || '%')
    ORDER BY d."DepartmentName", s."StaffCode", s."EmployeeName";
$$;

-- SalaryStandard_Select / SalaryStandard_Select_byStaffID: one standard with its employee's name
-- and salary scheme; Creator and Audit come as the users' names.
DROP FUNCTION IF EXISTS "SalaryStandard_Select"(text);
CREATE OR REPLACE FUNCTION "SalaryStandard_Select"(p_SalaryStandardID text)
RETURNS TABLE ("Audit" text, "AuditStatus" boolean, "AuditTime" timestamp, "CI01" numeric, "CI02" numeric, "CI03" numeric, "CI04" numeric, "CI05" numeric, "CI06" numeric, "CI07" numeric, "CI08" numeric, "CI09" numeric, "CI10" numeric, "CI11" numeric, "CI12" numeric, "CI13" numeric, "CI14" numeric, "CI15" numeric, "CI16" numeric, "CI17" numeric, "CI18" numeric, "CI19" numeric, "CI20" numeric, "CI21" numeric, "CI22" numeric, "CI23" numeric, "CI24" numeric, "CI25" numeric, "CreateTime" timestamp, "Creator" text, "RealWages" numeric, "SalaryStandardID" text, "SI01" numeric, "SI02" numeric, "SI03" numeric, "SI04" numeric, "SI05" numeric, "SI06" numeric, "SI07" numeric, "SI08" numeric, "SI09" numeric, "SI10" numeric, "SI11" numeric, "SI12" numeric, "SI13" numeric, "SI14" numeric, "SI15" numeric, "SI16" numeric, "SI17" numeric, "SI18" numeric, "SI19" numeric, "SI20" numeric, "SI21" numeric, "SI22" numeric, "SI23" numeric, "SI24" numeric, "SI25" numeric, "StaffID" text, "CreatorID" text, "EmployeeName" text, "SalarySchemeID" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(a."EndUserName", x."Audit"), x."AuditStatus", x."AuditTime", x."CI01", x."CI02", x."CI03", x."CI04", x."CI05", x."CI06", x."CI07", x."CI08", x."CI09", x."CI10", x."CI11", x."CI12", x."CI13", x."CI14", x."CI15", x."CI16", x."CI17", x."CI18", x."CI19", x."CI20", x."CI21", x."CI22", x."CI23", x."CI24", x."CI25", x."CreateTime", coalesce(c."EndUserName", x."Creator"), x."RealWages", x."SalaryStandardID", x."SI01", x."SI02", x."SI03", x."SI04", x."SI05", x."SI06", x."SI07", x."SI08", x."SI09", x."SI10", x."SI11", x."SI12", x."SI13", x."SI14", x."SI15", x."SI16", x."SI17", x."SI18", x."SI19", x."SI20", x."SI21", x."SI22", x."SI23", x."SI24", x."SI25", x."StaffID", x."Creator", s."EmployeeName", s."SalarySchemeID"
    FROM "SalaryStandard" x
    LEFT JOIN "Staff" s ON s."StaffID" = x."StaffID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = x."Creator"
    LEFT JOIN "EndUser" a ON a."EndUserID" = x."Audit"
    WHERE x."SalaryStandardID" = p_SalaryStandardID;
$$;

DROP FUNCTION IF EXISTS "SalaryStandard_Select_byStaffID"(text);
CREATE OR REPLACE FUNCTION "SalaryStandard_Select_byStaffID"(p_StaffID text)
RETURNS TABLE ("Audit" text, "AuditStatus" boolean, "AuditTime" timestamp, "CI01" numeric, "CI02" numeric, "CI03" numeric, "CI04" numeric, "CI05" numeric, "CI06" numeric, "CI07" numeric, "CI08" numeric, "CI09" numeric, "CI10" numeric, "CI11" numeric, "CI12" numeric, "CI13" numeric, "CI14" numeric, "CI15" numeric, "CI16" numeric, "CI17" numeric, "CI18" numeric, "CI19" numeric, "CI20" numeric, "CI21" numeric, "CI22" numeric, "CI23" numeric, "CI24" numeric, "CI25" numeric, "CreateTime" timestamp, "Creator" text, "RealWages" numeric, "SalaryStandardID" text, "SI01" numeric, "SI02" numeric, "SI03" numeric, "SI04" numeric, "SI05" numeric, "SI06" numeric, "SI07" numeric, "SI08" numeric, "SI09" numeric, "SI10" numeric, "SI11" numeric, "SI12" numeric, "SI13" numeric, "SI14" numeric, "SI15" numeric, "SI16" numeric, "SI17" numeric, "SI18" numeric, "SI19" numeric, "SI20" numeric, "SI21" numeric, "SI22" numeric, "SI23" numeric, "SI24" numeric, "SI25" numeric, "StaffID" text, "CreatorID" text, "EmployeeName" text, "SalarySchemeID" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM "SalaryStandard_Select"((SELECT "SalaryStandardID" FROM "SalaryStandard" WHERE "StaffID" = p_StaffID
                                          ORDER BY "CreateTime" DESC LIMIT 1));
$$;

-- SalaryStandard_Update: upsert of a standard; its real wage is worked out from the employee's
-- salary scheme. A new standard is unaudited; an existing one keeps its creator.
CREATE OR REPLACE FUNCTION "SalaryStandard_Update"(p_SalaryStandardID text, p_StaffID text,
    p_SI01 numeric, p_SI02 numeric, p_SI03 numeric, p_SI04 numeric, p_SI05 numeric, p_SI06 numeric, p_SI07 numeric, p_SI08 numeric, p_SI09 numeric, p_SI10 numeric, p_SI11 numeric, p_SI12 numeric, p_SI13 numeric, p_SI14 numeric, p_SI15 numeric, p_SI16 numeric, p_SI17 numeric, p_SI18 numeric, p_SI19 numeric, p_SI20 numeric, p_SI21 numeric, p_SI22 numeric, p_SI23 numeric, p_SI24 numeric, p_SI25 numeric, p_CI01 numeric, p_CI02 numeric, p_CI03 numeric, p_CI04 numeric, p_CI05 numeric, p_CI06 numeric, p_CI07 numeric, p_CI08 numeric, p_CI09 numeric, p_CI10 numeric, p_CI11 numeric, p_CI12 numeric, p_CI13 numeric, p_CI14 numeric, p_CI15 numeric, p_CI16 numeric, p_CI17 numeric, p_CI18 numeric, p_CI19 numeric, p_CI20 numeric, p_CI21 numeric, p_CI22 numeric, p_CI23 numeric, p_CI24 numeric, p_CI25 numeric, p_Creator text, p_CreateTime timestamp, p_Audit text, p_AuditTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_StaffID text := coalesce((SELECT "StaffID" FROM "SalaryStandard" WHERE "SalaryStandardID" = p_SalaryStandardID), p_StaffID);
    v_Wage numeric := hr_scheme_wage((SELECT "SalarySchemeID" FROM "Staff" WHERE "StaffID" = v_StaffID), ARRAY[p_SI01, p_SI02, p_SI03, p_SI04, p_SI05, p_SI06, p_SI07, p_SI08, p_SI09, p_SI10, p_SI11, p_SI12, p_SI13, p_SI14, p_SI15, p_SI16, p_SI17, p_SI18, p_SI19, p_SI20, p_SI21, p_SI22, p_SI23, p_SI24, p_SI25, p_CI01, p_CI02, p_CI03, p_CI04, p_CI05, p_CI06, p_CI07, p_CI08, p_CI09, p_CI10, p_CI11, p_CI12, p_CI13, p_CI14, p_CI15, p_CI16, p_CI17, p_CI18, p_CI19, p_CI20, p_CI21, p_CI22, p_CI23, p_CI24, p_CI25]);
BEGIN
    INSERT INTO "SalaryStandard" ("SalaryStandardID", "StaffID", "SI01", "SI02", "SI03", "SI04", "SI05", "SI06", "SI07", "SI08", "SI09", "SI10", "SI11", "SI12", "SI13", "SI14", "SI15", "SI16", "SI17", "SI18", "SI19", "SI20", "SI21", "SI22", "SI23", "SI24", "SI25", "CI01", "CI02", "CI03", "CI04", "CI05", "CI06", "CI07", "CI08", "CI09", "CI10", "CI11", "CI12", "CI13", "CI14", "CI15", "CI16", "CI17", "CI18", "CI19", "CI20", "CI21", "CI22", "CI23", "CI24", "CI25", "RealWages", "Creator", "CreateTime",
        "Audit", "AuditTime", "AuditStatus")
    VALUES (p_SalaryStandardID, v_StaffID, p_SI01, p_SI02, p_SI03, p_SI04, p_SI05, p_SI06, p_SI07, p_SI08, p_SI09, p_SI10, p_SI11, p_SI12, p_SI13, p_SI14, p_SI15, p_SI16, p_SI17, p_SI18, p_SI19, p_SI20, p_SI21, p_SI22, p_SI23, p_SI24, p_SI25, p_CI01, p_CI02, p_CI03, p_CI04, p_CI05, p_CI06, p_CI07, p_CI08, p_CI09, p_CI10, p_CI11, p_CI12, p_CI13, p_CI14, p_CI15, p_CI16, p_CI17, p_CI18, p_CI19, p_CI20, p_CI21, p_CI22, p_CI23, p_CI24, p_CI25, v_Wage, p_Creator, p_CreateTime, p_Audit, p_AuditTime, false)
    ON CONFLICT ("SalaryStandardID") DO UPDATE SET "SI01" = EXCLUDED."SI01", "SI02" = EXCLUDED."SI02", "SI03" = EXCLUDED."SI03", "SI04" = EXCLUDED."SI04", "SI05" = EXCLUDED."SI05", "SI06" = EXCLUDED."SI06", "SI07" = EXCLUDED."SI07", "SI08" = EXCLUDED."SI08", "SI09" = EXCLUDED."SI09", "SI10" = EXCLUDED."SI10", "SI11" = EXCLUDED."SI11", "SI12" = EXCLUDED."SI12", "SI13" = EXCLUDED."SI13", "SI14" = EXCLUDED."SI14", "SI15" = EXCLUDED."SI15", "SI16" = EXCLUDED."SI16", "SI17" = EXCLUDED."SI17", "SI18" = EXCLUDED."SI18", "SI19" = EXCLUDED."SI19", "SI20" = EXCLUDED."SI20", "SI21" = EXCLUDED."SI21", "SI22" = EXCLUDED."SI22", "SI23" = EXCLUDED."SI23", "SI24" = EXCLUDED."SI24", "SI25" = EXCLUDED."SI25", "CI01" = EXCLUDED."CI01", "CI02" = EXCLUDED."CI02", "CI03" = EXCLUDED."CI03", "CI04" = EXCLUDED."CI04", "CI05" = EXCLUDED."CI05", "CI06" = EXCLUDED."CI06", "CI07" = EXCLUDED."CI07", "CI08" = EXCLUDED."CI08", "CI09" = EXCLUDED."CI09", "CI10" = EXCLUDED."CI10", "CI11" = EXCLUDED."CI11", "CI12" = EXCLUDED."CI12", "CI13" = EXCLUDED."CI13", "CI14" = EXCLUDED."CI14", "CI15" = EXCLUDED."CI15", "CI16" = EXCLUDED."CI16", "CI17" = EXCLUDED."CI17", "CI18" = EXCLUDED."CI18", "CI19" = EXCLUDED."CI19", "CI20" = EXCLUDED."CI20", "CI21" = EXCLUDED."CI21", "CI22" = EXCLUDED."CI22", "CI23" = EXCLUDED."CI23", "CI24" = EXCLUDED."CI24", "CI25" = EXCLUDED."CI25", "RealWages" = EXCLUDED."RealWages",
        "Audit" = EXCLUDED."Audit", "AuditTime" = EXCLUDED."AuditTime";
END;
$$;

-- SalaryStandard_UpdateStatus: audit (true) or cancel the audit (false) of a standard.
DROP FUNCTION IF EXISTS "SalaryStandard_UpdateStatus"(text, boolean, text, timestamp);
CREATE OR REPLACE FUNCTION "SalaryStandard_UpdateStatus"(p_SalaryStandardID text, p_AuditStatus boolean, p_Audit text, p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "SalaryStandard" SET "AuditStatus" = p_AuditStatus, "Audit" = p_Audit, "AuditTime" = p_AuditTime
    WHERE "SalaryStandardID" = p_SalaryStandardID;
$$;

-- SalaryStandard_Reset: brings a standard back in line with its employee's current salary scheme
-- (amounts of items the scheme no longer enables become 0, the real wage is worked out again) and
-- cancels its audit.
DROP FUNCTION IF EXISTS "SalaryStandard_Reset"(text);
CREATE OR REPLACE FUNCTION "SalaryStandard_Reset"(p_SalaryStandardID text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "SalaryStandard" x SET "SI01" = CASE WHEN sc."SI01" THEN x."SI01" ELSE 0 END, "SI02" = CASE WHEN sc."SI02" THEN x."SI02" ELSE 0 END, "SI03" = CASE WHEN sc."SI03" THEN x."SI03" ELSE 0 END, "SI04" = CASE WHEN sc."SI04" THEN x."SI04" ELSE 0 END, "SI05" = CASE WHEN sc."SI05" THEN x."SI05" ELSE 0 END, "SI06" = CASE WHEN sc."SI06" THEN x."SI06" ELSE 0 END, "SI07" = CASE WHEN sc."SI07" THEN x."SI07" ELSE 0 END, "SI08" = CASE WHEN sc."SI08" THEN x."SI08" ELSE 0 END, "SI09" = CASE WHEN sc."SI09" THEN x."SI09" ELSE 0 END, "SI10" = CASE WHEN sc."SI10" THEN x."SI10" ELSE 0 END, "SI11" = CASE WHEN sc."SI11" THEN x."SI11" ELSE 0 END, "SI12" = CASE WHEN sc."SI12" THEN x."SI12" ELSE 0 END, "SI13" = CASE WHEN sc."SI13" THEN x."SI13" ELSE 0 END, "SI14" = CASE WHEN sc."SI14" THEN x."SI14" ELSE 0 END, "SI15" = CASE WHEN sc."SI15" THEN x."SI15" ELSE 0 END, "SI16" = CASE WHEN sc."SI16" THEN x."SI16" ELSE 0 END, "SI17" = CASE WHEN sc."SI17" THEN x."SI17" ELSE 0 END, "SI18" = CASE WHEN sc."SI18" THEN x."SI18" ELSE 0 END, "SI19" = CASE WHEN sc."SI19" THEN x."SI19" ELSE 0 END, "SI20" = CASE WHEN sc."SI20" THEN x."SI20" ELSE 0 END, "SI21" = CASE WHEN sc."SI21" THEN x."SI21" ELSE 0 END, "SI22" = CASE WHEN sc."SI22" THEN x."SI22" ELSE 0 END, "SI23" = CASE WHEN sc."SI23" THEN x."SI23" ELSE 0 END, "SI24" = CASE WHEN sc."SI24" THEN x."SI24" ELSE 0 END, "SI25" = CASE WHEN sc."SI25" THEN x."SI25" ELSE 0 END, "CI01" = CASE WHEN sc."CI01" THEN x."CI01" ELSE 0 END, "CI02" = CASE WHEN sc."CI02" THEN x."CI02" ELSE 0 END, "CI03" = CASE WHEN sc."CI03" THEN x."CI03" ELSE 0 END, "CI04" = CASE WHEN sc."CI04" THEN x."CI04" ELSE 0 END, "CI05" = CASE WHEN sc."CI05" THEN x."CI05" ELSE 0 END, "CI06" = CASE WHEN sc."CI06" THEN x."CI06" ELSE 0 END, "CI07" = CASE WHEN sc."CI07" THEN x."CI07" ELSE 0 END, "CI08" = CASE WHEN sc."CI08" THEN x."CI08" ELSE 0 END, "CI09" = CASE WHEN sc."CI09" THEN x."CI09" ELSE 0 END, "CI10" = CASE WHEN sc."CI10" THEN x."CI10" ELSE 0 END, "CI11" = CASE WHEN sc."CI11" THEN x."CI11" ELSE 0 END, "CI12" = CASE WHEN sc."CI12" THEN x."CI12" ELSE 0 END, "CI13" = CASE WHEN sc."CI13" THEN x."CI13" ELSE 0 END, "CI14" = CASE WHEN sc."CI14" THEN x."CI14" ELSE 0 END, "CI15" = CASE WHEN sc."CI15" THEN x."CI15" ELSE 0 END, "CI16" = CASE WHEN sc."CI16" THEN x."CI16" ELSE 0 END, "CI17" = CASE WHEN sc."CI17" THEN x."CI17" ELSE 0 END, "CI18" = CASE WHEN sc."CI18" THEN x."CI18" ELSE 0 END, "CI19" = CASE WHEN sc."CI19" THEN x."CI19" ELSE 0 END, "CI20" = CASE WHEN sc."CI20" THEN x."CI20" ELSE 0 END, "CI21" = CASE WHEN sc."CI21" THEN x."CI21" ELSE 0 END, "CI22" = CASE WHEN sc."CI22" THEN x."CI22" ELSE 0 END, "CI23" = CASE WHEN sc."CI23" THEN x."CI23" ELSE 0 END, "CI24" = CASE WHEN sc."CI24" THEN x."CI24" ELSE 0 END, "CI25" = CASE WHEN sc."CI25" THEN x."CI25" ELSE 0 END, "AuditStatus" = false
    FROM "Staff" s JOIN "SalaryScheme" sc ON sc."SalarySchemeID" = s."SalarySchemeID"
    WHERE x."SalaryStandardID" = p_SalaryStandardID AND s."StaffID" = x."StaffID";
    UPDATE "SalaryStandard" x SET "RealWages" = hr_scheme_wage(s."SalarySchemeID", ARRAY[x."SI01", x."SI02", x."SI03", x."SI04", x."SI05", x."SI06", x."SI07", x."SI08", x."SI09", x."SI10", x."SI11", x."SI12", x."SI13", x."SI14", x."SI15", x."SI16", x."SI17", x."SI18", x."SI19", x."SI20", x."SI21", x."SI22", x."SI23", x."SI24", x."SI25", x."CI01", x."CI02", x."CI03", x."CI04", x."CI05", x."CI06", x."CI07", x."CI08", x."CI09", x."CI10", x."CI11", x."CI12", x."CI13", x."CI14", x."CI15", x."CI16", x."CI17", x."CI18", x."CI19", x."CI20", x."CI21", x."CI22", x."CI23", x."CI24", x."CI25"]), "AuditStatus" = false
    FROM "Staff" s WHERE x."SalaryStandardID" = p_SalaryStandardID AND s."StaffID" = x."StaffID";
$$;

-- ---------------------------------------------------------------------------------------------
-- Payroll (Payroll, PayrollEdit): one salary sheet a staff member and month, its amounts for the
-- pay and deduction items, its real wage under the staff member's salary scheme, its audit, and
-- its payment from a company bank account (a line of that account's cash journal, type SAL).
-- ---------------------------------------------------------------------------------------------

-- Salarys_Select: the month's payroll list (p_SalaryMonth 'yyyy-MM', p_SalaryDate the first day of
-- the next month): the staff who had joined by then and were in position, or who already have a
-- sheet for the month, whose code, name or foreign name holds p_StaffID (the search text); each
-- with its sheet if it has one (SalaryStatus), else with the empty GUID, which opens a new sheet.
DROP FUNCTION IF EXISTS "Salarys_Select"(text, text, timestamp);
CREATE OR REPLACE FUNCTION "Salarys_Select"(p_StaffID text, p_SalaryMonth text, p_SalaryDate timestamp)
RETURNS TABLE ("SalaryID" text, "StaffID" text, "SalaryStatus" boolean, "SalaryMonth" text, "StaffCode" text,
    "EmployeeName" text, "ForeignName" text, "DepartmentName" text, "RealWages" numeric, "AuditStatus" boolean,
    "PaymentStatus" boolean, "Creator" text, "CreatorName" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(x."SalaryID", '00000000-0000-0000-0000-000000000000'), s."StaffID", x."SalaryID" IS NOT NULL,
           p_SalaryMonth, s."StaffCode", s."EmployeeName", s."ForeignName", d."DepartmentName", x."RealWages",
           coalesce(x."AuditStatus", false), coalesce(x."PaymentStatus", false), x."Creator", c."EndUserName",
           x."CreateTime"
    FROM "Staff" s
    LEFT JOIN "Salary" x ON x."StaffID" = s."StaffID" AND x."SalaryMonth" = p_SalaryMonth
    LEFT JOIN "Department" d ON d."DepartmentID" = s."DepartmentID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = x."Creator"
    WHERE (x."SalaryID" IS NOT NULL OR (s."EmployeeStatus" = 1 AND (s."EntryDate" IS NULL OR s."EntryDate" < p_SalaryDate)))
      AND (coalesce(p_StaffID, '') = '' OR s."StaffID" = p_StaffID OR s."EmployeeName" ILIKE '%' || p_StaffID || '%'
           OR s."StaffCode" ILIKE '%' || p_StaffID || '%' OR s."ForeignName" ILIKE '%' || p_StaffID || '%')
    ORDER BY d."DepartmentName", s."StaffCode", s."EmployeeName";
$$;

-- Salarys_Select2: the month's salary sheets for the Excel export, with each employee's name,
-- department and salary scheme.
DROP FUNCTION IF EXISTS "Salarys_Select2"(text);
CREATE OR REPLACE FUNCTION "Salarys_Select2"(p_SalaryMonth text)
RETURNS TABLE ("Audit" text, "AuditStatus" boolean, "AuditTime" timestamp, "BankStatementID" text, "CI01" numeric, "CI02" numeric, "CI03" numeric, "CI04" numeric, "CI05" numeric, "CI06" numeric, "CI07" numeric, "CI08" numeric, "CI09" numeric, "CI10" numeric, "CI11" numeric, "CI12" numeric, "CI13" numeric, "CI14" numeric, "CI15" numeric, "CI16" numeric, "CI17" numeric, "CI18" numeric, "CI19" numeric, "CI20" numeric, "CI21" numeric, "CI22" numeric, "CI23" numeric, "CI24" numeric, "CI25" numeric, "CreateTime" timestamp, "Creator" text, "ExpenditureCategory" text, "ExpenditureSubcategory" text, "Payer" text, "PaymentAccount" text, "PaymentDate" timestamp, "PaymentStatus" boolean, "PayTime" timestamp, "RealWages" numeric, "Remark" text, "SalaryID" text, "SalaryMonth" text, "SI01" numeric, "SI02" numeric, "SI03" numeric, "SI04" numeric, "SI05" numeric, "SI06" numeric, "SI07" numeric, "SI08" numeric, "SI09" numeric, "SI10" numeric, "SI11" numeric, "SI12" numeric, "SI13" numeric, "SI14" numeric, "SI15" numeric, "SI16" numeric, "SI17" numeric, "SI18" numeric, "SI19" numeric, "SI20" numeric, "SI21" numeric, "SI22" numeric, "SI23" numeric, "SI24" numeric, "SI25" numeric, "StaffID" text, "EmployeeName" text, "ForeignName" text, "StaffCode" text, "DepartmentID" text,
    "DepartmentName" text, "SalarySchemeID" text, "SalarySchemeName" text, "CreatorName" text, "AuditName" text)
LANGUAGE sql STABLE AS $$
    SELECT x."Audit", x."AuditStatus", x."AuditTime", x."BankStatementID", x."CI01", x."CI02", x."CI03", x."CI04", x."CI05", x."CI06", x."CI07", x."CI08", x."CI09", x."CI10", x."CI11", x."CI12", x."CI13", x."CI14", x."CI15", x."CI16", x."CI17", x."CI18", x."CI19", x."CI20", x."CI21", x."CI22", x."CI23", x."CI24", x."CI25", x."CreateTime", x."Creator", x."ExpenditureCategory", x."ExpenditureSubcategory", x."Payer", x."PaymentAccount", x."PaymentDate", x."PaymentStatus", x."PayTime", x."RealWages", x."Remark", x."SalaryID", x."SalaryMonth", x."SI01", x."SI02", x."SI03", x."SI04", x."SI05", x."SI06", x."SI07", x."SI08", x."SI09", x."SI10", x."SI11", x."SI12", x."SI13", x."SI14", x."SI15", x."SI16", x."SI17", x."SI18", x."SI19", x."SI20", x."SI21", x."SI22", x."SI23", x."SI24", x."SI25", x."StaffID", s."EmployeeName", s."ForeignName", s."StaffCode", s."DepartmentID", d."DepartmentName",
           s."SalarySchemeID", sc."SalarySchemeName", c."EndUserName", a."EndUserName"
    FROM "Salary" x
    JOIN "Staff" s ON s."StaffID" = x."StaffID"
    LEFT JOIN "Department" d ON d."DepartmentID" = s."DepartmentID"
    LEFT JOIN "SalaryScheme" sc ON sc."SalarySchemeID" = s."SalarySchemeID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = x."Creator"
    LEFT JOIN "EndUser" a ON a."EndUserID" = x."Audit"
    WHERE x."SalaryMonth" = p_SalaryMonth
    ORDER BY d."DepartmentName", s."StaffCode", s."EmployeeName";
$$;

-- Salary_Select: one salary sheet with its employee's name and salary scheme; Creator and Audit come
-- as the users' names, and the audit, payment and pay dates it has not reached come as its creation time.
DROP FUNCTION IF EXISTS "Salary_Select"(text);
CREATE OR REPLACE FUNCTION "Salary_Select"(p_SalaryID text)
RETURNS TABLE ("Audit" text, "AuditStatus" boolean, "AuditTime" timestamp, "BankStatementID" text, "CI01" numeric, "CI02" numeric, "CI03" numeric, "CI04" numeric, "CI05" numeric, "CI06" numeric, "CI07" numeric, "CI08" numeric, "CI09" numeric, "CI10" numeric, "CI11" numeric, "CI12" numeric, "CI13" numeric, "CI14" numeric, "CI15" numeric, "CI16" numeric, "CI17" numeric, "CI18" numeric, "CI19" numeric, "CI20" numeric, "CI21" numeric, "CI22" numeric, "CI23" numeric, "CI24" numeric, "CI25" numeric, "CreateTime" timestamp, "Creator" text, "ExpenditureCategory" text, "ExpenditureSubcategory" text, "Payer" text, "PaymentAccount" text, "PaymentDate" timestamp, "PaymentStatus" boolean, "PayTime" timestamp, "RealWages" numeric, "Remark" text, "SalaryID" text, "SalaryMonth" text, "SI01" numeric, "SI02" numeric, "SI03" numeric, "SI04" numeric, "SI05" numeric, "SI06" numeric, "SI07" numeric, "SI08" numeric, "SI09" numeric, "SI10" numeric, "SI11" numeric, "SI12" numeric, "SI13" numeric, "SI14" numeric, "SI15" numeric, "SI16" numeric, "SI17" numeric, "SI18" numeric, "SI19" numeric, "SI20" numeric, "SI21" numeric, "SI22" numeric, "SI23" numeric, "SI24" numeric, "SI25" numeric, "StaffID" text, "EmployeeName" text, "SalarySchemeID" text)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(a."EndUserName", x."Audit"), coalesce(x."AuditStatus", false), coalesce(x."AuditTime", x."CreateTime"), x."BankStatementID", x."CI01", x."CI02", x."CI03", x."CI04", x."CI05", x."CI06", x."CI07", x."CI08", x."CI09", x."CI10", x."CI11", x."CI12", x."CI13", x."CI14", x."CI15", x."CI16", x."CI17", x."CI18", x."CI19", x."CI20", x."CI21", x."CI22", x."CI23", x."CI24", x."CI25", x."CreateTime", coalesce(c."EndUserName", x."Creator"), x."ExpenditureCategory", x."ExpenditureSubcategory", x."Payer", x."PaymentAccount", coalesce(x."PaymentDate", x."CreateTime"), coalesce(x."PaymentStatus", false), coalesce(x."PayTime", x."CreateTime"), x."RealWages", x."Remark", x."SalaryID", x."SalaryMonth", x."SI01", x."SI02", x."SI03", x."SI04", x."SI05", x."SI06", x."SI07", x."SI08", x."SI09", x."SI10", x."SI11", x."SI12", x."SI13", x."SI14", x."SI15", x."SI16", x."SI17", x."SI18", x."SI19", x."SI20", x."SI21", x."SI22", x."SI23", x."SI24", x."SI25", x."StaffID", s."EmployeeName", s."SalarySchemeID"
    FROM "Salary" x
    LEFT JOIN "Staff" s ON s."StaffID" = x."StaffID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = x."Creator"
    LEFT JOIN "EndUser" a ON a."EndUserID" = x."Audit"
    WHERE x."SalaryID" = p_SalaryID;
$$;

-- Salary_Update: upsert of a salary sheet; its real wage is worked out under the employee's salary
-- scheme. A new sheet is unaudited and unpaid; an existing one keeps its creator, and an audited
-- sheet, or one of a settled month, is left as it is.
CREATE OR REPLACE FUNCTION "Salary_Update"(p_SalaryID text, p_SalaryMonth text, p_StaffID text,
    p_SI01 numeric, p_SI02 numeric, p_SI03 numeric, p_SI04 numeric, p_SI05 numeric, p_SI06 numeric, p_SI07 numeric, p_SI08 numeric, p_SI09 numeric, p_SI10 numeric, p_SI11 numeric, p_SI12 numeric, p_SI13 numeric, p_SI14 numeric, p_SI15 numeric, p_SI16 numeric, p_SI17 numeric, p_SI18 numeric, p_SI19 numeric, p_SI20 numeric, p_SI21 numeric, p_SI22 numeric, p_SI23 numeric, p_SI24 numeric, p_SI25 numeric, p_CI01 numeric, p_CI02 numeric, p_CI03 numeric, p_CI04 numeric, p_CI05 numeric, p_CI06 numeric, p_CI07 numeric, p_CI08 numeric, p_CI09 numeric, p_CI10 numeric, p_CI11 numeric, p_CI12 numeric, p_CI13 numeric, p_CI14 numeric, p_CI15 numeric, p_CI16 numeric, p_CI17 numeric, p_CI18 numeric, p_CI19 numeric, p_CI20 numeric, p_CI21 numeric, p_CI22 numeric, p_CI23 numeric, p_CI24 numeric, p_CI25 numeric, p_Remark text, p_Creator text, p_CreateTime timestamp, p_Audit text, p_AuditTime timestamp,
    p_ExpenditureCategory text, p_ExpenditureSubcategory text, p_PaymentDate timestamp)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_StaffID text := coalesce((SELECT "StaffID" FROM "Salary" WHERE "SalaryID" = p_SalaryID), p_StaffID);
    v_Wage numeric := hr_scheme_wage((SELECT "SalarySchemeID" FROM "Staff" WHERE "StaffID" = v_StaffID), ARRAY[p_SI01, p_SI02, p_SI03, p_SI04, p_SI05, p_SI06, p_SI07, p_SI08, p_SI09, p_SI10, p_SI11, p_SI12, p_SI13, p_SI14, p_SI15, p_SI16, p_SI17, p_SI18, p_SI19, p_SI20, p_SI21, p_SI22, p_SI23, p_SI24, p_SI25, p_CI01, p_CI02, p_CI03, p_CI04, p_CI05, p_CI06, p_CI07, p_CI08, p_CI09, p_CI10, p_CI11, p_CI12, p_CI13, p_CI14, p_CI15, p_CI16, p_CI17, p_CI18, p_CI19, p_CI20, p_CI21, p_CI22, p_CI23, p_CI24, p_CI25]);
BEGIN
    IF EXISTS (SELECT 1 FROM "Salary" WHERE "SalaryID" = p_SalaryID AND "AuditStatus")
       OR finance_month_closed(p_PaymentDate) THEN
        RETURN;
    END IF;
    INSERT INTO "Salary" ("SalaryID", "SalaryMonth", "StaffID", "SI01", "SI02", "SI03", "SI04", "SI05", "SI06", "SI07", "SI08", "SI09", "SI10", "SI11", "SI12", "SI13", "SI14", "SI15", "SI16", "SI17", "SI18", "SI19", "SI20", "SI21", "SI22", "SI23", "SI24", "SI25", "CI01", "CI02", "CI03", "CI04", "CI05", "CI06", "CI07", "CI08", "CI09", "CI10", "CI11", "CI12", "CI13", "CI14", "CI15", "CI16", "CI17", "CI18", "CI19", "CI20", "CI21", "CI22", "CI23", "CI24", "CI25", "RealWages", "Remark", "Creator", "CreateTime",
        "Audit", "AuditTime", "AuditStatus", "PaymentStatus", "ExpenditureCategory", "ExpenditureSubcategory", "PaymentDate")
    VALUES (p_SalaryID, p_SalaryMonth, v_StaffID, p_SI01, p_SI02, p_SI03, p_SI04, p_SI05, p_SI06, p_SI07, p_SI08, p_SI09, p_SI10, p_SI11, p_SI12, p_SI13, p_SI14, p_SI15, p_SI16, p_SI17, p_SI18, p_SI19, p_SI20, p_SI21, p_SI22, p_SI23, p_SI24, p_SI25, p_CI01, p_CI02, p_CI03, p_CI04, p_CI05, p_CI06, p_CI07, p_CI08, p_CI09, p_CI10, p_CI11, p_CI12, p_CI13, p_CI14, p_CI15, p_CI16, p_CI17, p_CI18, p_CI19, p_CI20, p_CI21, p_CI22, p_CI23, p_CI24, p_CI25, v_Wage, p_Remark, p_Creator, p_CreateTime,
        p_Audit, p_AuditTime, false, false, p_ExpenditureCategory, p_ExpenditureSubcategory, p_PaymentDate)
    ON CONFLICT ("SalaryID") DO UPDATE SET "SI01" = EXCLUDED."SI01", "SI02" = EXCLUDED."SI02", "SI03" = EXCLUDED."SI03", "SI04" = EXCLUDED."SI04", "SI05" = EXCLUDED."SI05", "SI06" = EXCLUDED."SI06", "SI07" = EXCLUDED."SI07", "SI08" = EXCLUDED."SI08", "SI09" = EXCLUDED."SI09", "SI10" = EXCLUDED."SI10", "SI11" = EXCLUDED."SI11", "SI12" = EXCLUDED."SI12", "SI13" = EXCLUDED."SI13", "SI14" = EXCLUDED."SI14", "SI15" = EXCLUDED."SI15", "SI16" = EXCLUDED."SI16", "SI17" = EXCLUDED."SI17", "SI18" = EXCLUDED."SI18", "SI19" = EXCLUDED."SI19", "SI20" = EXCLUDED."SI20", "SI21" = EXCLUDED."SI21", "SI22" = EXCLUDED."SI22", "SI23" = EXCLUDED."SI23", "SI24" = EXCLUDED."SI24", "SI25" = EXCLUDED."SI25", "CI01" = EXCLUDED."CI01", "CI02" = EXCLUDED."CI02", "CI03" = EXCLUDED."CI03", "CI04" = EXCLUDED."CI04", "CI05" = EXCLUDED."CI05", "CI06" = EXCLUDED."CI06", "CI07" = EXCLUDED."CI07", "CI08" = EXCLUDED."CI08", "CI09" = EXCLUDED."CI09", "CI10" = EXCLUDED."CI10", "CI11" = EXCLUDED."CI11", "CI12" = EXCLUDED."CI12", "CI13" = EXCLUDED."CI13", "CI14" = EXCLUDED."CI14", "CI15" = EXCLUDED."CI15", "CI16" = EXCLUDED."CI16", "CI17" = EXCLUDED."CI17", "CI18" = EXCLUDED."CI18", "CI19" = EXCLUDED."CI19", "CI20" = EXCLUDED."CI20", "CI21" = EXCLUDED."CI21", "CI22" = EXCLUDED."CI22", "CI23" = EXCLUDED."CI23", "CI24" = EXCLUDED."CI24", "CI25" = EXCLUDED."CI25", "RealWages" = EXCLUDED."RealWages", "Remark" = EXCLUDED."Remark",
        "Audit" = EXCLUDED."Audit", "AuditTime" = EXCLUDED."AuditTime",
        "ExpenditureCategory" = EXCLUDED."ExpenditureCategory",
        "ExpenditureSubcategory" = EXCLUDED."ExpenditureSubcategory", "PaymentDate" = EXCLUDED."PaymentDate";
END;
$$;

-- Salary_UpdateStatus: audit (true) or cancel the audit (false) of a salary sheet; a paid sheet
-- keeps its audit.
DROP FUNCTION IF EXISTS "Salary_UpdateStatus"(text, boolean, text, timestamp);
CREATE OR REPLACE FUNCTION "Salary_UpdateStatus"(p_SalaryID text, p_AuditStatus boolean, p_Audit text, p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Salary" SET "AuditStatus" = p_AuditStatus, "Audit" = p_Audit, "AuditTime" = p_AuditTime
    WHERE "SalaryID" = p_SalaryID AND NOT coalesce("PaymentStatus", false);
$$;

-- Salary_UpdatePayment: pays an audited, unpaid sheet (p_PaymentStatus true) from the company account
-- p_PaymentAccount: an expenditure line of the real wage goes into that account's cash journal
-- (type SAL, the sheet as its business, the employee as the other side) and the sheet records it.
-- Revoking (false) takes back the sheet's own line (p_BankStatementID) and leaves the sheet audited
-- but unpaid. Sheets of a settled month are left as they are.
DROP FUNCTION IF EXISTS "Salary_UpdatePayment"(text, boolean, numeric, text, timestamp, text, text, text);
CREATE OR REPLACE FUNCTION "Salary_UpdatePayment"(p_SalaryID text, p_PaymentStatus boolean, p_RealWages numeric,
    p_Payer text, p_PayTime timestamp, p_PaymentAccount text, p_BankStatementID text, p_EmployeeName text)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_salary "Salary"%ROWTYPE;
    v_line text;
BEGIN
    SELECT * INTO v_salary FROM "Salary" WHERE "SalaryID" = p_SalaryID FOR UPDATE;
    IF NOT FOUND OR finance_month_closed(v_salary."PaymentDate") THEN
        RETURN;
    END IF;
    IF p_PaymentStatus AND v_salary."AuditStatus" AND NOT coalesce(v_salary."PaymentStatus", false)
       AND coalesce(p_PaymentAccount, '') <> '' THEN
        v_line := finance_post_statement(p_PaymentAccount, v_salary."RealWages", false, 'SAL', p_SalaryID,
            p_PayTime, p_EmployeeName, p_Payer);
        UPDATE "Salary" SET "PaymentStatus" = true, "Payer" = p_Payer, "PayTime" = p_PayTime,
            "PaymentAccount" = p_PaymentAccount, "BankStatementID" = v_line
        WHERE "SalaryID" = p_SalaryID;
    ELSIF NOT p_PaymentStatus AND coalesce(v_salary."PaymentStatus", false)
          AND lower(coalesce(v_salary."BankStatementID", '')) = lower(coalesce(p_BankStatementID, '')) THEN
        PERFORM finance_revoke_statement(v_salary."BankStatementID", p_Payer, p_PayTime);
        UPDATE "Salary" SET "PaymentStatus" = false, "Payer" = NULL, "PayTime" = NULL, "BankStatementID" = NULL
        WHERE "SalaryID" = p_SalaryID;
    END IF;
END;
$$;

-- DataDictionary_Select_bySystemCode / SubDictionary_Select_bySystemCode: the dictionary entry and
-- sub-entry of one system code (a salary sheet files its pay under the expenditure category REV
-- and subcategory SAL when those entries exist).
DROP FUNCTION IF EXISTS "DataDictionary_Select_bySystemCode"(text);
CREATE OR REPLACE FUNCTION "DataDictionary_Select_bySystemCode"(p_SystemCode text)
RETURNS SETOF "DataDictionary" LANGUAGE sql STABLE AS $$
    SELECT * FROM "DataDictionary" WHERE "SystemCode" = p_SystemCode ORDER BY "Sequence";
$$;

DROP FUNCTION IF EXISTS "SubDictionary_Select_bySystemCode"(text);
CREATE OR REPLACE FUNCTION "SubDictionary_Select_bySystemCode"(p_SystemCode text)
RETURNS SETOF "SubDictionary" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SubDictionary" WHERE "SystemCode" = p_SystemCode ORDER BY "Sequence";
$$;
