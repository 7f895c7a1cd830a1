-- Generic CRUD functions of the administration area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- CustomAttributeAccess.CustomAttribute_Select_byID: one CustomAttribute row by its key.
CREATE OR REPLACE FUNCTION "CustomAttribute_Select_byID"(p_ID text)
RETURNS SETOF "CustomAttribute" LANGUAGE sql STABLE AS $$
    SELECT * FROM "CustomAttribute" WHERE "ID" = p_ID;
$$;

-- CustomAttribute_Update: upsert of one CustomAttribute row (the same call creates or modifies); the values arrive in the
-- order CustomAttributeAccess builds them.
CREATE OR REPLACE FUNCTION "CustomAttribute_Update"(p_ID text,
    p_DataValue1 text,
    p_DataValue2 text,
    p_DataValue3 text,
    p_DataValue4 text,
    p_DataValue5 text,
    p_IsEnable boolean)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "CustomAttribute" ("ID", "DataValue1", "DataValue2", "DataValue3", "DataValue4", "DataValue5", "IsEnable")
    VALUES (p_ID, p_DataValue1, p_DataValue2, p_DataValue3, p_DataValue4, p_DataValue5, p_IsEnable)
    ON CONFLICT ("ID") DO UPDATE SET
        "DataValue1" = EXCLUDED."DataValue1",
        "DataValue2" = EXCLUDED."DataValue2",
        "DataValue3" = EXCLUDED."DataValue3",
        "DataValue4" = EXCLUDED."DataValue4",
        "DataValue5" = EXCLUDED."DataValue5",
        "IsEnable" = EXCLUDED."IsEnable";
$$;

-- DataDictionary_Delete: delete one DataDictionary row by its key.
CREATE OR REPLACE FUNCTION "DataDictionary_Delete"(p_ID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "DataDictionary" WHERE "ID" = p_ID;
$$;

-- DataDictionaryAccess.DataDictionary_Select_byID: one DataDictionary row by its key.
CREATE OR REPLACE FUNCTION "DataDictionary_Select_byID"(p_ID text)
RETURNS SETOF "DataDictionary" LANGUAGE sql STABLE AS $$
    SELECT * FROM "DataDictionary" WHERE "ID" = p_ID;
$$;

-- DataDictionary_Update: upsert of one DataDictionary row (the same call creates or modifies); the values arrive in the
-- order DataDictionaryAccess builds them.
CREATE OR REPLACE FUNCTION "DataDictionary_Update"(p_ID text,
    p_DataValue1 text,
    p_DataValue2 text,
    p_DataValue3 text,
    p_DataValue4 text,
    p_DataValue5 text,
    p_SystemPreset boolean,
    p_DataType integer,
    p_DefaultValue boolean,
    p_Sequence integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "DataDictionary" ("ID", "DataValue1", "DataValue2", "DataValue3", "DataValue4", "DataValue5", "SystemPreset", "DataType", "DefaultValue", "Sequence")
    VALUES (p_ID, p_DataValue1, p_DataValue2, p_DataValue3, p_DataValue4, p_DataValue5, p_SystemPreset, p_DataType, p_DefaultValue, p_Sequence)
    ON CONFLICT ("ID") DO UPDATE SET
        "DataValue1" = EXCLUDED."DataValue1",
        "DataValue2" = EXCLUDED."DataValue2",
        "DataValue3" = EXCLUDED."DataValue3",
        "DataValue4" = EXCLUDED."DataValue4",
        "DataValue5" = EXCLUDED."DataValue5",
        "SystemPreset" = EXCLUDED."SystemPreset",
        "DataType" = EXCLUDED."DataType",
        "DefaultValue" = EXCLUDED."DefaultValue",
        "Sequence" = EXCLUDED."Sequence";
$$;

-- EndUser_Delete: delete one EndUser row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "EndUser_Delete"(p_EndUserID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "RoleMember" WHERE "EndUserID" = p_EndUserID;
    DELETE FROM "PermissionTable" WHERE "PermissionTableID" = p_EndUserID;
    DELETE FROM "Setting" WHERE "EndUserID" = p_EndUserID;
    DELETE FROM "ScratchPad" WHERE "EndUserID" = p_EndUserID;
    DELETE FROM "UsefulLink" WHERE "EndUserID" = p_EndUserID;
    DELETE FROM "Address" WHERE "AddressID" IN (SELECT "AddressID" FROM "EndUser" WHERE "EndUserID" = p_EndUserID);
    DELETE FROM "ContactInformation" WHERE "ContactInformationID" IN (SELECT "ContactInformationID" FROM "EndUser" WHERE "EndUserID" = p_EndUserID);
    DELETE FROM "EndUser" WHERE "EndUserID" = p_EndUserID;
$$;

-- FileType_Delete: delete one FileType row by its key.
CREATE OR REPLACE FUNCTION "FileType_Delete"(p_FileTypeID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "FileType" WHERE "FileTypeID" = p_FileTypeID;
$$;

-- FileTypeAccess.FileType_Select: one FileType row by its key.
CREATE OR REPLACE FUNCTION "FileType_Select"(p_FileTypeID text)
RETURNS SETOF "FileType" LANGUAGE sql STABLE AS $$
    SELECT * FROM "FileType" WHERE "FileTypeID" = p_FileTypeID;
$$;

-- FileType_Update: upsert of one FileType row (the same call creates or modifies); the values arrive in the
-- order FileTypeAccess builds them.
CREATE OR REPLACE FUNCTION "FileType_Update"(p_FileTypeID text,
    p_FileExtension text,
    p_DataValue1 text,
    p_DataValue2 text,
    p_DataValue3 text,
    p_DataValue4 text,
    p_DataValue5 text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "FileType" ("FileTypeID", "FileExtension", "DataValue1", "DataValue2", "DataValue3", "DataValue4", "DataValue5")
    VALUES (p_FileTypeID, p_FileExtension, p_DataValue1, p_DataValue2, p_DataValue3, p_DataValue4, p_DataValue5)
    ON CONFLICT ("FileTypeID") DO UPDATE SET
        "FileExtension" = EXCLUDED."FileExtension",
        "DataValue1" = EXCLUDED."DataValue1",
        "DataValue2" = EXCLUDED."DataValue2",
        "DataValue3" = EXCLUDED."DataValue3",
        "DataValue4" = EXCLUDED."DataValue4",
        "DataValue5" = EXCLUDED."DataValue5";
$$;

-- Role_Delete: delete one Role row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Role_Delete"(p_RoleID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "RoleMember" WHERE "RoleID" = p_RoleID;
    DELETE FROM "PermissionTable" WHERE "PermissionTableID" = p_RoleID;
    DELETE FROM "Role" WHERE "RoleID" = p_RoleID;
$$;

-- RoleAccess.Role_Select: one Role row by its key.
CREATE OR REPLACE FUNCTION "Role_Select"(p_RoleID text)
RETURNS SETOF "Role" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Role" WHERE "RoleID" = p_RoleID;
$$;

-- Role_Update: upsert of one Role row (the same call creates or modifies); the values arrive in the
-- order RoleAccess builds them.
CREATE OR REPLACE FUNCTION "Role_Update"(p_RoleID text,
    p_RoleName1 text,
    p_RoleName2 text,
    p_RoleName3 text,
    p_RoleName4 text,
    p_RoleName5 text,
    p_Sequence integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Role" ("RoleID", "RoleName1", "RoleName2", "RoleName3", "RoleName4", "RoleName5", "Sequence")
    VALUES (p_RoleID, p_RoleName1, p_RoleName2, p_RoleName3, p_RoleName4, p_RoleName5, p_Sequence)
    ON CONFLICT ("RoleID") DO UPDATE SET
        "RoleName1" = EXCLUDED."RoleName1",
        "RoleName2" = EXCLUDED."RoleName2",
        "RoleName3" = EXCLUDED."RoleName3",
        "RoleName4" = EXCLUDED."RoleName4",
        "RoleName5" = EXCLUDED."RoleName5",
        "Sequence" = EXCLUDED."Sequence";
$$;

-- SubDictionary_Delete: delete one SubDictionary row by its key.
CREATE OR REPLACE FUNCTION "SubDictionary_Delete"(p_ID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SubDictionary" WHERE "ID" = p_ID;
$$;

-- SubDictionaryAccess.SubDictionary_Select: one SubDictionary row by its key.
CREATE OR REPLACE FUNCTION "SubDictionary_Select"(p_ID text)
RETURNS SETOF "SubDictionary" LANGUAGE sql STABLE AS $$
    SELECT * FROM "SubDictionary" WHERE "ID" = p_ID;
$$;

-- SubDictionary_Update: upsert of one SubDictionary row (the same call creates or modifies); the values arrive in the
-- order SubDictionaryAccess builds them.
CREATE OR REPLACE FUNCTION "SubDictionary_Update"(p_ID text,
    p_DataDictionaryID text,
    p_DataValue1 text,
    p_DataValue2 text,
    p_DataValue3 text,
    p_DataValue4 text,
    p_DataValue5 text,
    p_SystemPreset boolean,
    p_DefaultValue boolean,
    p_Sequence integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "SubDictionary" ("ID", "DataDictionaryID", "DataValue1", "DataValue2", "DataValue3", "DataValue4", "DataValue5", "SystemPreset", "DefaultValue", "Sequence")
    VALUES (p_ID, p_DataDictionaryID, p_DataValue1, p_DataValue2, p_DataValue3, p_DataValue4, p_DataValue5, p_SystemPreset, p_DefaultValue, p_Sequence)
    ON CONFLICT ("ID") DO UPDATE SET
        "DataDictionaryID" = EXCLUDED."DataDictionaryID",
        "DataValue1" = EXCLUDED."DataValue1",
        "DataValue2" = EXCLUDED."DataValue2",
        "DataValue3" = EXCLUDED."DataValue3",
        "DataValue4" = EXCLUDED."DataValue4",
        "DataValue5" = EXCLUDED."DataValue5",
        "SystemPreset" = EXCLUDED."SystemPreset",
        "DefaultValue" = EXCLUDED."DefaultValue",
        "Sequence" = EXCLUDED."Sequence";
$$;

-- EndUserAccess.Update (UserAdd / UserEdit / personal settings): upsert of a user with its
-- Address and ContactInformation rows, and membership of the role chosen on the page (other
-- role memberships are kept; RoleMembers_Update manages them). SystemPreset is never changed
-- here. An empty or null Password keeps the stored one. A user without a settings row gets one
-- taken from the public row (EndUserID = Constants.EMPTYGUID): MailCentre and the personal file
-- cabinet read the user's own mailbox and file-cabinet capacities.
CREATE OR REPLACE FUNCTION "EndUser_Update"(
    p_EndUserID text, p_EndUserCode text, p_EndUserName text, p_ForeignName text, p_Gender integer,
    p_AddressID text, p_AddressLine text, p_ForeignAddressLine text, p_City text, p_State text,
    p_Country text, p_PostalCode text,
    p_ContactInformationID text, p_Phone text, p_MobileTelephone text, p_Fax text, p_Email text,
    p_IM text, p_Microblog text,
    p_Password text, p_EndUserStatus integer, p_DepartmentID text, p_Avatar text,
    p_CreateTime timestamp, p_RoleID text)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF coalesce(p_AddressID, '') <> '' THEN
        INSERT INTO "Address" ("AddressID", "AddressLine", "ForeignAddressLine", "City", "State", "Country", "PostalCode")
        VALUES (p_AddressID, p_AddressLine, p_ForeignAddressLine, p_City, p_State, p_Country, p_PostalCode)
        ON CONFLICT ("AddressID") DO UPDATE SET
            "AddressLine" = EXCLUDED."AddressLine", "ForeignAddressLine" = EXCLUDED."ForeignAddressLine",
            "City" = EXCLUDED."City", "State" = EXCLUDED."State", "Country" = EXCLUDED."Country",
            "PostalCode" = EXCLUDED."PostalCode";
    END IF;
    IF coalesce(p_ContactInformationID, '') <> '' THEN
        INSERT INTO "ContactInformation" ("ContactInformationID", "Phone", "MobileTelephone", "Fax", "Email", "IM", "Microblog")
        VALUES (p_ContactInformationID, p_Phone, p_MobileTelephone, p_Fax, p_Email, p_IM, p_Microblog)
        ON CONFLICT ("ContactInformationID") DO UPDATE SET
            "Phone" = EXCLUDED."Phone", "MobileTelephone" = EXCLUDED."MobileTelephone",
            "Fax" = EXCLUDED."Fax", "Email" = EXCLUDED."Email", "IM" = EXCLUDED."IM",
            "Microblog" = EXCLUDED."Microblog";
    END IF;
    INSERT INTO "EndUser" ("EndUserID", "EndUserCode", "EndUserName", "ForeignName", "Gender",
        "AddressID", "ContactInformationID", "Password", "EndUserStatus", "DepartmentID", "Avatar",
        "CreateTime", "SystemPreset")
    VALUES (p_EndUserID, p_EndUserCode, p_EndUserName, p_ForeignName, p_Gender,
        nullif(p_AddressID, ''), nullif(p_ContactInformationID, ''), p_Password, p_EndUserStatus,
        p_DepartmentID, p_Avatar, p_CreateTime, false)
    ON CONFLICT ("EndUserID") DO UPDATE SET
        "EndUserCode" = EXCLUDED."EndUserCode", "EndUserName" = EXCLUDED."EndUserName",
        "ForeignName" = EXCLUDED."ForeignName", "Gender" = EXCLUDED."Gender",
        "AddressID" = coalesce(EXCLUDED."AddressID", "EndUser"."AddressID"),
        "ContactInformationID" = coalesce(EXCLUDED."ContactInformationID", "EndUser"."ContactInformationID"),
        "Password" = CASE WHEN coalesce(EXCLUDED."Password", '') = '' THEN "EndUser"."Password"
                          ELSE EXCLUDED."Password" END,
        "EndUserStatus" = EXCLUDED."EndUserStatus", "DepartmentID" = EXCLUDED."DepartmentID",
        "Avatar" = EXCLUDED."Avatar";
    IF coalesce(p_RoleID, '') <> '' THEN
        INSERT INTO "RoleMember" ("RoleID", "EndUserID") VALUES (p_RoleID, p_EndUserID)
        ON CONFLICT DO NOTHING;
    END IF;
    INSERT INTO "Setting" ("EndUserID", "MailboxCapacity", "FileCabinetCapacity", "MailNumberPerPage",
        "MaxMailNumberPerPage", "RecordNumberPerPage", "MaxRecordNumberPerPage", "DefaultSearchDateRange",
        "EnablePrivateBankAccount", "NameMode", "WeatherLink", "MailAttachmentSizeLimit")
    SELECT p_EndUserID, "MailboxCapacity", "FileCabinetCapacity", "MailNumberPerPage",
        "MaxMailNumberPerPage", "RecordNumberPerPage", "MaxRecordNumberPerPage", "DefaultSearchDateRange",
        "EnablePrivateBankAccount", "NameMode", "WeatherLink", "MailAttachmentSizeLimit"
    FROM "Setting" WHERE "EndUserID" = '00000000-0000-0000-0000-000000000000'
    ON CONFLICT ("EndUserID") DO NOTHING;
END;
$$;

-- RoleMemberAccess.Update: the members of a role become exactly the users of the
-- comma-separated EndUserIDs list.
CREATE OR REPLACE FUNCTION "RoleMembers_Update"(p_RoleID text, p_EndUserIDs text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "RoleMember" WHERE "RoleID" = p_RoleID;
    INSERT INTO "RoleMember" ("RoleID", "EndUserID")
    SELECT DISTINCT p_RoleID, trim(x)
    FROM unnest(string_to_array(coalesce(p_EndUserIDs, ''), ',')) AS x
    WHERE trim(x) <> '';
$$;

-- ===== Administration module: organisation =====

-- DepartmentAccess.GetRoot (ProcessDepartmentRootFind): the top department, whose ParentID is the given
-- (empty) GUID.
CREATE OR REPLACE FUNCTION "Department_Root_Select"(p_ParentID text)
RETURNS SETOF "Department" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Department" WHERE "ParentID" = p_ParentID ORDER BY "SortNumber";
$$;

-- DepartmentAccess.GetChild (ProcessDepartmentChildFind): the departments directly under a department.
CREATE OR REPLACE FUNCTION "Department_Child_Select"(p_ParentID text)
RETURNS SETOF "Department" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Department" WHERE "ParentID" = p_ParentID ORDER BY "SortNumber", "DepartmentName";
$$;

-- DepartmentAccess.InsertRoot (ProcessDepartmentRootAdd): creates the top department, only while there is none.
CREATE OR REPLACE FUNCTION "Department_Root_Insert"(p_DepartmentID text,
    p_ParentID text,
    p_DepartmentName text,
    p_SortNumber integer,
    p_Remarks text,
    p_DepartmentStatus integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Department" ("DepartmentID", "ParentID", "DepartmentName", "SortNumber", "Remarks", "DepartmentStatus")
    SELECT p_DepartmentID, p_ParentID, p_DepartmentName, p_SortNumber, p_Remarks, p_DepartmentStatus
    WHERE NOT EXISTS (SELECT 1 FROM "Department" WHERE "ParentID" = p_ParentID);
$$;

-- CompanyAccess.Gets (ProcessCompanysFind): the companies that are (or are not) the master company,
-- with their address.
CREATE OR REPLACE FUNCTION "Companys_Select"(p_IsMaster boolean)
RETURNS TABLE ("CompanyID" text, "CompanyName" text, "CompanyForeignName" text, "AddressID" text,
    "AddressLine" text, "ForeignAddressLine" text, "City" text, "State" text, "Country" text, "PostalCode" text,
    "Phone" text, "Fax" text, "TaxpayerID" text, "DepositBank" text, "AccountNumber" text, "Website" text,
    "EMail" text, "IsMaster" boolean) LANGUAGE sql STABLE AS $$
    SELECT c."CompanyID", c."CompanyName", c."CompanyForeignName", c."AddressID",
        a."AddressLine", a."ForeignAddressLine", a."City", a."State", a."Country", a."PostalCode",
        c."Phone", c."Fax", c."TaxpayerID", c."DepositBank", c."AccountNumber", c."Website", c."EMail", c."IsMaster"
    FROM "Company" c LEFT JOIN "Address" a ON a."AddressID" = c."AddressID"
    WHERE c."IsMaster" = coalesce(p_IsMaster, false)
    ORDER BY c."CompanyName";
$$;

-- CompanyAccess.Get (ProcessCompanyFind): one company with its address.
CREATE OR REPLACE FUNCTION "Company_Select"(p_CompanyID text)
RETURNS TABLE ("CompanyID" text, "CompanyName" text, "CompanyForeignName" text, "AddressID" text,
    "AddressLine" text, "ForeignAddressLine" text, "City" text, "State" text, "Country" text, "PostalCode" text,
    "Phone" text, "Fax" text, "TaxpayerID" text, "DepositBank" text, "AccountNumber" text, "Website" text,
    "EMail" text, "IsMaster" boolean) LANGUAGE sql STABLE AS $$
    SELECT c."CompanyID", c."CompanyName", c."CompanyForeignName", c."AddressID",
        a."AddressLine", a."ForeignAddressLine", a."City", a."State", a."Country", a."PostalCode",
        c."Phone", c."Fax", c."TaxpayerID", c."DepositBank", c."AccountNumber", c."Website", c."EMail", c."IsMaster"
    FROM "Company" c LEFT JOIN "Address" a ON a."AddressID" = c."AddressID"
    WHERE c."CompanyID" = p_CompanyID;
$$;

-- CompanyAccess.Update (ProcessCompanyModify): upsert of a company and its address.
CREATE OR REPLACE FUNCTION "Company_Update"(p_CompanyID text, p_CompanyName text, p_CompanyForeignName text,
    p_AddressID text, p_AddressLine text, p_ForeignAddressLine text, p_City text, p_State text, p_Country text,
    p_PostalCode text, p_Phone text, p_Fax text, p_TaxpayerID text, p_DepositBank text, p_AccountNumber text,
    p_Website text, p_EMail text, p_IsMaster boolean)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Address" ("AddressID", "AddressLine", "ForeignAddressLine", "City", "State", "Country", "PostalCode")
    VALUES (p_AddressID, p_AddressLine, p_ForeignAddressLine, p_City, p_State, p_Country, p_PostalCode)
    ON CONFLICT ("AddressID") DO UPDATE SET
        "AddressLine" = EXCLUDED."AddressLine", "ForeignAddressLine" = EXCLUDED."ForeignAddressLine",
        "City" = EXCLUDED."City", "State" = EXCLUDED."State", "Country" = EXCLUDED."Country",
        "PostalCode" = EXCLUDED."PostalCode";
    INSERT INTO "Company" ("CompanyID", "CompanyName", "CompanyForeignName", "AddressID", "Phone", "Fax",
        "TaxpayerID", "DepositBank", "AccountNumber", "Website", "EMail", "IsMaster")
    VALUES (p_CompanyID, p_CompanyName, p_CompanyForeignName, p_AddressID, p_Phone, p_Fax,
        p_TaxpayerID, p_DepositBank, p_AccountNumber, p_Website, p_EMail, p_IsMaster)
    ON CONFLICT ("CompanyID") DO UPDATE SET
        "CompanyName" = EXCLUDED."CompanyName", "CompanyForeignName" = EXCLUDED."CompanyForeignName",
        "AddressID" = EXCLUDED."AddressID", "Phone" = EXCLUDED."Phone", "Fax" = EXCLUDED."Fax",
        "TaxpayerID" = EXCLUDED."TaxpayerID", "DepositBank" = EXCLUDED."DepositBank",
        "AccountNumber" = EXCLUDED."AccountNumber", "Website" = EXCLUDED."Website", "EMail" = EXCLUDED."EMail",
        "IsMaster" = EXCLUDED."IsMaster";
$$;

-- ===== Administration module: roles =====

-- RoleAccess.Gets (ProcessRolesFind): every role, in its sequence (role lists, role drop-downs, the staff tree).
CREATE OR REPLACE FUNCTION "Roles_Select"()
RETURNS SETOF "Role" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Role" ORDER BY "Sequence", "RoleName3";
$$;

-- RoleAccess (ProcessRolesFindByEndUserID): the roles a user is a member of.
CREATE OR REPLACE FUNCTION "Roles_Select_byEndUserID"(p_EndUserID text)
RETURNS SETOF "Role" LANGUAGE sql STABLE AS $$
    SELECT r.* FROM "Role" r JOIN "RoleMember" m ON m."RoleID" = r."RoleID"
    WHERE m."EndUserID" = p_EndUserID
    ORDER BY r."Sequence", r."RoleName3";
$$;

-- RoleMemberAccess (ProcessRoleMembersFind): the members of a role, with their names and department.
CREATE OR REPLACE FUNCTION "RoleMembers_Select"(p_RoleID text)
RETURNS TABLE ("RoleID" text, "EndUserID" text, "EndUserCode" text, "EndUserName" text, "ForeignName" text,
    "EndUserStatus" integer, "DepartmentID" text, "DepartmentName" text) LANGUAGE sql STABLE AS $$
    SELECT m."RoleID", e."EndUserID", e."EndUserCode", e."EndUserName", e."ForeignName",
        e."EndUserStatus", e."DepartmentID", d."DepartmentName"
    FROM "RoleMember" m JOIN "EndUser" e ON e."EndUserID" = m."EndUserID"
    LEFT JOIN "Department" d ON d."DepartmentID" = e."DepartmentID"
    WHERE m."RoleID" = p_RoleID
    ORDER BY e."EndUserCode";
$$;

-- ===== Administration module: file types =====

-- FileTypeAccess.Gets (ProcessFileTypesFind): every allowed file type, by extension (FileTypeManagement).
CREATE OR REPLACE FUNCTION "FileTypes_Select"()
RETURNS SETOF "FileType" LANGUAGE sql STABLE AS $$
    SELECT * FROM "FileType" ORDER BY "FileExtension";
$$;

-- FileTypeAccess.GetByName (ProcessFileTypeFind by extension): the file type of one extension, matched
-- case-insensitively (FileTypeEdit's repeat check).
CREATE OR REPLACE FUNCTION "FileType_Select_byName"(p_FileExtension text)
RETURNS SETOF "FileType" LANGUAGE sql STABLE AS $$
    SELECT * FROM "FileType" WHERE lower("FileExtension") = lower(p_FileExtension);
$$;

-- ===== Administration module: logs and upkeep =====

-- SystemLogAccess.Gets (ProcessSystemLogsFind, SystemLog): the operation log between two times, newest first;
-- an operator name (empty for all) matches the operator's name, foreign name or code case-insensitively.
-- Creator holds the operator's EndUserID.
CREATE OR REPLACE FUNCTION "SystemLogs_Select"(p_CreatorName text, p_dtStartTime timestamp, p_dtEndTime timestamp)
RETURNS TABLE ("ID" text, "ActionType" text, "ActionMessage" text, "Creator" text, "EndUserName" text,
    "ForeignName" text, "CreateTime" timestamp) LANGUAGE sql STABLE AS $$
    SELECT l."SystemLogID", l."ActionType", l."ActionMessage", l."Creator", coalesce(e."EndUserName", l."Creator"),
        coalesce(e."ForeignName", ''), l."CreateTime"
    FROM "SystemLog" l LEFT JOIN "EndUser" e ON e."EndUserID" = l."Creator"
    WHERE l."CreateTime" >= p_dtStartTime AND l."CreateTime" < p_dtEndTime
      AND (coalesce(p_CreatorName, '') = ''
           OR e."EndUserName" ILIKE '%' || p_CreatorName || '%'
           OR e."ForeignName" ILIKE '%' || p_CreatorName || '%'
           OR e."EndUserCode" ILIKE '%' || p_CreatorName || '%')
    ORDER BY l."CreateTime" DESC;
$$;

-- SystemLogAccess.Count (ProcessSystemLogsCount, CleanupLog): one row, the number of operation-log rows older
-- than the first time (30 days) and older than the second (180 days).
CREATE OR REPLACE FUNCTION "SystemLogs_Count"(p_dtDate30 timestamp, p_dtDate180 timestamp)
RETURNS TABLE ("Count30" bigint, "Count180" bigint) LANGUAGE sql STABLE AS $$
    SELECT count(*) FILTER (WHERE "CreateTime" < p_dtDate30), count(*) FILTER (WHERE "CreateTime" < p_dtDate180)
    FROM "SystemLog";
$$;

-- SystemLogAccess.Delete (ProcessSystemLogsRemove, CommonDelete Type=systemlog): removes the operation-log rows
-- older than the time given.
CREATE OR REPLACE FUNCTION "SystemLogs_Delete"(p_tDate timestamp)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SystemLog" WHERE "CreateTime" < p_tDate;
$$;

-- SystemErrorLogAccess.Gets (ProcessSystemErrorLogsFind, ErrorLog): the error log between two times, newest first.
CREATE OR REPLACE FUNCTION "SystemErrorLogs_Select"(p_dtStartTime timestamp, p_dtEndTime timestamp)
RETURNS TABLE ("ID" text, "ErrorNumber" integer, "ErrorSeverity" integer, "ErrorState" integer,
    "ErrorProcedure" text, "ErrorLine" integer, "ErrorMessage" text, "CreateTime" timestamp) LANGUAGE sql STABLE AS $$
    SELECT "SystemErrorLogID", "ErrorNumber", "ErrorSeverity", "ErrorState", coalesce("ErrorProcedure", "ErrorType"),
        "ErrorLine", "ErrorMessage", "CreateTime"
    FROM "SystemErrorLog"
    WHERE "CreateTime" >= p_dtStartTime AND "CreateTime" < p_dtEndTime
    ORDER BY "CreateTime" DESC;
$$;

-- SystemErrorLogAccess.Count (ProcessSystemErrorLogsCount, CleanupLog): one row, the number of error-log rows
-- older than 30 and older than 180 days.
CREATE OR REPLACE FUNCTION "SystemErrorLogs_Count"(p_dtDate30 timestamp, p_dtDate180 timestamp)
RETURNS TABLE ("Count30" bigint, "Count180" bigint) LANGUAGE sql STABLE AS $$
    SELECT count(*) FILTER (WHERE "CreateTime" < p_dtDate30), count(*) FILTER (WHERE "CreateTime" < p_dtDate180)
    FROM "SystemErrorLog";
$$;

-- SystemErrorLogAccess.Delete (ProcessSystemErrorLogsRemove, CommonDelete Type=errorlog): removes the error-log
-- rows older than the time given.
CREATE OR REPLACE FUNCTION "SystemErrorLogs_Delete"(p_tDate timestamp)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "SystemErrorLog" WHERE "CreateTime" < p_tDate;
$$;

-- TempMailRecAcess.Find (ProcessTempMailRecFind, CleanupSystem's analysis): lists anew the junk mails, sent
-- mails that the sender (RemoveMark) and every recipient (DeleteMark) have deleted completely (2).
CREATE OR REPLACE FUNCTION "TempMailRec_Find"()
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "TempMailRec";
    INSERT INTO "TempMailRec" ("MailID", "YearMonth", "CreateTime")
    SELECT m."MailID", m."YearMonth", now() FROM "Mail" m
    WHERE NOT coalesce(m."IsDraft", false) AND m."RemoveMark" = 2
      AND NOT EXISTS (SELECT 1 FROM "Recipient" r WHERE r."MailID" = m."MailID" AND coalesce(r."DeleteMark", 0) <> 2);
$$;

-- TempMailRecAcess.Count (ProcessTempMailRecCount): the number of junk mails listed, as "cid".
CREATE OR REPLACE FUNCTION "TempMailRec_Count"()
RETURNS TABLE ("cid" integer) LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM "TempMailRec";
$$;

-- TempMailRecAcess.Gets (ProcessTempMailRecsFind, CleanupSystem's clean-up): the junk mails listed.
CREATE OR REPLACE FUNCTION "TempMailRecs_Find"()
RETURNS TABLE ("MailID" text, "YearMonth" integer) LANGUAGE sql STABLE AS $$
    SELECT "MailID", "YearMonth" FROM "TempMailRec" ORDER BY "YearMonth", "MailID";
$$;

-- TempFileRecAcess.Find (ProcessTempFileRecFind, CleanupSystem's analysis of one month): of the attachment
-- folders named (comma-separated mail ids) under MailAttachment/<YearMonth>, lists anew those whose mail no
-- longer exists.
CREATE OR REPLACE FUNCTION "TempFileRec_Find"(p_MailIDs text, p_YearMonth integer)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "TempFileRec";
    INSERT INTO "TempFileRec" ("MailID", "YearMonth", "CreateTime")
    SELECT DISTINCT f.id, p_YearMonth, now()
    FROM unnest(string_to_array(coalesce(p_MailIDs, ''), ',')) AS f(id)
    WHERE f.id <> '' AND NOT EXISTS (SELECT 1 FROM "Mail" m WHERE m."MailID" = f.id);
$$;

-- TempFileRecAcess.Count (ProcessTempFileRecCount): the number of orphan attachment folders listed, as "cid".
CREATE OR REPLACE FUNCTION "TempFileRec_Count"()
RETURNS TABLE ("cid" integer) LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM "TempFileRec";
$$;

-- TempFileRecAcess.Gets (ProcessTempFileRecsFind, CleanupSystem's clean-up): the orphan attachment folders listed.
CREATE OR REPLACE FUNCTION "TempFileRecs_Find"()
RETURNS TABLE ("MailID" text, "YearMonth" integer) LANGUAGE sql STABLE AS $$
    SELECT "MailID", "YearMonth" FROM "TempFileRec" ORDER BY "YearMonth", "MailID";
$$;
