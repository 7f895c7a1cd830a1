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

-- MeetingApplication_Update: upsert of one MeetingApplication row (the same call creates or modifies); the values arrive in the
-- order MeetingApplicationAccess builds them.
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
    INSERT INTO "MeetingApplication" ("MeetingApplicationID", "MeetingRoomID", "MeetingName", "MeetingTheme", "InternalStaff", "InternalUser", "InternalGroup", "ExternalStaff", "StartTime", "EndTime", "MeetingDescription", "Creator", "CreateTime")
    VALUES (p_MeetingApplicationID, p_MeetingRoomID, p_MeetingName, p_MeetingTheme, p_InternalStaff, p_InternalUser, p_InternalGroup, p_ExternalStaff, p_StartTime, p_EndTime, p_MeetingDescription, p_Creator, p_CreateTime)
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
        "MeetingDescription" = EXCLUDED."MeetingDescription",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime";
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
