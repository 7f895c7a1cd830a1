-- Generic CRUD functions of the administrative area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- FixedAsset_Delete: delete one FixedAsset row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "FixedAsset_Delete"(p_FixedAssetID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "AncillaryEquipment" WHERE "FixedAssetID" = p_FixedAssetID;
    DELETE FROM "AssetTransfer" WHERE "FixedAssetID" = p_FixedAssetID;
    DELETE FROM "Overhaul" WHERE "FixedAssetID" = p_FixedAssetID;
    DELETE FROM "FixedAsset" WHERE "FixedAssetID" = p_FixedAssetID;
$$;

-- MeetingApplication_Delete: delete one MeetingApplication row by its key.
CREATE OR REPLACE FUNCTION "MeetingApplication_Delete"(p_MeetingApplicationID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "MeetingApplication" WHERE "MeetingApplicationID" = p_MeetingApplicationID;
$$;

-- MeetingRoom_Delete: delete one MeetingRoom row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "MeetingRoom_Delete"(p_MeetingRoomID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "MeetingApplication" WHERE "MeetingRoomID" = p_MeetingRoomID;
    DELETE FROM "MeetingRoom" WHERE "MeetingRoomID" = p_MeetingRoomID;
$$;

-- MeetingRoom_Update: upsert of one MeetingRoom row (the same call creates or modifies); the values arrive in the
-- order MeetingRoomAccess builds them; saving an existing one keeps its creator and creation time.
CREATE OR REPLACE FUNCTION "MeetingRoom_Update"(p_MeetingRoomID text,
    p_MeetingRoomName text,
    p_Capacity text,
    p_EquipmentCase text,
    p_Location text,
    p_MeetingRoomManager text,
    p_MeetingRoomStatus integer,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "MeetingRoom" ("MeetingRoomID", "MeetingRoomName", "Capacity", "EquipmentCase", "Location", "MeetingRoomManager", "MeetingRoomStatus", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_MeetingRoomID, p_MeetingRoomName, p_Capacity, p_EquipmentCase, p_Location, p_MeetingRoomManager, p_MeetingRoomStatus, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("MeetingRoomID") DO UPDATE SET
        "MeetingRoomName" = EXCLUDED."MeetingRoomName",
        "Capacity" = EXCLUDED."Capacity",
        "EquipmentCase" = EXCLUDED."EquipmentCase",
        "Location" = EXCLUDED."Location",
        "MeetingRoomManager" = EXCLUDED."MeetingRoomManager",
        "MeetingRoomStatus" = EXCLUDED."MeetingRoomStatus",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- Notice_Delete: delete one Notice row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Notice_Delete"(p_NoticeID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "NoticeReader" WHERE "NoticeID" = p_NoticeID;
    DELETE FROM "Notice" WHERE "NoticeID" = p_NoticeID;
$$;

-- Notice_Update: upsert of one Notice row (the same call creates or modifies); the values arrive in the
-- order NoticeAccess builds them; saving an existing one keeps its creator and creation time.
CREATE OR REPLACE FUNCTION "Notice_Update"(p_NoticeID text,
    p_NoticeTitle text,
    p_NoticeType text,
    p_NoticeContents text,
    p_IsImportant boolean,
    p_IsSticky boolean,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_AuditStatus boolean)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Notice" ("NoticeID", "NoticeTitle", "NoticeType", "NoticeContents", "IsImportant", "IsSticky", "Creator", "CreateTime", "Modifier", "ModifyTime", "AuditStatus")
    VALUES (p_NoticeID, p_NoticeTitle, p_NoticeType, p_NoticeContents, p_IsImportant, p_IsSticky, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime, p_AuditStatus)
    ON CONFLICT ("NoticeID") DO UPDATE SET
        "NoticeTitle" = EXCLUDED."NoticeTitle",
        "NoticeType" = EXCLUDED."NoticeType",
        "NoticeContents" = EXCLUDED."NoticeContents",
        "IsImportant" = EXCLUDED."IsImportant",
        "IsSticky" = EXCLUDED."IsSticky",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime",
        "AuditStatus" = EXCLUDED."AuditStatus";
$$;

-- OfficeSupplies_Delete: delete one OfficeSupplies row by its key.
CREATE OR REPLACE FUNCTION "OfficeSupplies_Delete"(p_OfficeSuppliesID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "OfficeSupplies" WHERE "OfficeSuppliesID" = p_OfficeSuppliesID;
$$;

-- VehicleMaintenance_Delete: delete one VehicleMaintenance row by its key.
CREATE OR REPLACE FUNCTION "VehicleMaintenance_Delete"(p_VehicleMaintenanceID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "VehicleMaintenance" WHERE "VehicleMaintenanceID" = p_VehicleMaintenanceID;
$$;

-- VehicleUsage_Delete: delete one VehicleUsage row by its key.
CREATE OR REPLACE FUNCTION "VehicleUsage_Delete"(p_VehicleUsageID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "VehicleUsage" WHERE "VehicleUsageID" = p_VehicleUsageID;
$$;

-- Vehicle_Delete: delete one Vehicle row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Vehicle_Delete"(p_VehicleID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "VehicleMaintenance" WHERE "VehicleID" = p_VehicleID;
    DELETE FROM "VehicleUsage" WHERE "VehicleID" = p_VehicleID;
    DELETE FROM "Vehicle" WHERE "VehicleID" = p_VehicleID;
$$;

-- Vehicle_Update: upsert of one Vehicle row (the same call creates or modifies); the values arrive in the
-- order VehicleAccess builds them; saving an existing one keeps its creator and creation time.
CREATE OR REPLACE FUNCTION "Vehicle_Update"(p_VehicleID text,
    p_VehicleCode text,
    p_PlateNumber text,
    p_VehicleType text,
    p_ResponsiblePerson text,
    p_PurchaseDate timestamp,
    p_PurchasePrice text,
    p_FactoryDate timestamp,
    p_InitialMileage text,
    p_VehicleChassisNo text,
    p_EngineNo text,
    p_VehicleModel text,
    p_VehicleColor text,
    p_EngineDisplacement text,
    p_FuelConsumption text,
    p_Payload text,
    p_SeatingCapacity text,
    p_VehicleStatus integer,
    p_MaintenanceMileage text,
    p_ScrappedStatus boolean,
    p_ScrappedDate timestamp,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Vehicle" ("VehicleID", "VehicleCode", "PlateNumber", "VehicleType", "ResponsiblePerson", "PurchaseDate", "PurchasePrice", "FactoryDate", "InitialMileage", "VehicleChassisNo", "EngineNo", "VehicleModel", "VehicleColor", "EngineDisplacement", "FuelConsumption", "Payload", "SeatingCapacity", "VehicleStatus", "MaintenanceMileage", "ScrappedStatus", "ScrappedDate", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_VehicleID, p_VehicleCode, p_PlateNumber, p_VehicleType, p_ResponsiblePerson, p_PurchaseDate, p_PurchasePrice, p_FactoryDate, p_InitialMileage, p_VehicleChassisNo, p_EngineNo, p_VehicleModel, p_VehicleColor, p_EngineDisplacement, p_FuelConsumption, p_Payload, p_SeatingCapacity, p_VehicleStatus, p_MaintenanceMileage, p_ScrappedStatus, p_ScrappedDate, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("VehicleID") DO UPDATE SET
        "VehicleCode" = EXCLUDED."VehicleCode",
        "PlateNumber" = EXCLUDED."PlateNumber",
        "VehicleType" = EXCLUDED."VehicleType",
        "ResponsiblePerson" = EXCLUDED."ResponsiblePerson",
        "PurchaseDate" = EXCLUDED."PurchaseDate",
        "PurchasePrice" = EXCLUDED."PurchasePrice",
        "FactoryDate" = EXCLUDED."FactoryDate",
        "InitialMileage" = EXCLUDED."InitialMileage",
        "VehicleChassisNo" = EXCLUDED."VehicleChassisNo",
        "EngineNo" = EXCLUDED."EngineNo",
        "VehicleModel" = EXCLUDED."VehicleModel",
        "VehicleColor" = EXCLUDED."VehicleColor",
        "EngineDisplacement" = EXCLUDED."EngineDisplacement",
        "FuelConsumption" = EXCLUDED."FuelConsumption",
        "Payload" = EXCLUDED."Payload",
        "SeatingCapacity" = EXCLUDED."SeatingCapacity",
        "VehicleStatus" = EXCLUDED."VehicleStatus",
        "MaintenanceMileage" = EXCLUDED."MaintenanceMileage",
        "ScrappedStatus" = EXCLUDED."ScrappedStatus",
        "ScrappedDate" = EXCLUDED."ScrappedDate",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- ============================================================================================
-- The administrative module's own reads and status writes.
-- ============================================================================================

-- NoticeAccess.Gets (ProcessNoticesFind, NoticeManagement): notices by audit status (2 = all,
-- 1 = published, 0 = not), type (empty = all) and a keyword matching the title or the creator's
-- name, with the type's names (DataValue1..5) and the creator's name; newest first.
CREATE OR REPLACE FUNCTION "Notices_Select"(p_AuditStatus integer, p_NoticeType text, p_NoticeTitle text)
RETURNS TABLE (
    "NoticeID" text, "NoticeTitle" text, "NoticeType" text, "NoticeContents" text,
    "IsImportant" boolean, "IsSticky" boolean, "AuditStatus" boolean,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text,
    "DataValue1" text, "DataValue2" text, "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT n."NoticeID", n."NoticeTitle", n."NoticeType", n."NoticeContents",
           n."IsImportant", n."IsSticky", n."AuditStatus",
           n."Creator", n."CreateTime", n."Modifier", n."ModifyTime",
           u."EndUserName",
           d."DataValue1", d."DataValue2", d."DataValue3", d."DataValue4", d."DataValue5"
    FROM "Notice" n
    LEFT JOIN "EndUser" u ON u."EndUserID" = n."Creator"
    LEFT JOIN "DataDictionary" d ON d."ID" = n."NoticeType"
    WHERE (p_AuditStatus NOT IN (0, 1) OR n."AuditStatus" = (p_AuditStatus = 1))
      AND (coalesce(p_NoticeType, '') = '' OR n."NoticeType" = p_NoticeType)
      AND (coalesce(p_NoticeTitle, '') = ''
           OR n."NoticeTitle" ILIKE '%' || p_NoticeTitle || '%'
           OR u."EndUserName" ILIKE '%' || p_NoticeTitle || '%')
    ORDER BY n."CreateTime" DESC;
$$;

-- NoticeAccess.Get (ProcessNoticeFind): one notice with its creator's and modifier's names. A
-- published notice read by a user counts as read by that user (NoticeReader).
CREATE OR REPLACE FUNCTION "Notice_Select"(p_NoticeID text, p_CurrentUserID text)
RETURNS TABLE (
    "NoticeID" text, "NoticeTitle" text, "NoticeType" text, "NoticeContents" text,
    "IsImportant" boolean, "IsSticky" boolean, "AuditStatus" boolean,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "ModifierName" text)
LANGUAGE plpgsql AS $$
BEGIN
    IF coalesce(p_CurrentUserID, '') <> '' THEN
        INSERT INTO "NoticeReader" ("NoticeID", "EndUserID")
        SELECT n."NoticeID", p_CurrentUserID FROM "Notice" n
        WHERE n."NoticeID" = p_NoticeID AND n."AuditStatus" = true
        ON CONFLICT DO NOTHING;
    END IF;
    RETURN QUERY
    SELECT n."NoticeID", n."NoticeTitle", n."NoticeType", n."NoticeContents",
           n."IsImportant", n."IsSticky", n."AuditStatus",
           n."Creator", n."CreateTime", n."Modifier", n."ModifyTime",
           coalesce(c."EndUserName", n."Creator"), coalesce(m."EndUserName", n."Modifier")
    FROM "Notice" n
    LEFT JOIN "EndUser" c ON c."EndUserID" = n."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = n."Modifier"
    WHERE n."NoticeID" = p_NoticeID;
END;
$$;

-- NoticeAccess.UpdateStatus (ProcessNoticeModifyStatus): publish (true) or withdraw (false).
CREATE OR REPLACE FUNCTION "Notice_UpdateStatus"(p_NoticeID text, p_AuditStatus boolean)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Notice" SET "AuditStatus" = p_AuditStatus WHERE "NoticeID" = p_NoticeID;
$$;

-- DataDictionaryAccess.Get (ProcessDataDictionaryFind, the pages' type lists): the entries of one
-- dictionary type in their order.
CREATE OR REPLACE FUNCTION "DataDictionary_Select"(p_DataType integer)
RETURNS SETOF "DataDictionary" LANGUAGE sql STABLE AS $$
    SELECT * FROM "DataDictionary" WHERE "DataType" = p_DataType ORDER BY "Sequence", "ID";
$$;

-- MeetingRoomAccess.Gets (ProcessMeetingRoomsFind): rooms of one status (0 = every room), by name.
CREATE OR REPLACE FUNCTION "MeetingRooms_Select"(p_MeetingRoomStatus integer)
RETURNS SETOF "MeetingRoom" LANGUAGE sql STABLE AS $$
    SELECT * FROM "MeetingRoom"
    WHERE coalesce(p_MeetingRoomStatus, 0) = 0 OR "MeetingRoomStatus" = p_MeetingRoomStatus
    ORDER BY "MeetingRoomName";
$$;

-- MeetingRoomAccess.Get (ProcessMeetingRoomFind): one room with its creator's and modifier's names.
CREATE OR REPLACE FUNCTION "MeetingRoom_Select"(p_MeetingRoomID text)
RETURNS TABLE (
    "MeetingRoomID" text, "MeetingRoomName" text, "Capacity" text, "EquipmentCase" text,
    "Location" text, "MeetingRoomManager" text, "MeetingRoomStatus" integer, "Remark" text,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT r."MeetingRoomID", r."MeetingRoomName", r."Capacity", r."EquipmentCase",
           r."Location", r."MeetingRoomManager", r."MeetingRoomStatus", r."Remark",
           r."Creator", r."CreateTime", r."Modifier", r."ModifyTime",
           coalesce(c."EndUserName", r."Creator"), coalesce(m."EndUserName", r."Modifier")
    FROM "MeetingRoom" r
    LEFT JOIN "EndUser" c ON c."EndUserID" = r."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = r."Modifier"
    WHERE r."MeetingRoomID" = p_MeetingRoomID;
$$;

-- MeetingApplicationAccess.Update (ProcessMeetingApplicationModify, MeetingApplicationFormEdit's
-- submit): upsert of an application. A new one starts pending (APPLICATIONSTATUS_PENDING = 1) with its
-- creator and creation time as its audit fields, which is how the form tells an unaudited one (the
-- page compares CreateTime with AuditTime); saving an existing one leaves its status and audit alone.
CREATE OR REPLACE FUNCTION "MeetingApplication_Update"(p_MeetingApplicationID text,
    p_MeetingRoomID text,
    p_MeetingName text,
    p_MeetingTheme text,
    p_InternalStaff text,
    p_InternalUser text,
    p_InternalGroup text,
    p_ExternalStaff text,
    p_StartTime timestamp,
    p_EndTime timestamp,
    p_MeetingDescription text,
    p_Creator text,
    p_CreateTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "MeetingApplication" ("MeetingApplicationID", "MeetingRoomID", "MeetingName", "MeetingTheme", "InternalStaff", "InternalUser", "InternalGroup", "ExternalStaff", "StartTime", "EndTime", "MeetingDescription", "Creator", "CreateTime", "MeetingApplicationStatus", "Audit", "AuditTime", "AuditOpinion")
    VALUES (p_MeetingApplicationID, p_MeetingRoomID, p_MeetingName, p_MeetingTheme, p_InternalStaff, p_InternalUser, p_InternalGroup, p_ExternalStaff, p_StartTime, p_EndTime, p_MeetingDescription, p_Creator, p_CreateTime, 1, p_Creator, p_CreateTime, '')
    ON CONFLICT ("MeetingApplicationID") DO UPDATE SET
        "MeetingRoomID" = EXCLUDED."MeetingRoomID",
        "MeetingName" = EXCLUDED."MeetingName",
        "MeetingTheme" = EXCLUDED."MeetingTheme",
        "InternalStaff" = EXCLUDED."InternalStaff",
        "InternalUser" = EXCLUDED."InternalUser",
        "InternalGroup" = EXCLUDED."InternalGroup",
        "ExternalStaff" = EXCLUDED."ExternalStaff",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime",
        "MeetingDescription" = EXCLUDED."MeetingDescription";
$$;

-- MeetingApplicationAccess.UpdateStatus (ProcessMeetingApplicationModifyStatus): approve (2), reject
-- (3) or undo the audit (1), with the auditor, the time and the opinion.
CREATE OR REPLACE FUNCTION "MeetingApplication_UpdateStatus"(p_MeetingApplicationID text,
    p_MeetingApplicationStatus integer,
    p_AuditOpinion text,
    p_Audit text,
    p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "MeetingApplication" SET
        "MeetingApplicationStatus" = p_MeetingApplicationStatus,
        "AuditOpinion" = p_AuditOpinion,
        "Audit" = p_Audit,
        "AuditTime" = p_AuditTime
    WHERE "MeetingApplicationID" = p_MeetingApplicationID;
$$;

-- MeetingApplicationAccess.Gets (ProcessMeetingApplicationsFind; MeetingManagement, the calendar of
-- ApplicationMeeting): applications of a room (empty = every room) and a status (0 = all) that take
-- place within the days from p_FromTime to p_ToTime, with the room's, creator's and auditor's names.
CREATE OR REPLACE FUNCTION "MeetingApplications_Select"(p_MeetingRoomID text, p_FromTime timestamp,
    p_ToTime timestamp, p_MeetingApplicationStatus integer)
RETURNS TABLE (
    "MeetingApplicationID" text, "MeetingRoomID" text, "MeetingName" text, "MeetingTheme" text,
    "InternalStaff" text, "InternalUser" text, "InternalGroup" text, "ExternalStaff" text,
    "StartTime" timestamp, "EndTime" timestamp, "MeetingDescription" text,
    "MeetingApplicationStatus" integer, "Creator" text, "CreateTime" timestamp,
    "AuditOpinion" text, "Audit" text, "AuditTime" timestamp,
    "MeetingRoomName" text, "CreatorName" text, "AuditName" text)
LANGUAGE sql STABLE AS $$
    SELECT a."MeetingApplicationID", a."MeetingRoomID", a."MeetingName", a."MeetingTheme",
           a."InternalStaff", a."InternalUser", a."InternalGroup", a."ExternalStaff",
           a."StartTime", a."EndTime", a."MeetingDescription",
           a."MeetingApplicationStatus", a."Creator", a."CreateTime",
           coalesce(a."AuditOpinion", ''), a."Audit", coalesce(a."AuditTime", a."CreateTime"),
           r."MeetingRoomName", coalesce(c."EndUserName", a."Creator"), coalesce(au."EndUserName", a."Audit")
    FROM "MeetingApplication" a
    LEFT JOIN "MeetingRoom" r ON r."MeetingRoomID" = a."MeetingRoomID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = a."Creator"
    LEFT JOIN "EndUser" au ON au."EndUserID" = a."Audit"
    WHERE (coalesce(p_MeetingRoomID, '') = '' OR a."MeetingRoomID" = p_MeetingRoomID)
      AND (coalesce(p_MeetingApplicationStatus, 0) = 0 OR a."MeetingApplicationStatus" = p_MeetingApplicationStatus)
      AND a."StartTime"::date <= p_ToTime::date
      AND a."EndTime" >= p_FromTime
    ORDER BY a."StartTime";
$$;

-- MeetingApplicationAccess.Get (ProcessMeetingApplicationFind): one application with the same names.
CREATE OR REPLACE FUNCTION "MeetingApplication_Select"(p_MeetingApplicationID text)
RETURNS TABLE (
    "MeetingApplicationID" text, "MeetingRoomID" text, "MeetingName" text, "MeetingTheme" text,
    "InternalStaff" text, "InternalUser" text, "InternalGroup" text, "ExternalStaff" text,
    "StartTime" timestamp, "EndTime" timestamp, "MeetingDescription" text,
    "MeetingApplicationStatus" integer, "Creator" text, "CreateTime" timestamp,
    "AuditOpinion" text, "Audit" text, "AuditTime" timestamp,
    "MeetingRoomName" text, "CreatorName" text, "AuditName" text)
LANGUAGE sql STABLE AS $$
    SELECT a."MeetingApplicationID", a."MeetingRoomID", a."MeetingName", a."MeetingTheme",
           a."InternalStaff", a."InternalUser", a."InternalGroup", a."ExternalStaff",
           a."StartTime", a."EndTime", a."MeetingDescription",
           a."MeetingApplicationStatus", a."Creator", a."CreateTime",
           coalesce(a."AuditOpinion", ''), a."Audit", coalesce(a."AuditTime", a."CreateTime"),
           r."MeetingRoomName", coalesce(c."EndUserName", a."Creator"), coalesce(au."EndUserName", a."Audit")
    FROM "MeetingApplication" a
    LEFT JOIN "MeetingRoom" r ON r."MeetingRoomID" = a."MeetingRoomID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = a."Creator"
    LEFT JOIN "EndUser" au ON au."EndUserID" = a."Audit"
    WHERE a."MeetingApplicationID" = p_MeetingApplicationID;
$$;

-- VehicleAccess.Gets (ProcessVehiclesFind, VehicleManagement): vehicles of a status (0 = all) whose
-- code, plate number or responsible person matches the keyword, with the names of their type, model
-- and colour in the five languages (vt/vm/vcDataValue1..5).
CREATE OR REPLACE FUNCTION "Vehicles_Select"(p_VehicleCode text, p_VehicleStatus integer)
RETURNS TABLE (
    "VehicleID" text, "VehicleCode" text, "PlateNumber" text, "VehicleType" text,
    "ResponsiblePerson" text, "VehicleModel" text, "VehicleColor" text, "SeatingCapacity" text,
    "VehicleStatus" integer, "Remark" text,
    "vtDataValue1" text, "vtDataValue2" text, "vtDataValue3" text, "vtDataValue4" text, "vtDataValue5" text,
    "vmDataValue1" text, "vmDataValue2" text, "vmDataValue3" text, "vmDataValue4" text, "vmDataValue5" text,
    "vcDataValue1" text, "vcDataValue2" text, "vcDataValue3" text, "vcDataValue4" text, "vcDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT v."VehicleID", v."VehicleCode", v."PlateNumber", v."VehicleType",
           v."ResponsiblePerson", v."VehicleModel", v."VehicleColor", v."SeatingCapacity",
           v."VehicleStatus", v."Remark",
           t."DataValue1", t."DataValue2", t."DataValue3", t."DataValue4", t."DataValue5",
           m."DataValue1", m."DataValue2", m."DataValue3", m."DataValue4", m."DataValue5",
           c."DataValue1", c."DataValue2", c."DataValue3", c."DataValue4", c."DataValue5"
    FROM "Vehicle" v
    LEFT JOIN "DataDictionary" t ON t."ID" = v."VehicleType"
    LEFT JOIN "DataDictionary" m ON m."ID" = v."VehicleModel"
    LEFT JOIN "DataDictionary" c ON c."ID" = v."VehicleColor"
    WHERE (coalesce(p_VehicleStatus, 0) = 0 OR v."VehicleStatus" = p_VehicleStatus)
      AND (coalesce(p_VehicleCode, '') = ''
           OR v."VehicleCode" ILIKE '%' || p_VehicleCode || '%'
           OR v."PlateNumber" ILIKE '%' || p_VehicleCode || '%'
           OR v."ResponsiblePerson" ILIKE '%' || p_VehicleCode || '%')
    ORDER BY v."VehicleCode";
$$;

-- VehicleAccess.Get (ProcessVehicleFind, VehicleEdit): one vehicle with its creator's and modifier's
-- names; a date never set reads as the creation time (the reader parses every date).
CREATE OR REPLACE FUNCTION "Vehicle_Select"(p_VehicleID text)
RETURNS TABLE (
    "VehicleID" text, "VehicleCode" text, "PlateNumber" text, "VehicleType" text,
    "ResponsiblePerson" text, "PurchaseDate" timestamp, "PurchasePrice" text, "FactoryDate" timestamp,
    "InitialMileage" text, "VehicleChassisNo" text, "EngineNo" text, "VehicleModel" text,
    "VehicleColor" text, "EngineDisplacement" text, "FuelConsumption" text, "Payload" text,
    "SeatingCapacity" text, "VehicleStatus" integer, "MaintenanceMileage" text,
    "ScrappedStatus" boolean, "ScrappedDate" timestamp, "Remark" text,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT v."VehicleID", v."VehicleCode", v."PlateNumber", v."VehicleType",
           v."ResponsiblePerson", coalesce(v."PurchaseDate", v."CreateTime"), v."PurchasePrice",
           coalesce(v."FactoryDate", v."CreateTime"),
           v."InitialMileage", v."VehicleChassisNo", v."EngineNo", v."VehicleModel",
           v."VehicleColor", v."EngineDisplacement", v."FuelConsumption", v."Payload",
           v."SeatingCapacity", coalesce(v."VehicleStatus", 0), v."MaintenanceMileage",
           coalesce(v."ScrappedStatus", false), coalesce(v."ScrappedDate", v."CreateTime"), v."Remark",
           v."Creator", v."CreateTime", v."Modifier", v."ModifyTime",
           coalesce(c."EndUserName", v."Creator"), coalesce(m."EndUserName", v."Modifier")
    FROM "Vehicle" v
    LEFT JOIN "EndUser" c ON c."EndUserID" = v."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = v."Modifier"
    WHERE v."VehicleID" = p_VehicleID;
$$;

-- VehicleUsageAccess.GetsbyVID (ProcessVehicleUsagesFindbyVID): the usage records of one vehicle (its
-- id arrives under the parameter name VehicleCode).
CREATE OR REPLACE FUNCTION "VehicleUsages_Select_byVID"(p_VehicleCode text)
RETURNS SETOF "VehicleUsage" LANGUAGE sql STABLE AS $$
    SELECT * FROM "VehicleUsage" WHERE "VehicleID" = p_VehicleCode ORDER BY "StartTime" DESC;
$$;

-- VehicleMaintenanceAccess.GetsByVID (ProcessVehicleMaintenancesFindbyVID): the maintenance records
-- of one vehicle.
CREATE OR REPLACE FUNCTION "VehicleMaintenances_Select_byVID"(p_VehicleID text)
RETURNS SETOF "VehicleMaintenance" LANGUAGE sql STABLE AS $$
    SELECT * FROM "VehicleMaintenance" WHERE "VehicleID" = p_VehicleID ORDER BY "StartTime" DESC;
$$;

-- ============================================================================================
-- Fixed assets: the list, one asset, its audit, and its ancillary equipment, overhauls and
-- transfers. A date never set reads as 1900-01-01, the value the pages take for "no date".
-- ============================================================================================

-- FixedAssetAccess.Gets (ProcessFixedAssetsFind, FixedAssetManagement): assets whose code or name
-- matches the keyword, of a classification and type (empty = all), whose start-of-use date lies
-- before p_EndTime and, when a start date is given (p_Timestamp = 4), on or after p_StartTime; with
-- the names of their classification (fc, data dictionary) and type (ft, sub-dictionary) in the five
-- languages and their department's name; newest first.
CREATE OR REPLACE FUNCTION "FixedAssets_Select"(p_FixedAssetCode text, p_FixedAssetClassification text,
    p_FixedAssetType text, p_StartTime timestamp, p_EndTime timestamp, p_Timestamp integer)
RETURNS TABLE (
    "FixedAssetID" text, "FixedAssetCode" text, "FixedAssetName" text,
    "FixedAssetClassification" text, "FixedAssetType" text, "SpecificationModel" text,
    "DepartmentID" text, "DepartmentName" text, "StorageLocation" text, "UseSituation" integer,
    "StartUsingDate" timestamp, "Currency" text, "OriginalValue" numeric, "AuditStatus" boolean,
    "Creator" text, "CreateTime" timestamp,
    "fcDataValue1" text, "fcDataValue2" text, "fcDataValue3" text, "fcDataValue4" text, "fcDataValue5" text,
    "ftDataValue1" text, "ftDataValue2" text, "ftDataValue3" text, "ftDataValue4" text, "ftDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT a."FixedAssetID", a."FixedAssetCode", a."FixedAssetName",
           a."FixedAssetClassification", a."FixedAssetType", a."SpecificationModel",
           a."DepartmentID", d."DepartmentName", a."StorageLocation", coalesce(a."UseSituation", 0),
           coalesce(a."StartUsingDate", '1900-01-01'), a."Currency", coalesce(a."OriginalValue", 0),
           coalesce(a."AuditStatus", false), a."Creator", a."CreateTime",
           fc."DataValue1", fc."DataValue2", fc."DataValue3", fc."DataValue4", fc."DataValue5",
           ft."DataValue1", ft."DataValue2", ft."DataValue3", ft."DataValue4", ft."DataValue5"
    FROM "FixedAsset" a
    LEFT JOIN "Department" d ON d."DepartmentID" = a."DepartmentID"
    LEFT JOIN "DataDictionary" fc ON fc."ID" = a."FixedAssetClassification"
    LEFT JOIN "SubDictionary" ft ON ft."ID" = a."FixedAssetType"
    WHERE (coalesce(p_FixedAssetCode, '') = ''
           OR a."FixedAssetCode" ILIKE '%' || p_FixedAssetCode || '%'
           OR a."FixedAssetName" ILIKE '%' || p_FixedAssetCode || '%')
      AND (coalesce(p_FixedAssetClassification, '') = '' OR a."FixedAssetClassification" = p_FixedAssetClassification)
      AND (coalesce(p_FixedAssetType, '') = '' OR a."FixedAssetType" = p_FixedAssetType)
      AND (a."StartUsingDate" IS NULL OR a."StartUsingDate" < p_EndTime)
      AND (p_Timestamp <> 4 OR a."StartUsingDate" >= p_StartTime)
    ORDER BY a."CreateTime" DESC;
$$;

-- FixedAssetAccess.Get (ProcessFixedAssetFind, FixedAssetEdit and the pages of its records): one
-- asset with its creator's and auditor's names; an asset never audited reads its creation as its
-- audit time.
CREATE OR REPLACE FUNCTION "FixedAsset_Select"(p_FixedAssetID text)
RETURNS TABLE (
    "FixedAssetID" text, "FixedAssetCode" text, "FixedAssetName" text,
    "FixedAssetClassification" text, "FixedAssetType" text, "SpecificationModel" text,
    "DepartmentID" text, "IncreasingMode" text, "StorageLocation" text, "UseSituation" integer,
    "StartUsingDate" timestamp, "Currency" text, "OriginalValue" numeric,
    "CustomValue1" text, "CustomValue2" text, "CustomValue3" text,
    "CustomValue4" text, "CustomValue5" text, "CustomValue6" text,
    "AuditStatus" boolean, "Creator" text, "CreateTime" timestamp, "Audit" text, "AuditTime" timestamp,
    "CreatorName" text, "AuditName" text)
LANGUAGE sql STABLE AS $$
    SELECT a."FixedAssetID", a."FixedAssetCode", a."FixedAssetName",
           a."FixedAssetClassification", a."FixedAssetType", a."SpecificationModel",
           a."DepartmentID", a."IncreasingMode", a."StorageLocation", coalesce(a."UseSituation", 0),
           coalesce(a."StartUsingDate", '1900-01-01'), a."Currency", coalesce(a."OriginalValue", 0),
           a."CustomValue1", a."CustomValue2", a."CustomValue3",
           a."CustomValue4", a."CustomValue5", a."CustomValue6",
           coalesce(a."AuditStatus", false), a."Creator", a."CreateTime", a."Audit",
           coalesce(a."AuditTime", a."CreateTime"),
           coalesce(c."EndUserName", a."Creator"), coalesce(au."EndUserName", a."Audit")
    FROM "FixedAsset" a
    LEFT JOIN "EndUser" c ON c."EndUserID" = a."Creator"
    LEFT JOIN "EndUser" au ON au."EndUserID" = a."Audit"
    WHERE a."FixedAssetID" = p_FixedAssetID;
$$;

-- FixedAsset_Update: upsert of an asset. Saving an existing one keeps its creator, creation time
-- and audit status; saving an audited one changes nothing (audit locks the asset until it is undone).
CREATE OR REPLACE FUNCTION "FixedAsset_Update"(p_FixedAssetID text,
    p_FixedAssetCode text,
    p_FixedAssetName text,
    p_FixedAssetClassification text,
    p_FixedAssetType text,
    p_SpecificationModel text,
    p_DepartmentID text,
    p_IncreasingMode text,
    p_StorageLocation text,
    p_UseSituation integer,
    p_StartUsingDate timestamp,
    p_Currency text,
    p_OriginalValue numeric,
    p_CustomValue1 text,
    p_CustomValue2 text,
    p_CustomValue3 text,
    p_CustomValue4 text,
    p_CustomValue5 text,
    p_CustomValue6 text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Audit text,
    p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "FixedAsset" ("FixedAssetID", "FixedAssetCode", "FixedAssetName", "FixedAssetClassification", "FixedAssetType", "SpecificationModel", "DepartmentID", "IncreasingMode", "StorageLocation", "UseSituation", "StartUsingDate", "Currency", "OriginalValue", "CustomValue1", "CustomValue2", "CustomValue3", "CustomValue4", "CustomValue5", "CustomValue6", "Creator", "CreateTime", "Audit", "AuditTime", "AuditStatus")
    VALUES (p_FixedAssetID, p_FixedAssetCode, p_FixedAssetName, p_FixedAssetClassification, p_FixedAssetType, p_SpecificationModel, p_DepartmentID, p_IncreasingMode, p_StorageLocation, p_UseSituation, p_StartUsingDate, p_Currency, p_OriginalValue, p_CustomValue1, p_CustomValue2, p_CustomValue3, p_CustomValue4, p_CustomValue5, p_CustomValue6, p_Creator, p_CreateTime, p_Audit, p_AuditTime, false)
    ON CONFLICT ("FixedAssetID") DO UPDATE SET
        "FixedAssetCode" = EXCLUDED."FixedAssetCode",
        "FixedAssetName" = EXCLUDED."FixedAssetName",
        "FixedAssetClassification" = EXCLUDED."FixedAssetClassification",
        "FixedAssetType" = EXCLUDED."FixedAssetType",
        "SpecificationModel" = EXCLUDED."SpecificationModel",
        "DepartmentID" = EXCLUDED."DepartmentID",
        "IncreasingMode" = EXCLUDED."IncreasingMode",
        "StorageLocation" = EXCLUDED."StorageLocation",
        "UseSituation" = EXCLUDED."UseSituation",
        "StartUsingDate" = EXCLUDED."StartUsingDate",
        "Currency" = EXCLUDED."Currency",
        "OriginalValue" = EXCLUDED."OriginalValue",
        "CustomValue1" = EXCLUDED."CustomValue1",
        "CustomValue2" = EXCLUDED."CustomValue2",
        "CustomValue3" = EXCLUDED."CustomValue3",
        "CustomValue4" = EXCLUDED."CustomValue4",
        "CustomValue5" = EXCLUDED."CustomValue5",
        "CustomValue6" = EXCLUDED."CustomValue6"
    WHERE coalesce("FixedAsset"."AuditStatus", false) = false;
$$;

-- FixedAssetAccess.UpdateStatus (ProcessFixedAssetModifyStatus): audit (true) or undo the audit
-- (false), with the auditor and the time.
CREATE OR REPLACE FUNCTION "FixedAsset_UpdateStatus"(p_FixedAssetID text, p_AuditStatus boolean,
    p_Audit text, p_AuditTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "FixedAsset" SET "AuditStatus" = p_AuditStatus, "Audit" = p_Audit, "AuditTime" = p_AuditTime
    WHERE "FixedAssetID" = p_FixedAssetID;
$$;

-- AncillaryEquipmentAccess.Gets (ProcessAncillaryEquipmentsFind, FixedAssetEdit's grid): the
-- equipment of one asset with its unit's names (DataValue1..5), oldest first.
CREATE OR REPLACE FUNCTION "AncillaryEquipments_Select"(p_FixedAssetID text)
RETURNS TABLE (
    "AncillaryEquipmentID" text, "FixedAssetID" text, "EquipmentCode" text, "EquipmentName" text,
    "SpecificationModel" text, "Quantity" numeric, "OriginalValue" numeric, "Unit" text,
    "StartUsingDate" timestamp, "Remark" text, "CreateTime" timestamp,
    "DataValue1" text, "DataValue2" text, "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT e."AncillaryEquipmentID", e."FixedAssetID", e."EquipmentCode", e."EquipmentName",
           e."SpecificationModel", coalesce(e."Quantity", 0), coalesce(e."OriginalValue", 0), e."Unit",
           coalesce(e."StartUsingDate", '1900-01-01'), e."Remark", e."CreateTime",
           u."DataValue1", u."DataValue2", u."DataValue3", u."DataValue4", u."DataValue5"
    FROM "AncillaryEquipment" e
    LEFT JOIN "DataDictionary" u ON u."ID" = e."Unit"
    WHERE e."FixedAssetID" = p_FixedAssetID
    ORDER BY e."CreateTime";
$$;

-- AncillaryEquipmentAccess.Get (ProcessAncillaryEquipmentFind): one piece of equipment with its
-- creator's and modifier's names.
CREATE OR REPLACE FUNCTION "AncillaryEquipment_Select"(p_AncillaryEquipmentID text)
RETURNS TABLE (
    "AncillaryEquipmentID" text, "FixedAssetID" text, "EquipmentCode" text, "EquipmentName" text,
    "SpecificationModel" text, "Quantity" numeric, "OriginalValue" numeric, "Unit" text,
    "StartUsingDate" timestamp, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp, "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT e."AncillaryEquipmentID", e."FixedAssetID", e."EquipmentCode", e."EquipmentName",
           e."SpecificationModel", coalesce(e."Quantity", 0), coalesce(e."OriginalValue", 0), e."Unit",
           coalesce(e."StartUsingDate", '1900-01-01'), e."Remark", e."Creator", e."CreateTime",
           e."Modifier", coalesce(e."ModifyTime", e."CreateTime"),
           coalesce(c."EndUserName", e."Creator"), coalesce(m."EndUserName", e."Modifier")
    FROM "AncillaryEquipment" e
    LEFT JOIN "EndUser" c ON c."EndUserID" = e."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = e."Modifier"
    WHERE e."AncillaryEquipmentID" = p_AncillaryEquipmentID;
$$;

-- AncillaryEquipment_Update: upsert of a piece of equipment; saving an existing one keeps its
-- creator and creation time. Nothing is written for an audited asset.
CREATE OR REPLACE FUNCTION "AncillaryEquipment_Update"(p_AncillaryEquipmentID text,
    p_FixedAssetID text,
    p_EquipmentCode text,
    p_EquipmentName text,
    p_SpecificationModel text,
    p_Quantity numeric,
    p_OriginalValue numeric,
    p_Unit text,
    p_StartUsingDate timestamp,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "AncillaryEquipment" ("AncillaryEquipmentID", "FixedAssetID", "EquipmentCode", "EquipmentName", "SpecificationModel", "Quantity", "OriginalValue", "Unit", "StartUsingDate", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    SELECT p_AncillaryEquipmentID, p_FixedAssetID, p_EquipmentCode, p_EquipmentName, p_SpecificationModel, p_Quantity, p_OriginalValue, p_Unit, p_StartUsingDate, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime
    WHERE NOT EXISTS (SELECT 1 FROM "FixedAsset" a WHERE a."FixedAssetID" = p_FixedAssetID AND a."AuditStatus")
    ON CONFLICT ("AncillaryEquipmentID") DO UPDATE SET
        "EquipmentCode" = EXCLUDED."EquipmentCode",
        "EquipmentName" = EXCLUDED."EquipmentName",
        "SpecificationModel" = EXCLUDED."SpecificationModel",
        "Quantity" = EXCLUDED."Quantity",
        "OriginalValue" = EXCLUDED."OriginalValue",
        "Unit" = EXCLUDED."Unit",
        "StartUsingDate" = EXCLUDED."StartUsingDate",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- AncillaryEquipmentAccess.Delete (ProcessAncillaryEquipmentRemove, CommonDelete): one piece of
-- equipment of the given asset.
CREATE OR REPLACE FUNCTION "AncillaryEquipment_Delete"(p_AncillaryEquipmentID text, p_FixedAssetID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "AncillaryEquipment"
    WHERE "AncillaryEquipmentID" = p_AncillaryEquipmentID
      AND (coalesce(p_FixedAssetID, '') = '' OR "FixedAssetID" = p_FixedAssetID);
$$;

-- OverhaulAccess.Gets (ProcessOverhaulsFind, FixedAssetEdit's grid): the overhauls of one asset,
-- newest first.
CREATE OR REPLACE FUNCTION "Overhauls_Select"(p_FixedAssetID text)
RETURNS TABLE (
    "OverhaulID" text, "FixedAssetID" text, "DocumentNo" text, "StartDate" timestamp,
    "EndDate" timestamp, "Reason" text, "Remark" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT o."OverhaulID", o."FixedAssetID", o."DocumentNo", coalesce(o."StartDate", '1900-01-01'),
           coalesce(o."EndDate", '1900-01-01'), o."Reason", o."Remark", o."CreateTime"
    FROM "Overhaul" o
    WHERE o."FixedAssetID" = p_FixedAssetID
    ORDER BY o."StartDate" DESC, o."CreateTime" DESC;
$$;

-- OverhaulAccess.Get (ProcessOverhaulFind, OverhaulEdit): one overhaul with its creator's and
-- modifier's names.
CREATE OR REPLACE FUNCTION "Overhaul_Select"(p_OverhaulID text)
RETURNS TABLE (
    "OverhaulID" text, "FixedAssetID" text, "DocumentNo" text, "StartDate" timestamp,
    "EndDate" timestamp, "Reason" text, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp, "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT o."OverhaulID", o."FixedAssetID", o."DocumentNo", coalesce(o."StartDate", '1900-01-01'),
           coalesce(o."EndDate", '1900-01-01'), o."Reason", o."Remark", o."Creator", o."CreateTime",
           o."Modifier", coalesce(o."ModifyTime", o."CreateTime"),
           coalesce(c."EndUserName", o."Creator"), coalesce(m."EndUserName", o."Modifier")
    FROM "Overhaul" o
    LEFT JOIN "EndUser" c ON c."EndUserID" = o."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = o."Modifier"
    WHERE o."OverhaulID" = p_OverhaulID;
$$;

-- Overhaul_Update: upsert of an overhaul; saving an existing one keeps its creator and creation
-- time. Nothing is written for an audited asset.
CREATE OR REPLACE FUNCTION "Overhaul_Update"(p_OverhaulID text,
    p_FixedAssetID text,
    p_DocumentNo text,
    p_StartDate timestamp,
    p_EndDate timestamp,
    p_Reason text,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Overhaul" ("OverhaulID", "FixedAssetID", "DocumentNo", "StartDate", "EndDate", "Reason", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    SELECT p_OverhaulID, p_FixedAssetID, p_DocumentNo, p_StartDate, p_EndDate, p_Reason, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime
    WHERE NOT EXISTS (SELECT 1 FROM "FixedAsset" a WHERE a."FixedAssetID" = p_FixedAssetID AND a."AuditStatus")
    ON CONFLICT ("OverhaulID") DO UPDATE SET
        "DocumentNo" = EXCLUDED."DocumentNo",
        "StartDate" = EXCLUDED."StartDate",
        "EndDate" = EXCLUDED."EndDate",
        "Reason" = EXCLUDED."Reason",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- OverhaulAccess.Delete (ProcessOverhaulRemove, CommonDelete): one overhaul of the given asset.
CREATE OR REPLACE FUNCTION "Overhaul_Delete"(p_OverhaulID text, p_FixedAssetID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Overhaul"
    WHERE "OverhaulID" = p_OverhaulID
      AND (coalesce(p_FixedAssetID, '') = '' OR "FixedAssetID" = p_FixedAssetID);
$$;

-- AssetTransferAccess.Gets (ProcessAssetTransfersFind, FixedAssetEdit's grid): the transfers of
-- one asset, newest first.
CREATE OR REPLACE FUNCTION "AssetTransfers_Select"(p_FixedAssetID text)
RETURNS TABLE (
    "AssetTransferID" text, "FixedAssetID" text, "DepartmentName1" text, "DepartmentName2" text,
    "StorageLocation1" text, "StorageLocation2" text, "TransferDate" timestamp, "Remark" text,
    "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT t."AssetTransferID", t."FixedAssetID", coalesce(t."DepartmentName1", ''), coalesce(t."DepartmentName2", ''),
           coalesce(t."StorageLocation1", ''), coalesce(t."StorageLocation2", ''),
           coalesce(t."TransferDate", t."CreateTime"), t."Remark", t."CreateTime"
    FROM "AssetTransfer" t
    WHERE t."FixedAssetID" = p_FixedAssetID
    ORDER BY t."TransferDate" DESC, t."CreateTime" DESC;
$$;

-- AssetTransferAccess.Get (ProcessAssetTransferFind, AssetTransferEdit): one transfer with its
-- creator's and modifier's names.
CREATE OR REPLACE FUNCTION "AssetTransfer_Select"(p_AssetTransferID text)
RETURNS TABLE (
    "AssetTransferID" text, "FixedAssetID" text, "DepartmentName1" text, "DepartmentName2" text,
    "StorageLocation1" text, "StorageLocation2" text, "TransferDate" timestamp, "Remark" text,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT t."AssetTransferID", t."FixedAssetID", t."DepartmentName1", t."DepartmentName2",
           t."StorageLocation1", t."StorageLocation2", coalesce(t."TransferDate", t."CreateTime"), t."Remark",
           t."Creator", t."CreateTime", t."Modifier", coalesce(t."ModifyTime", t."CreateTime"),
           coalesce(c."EndUserName", t."Creator"), coalesce(m."EndUserName", t."Modifier")
    FROM "AssetTransfer" t
    LEFT JOIN "EndUser" c ON c."EndUserID" = t."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = t."Modifier"
    WHERE t."AssetTransferID" = p_AssetTransferID;
$$;

-- AssetTransferAccess.Update (ProcessAssetTransferModify, AssetTransferEdit): a new transfer is
-- recorded and moves the asset to the new storage location and, when p_DepartmentID names a
-- department, to that department; saving an existing transfer changes its date and remark only.
CREATE OR REPLACE FUNCTION "AssetTransfer_Update"(p_AssetTransferID text,
    p_FixedAssetID text,
    p_DepartmentName1 text,
    p_DepartmentName2 text,
    p_StorageLocation1 text,
    p_StorageLocation2 text,
    p_TransferDate timestamp,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_DepartmentID text)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM "AssetTransfer" WHERE "AssetTransferID" = p_AssetTransferID) THEN
        UPDATE "AssetTransfer" SET "TransferDate" = p_TransferDate, "Remark" = p_Remark,
            "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime
        WHERE "AssetTransferID" = p_AssetTransferID;
        RETURN;
    END IF;
    INSERT INTO "AssetTransfer" ("AssetTransferID", "FixedAssetID", "DepartmentName1", "DepartmentName2", "StorageLocation1", "StorageLocation2", "TransferDate", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_AssetTransferID, p_FixedAssetID, p_DepartmentName1, p_DepartmentName2, p_StorageLocation1, p_StorageLocation2, p_TransferDate, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime);
    UPDATE "FixedAsset" SET "StorageLocation" = p_StorageLocation2 WHERE "FixedAssetID" = p_FixedAssetID;
    UPDATE "FixedAsset" SET "DepartmentID" = p_DepartmentID
    WHERE "FixedAssetID" = p_FixedAssetID
      AND EXISTS (SELECT 1 FROM "Department" WHERE "DepartmentID" = p_DepartmentID);
END;
$$;

-- ============================================================================================
-- Office supplies: the catalogue, stock-in records and registrations. An item's Inventory is
-- moved by its records: a stock-in adds its quantity, receiving (1) and borrowing (2) take
-- theirs out, returning (3) puts it back; changing a record first undoes its old effect.
-- ============================================================================================

-- OfficeSuppliesAccess.Gets (ProcessOfficeSuppliesFind; the catalogue and the item lists of the
-- stock-in and registration pages): items whose code or name matches the keyword, of a category
-- and subclass (empty = all) and a use situation (0 = all), with the names of their category
-- (osc, data dictionary) and subclass (sc, sub-dictionary) in the five languages.
CREATE OR REPLACE FUNCTION "OfficeSupplies_Select"(p_OfficeSuppliesCode text, p_OfficeSuppliesCategory text,
    p_Subclass text, p_UseSituation integer)
RETURNS TABLE (
    "OfficeSuppliesID" text, "OfficeSuppliesCode" text, "OfficeSuppliesName" text,
    "OfficeSuppliesCategory" text, "Subclass" text, "SpecificationModel" text, "Unit" text,
    "UseSituation" integer, "Inventory" numeric, "CreateTime" timestamp,
    "oscDataValue1" text, "oscDataValue2" text, "oscDataValue3" text, "oscDataValue4" text, "oscDataValue5" text,
    "scDataValue1" text, "scDataValue2" text, "scDataValue3" text, "scDataValue4" text, "scDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT o."OfficeSuppliesID", o."OfficeSuppliesCode", o."OfficeSuppliesName",
           o."OfficeSuppliesCategory", o."Subclass", o."SpecificationModel", o."Unit",
           coalesce(o."UseSituation", 0), coalesce(o."Inventory", 0), o."CreateTime",
           c."DataValue1", c."DataValue2", c."DataValue3", c."DataValue4", c."DataValue5",
           sc."DataValue1", sc."DataValue2", sc."DataValue3", sc."DataValue4", sc."DataValue5"
    FROM "OfficeSupplies" o
    LEFT JOIN "DataDictionary" c ON c."ID" = o."OfficeSuppliesCategory"
    LEFT JOIN "SubDictionary" sc ON sc."ID" = o."Subclass"
    WHERE (coalesce(p_OfficeSuppliesCode, '') = ''
           OR o."OfficeSuppliesCode" ILIKE '%' || p_OfficeSuppliesCode || '%'
           OR o."OfficeSuppliesName" ILIKE '%' || p_OfficeSuppliesCode || '%')
      AND (coalesce(p_OfficeSuppliesCategory, '') = '' OR o."OfficeSuppliesCategory" = p_OfficeSuppliesCategory)
      AND (coalesce(p_Subclass, '') = '' OR o."Subclass" = p_Subclass)
      AND (coalesce(p_UseSituation, 0) = 0 OR o."UseSituation" = p_UseSituation)
    ORDER BY o."OfficeSuppliesCode", o."OfficeSuppliesName";
$$;

-- OfficeSuppliesAccess.Get (ProcessOfficeSupplyFind): one item with its creator's and modifier's
-- names and its unit's names (uDataValue1..5).
CREATE OR REPLACE FUNCTION "OfficeSupply_Select"(p_OfficeSuppliesID text)
RETURNS TABLE (
    "OfficeSuppliesID" text, "OfficeSuppliesCode" text, "OfficeSuppliesName" text,
    "OfficeSuppliesCategory" text, "Subclass" text, "SpecificationModel" text, "Unit" text,
    "UseSituation" integer, "Inventory" numeric,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "ModifierName" text,
    "uDataValue1" text, "uDataValue2" text, "uDataValue3" text, "uDataValue4" text, "uDataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT o."OfficeSuppliesID", o."OfficeSuppliesCode", o."OfficeSuppliesName",
           o."OfficeSuppliesCategory", o."Subclass", o."SpecificationModel", o."Unit",
           coalesce(o."UseSituation", 0), coalesce(o."Inventory", 0),
           o."Creator", o."CreateTime", o."Modifier", coalesce(o."ModifyTime", o."CreateTime"),
           coalesce(c."EndUserName", o."Creator"), coalesce(m."EndUserName", o."Modifier"),
           u."DataValue1", u."DataValue2", u."DataValue3", u."DataValue4", u."DataValue5"
    FROM "OfficeSupplies" o
    LEFT JOIN "EndUser" c ON c."EndUserID" = o."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = o."Modifier"
    LEFT JOIN "DataDictionary" u ON u."ID" = o."Unit"
    WHERE o."OfficeSuppliesID" = p_OfficeSuppliesID;
$$;

-- OfficeSupplies_Update: upsert of an item; its inventory is left to its records, and saving an
-- existing one keeps its creator and creation time.
CREATE OR REPLACE FUNCTION "OfficeSupplies_Update"(p_OfficeSuppliesID text,
    p_OfficeSuppliesCode text,
    p_OfficeSuppliesName text,
    p_OfficeSuppliesCategory text,
    p_Subclass text,
    p_SpecificationModel text,
    p_Unit text,
    p_UseSituation integer,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "OfficeSupplies" ("OfficeSuppliesID", "OfficeSuppliesCode", "OfficeSuppliesName", "OfficeSuppliesCategory", "Subclass", "SpecificationModel", "Unit", "UseSituation", "Inventory", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_OfficeSuppliesID, p_OfficeSuppliesCode, p_OfficeSuppliesName, p_OfficeSuppliesCategory, p_Subclass, p_SpecificationModel, p_Unit, p_UseSituation, 0, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("OfficeSuppliesID") DO UPDATE SET
        "OfficeSuppliesCode" = EXCLUDED."OfficeSuppliesCode",
        "OfficeSuppliesName" = EXCLUDED."OfficeSuppliesName",
        "OfficeSuppliesCategory" = EXCLUDED."OfficeSuppliesCategory",
        "Subclass" = EXCLUDED."Subclass",
        "SpecificationModel" = EXCLUDED."SpecificationModel",
        "Unit" = EXCLUDED."Unit",
        "UseSituation" = EXCLUDED."UseSituation",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- OfficeSuppliesStorageAccess.Gets (ProcessOfficeSuppliesStoragesFind; the stock-in list and the
-- item's history): stock-in records of an item and a vendor (empty = all) with the item's code and
-- name, the vendor's and the creator's names; newest first.
CREATE OR REPLACE FUNCTION "OfficeSuppliesStorages_Select"(p_OfficeSuppliesID text, p_Vendor text)
RETURNS TABLE (
    "OfficeSuppliesStorageID" text, "OfficeSuppliesID" text, "Vendor" text, "Price" numeric,
    "Quantity" numeric, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "OfficeSuppliesCode" text, "OfficeSuppliesName" text, "CustomerName" text, "CreatorName" text)
LANGUAGE sql STABLE AS $$
    SELECT s."OfficeSuppliesStorageID", s."OfficeSuppliesID", s."Vendor", coalesce(s."Price", 0),
           coalesce(s."Quantity", 0), s."Remark", s."Creator", s."CreateTime",
           o."OfficeSuppliesCode", o."OfficeSuppliesName", v."CustomerName",
           coalesce(c."EndUserName", s."Creator")
    FROM "OfficeSuppliesStorage" s
    LEFT JOIN "OfficeSupplies" o ON o."OfficeSuppliesID" = s."OfficeSuppliesID"
    LEFT JOIN "Customer" v ON v."CustomerID" = s."Vendor"
    LEFT JOIN "EndUser" c ON c."EndUserID" = s."Creator"
    WHERE (coalesce(p_OfficeSuppliesID, '') = '' OR s."OfficeSuppliesID" = p_OfficeSuppliesID)
      AND (coalesce(p_Vendor, '') = '' OR s."Vendor" = p_Vendor)
    ORDER BY s."CreateTime" DESC;
$$;

-- OfficeSuppliesStorageAccess.Get (ProcessOfficeSuppliesStorageFind): one stock-in record with its
-- creator's and modifier's names.
CREATE OR REPLACE FUNCTION "OfficeSuppliesStorage_Select"(p_OfficeSuppliesStorageID text)
RETURNS TABLE (
    "OfficeSuppliesStorageID" text, "OfficeSuppliesID" text, "Vendor" text, "Price" numeric,
    "Quantity" numeric, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp, "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT s."OfficeSuppliesStorageID", s."OfficeSuppliesID", s."Vendor", coalesce(s."Price", 0),
           coalesce(s."Quantity", 0), s."Remark", s."Creator", s."CreateTime",
           s."Modifier", coalesce(s."ModifyTime", s."CreateTime"),
           coalesce(c."EndUserName", s."Creator"), coalesce(m."EndUserName", s."Modifier")
    FROM "OfficeSuppliesStorage" s
    LEFT JOIN "EndUser" c ON c."EndUserID" = s."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = s."Modifier"
    WHERE s."OfficeSuppliesStorageID" = p_OfficeSuppliesStorageID;
$$;

-- OfficeSuppliesStorageAccess.Update (ProcessOfficeSuppliesStorageModify, OfficeSuppliesStorageEdit):
-- upsert of a stock-in record; its quantity goes into the item's inventory (a changed record first
-- takes its old quantity out of its old item). Saving an existing one keeps its creator.
CREATE OR REPLACE FUNCTION "OfficeSuppliesStorage_Update"(p_OfficeSuppliesStorageID text,
    p_OfficeSuppliesID text,
    p_Vendor text,
    p_Price numeric,
    p_Quantity numeric,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE "OfficeSupplies" o SET "Inventory" = coalesce(o."Inventory", 0) - coalesce(s."Quantity", 0)
    FROM "OfficeSuppliesStorage" s
    WHERE s."OfficeSuppliesStorageID" = p_OfficeSuppliesStorageID AND o."OfficeSuppliesID" = s."OfficeSuppliesID";
    INSERT INTO "OfficeSuppliesStorage" ("OfficeSuppliesStorageID", "OfficeSuppliesID", "Vendor", "Price", "Quantity", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_OfficeSuppliesStorageID, p_OfficeSuppliesID, p_Vendor, p_Price, p_Quantity, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("OfficeSuppliesStorageID") DO UPDATE SET
        "OfficeSuppliesID" = EXCLUDED."OfficeSuppliesID",
        "Vendor" = EXCLUDED."Vendor",
        "Price" = EXCLUDED."Price",
        "Quantity" = EXCLUDED."Quantity",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
    UPDATE "OfficeSupplies" SET "Inventory" = coalesce("Inventory", 0) + coalesce(p_Quantity, 0)
    WHERE "OfficeSuppliesID" = p_OfficeSuppliesID;
END;
$$;

-- The columns the registration lists show: the record, its item's code, name and specification,
-- and the applicant's (staff) name and department.
CREATE OR REPLACE FUNCTION "adm_OfficeSuppliesRegistrationRows"()
RETURNS TABLE (
    "OfficeSuppliesRegistrationID" text, "OfficeSuppliesID" text, "RegistrationType" integer,
    "Applicant" text, "Quantity" numeric, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp,
    "OfficeSuppliesCode" text, "OfficeSuppliesName" text, "SpecificationModel" text,
    "OfficeSuppliesCategory" text, "Subclass" text,
    "EmployeeName" text, "ForeignName" text, "DepartmentID" text, "DepartmentName" text,
    "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT r."OfficeSuppliesRegistrationID", r."OfficeSuppliesID", coalesce(r."RegistrationType", 0),
           r."Applicant", coalesce(r."Quantity", 0), r."Remark", r."Creator", r."CreateTime",
           r."Modifier", coalesce(r."ModifyTime", r."CreateTime"),
           o."OfficeSuppliesCode", o."OfficeSuppliesName", o."SpecificationModel",
           o."OfficeSuppliesCategory", o."Subclass",
           st."EmployeeName", st."ForeignName", st."DepartmentID", d."DepartmentName",
           coalesce(c."EndUserName", r."Creator"), coalesce(m."EndUserName", r."Modifier")
    FROM "OfficeSuppliesRegistration" r
    LEFT JOIN "OfficeSupplies" o ON o."OfficeSuppliesID" = r."OfficeSuppliesID"
    LEFT JOIN "Staff" st ON st."StaffID" = r."Applicant"
    LEFT JOIN "Department" d ON d."DepartmentID" = st."DepartmentID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = r."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = r."Modifier";
$$;

-- OfficeSuppliesRegistrationAccess.Gets (ProcessOfficeSuppliesRegistrationsFind; the registration
-- list and the item's history): registrations of an item (empty = all) whose item code or name
-- matches the keyword, whose applicant's name matches p_Applicant, of a type (0 = all); newest first.
CREATE OR REPLACE FUNCTION "OfficeSuppliesRegistrations_Select"(p_OfficeSuppliesID text, p_Keyword text,
    p_Applicant text, p_RegistrationType integer)
RETURNS TABLE (
    "OfficeSuppliesRegistrationID" text, "OfficeSuppliesID" text, "RegistrationType" integer,
    "Applicant" text, "Quantity" numeric, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp,
    "OfficeSuppliesCode" text, "OfficeSuppliesName" text, "SpecificationModel" text,
    "OfficeSuppliesCategory" text, "Subclass" text,
    "EmployeeName" text, "ForeignName" text, "DepartmentID" text, "DepartmentName" text,
    "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT r.* FROM "adm_OfficeSuppliesRegistrationRows"() r
    WHERE (coalesce(p_OfficeSuppliesID, '') = '' OR r."OfficeSuppliesID" = p_OfficeSuppliesID)
      AND (coalesce(p_Keyword, '') = ''
           OR r."OfficeSuppliesCode" ILIKE '%' || p_Keyword || '%'
           OR r."OfficeSuppliesName" ILIKE '%' || p_Keyword || '%')
      AND (coalesce(p_Applicant, '') = '' OR r."EmployeeName" ILIKE '%' || p_Applicant || '%')
      AND (coalesce(p_RegistrationType, 0) = 0 OR r."RegistrationType" = p_RegistrationType)
    ORDER BY r."CreateTime" DESC;
$$;

-- OfficeSuppliesRegistrationAccess.GetRecent (ProcessOfficeSuppliesRegistrationRecentFind,
-- OfficeSuppliesRegistrationEdit's grid): the ten latest registrations.
CREATE OR REPLACE FUNCTION "OfficeSuppliesRegistrations_Recent_Select"()
RETURNS TABLE (
    "OfficeSuppliesRegistrationID" text, "OfficeSuppliesID" text, "RegistrationType" integer,
    "Applicant" text, "Quantity" numeric, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp,
    "OfficeSuppliesCode" text, "OfficeSuppliesName" text, "SpecificationModel" text,
    "OfficeSuppliesCategory" text, "Subclass" text,
    "EmployeeName" text, "ForeignName" text, "DepartmentID" text, "DepartmentName" text,
    "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT r.* FROM "adm_OfficeSuppliesRegistrationRows"() r ORDER BY r."CreateTime" DESC LIMIT 10;
$$;

-- OfficeSuppliesRegistrationAccess.Get (ProcessOfficeSuppliesRegistrationFind): one registration.
CREATE OR REPLACE FUNCTION "OfficeSuppliesRegistration_Select"(p_OfficeSuppliesRegistrationID text)
RETURNS TABLE (
    "OfficeSuppliesRegistrationID" text, "OfficeSuppliesID" text, "RegistrationType" integer,
    "Applicant" text, "Quantity" numeric, "Remark" text, "Creator" text, "CreateTime" timestamp,
    "Modifier" text, "ModifyTime" timestamp,
    "OfficeSuppliesCode" text, "OfficeSuppliesName" text, "SpecificationModel" text,
    "OfficeSuppliesCategory" text, "Subclass" text,
    "EmployeeName" text, "ForeignName" text, "DepartmentID" text, "DepartmentName" text,
    "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT r.* FROM "adm_OfficeSuppliesRegistrationRows"() r
    WHERE r."OfficeSuppliesRegistrationID" = p_OfficeSuppliesRegistrationID;
$$;

-- OfficeSuppliesRegistrationAccess.Update (ProcessOfficeSuppliesRegistrationModify,
-- OfficeSuppliesRegistrationEdit): upsert of a registration; receiving (1) and borrowing (2) take
-- its quantity out of the item's inventory, returning (3) puts it back (a changed record first
-- undoes its old effect). Saving an existing one keeps its creator.
CREATE OR REPLACE FUNCTION "OfficeSuppliesRegistration_Update"(p_OfficeSuppliesRegistrationID text,
    p_OfficeSuppliesID text,
    p_RegistrationType integer,
    p_Applicant text,
    p_Quantity numeric,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE "OfficeSupplies" o SET "Inventory" = coalesce(o."Inventory", 0)
        + CASE WHEN r."RegistrationType" = 3 THEN -1 ELSE 1 END * coalesce(r."Quantity", 0)
    FROM "OfficeSuppliesRegistration" r
    WHERE r."OfficeSuppliesRegistrationID" = p_OfficeSuppliesRegistrationID AND o."OfficeSuppliesID" = r."OfficeSuppliesID";
    INSERT INTO "OfficeSuppliesRegistration" ("OfficeSuppliesRegistrationID", "OfficeSuppliesID", "RegistrationType", "Applicant", "Quantity", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_OfficeSuppliesRegistrationID, p_OfficeSuppliesID, p_RegistrationType, p_Applicant, p_Quantity, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("OfficeSuppliesRegistrationID") DO UPDATE SET
        "OfficeSuppliesID" = EXCLUDED."OfficeSuppliesID",
        "RegistrationType" = EXCLUDED."RegistrationType",
        "Applicant" = EXCLUDED."Applicant",
        "Quantity" = EXCLUDED."Quantity",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
    UPDATE "OfficeSupplies" SET "Inventory" = coalesce("Inventory", 0)
        + CASE WHEN p_RegistrationType = 3 THEN 1 ELSE -1 END * coalesce(p_Quantity, 0)
    WHERE "OfficeSuppliesID" = p_OfficeSuppliesID;
END;
$$;

-- ============================================================================================
-- Vehicle usage and maintenance. A usage record without an end (EndTime read as 1900-01-01, the
-- pages' "no date") puts its vehicle out (VEHICLESTATUS_OUT = 2), an open maintenance record puts
-- it into maintenance (3); closing the last open record brings the vehicle back to normal (1).
-- ============================================================================================

-- Sets a vehicle's status from its open usage and maintenance records.
CREATE OR REPLACE FUNCTION "adm_VehicleStatusRefresh"(p_VehicleID text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Vehicle" v SET "VehicleStatus" = CASE
        WHEN EXISTS (SELECT 1 FROM "VehicleMaintenance" m WHERE m."VehicleID" = v."VehicleID"
                     AND coalesce(m."EndTime", '1900-01-01') <= '1900-01-01') THEN 3
        WHEN EXISTS (SELECT 1 FROM "VehicleUsage" u WHERE u."VehicleID" = v."VehicleID"
                     AND coalesce(u."EndTime", '1900-01-01') <= '1900-01-01') THEN 2
        ELSE 1 END
    WHERE v."VehicleID" = p_VehicleID;
$$;

-- VehicleUsageAccess.Gets (ProcessVehicleUsagesFind, VehicleApplication): usage records of vehicles
-- of a status (0 = all) whose code, plate number, user or destination matches the keyword; newest
-- first.
CREATE OR REPLACE FUNCTION "VehicleUsages_Select"(p_VehicleCode text, p_VehicleStatus integer)
RETURNS TABLE (
    "VehicleUsageID" text, "VehicleID" text, "StartTime" timestamp, "EndTime" timestamp,
    "ResponsiblePerson" text, "Destination" text, "Mileage" text, "Reason" text, "Remark" text,
    "CreateTime" timestamp, "VehicleCode" text, "PlateNumber" text, "VehicleStatus" integer)
LANGUAGE sql STABLE AS $$
    SELECT u."VehicleUsageID", u."VehicleID", u."StartTime", coalesce(u."EndTime", '1900-01-01'),
           u."ResponsiblePerson", u."Destination", u."Mileage", u."Reason", u."Remark",
           u."CreateTime", v."VehicleCode", v."PlateNumber", coalesce(v."VehicleStatus", 0)
    FROM "VehicleUsage" u
    JOIN "Vehicle" v ON v."VehicleID" = u."VehicleID"
    WHERE (coalesce(p_VehicleStatus, 0) = 0 OR v."VehicleStatus" = p_VehicleStatus)
      AND (coalesce(p_VehicleCode, '') = ''
           OR v."VehicleCode" ILIKE '%' || p_VehicleCode || '%'
           OR v."PlateNumber" ILIKE '%' || p_VehicleCode || '%'
           OR u."ResponsiblePerson" ILIKE '%' || p_VehicleCode || '%'
           OR u."Destination" ILIKE '%' || p_VehicleCode || '%')
    ORDER BY u."StartTime" DESC;
$$;

-- VehicleUsageAccess.Get (ProcessVehicleUsageFind, VehicleUsageEdit): one usage record with its
-- vehicle's code and plate number and its creator's and modifier's names.
CREATE OR REPLACE FUNCTION "VehicleUsage_Select"(p_VehicleUsageID text)
RETURNS TABLE (
    "VehicleUsageID" text, "VehicleID" text, "StartTime" timestamp, "EndTime" timestamp,
    "ResponsiblePerson" text, "Destination" text, "Mileage" text, "Reason" text, "Remark" text,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "ModifierName" text, "VehicleCode" text, "PlateNumber" text)
LANGUAGE sql STABLE AS $$
    SELECT u."VehicleUsageID", u."VehicleID", u."StartTime", coalesce(u."EndTime", '1900-01-01'),
           u."ResponsiblePerson", u."Destination", u."Mileage", u."Reason", u."Remark",
           u."Creator", u."CreateTime", u."Modifier", coalesce(u."ModifyTime", u."CreateTime"),
           coalesce(c."EndUserName", u."Creator"), coalesce(m."EndUserName", u."Modifier"),
           v."VehicleCode", v."PlateNumber"
    FROM "VehicleUsage" u
    LEFT JOIN "Vehicle" v ON v."VehicleID" = u."VehicleID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = u."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = u."Modifier"
    WHERE u."VehicleUsageID" = p_VehicleUsageID;
$$;

-- VehicleUsageAccess.Update (ProcessVehicleUsageModify, VehicleUsageEdit): upsert of a usage record
-- (saving an existing one keeps its creator); the vehicle is out while the record has no end
-- (p_BeingUsed) and back to normal once its last open record ends.
CREATE OR REPLACE FUNCTION "VehicleUsage_Update"(p_VehicleUsageID text,
    p_VehicleID text,
    p_StartTime timestamp,
    p_EndTime timestamp,
    p_ResponsiblePerson text,
    p_Destination text,
    p_Mileage text,
    p_Reason text,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_BeingUsed boolean)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO "VehicleUsage" ("VehicleUsageID", "VehicleID", "StartTime", "EndTime", "ResponsiblePerson", "Destination", "Mileage", "Reason", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_VehicleUsageID, p_VehicleID, p_StartTime, CASE WHEN p_BeingUsed THEN '1900-01-01' ELSE p_EndTime END, p_ResponsiblePerson, p_Destination, p_Mileage, p_Reason, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("VehicleUsageID") DO UPDATE SET
        "VehicleID" = EXCLUDED."VehicleID",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime",
        "ResponsiblePerson" = EXCLUDED."ResponsiblePerson",
        "Destination" = EXCLUDED."Destination",
        "Mileage" = EXCLUDED."Mileage",
        "Reason" = EXCLUDED."Reason",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
    PERFORM "adm_VehicleStatusRefresh"(p_VehicleID);
END;
$$;

-- VehicleMaintenanceAccess.Gets (ProcessVehicleMaintenancesFind, VehicleMaintenance): maintenance
-- records of vehicles of a status (0 = all) whose code, plate number, person or reason matches the
-- keyword, with the vehicle's status and the maintenance type's names (DataValue1..5); newest first.
CREATE OR REPLACE FUNCTION "VehicleMaintenances_Select"(p_VehicleCode text, p_VehicleStatus integer)
RETURNS TABLE (
    "VehicleMaintenanceID" text, "VehicleID" text, "StartTime" timestamp, "EndTime" timestamp,
    "MaintenanceType" text, "Reason" text, "ResponsiblePerson" text, "Cost" text, "Remark" text,
    "CreateTime" timestamp, "VehicleCode" text, "PlateNumber" text, "VehicleStatus" integer,
    "DataValue1" text, "DataValue2" text, "DataValue3" text, "DataValue4" text, "DataValue5" text)
LANGUAGE sql STABLE AS $$
    SELECT m."VehicleMaintenanceID", m."VehicleID", m."StartTime", coalesce(m."EndTime", '1900-01-01'),
           m."MaintenanceType", m."Reason", m."ResponsiblePerson", m."Cost", m."Remark",
           m."CreateTime", v."VehicleCode", v."PlateNumber", coalesce(v."VehicleStatus", 0),
           t."DataValue1", t."DataValue2", t."DataValue3", t."DataValue4", t."DataValue5"
    FROM "VehicleMaintenance" m
    JOIN "Vehicle" v ON v."VehicleID" = m."VehicleID"
    LEFT JOIN "DataDictionary" t ON t."ID" = m."MaintenanceType"
    WHERE (coalesce(p_VehicleStatus, 0) = 0 OR v."VehicleStatus" = p_VehicleStatus)
      AND (coalesce(p_VehicleCode, '') = ''
           OR v."VehicleCode" ILIKE '%' || p_VehicleCode || '%'
           OR v."PlateNumber" ILIKE '%' || p_VehicleCode || '%'
           OR m."ResponsiblePerson" ILIKE '%' || p_VehicleCode || '%'
           OR m."Reason" ILIKE '%' || p_VehicleCode || '%')
    ORDER BY m."StartTime" DESC;
$$;

-- VehicleMaintenanceAccess.Get (ProcessVehicleMaintenanceFind, VehicleMaintenanceForm): one
-- maintenance record with its vehicle's code and plate number and its creator's and modifier's names.
CREATE OR REPLACE FUNCTION "VehicleMaintenance_Select"(p_VehicleMaintenanceID text)
RETURNS TABLE (
    "VehicleMaintenanceID" text, "VehicleID" text, "StartTime" timestamp, "EndTime" timestamp,
    "MaintenanceType" text, "Reason" text, "ResponsiblePerson" text, "Cost" text, "Remark" text,
    "Creator" text, "CreateTime" timestamp, "Modifier" text, "ModifyTime" timestamp,
    "CreatorName" text, "ModifierName" text, "VehicleCode" text, "PlateNumber" text)
LANGUAGE sql STABLE AS $$
    SELECT m."VehicleMaintenanceID", m."VehicleID", m."StartTime", coalesce(m."EndTime", '1900-01-01'),
           m."MaintenanceType", m."Reason", m."ResponsiblePerson", m."Cost", m."Remark",
           m."Creator", m."CreateTime", m."Modifier", coalesce(m."ModifyTime", m."CreateTime"),
           coalesce(c."EndUserName", m."Creator"), coalesce(mo."EndUserName", m."Modifier"),
           v."VehicleCode", v."PlateNumber"
    FROM "VehicleMaintenance" m
    LEFT JOIN "Vehicle" v ON v."VehicleID" = m."VehicleID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = m."Creator"
    LEFT JOIN "EndUser" mo ON mo."EndUserID" = m."Modifier"
    WHERE m."VehicleMaintenanceID" = p_VehicleMaintenanceID;
$$;

-- VehicleMaintenanceAccess.Update (ProcessVehicleMaintenanceModify, VehicleMaintenanceForm): upsert
-- of a maintenance record (saving an existing one keeps its creator); the vehicle is in maintenance
-- while the record has no end (p_BeingMaintained).
CREATE OR REPLACE FUNCTION "VehicleMaintenance_Update"(p_VehicleMaintenanceID text,
    p_VehicleID text,
    p_StartTime timestamp,
    p_EndTime timestamp,
    p_MaintenanceType text,
    p_Reason text,
    p_ResponsiblePerson text,
    p_Cost text,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_BeingMaintained boolean,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO "VehicleMaintenance" ("VehicleMaintenanceID", "VehicleID", "StartTime", "EndTime", "MaintenanceType", "Reason", "ResponsiblePerson", "Cost", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_VehicleMaintenanceID, p_VehicleID, p_StartTime, CASE WHEN p_BeingMaintained THEN '1900-01-01' ELSE p_EndTime END, p_MaintenanceType, p_Reason, p_ResponsiblePerson, p_Cost, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("VehicleMaintenanceID") DO UPDATE SET
        "VehicleID" = EXCLUDED."VehicleID",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime",
        "MaintenanceType" = EXCLUDED."MaintenanceType",
        "Reason" = EXCLUDED."Reason",
        "ResponsiblePerson" = EXCLUDED."ResponsiblePerson",
        "Cost" = EXCLUDED."Cost",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
    PERFORM "adm_VehicleStatusRefresh"(p_VehicleID);
END;
$$;
