-- Generic CRUD functions of the administrative area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- AncillaryEquipment_Update: upsert of one AncillaryEquipment row (the same call creates or modifies); the values arrive in the
-- order AncillaryEquipmentAccess builds them.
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
    VALUES (p_AncillaryEquipmentID, p_FixedAssetID, p_EquipmentCode, p_EquipmentName, p_SpecificationModel, p_Quantity, p_OriginalValue, p_Unit, p_StartUsingDate, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("AncillaryEquipmentID") DO UPDATE SET
        "FixedAssetID" = EXCLUDED."FixedAssetID",
        "EquipmentCode" = EXCLUDED."EquipmentCode",
        "EquipmentName" = EXCLUDED."EquipmentName",
        "SpecificationModel" = EXCLUDED."SpecificationModel",
        "Quantity" = EXCLUDED."Quantity",
        "OriginalValue" = EXCLUDED."OriginalValue",
        "Unit" = EXCLUDED."Unit",
        "StartUsingDate" = EXCLUDED."StartUsingDate",
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- FixedAsset_Delete: delete one FixedAsset row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "FixedAsset_Delete"(p_FixedAssetID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "AncillaryEquipment" WHERE "FixedAssetID" = p_FixedAssetID;
    DELETE FROM "AssetTransfer" WHERE "FixedAssetID" = p_FixedAssetID;
    DELETE FROM "Overhaul" WHERE "FixedAssetID" = p_FixedAssetID;
    DELETE FROM "FixedAsset" WHERE "FixedAssetID" = p_FixedAssetID;
$$;

-- FixedAsset_Update: upsert of one FixedAsset row (the same call creates or modifies); the values arrive in the
-- order FixedAssetAccess builds them.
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
    INSERT INTO "FixedAsset" ("FixedAssetID", "FixedAssetCode", "FixedAssetName", "FixedAssetClassification", "FixedAssetType", "SpecificationModel", "DepartmentID", "IncreasingMode", "StorageLocation", "UseSituation", "StartUsingDate", "Currency", "OriginalValue", "CustomValue1", "CustomValue2", "CustomValue3", "CustomValue4", "CustomValue5", "CustomValue6", "Creator", "CreateTime", "Audit", "AuditTime")
    VALUES (p_FixedAssetID, p_FixedAssetCode, p_FixedAssetName, p_FixedAssetClassification, p_FixedAssetType, p_SpecificationModel, p_DepartmentID, p_IncreasingMode, p_StorageLocation, p_UseSituation, p_StartUsingDate, p_Currency, p_OriginalValue, p_CustomValue1, p_CustomValue2, p_CustomValue3, p_CustomValue4, p_CustomValue5, p_CustomValue6, p_Creator, p_CreateTime, p_Audit, p_AuditTime)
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
        "CustomValue6" = EXCLUDED."CustomValue6",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Audit" = EXCLUDED."Audit",
        "AuditTime" = EXCLUDED."AuditTime";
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
-- order MeetingRoomAccess builds them.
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
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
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
-- order NoticeAccess builds them.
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
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime",
        "AuditStatus" = EXCLUDED."AuditStatus";
$$;

-- OfficeSuppliesRegistration_Update: upsert of one OfficeSuppliesRegistration row (the same call creates or modifies); the values arrive in the
-- order OfficeSuppliesRegistrationAccess builds them.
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
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "OfficeSuppliesRegistration" ("OfficeSuppliesRegistrationID", "OfficeSuppliesID", "RegistrationType", "Applicant", "Quantity", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_OfficeSuppliesRegistrationID, p_OfficeSuppliesID, p_RegistrationType, p_Applicant, p_Quantity, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("OfficeSuppliesRegistrationID") DO UPDATE SET
        "OfficeSuppliesID" = EXCLUDED."OfficeSuppliesID",
        "RegistrationType" = EXCLUDED."RegistrationType",
        "Applicant" = EXCLUDED."Applicant",
        "Quantity" = EXCLUDED."Quantity",
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- OfficeSuppliesStorage_Update: upsert of one OfficeSuppliesStorage row (the same call creates or modifies); the values arrive in the
-- order OfficeSuppliesStorageAccess builds them.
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
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "OfficeSuppliesStorage" ("OfficeSuppliesStorageID", "OfficeSuppliesID", "Vendor", "Price", "Quantity", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_OfficeSuppliesStorageID, p_OfficeSuppliesID, p_Vendor, p_Price, p_Quantity, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("OfficeSuppliesStorageID") DO UPDATE SET
        "OfficeSuppliesID" = EXCLUDED."OfficeSuppliesID",
        "Vendor" = EXCLUDED."Vendor",
        "Price" = EXCLUDED."Price",
        "Quantity" = EXCLUDED."Quantity",
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- OfficeSupplies_Delete: delete one OfficeSupplies row by its key.
CREATE OR REPLACE FUNCTION "OfficeSupplies_Delete"(p_OfficeSuppliesID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "OfficeSupplies" WHERE "OfficeSuppliesID" = p_OfficeSuppliesID;
$$;

-- OfficeSupplies_Update: upsert of one OfficeSupplies row (the same call creates or modifies); the values arrive in the
-- order OfficeSuppliesAccess builds them.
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
    INSERT INTO "OfficeSupplies" ("OfficeSuppliesID", "OfficeSuppliesCode", "OfficeSuppliesName", "OfficeSuppliesCategory", "Subclass", "SpecificationModel", "Unit", "UseSituation", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_OfficeSuppliesID, p_OfficeSuppliesCode, p_OfficeSuppliesName, p_OfficeSuppliesCategory, p_Subclass, p_SpecificationModel, p_Unit, p_UseSituation, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("OfficeSuppliesID") DO UPDATE SET
        "OfficeSuppliesCode" = EXCLUDED."OfficeSuppliesCode",
        "OfficeSuppliesName" = EXCLUDED."OfficeSuppliesName",
        "OfficeSuppliesCategory" = EXCLUDED."OfficeSuppliesCategory",
        "Subclass" = EXCLUDED."Subclass",
        "SpecificationModel" = EXCLUDED."SpecificationModel",
        "Unit" = EXCLUDED."Unit",
        "UseSituation" = EXCLUDED."UseSituation",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- Overhaul_Update: upsert of one Overhaul row (the same call creates or modifies); the values arrive in the
-- order OverhaulAccess builds them.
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
    VALUES (p_OverhaulID, p_FixedAssetID, p_DocumentNo, p_StartDate, p_EndDate, p_Reason, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("OverhaulID") DO UPDATE SET
        "FixedAssetID" = EXCLUDED."FixedAssetID",
        "DocumentNo" = EXCLUDED."DocumentNo",
        "StartDate" = EXCLUDED."StartDate",
        "EndDate" = EXCLUDED."EndDate",
        "Reason" = EXCLUDED."Reason",
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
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
-- order VehicleAccess builds them.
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
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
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
