-- Generic CRUD functions of the department area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- Department_Delete: delete one Department row by its key.
CREATE OR REPLACE FUNCTION "Department_Delete"(p_DepartmentID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "Department" WHERE "DepartmentID" = p_DepartmentID;
$$;

-- DepartmentAccess.Department_Select: one Department row by its key.
CREATE OR REPLACE FUNCTION "Department_Select"(p_DepartmentID text)
RETURNS SETOF "Department" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Department" WHERE "DepartmentID" = p_DepartmentID;
$$;

-- Department_Update: upsert of one Department row (the same call creates or modifies); the values arrive in the
-- order DepartmentAccess builds them.
CREATE OR REPLACE FUNCTION "Department_Update"(p_DepartmentID text,
    p_ParentID text,
    p_DepartmentName text,
    p_SortNumber integer,
    p_Remarks text,
    p_DepartmentStatus integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Department" ("DepartmentID", "ParentID", "DepartmentName", "SortNumber", "Remarks", "DepartmentStatus")
    VALUES (p_DepartmentID, p_ParentID, p_DepartmentName, p_SortNumber, p_Remarks, p_DepartmentStatus)
    ON CONFLICT ("DepartmentID") DO UPDATE SET
        "ParentID" = EXCLUDED."ParentID",
        "DepartmentName" = EXCLUDED."DepartmentName",
        "SortNumber" = EXCLUDED."SortNumber",
        "Remarks" = EXCLUDED."Remarks",
        "DepartmentStatus" = EXCLUDED."DepartmentStatus";
$$;

-- ProjectLog_Delete: delete one ProjectLog row by its key.
CREATE OR REPLACE FUNCTION "ProjectLog_Delete"(p_ProjectLogID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "ProjectLog" WHERE "ProjectLogID" = p_ProjectLogID;
$$;

-- ProjectLog_Update: upsert of one ProjectLog row (the same call creates or modifies); the values arrive in the
-- order ProjectLogAccess builds them.
CREATE OR REPLACE FUNCTION "ProjectLog_Update"(p_ProjectLogID text,
    p_ProjectID text,
    p_LogTitle text,
    p_LogContent text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "ProjectLog" ("ProjectLogID", "ProjectID", "LogTitle", "LogContent", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_ProjectLogID, p_ProjectID, p_LogTitle, p_LogContent, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("ProjectLogID") DO UPDATE SET
        "ProjectID" = EXCLUDED."ProjectID",
        "LogTitle" = EXCLUDED."LogTitle",
        "LogContent" = EXCLUDED."LogContent",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- Project_Delete: delete one Project row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Project_Delete"(p_ProjectID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "ProjectEndUser" WHERE "ProjectID" = p_ProjectID;
    DELETE FROM "ProjectCustomer" WHERE "ProjectID" = p_ProjectID;
    DELETE FROM "ProjectAdjust" WHERE "ProjectID" = p_ProjectID;
    DELETE FROM "ProjectPlan" WHERE "ProjectID" = p_ProjectID;
    DELETE FROM "ProjectLog" WHERE "ProjectID" = p_ProjectID;
    DELETE FROM "Project" WHERE "ProjectID" = p_ProjectID;
$$;

-- ResourceBorrow_Update: upsert of one ResourceBorrow row (the same call creates or modifies); the values arrive in the
-- order ResourceBorrowAccess builds them.
CREATE OR REPLACE FUNCTION "ResourceBorrow_Update"(p_ResourceBorrowID text,
    p_Borrower text,
    p_LendTime timestamp,
    p_ReturnTime timestamp,
    p_Remark text,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "ResourceBorrow" ("ResourceBorrowID", "Borrower", "LendTime", "ReturnTime", "Remark", "Modifier", "ModifyTime")
    VALUES (p_ResourceBorrowID, p_Borrower, p_LendTime, p_ReturnTime, p_Remark, p_Modifier, p_ModifyTime)
    ON CONFLICT ("ResourceBorrowID") DO UPDATE SET
        "Borrower" = EXCLUDED."Borrower",
        "LendTime" = EXCLUDED."LendTime",
        "ReturnTime" = EXCLUDED."ReturnTime",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- Resource_Delete: delete one Resource row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Resource_Delete"(p_ResourceID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "ResourceBorrow" WHERE "ResourceID" = p_ResourceID;
    DELETE FROM "Resource" WHERE "ResourceID" = p_ResourceID;
$$;

-- Resource_Update: upsert of one Resource row (the same call creates or modifies); the values arrive in the
-- order ResourceAccess builds them.
CREATE OR REPLACE FUNCTION "Resource_Update"(p_ResourceID text,
    p_ResourceCode text,
    p_ResourceName text,
    p_DepartmentID text,
    p_ResourceCategory text,
    p_UseSituation integer,
    p_BeLent boolean,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Resource" ("ResourceID", "ResourceCode", "ResourceName", "DepartmentID", "ResourceCategory", "UseSituation", "BeLent", "Remark", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_ResourceID, p_ResourceCode, p_ResourceName, p_DepartmentID, p_ResourceCategory, p_UseSituation, p_BeLent, p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("ResourceID") DO UPDATE SET
        "ResourceCode" = EXCLUDED."ResourceCode",
        "ResourceName" = EXCLUDED."ResourceName",
        "DepartmentID" = EXCLUDED."DepartmentID",
        "ResourceCategory" = EXCLUDED."ResourceCategory",
        "UseSituation" = EXCLUDED."UseSituation",
        "BeLent" = EXCLUDED."BeLent",
        "Remark" = EXCLUDED."Remark",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;
