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
        "SalaryItemCode" = EXCLUDED."SalaryItemCode",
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

-- SalaryStandard_Update: upsert of one SalaryStandard row (the same call creates or modifies); the values arrive in the
-- order SalaryStandardAccess builds them.
CREATE OR REPLACE FUNCTION "SalaryStandard_Update"(p_SalaryStandardID text,
    p_StaffID text,
    p_SI01 numeric,
    p_SI02 numeric,
    p_SI03 numeric,
    p_SI04 numeric,
    p_SI05 numeric,
    p_SI06 numeric,
    p_SI07 numeric,
    p_SI08 numeric,
    p_SI09 numeric,
    p_SI10 numeric,
    p_SI11 numeric,
    p_SI12 numeric,
    p_SI13 numeric,
    p_SI14 numeric,
    p_SI15 numeric,
    p_SI16 numeric,
    p_SI17 numeric,
    p_SI18 numeric,
    p_SI19 numeric,
    p_SI20 numeric,
    p_SI21 numeric,
    p_SI22 numeric,
    p_SI23 numeric,
    p_SI24 numeric,
    p_SI25 numeric,
    p_CI01 numeric,
    p_CI02 numeric,
    p_CI03 numeric,
    p_CI04 numeric,
    p_CI05 numeric,
    p_CI06 numeric,
    p_CI07 numeric,
    p_CI08 numeric,
    p_CI09 numeric,
    p_CI10 numeric,
    p_CI11 numeric,
    p_CI12 numeric,
    p_CI13 numeric,
    p_CI14 numeric,
    p_CI15 numeric,
    p_CI16 numeric,
    p_CI17 numeric,
    p_CI18 numeric,
    p_CI19 numeric,
    p_CI20 numeric,
    p_CI21 numeric,
    p_CI22 numeric,
    p_CI23 numeric,
    p_CI24 numeric,
    p_CI25 numeric,
    p_Creator text,
    p_CreateTime timestamp,
    p_Audit text,
    p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SalaryStandard" ("SalaryStandardID", "StaffID", "SI01", "SI02", "SI03", "SI04", "SI05", "SI06", "SI07", "SI08", "SI09", "SI10", "SI11", "SI12", "SI13", "SI14", "SI15", "SI16", "SI17", "SI18", "SI19", "SI20", "SI21", "SI22", "SI23", "SI24", "SI25", "CI01", "CI02", "CI03", "CI04", "CI05", "CI06", "CI07", "CI08", "CI09", "CI10", "CI11", "CI12", "CI13", "CI14", "CI15", "CI16", "CI17", "CI18", "CI19", "CI20", "CI21", "CI22", "CI23", "CI24", "CI25", "Creator", "CreateTime", "Audit", "AuditTime")
    VALUES (p_SalaryStandardID, p_StaffID, p_SI01, p_SI02, p_SI03, p_SI04, p_SI05, p_SI06, p_SI07, p_SI08, p_SI09, p_SI10, p_SI11, p_SI12, p_SI13, p_SI14, p_SI15, p_SI16, p_SI17, p_SI18, p_SI19, p_SI20, p_SI21, p_SI22, p_SI23, p_SI24, p_SI25, p_CI01, p_CI02, p_CI03, p_CI04, p_CI05, p_CI06, p_CI07, p_CI08, p_CI09, p_CI10, p_CI11, p_CI12, p_CI13, p_CI14, p_CI15, p_CI16, p_CI17, p_CI18, p_CI19, p_CI20, p_CI21, p_CI22, p_CI23, p_CI24, p_CI25, p_Creator, p_CreateTime, p_Audit, p_AuditTime)
    ON CONFLICT ("SalaryStandardID") DO UPDATE SET
        "StaffID" = EXCLUDED."StaffID",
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
        "Audit" = EXCLUDED."Audit",
        "AuditTime" = EXCLUDED."AuditTime";
$$;

-- Salary_Delete: delete one Salary row by its key.
CREATE OR REPLACE FUNCTION "Salary_Delete"(p_SalaryID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Salary" WHERE "SalaryID" = p_SalaryID;
$$;

-- Salary_Update: upsert of one Salary row (the same call creates or modifies); the values arrive in the
-- order SalaryAccess builds them.
CREATE OR REPLACE FUNCTION "Salary_Update"(p_SalaryID text,
    p_SalaryMonth text,
    p_StaffID text,
    p_SI01 numeric,
    p_SI02 numeric,
    p_SI03 numeric,
    p_SI04 numeric,
    p_SI05 numeric,
    p_SI06 numeric,
    p_SI07 numeric,
    p_SI08 numeric,
    p_SI09 numeric,
    p_SI10 numeric,
    p_SI11 numeric,
    p_SI12 numeric,
    p_SI13 numeric,
    p_SI14 numeric,
    p_SI15 numeric,
    p_SI16 numeric,
    p_SI17 numeric,
    p_SI18 numeric,
    p_SI19 numeric,
    p_SI20 numeric,
    p_SI21 numeric,
    p_SI22 numeric,
    p_SI23 numeric,
    p_SI24 numeric,
    p_SI25 numeric,
    p_CI01 numeric,
    p_CI02 numeric,
    p_CI03 numeric,
    p_CI04 numeric,
    p_CI05 numeric,
    p_CI06 numeric,
    p_CI07 numeric,
    p_CI08 numeric,
    p_CI09 numeric,
    p_CI10 numeric,
    p_CI11 numeric,
    p_CI12 numeric,
    p_CI13 numeric,
    p_CI14 numeric,
    p_CI15 numeric,
    p_CI16 numeric,
    p_CI17 numeric,
    p_CI18 numeric,
    p_CI19 numeric,
    p_CI20 numeric,
    p_CI21 numeric,
    p_CI22 numeric,
    p_CI23 numeric,
    p_CI24 numeric,
    p_CI25 numeric,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Audit text,
    p_AuditTime timestamp,
    p_ExpenditureCategory text,
    p_ExpenditureSubcategory text,
    p_PaymentDate timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Salary" ("SalaryID", "SalaryMonth", "StaffID", "SI01", "SI02", "SI03", "SI04", "SI05", "SI06", "SI07", "SI08", "SI09", "SI10", "SI11", "SI12", "SI13", "SI14", "SI15", "SI16", "SI17", "SI18", "SI19", "SI20", "SI21", "SI22", "SI23", "SI24", "SI25", "CI01", "CI02", "CI03", "CI04", "CI05", "CI06", "CI07", "CI08", "CI09", "CI10", "CI11", "CI12", "CI13", "CI14", "CI15", "CI16", "CI17", "CI18", "CI19", "CI20", "CI21", "CI22", "CI23", "CI24", "CI25", "Remark", "Creator", "CreateTime", "Audit", "AuditTime", "ExpenditureCategory", "ExpenditureSubcategory", "PaymentDate")
    VALUES (p_SalaryID, p_SalaryMonth, p_StaffID, p_SI01, p_SI02, p_SI03, p_SI04, p_SI05, p_SI06, p_SI07, p_SI08, p_SI09, p_SI10, p_SI11, p_SI12, p_SI13, p_SI14, p_SI15, p_SI16, p_SI17, p_SI18, p_SI19, p_SI20, p_SI21, p_SI22, p_SI23, p_SI24, p_SI25, p_CI01, p_CI02, p_CI03, p_CI04, p_CI05, p_CI06, p_CI07, p_CI08, p_CI09, p_CI10, p_CI11, p_CI12, p_CI13, p_CI14, p_CI15, p_CI16, p_CI17, p_CI18, p_CI19, p_CI20, p_CI21, p_CI22, p_CI23, p_CI24, p_CI25, p_Remark, p_Creator, p_CreateTime, p_Audit, p_AuditTime, p_ExpenditureCategory, p_ExpenditureSubcategory, p_PaymentDate)
    ON CONFLICT ("SalaryID") DO UPDATE SET
        "SalaryMonth" = EXCLUDED."SalaryMonth",
        "StaffID" = EXCLUDED."StaffID",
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
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Audit" = EXCLUDED."Audit",
        "AuditTime" = EXCLUDED."AuditTime",
        "ExpenditureCategory" = EXCLUDED."ExpenditureCategory",
        "ExpenditureSubcategory" = EXCLUDED."ExpenditureSubcategory",
        "PaymentDate" = EXCLUDED."PaymentDate";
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
