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

-- ---------------------------------------------------------------------------------------------
-- Department affairs: projects (ProjectManagement, ProjectEdit, ProjectEndUser, ProjectAdjustDegree,
-- ProjectProgress, ProjectPlanEdit, ProjectLogEdit).
-- Who may see a project: its creator, its leader and the users chosen for it (ProjectEndUser).
-- Who may manage it (Project_Select_Permission1): its creator and its leader.
-- ---------------------------------------------------------------------------------------------

-- ProjectAccess.Gets: projects the current user may see, filtered by name, leader (name, foreign
-- name or code) and a start date in [StartDate, EndDate).
CREATE OR REPLACE FUNCTION "Projects_Select"(p_ProjectName text,
    p_ProjectLeader text,
    p_StartDate timestamp,
    p_EndDate timestamp,
    p_CurrentUserID text)
RETURNS TABLE ("ProjectID" text, "ProjectName" text, "DepartmentID" text, "DepartmentName" text,
    "ProjectLeader" text, "ProjectLeaderName" text, "ProjectLeaderForeignName" text,
    "StartDate" timestamp, "EndDate" timestamp, "CompletionDegree" integer,
    "Creator" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p."ProjectID", p."ProjectName", p."DepartmentID", d."DepartmentName",
           p."ProjectLeader", l."EndUserName", l."ForeignName",
           p."StartDate", p."EndDate", p."CompletionDegree", p."Creator", p."CreateTime"
    FROM "Project" p
    LEFT JOIN "Department" d ON d."DepartmentID" = p."DepartmentID"
    LEFT JOIN "EndUser" l ON l."EndUserID" = p."ProjectLeader"
    WHERE (COALESCE(p_ProjectName, '') = '' OR p."ProjectName" ILIKE '%' || p_ProjectName || '%')
      AND (COALESCE(p_ProjectLeader, '') = ''
           OR l."EndUserName" ILIKE '%' || p_ProjectLeader || '%'
           OR l."ForeignName" ILIKE '%' || p_ProjectLeader || '%'
           OR l."EndUserCode" ILIKE '%' || p_ProjectLeader || '%')
      AND (p_StartDate IS NULL OR p."StartDate" >= p_StartDate)
      AND (p_EndDate IS NULL OR p."StartDate" < p_EndDate)
      AND (p."Creator" = p_CurrentUserID OR p."ProjectLeader" = p_CurrentUserID
           OR EXISTS (SELECT 1 FROM "ProjectEndUser" pe
                      WHERE pe."ProjectID" = p."ProjectID" AND pe."EndUserID" = p_CurrentUserID))
    ORDER BY p."StartDate" DESC, p."ProjectName";
$$;

-- ProjectAccess.Get: one project with its department, leader, creator and modifier names.
CREATE OR REPLACE FUNCTION "Project_Select"(p_ProjectID text)
RETURNS TABLE ("ProjectID" text, "ProjectName" text, "DepartmentID" text, "DepartmentName" text,
    "ProjectContent" text, "CoDepartments" text, "ProjectLeader" text, "ProjectLeaderName" text,
    "ProjectLeaderForeignName" text, "ProjectTeamMembers" text, "StartDate" timestamp,
    "EndDate" timestamp, "CompletionDegree" integer, "Creator" text, "CreatorName" text,
    "CreateTime" timestamp, "Modifier" text, "ModifierName" text, "ModifyTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p."ProjectID", p."ProjectName", p."DepartmentID", d."DepartmentName",
           p."ProjectContent", p."CoDepartments", p."ProjectLeader", l."EndUserName", l."ForeignName",
           p."ProjectTeamMembers", p."StartDate", p."EndDate", p."CompletionDegree",
           p."Creator", c."EndUserName", p."CreateTime", p."Modifier", m."EndUserName", p."ModifyTime"
    FROM "Project" p
    LEFT JOIN "Department" d ON d."DepartmentID" = p."DepartmentID"
    LEFT JOIN "EndUser" l ON l."EndUserID" = p."ProjectLeader"
    LEFT JOIN "EndUser" c ON c."EndUserID" = p."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = p."Modifier"
    WHERE p."ProjectID" = p_ProjectID;
$$;

-- ProjectAccess.Update: upsert of the project (its creator and create time stay as first saved)
-- and its customer list, CustomerIDs, comma-separated.
CREATE OR REPLACE FUNCTION "Project_Update"(p_ProjectID text,
    p_ProjectName text,
    p_DepartmentID text,
    p_ProjectContent text,
    p_CoDepartments text,
    p_ProjectLeader text,
    p_ProjectTeamMembers text,
    p_StartDate timestamp,
    p_EndDate timestamp,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_CustomerIDs text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Project" ("ProjectID", "ProjectName", "DepartmentID", "ProjectContent", "CoDepartments",
        "ProjectLeader", "ProjectTeamMembers", "StartDate", "EndDate", "CompletionDegree",
        "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_ProjectID, p_ProjectName, p_DepartmentID, p_ProjectContent, p_CoDepartments,
        p_ProjectLeader, p_ProjectTeamMembers, p_StartDate, p_EndDate, 0,
        p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("ProjectID") DO UPDATE SET
        "ProjectName" = EXCLUDED."ProjectName",
        "DepartmentID" = EXCLUDED."DepartmentID",
        "ProjectContent" = EXCLUDED."ProjectContent",
        "CoDepartments" = EXCLUDED."CoDepartments",
        "ProjectLeader" = EXCLUDED."ProjectLeader",
        "ProjectTeamMembers" = EXCLUDED."ProjectTeamMembers",
        "StartDate" = EXCLUDED."StartDate",
        "EndDate" = EXCLUDED."EndDate",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
    DELETE FROM "ProjectCustomer" WHERE "ProjectID" = p_ProjectID;
    INSERT INTO "ProjectCustomer" ("ProjectID", "CustomerID")
    SELECT DISTINCT p_ProjectID, trim(id)
    FROM unnest(string_to_array(COALESCE(p_CustomerIDs, ''), ',')) AS id
    WHERE trim(id) <> '';
$$;

-- ProjectAccess.CustomerGets: the customers of one project.
CREATE OR REPLACE FUNCTION "ProjectCustomers_Select"(p_ProjectID text)
RETURNS TABLE ("ProjectID" text, "CustomerID" text, "CustomerName" text, "CustomerCode" text)
LANGUAGE sql STABLE AS $$
    SELECT pc."ProjectID", pc."CustomerID", c."CustomerName", c."CustomerCode"
    FROM "ProjectCustomer" pc
    JOIN "Customer" c ON c."CustomerID" = pc."CustomerID"
    WHERE pc."ProjectID" = p_ProjectID
    ORDER BY c."CustomerName";
$$;

-- ProjectAccess.EndUserGets: the users chosen to see one project.
CREATE OR REPLACE FUNCTION "ProjectEndUsers_Select"(p_ProjectID text)
RETURNS TABLE ("ProjectID" text, "EndUserID" text, "EndUserCode" text, "EndUserName" text,
    "ForeignName" text, "DepartmentID" text, "DepartmentName" text)
LANGUAGE sql STABLE AS $$
    SELECT pe."ProjectID", e."EndUserID", e."EndUserCode", e."EndUserName", e."ForeignName",
           e."DepartmentID", e."DepartmentName"
    FROM "ProjectEndUser" pe
    JOIN "EndUserDetail" e ON e."EndUserID" = pe."EndUserID"
    WHERE pe."ProjectID" = p_ProjectID
    ORDER BY e."DepartmentName", e."EndUserName";
$$;

-- ProjectAccess.EndUserUpdate: the users chosen to see one project become EndUserIDs (comma-separated).
CREATE OR REPLACE FUNCTION "ProjectEndUser_Update"(p_ProjectID text, p_EndUserIDs text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "ProjectEndUser" WHERE "ProjectID" = p_ProjectID;
    INSERT INTO "ProjectEndUser" ("ProjectID", "EndUserID")
    SELECT DISTINCT p_ProjectID, trim(id)
    FROM unnest(string_to_array(COALESCE(p_EndUserIDs, ''), ',')) AS id
    WHERE trim(id) <> '' AND EXISTS (SELECT 1 FROM "EndUser" e WHERE e."EndUserID" = trim(id));
$$;

-- ProjectAccess.GetPermission1: TotalRecord > 0 when the user manages the project (creator or leader).
CREATE OR REPLACE FUNCTION "Project_Select_Permission1"(p_ProjectID text, p_CurrentUserID text)
RETURNS TABLE ("TotalRecord" integer)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM "Project" p
    WHERE p."ProjectID" = p_ProjectID
      AND (p."Creator" = p_CurrentUserID OR p."ProjectLeader" = p_CurrentUserID);
$$;

-- ProjectAccess.GetPermission2: TotalRecord > 0 when the user may see the project (creator, leader
-- or one of its chosen users).
CREATE OR REPLACE FUNCTION "Project_Select_Permission2"(p_ProjectID text, p_CurrentUserID text)
RETURNS TABLE ("TotalRecord" integer)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM "Project" p
    WHERE p."ProjectID" = p_ProjectID
      AND (p."Creator" = p_CurrentUserID OR p."ProjectLeader" = p_CurrentUserID
           OR EXISTS (SELECT 1 FROM "ProjectEndUser" pe
                      WHERE pe."ProjectID" = p."ProjectID" AND pe."EndUserID" = p_CurrentUserID));
$$;

-- ProjectAccess.UpdateDegree: sets the completion degree and records the change in the history.
CREATE OR REPLACE FUNCTION "Project_Update_Degree"(p_ProjectID text,
    p_CompletionDegree integer,
    p_Creator text,
    p_CreateTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Project" SET "CompletionDegree" = p_CompletionDegree WHERE "ProjectID" = p_ProjectID;
    INSERT INTO "ProjectAdjust" ("ProjectAdjustID", "ProjectID", "CompletionDegree", "Creator", "CreateTime")
    SELECT gen_random_uuid()::text, p_ProjectID, p_CompletionDegree, p_Creator, COALESCE(p_CreateTime, now())
    WHERE EXISTS (SELECT 1 FROM "Project" WHERE "ProjectID" = p_ProjectID);
$$;

-- ProjectAccess.AdjustGets: the completion-degree history of one project, oldest first, with who set it.
DROP FUNCTION IF EXISTS "ProjectAdjusts_Select"(text);
CREATE OR REPLACE FUNCTION "ProjectAdjusts_Select"(p_ProjectID text)
RETURNS TABLE ("ProjectAdjustID" text, "ProjectID" text, "CompletionDegree" integer, "Creator" text,
    "EndUserName" text, "CreateTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT a."ProjectAdjustID", a."ProjectID", a."CompletionDegree", a."Creator", e."EndUserName", a."CreateTime"
    FROM "ProjectAdjust" a
    LEFT JOIN "EndUser" e ON e."EndUserID" = a."Creator"
    WHERE a."ProjectID" = p_ProjectID
    ORDER BY a."CreateTime";
$$;

-- ProjectPlanAccess.Gets: the plans of one project in plan-number order.
CREATE OR REPLACE FUNCTION "ProjectPlans_Find"(p_ProjectID text)
RETURNS SETOF "ProjectPlan" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ProjectPlan" WHERE "ProjectID" = p_ProjectID ORDER BY "PlanNo", "StartDate";
$$;

-- ProjectPlanAccess.Get: one plan.
CREATE OR REPLACE FUNCTION "ProjectPlan_Find"(p_ProjectPlanID text)
RETURNS SETOF "ProjectPlan" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ProjectPlan" WHERE "ProjectPlanID" = p_ProjectPlanID;
$$;

-- ProjectPlanAccess.Update: upsert of one plan; the modifier is recorded on the project.
CREATE OR REPLACE FUNCTION "ProjectPlan_Update"(p_ProjectPlanID text,
    p_PlanNo integer,
    p_ProjectID text,
    p_PlanName text,
    p_PersonInCharge text,
    p_PlanContent text,
    p_StartDate timestamp,
    p_EndDate timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "ProjectPlan" ("ProjectPlanID", "PlanNo", "ProjectID", "PlanName", "PersonInCharge", "PlanContent", "StartDate", "EndDate")
    VALUES (p_ProjectPlanID, p_PlanNo, p_ProjectID, p_PlanName, p_PersonInCharge, p_PlanContent, p_StartDate, p_EndDate)
    ON CONFLICT ("ProjectPlanID") DO UPDATE SET
        "PlanNo" = EXCLUDED."PlanNo",
        "ProjectID" = EXCLUDED."ProjectID",
        "PlanName" = EXCLUDED."PlanName",
        "PersonInCharge" = EXCLUDED."PersonInCharge",
        "PlanContent" = EXCLUDED."PlanContent",
        "StartDate" = EXCLUDED."StartDate",
        "EndDate" = EXCLUDED."EndDate";
    UPDATE "Project" SET "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime WHERE "ProjectID" = p_ProjectID;
$$;

-- ProjectPlanAccess.Delete: deletes one plan; the modifier is recorded on the project.
CREATE OR REPLACE FUNCTION "ProjectPlan_Delete"(p_ProjectPlanID text,
    p_ProjectID text,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "ProjectPlan" WHERE "ProjectPlanID" = p_ProjectPlanID;
    UPDATE "Project" SET "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime WHERE "ProjectID" = p_ProjectID;
$$;

-- ProjectLogAccess.Gets: the logs of one project, newest first, with the writer's name.
CREATE OR REPLACE FUNCTION "ProjectLogs_Select"(p_ProjectID text)
RETURNS TABLE ("ProjectLogID" text, "ProjectID" text, "LogTitle" text, "LogContent" text,
    "Creator" text, "CreatorName" text, "CreateTime" timestamp, "Modifier" text, "ModifierName" text,
    "ModifyTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT g."ProjectLogID", g."ProjectID", g."LogTitle", g."LogContent", g."Creator", c."EndUserName",
           g."CreateTime", g."Modifier", m."EndUserName", g."ModifyTime"
    FROM "ProjectLog" g
    LEFT JOIN "EndUser" c ON c."EndUserID" = g."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = g."Modifier"
    WHERE g."ProjectID" = p_ProjectID
    ORDER BY g."CreateTime" DESC;
$$;

-- ProjectLogAccess.Get: one log with the writer's and modifier's names.
CREATE OR REPLACE FUNCTION "ProjectLog_Select"(p_ProjectLogID text)
RETURNS TABLE ("ProjectLogID" text, "ProjectID" text, "LogTitle" text, "LogContent" text,
    "Creator" text, "CreatorName" text, "CreateTime" timestamp, "Modifier" text, "ModifierName" text,
    "ModifyTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT g."ProjectLogID", g."ProjectID", g."LogTitle", g."LogContent", g."Creator", c."EndUserName",
           g."CreateTime", g."Modifier", m."EndUserName", g."ModifyTime"
    FROM "ProjectLog" g
    LEFT JOIN "EndUser" c ON c."EndUserID" = g."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = g."Modifier"
    WHERE g."ProjectLogID" = p_ProjectLogID;
$$;

-- ProjectLog_Update: upsert of one log; its writer and create time stay as first saved.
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
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- MessageAccess.Update: one unread short message to each of ReceiverIDs (comma-separated), as the
-- project pages send to a new leader or newly chosen users.
CREATE OR REPLACE FUNCTION "Message_Update"(p_SenderID text,
    p_ReceiverIDs text,
    p_IsRead boolean,
    p_MessageContent text,
    p_CreateTime timestamp,
    p_ReadTime timestamp,
    p_MessageType integer,
    p_ObjectID text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Message" ("MessageID", "SenderID", "ReceiverID", "IsRead", "MessageContent", "CreateTime", "ReadTime", "MessageType", "ObjectID")
    SELECT gen_random_uuid()::text, p_SenderID, trim(id), p_IsRead, p_MessageContent, p_CreateTime, p_ReadTime, p_MessageType, p_ObjectID
    FROM unnest(string_to_array(COALESCE(p_ReceiverIDs, ''), ',')) AS id
    WHERE trim(id) <> '';
$$;

-- ---------------------------------------------------------------------------------------------
-- Department affairs: shared resources (ResourceManagement, ResourceEdit, ResourceBorrowEdit).
-- A resource is lent to one borrower at a time: lending (ResourceBorrow_Out) opens a borrow record
-- and sets the resource's BeLent; returning (ResourceBorrow_In) closes the open record (return
-- time, returner) and clears BeLent. Neither changes UseSituation (only a resource in use is
-- offered for lending). The pages send SqlDateTime.MinValue (1753-01-01) for a time not yet set
-- (return, returner, modify); it is stored as NULL and read back as 1753-01-01.
-- ---------------------------------------------------------------------------------------------

-- ResourceAccess.Gets: resources whose code or name holds ResourceCode, of a department and a
-- category (empty = any), a use situation (0 = any); BeLent true shows only the lent ones. With
-- the category's texts in the five languages (DataValue1..5).
CREATE OR REPLACE FUNCTION "Resources_Select"(p_ResourceCode text,
    p_DepartmentID text,
    p_ResourceCategory text,
    p_UseSituation integer,
    p_BeLent boolean)
RETURNS TABLE ("ResourceID" text, "ResourceCode" text, "ResourceName" text, "DepartmentID" text,
    "DepartmentName" text, "ResourceCategory" text, "DataValue1" text, "DataValue2" text,
    "DataValue3" text, "DataValue4" text, "DataValue5" text, "UseSituation" integer, "BeLent" boolean,
    "Remark" text)
LANGUAGE sql STABLE AS $$
    SELECT r."ResourceID", r."ResourceCode", r."ResourceName", r."DepartmentID", d."DepartmentName",
           r."ResourceCategory", c."DataValue1", c."DataValue2", c."DataValue3", c."DataValue4", c."DataValue5",
           r."UseSituation", COALESCE(r."BeLent", false), r."Remark"
    FROM "Resource" r
    LEFT JOIN "Department" d ON d."DepartmentID" = r."DepartmentID"
    LEFT JOIN "DataDictionary" c ON c."ID" = r."ResourceCategory"
    WHERE (COALESCE(p_ResourceCode, '') = ''
           OR r."ResourceCode" ILIKE '%' || p_ResourceCode || '%'
           OR r."ResourceName" ILIKE '%' || p_ResourceCode || '%')
      AND (COALESCE(p_DepartmentID, '') = '' OR r."DepartmentID" = p_DepartmentID)
      AND (COALESCE(p_ResourceCategory, '') = '' OR r."ResourceCategory" = p_ResourceCategory)
      AND (COALESCE(p_UseSituation, 0) = 0 OR r."UseSituation" = p_UseSituation)
      AND (NOT COALESCE(p_BeLent, false) OR COALESCE(r."BeLent", false))
    ORDER BY r."ResourceCode", r."ResourceName";
$$;

-- ResourceAccess.Get: one resource with its creator's and modifier's names.
CREATE OR REPLACE FUNCTION "Resource_Select"(p_ResourceID text)
RETURNS TABLE ("ResourceID" text, "ResourceCode" text, "ResourceName" text, "DepartmentID" text,
    "DepartmentName" text, "ResourceCategory" text, "UseSituation" integer, "BeLent" boolean,
    "Remark" text, "Creator" text, "CreatorName" text, "CreateTime" timestamp, "Modifier" text,
    "ModifierName" text, "ModifyTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT r."ResourceID", r."ResourceCode", r."ResourceName", r."DepartmentID", d."DepartmentName",
           r."ResourceCategory", r."UseSituation", COALESCE(r."BeLent", false), r."Remark",
           r."Creator", c."EndUserName", r."CreateTime", r."Modifier", m."EndUserName", r."ModifyTime"
    FROM "Resource" r
    LEFT JOIN "Department" d ON d."DepartmentID" = r."DepartmentID"
    LEFT JOIN "EndUser" c ON c."EndUserID" = r."Creator"
    LEFT JOIN "EndUser" m ON m."EndUserID" = r."Modifier"
    WHERE r."ResourceID" = p_ResourceID;
$$;

-- ResourceAccess.Update: upsert of one resource. On an edit its creator and create time stay as
-- first saved, and BeLent stays as lending and returning set it (the page always sends false).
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
    VALUES (p_ResourceID, p_ResourceCode, p_ResourceName, p_DepartmentID, p_ResourceCategory, p_UseSituation, COALESCE(p_BeLent, false), p_Remark, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("ResourceID") DO UPDATE SET
        "ResourceCode" = EXCLUDED."ResourceCode",
        "ResourceName" = EXCLUDED."ResourceName",
        "DepartmentID" = EXCLUDED."DepartmentID",
        "ResourceCategory" = EXCLUDED."ResourceCategory",
        "UseSituation" = EXCLUDED."UseSituation",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- ResourceAccess.Delete: delete one resource. Its borrow records go with it.
CREATE OR REPLACE FUNCTION "Resource_Delete"(p_ResourceID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "ResourceBorrow" WHERE "ResourceID" = p_ResourceID;
    DELETE FROM "Resource" WHERE "ResourceID" = p_ResourceID;
$$;

-- The borrow records with the names of who registered the lending, the return and the last change.
-- Times not yet set come back as 1753-01-01 (SqlDateTime.MinValue), which the pages test for.
CREATE OR REPLACE VIEW "ResourceBorrowDetail" AS
SELECT b."ResourceBorrowID", b."ResourceID", b."Borrower", b."LendTime",
       COALESCE(b."ReturnTime", timestamp '1753-01-01') AS "ReturnTime", b."Remark",
       b."Creator", c."EndUserName" AS "CreatorName", b."CreateTime",
       b."Modifier", CASE WHEN b."ModifyTime" IS NULL THEN NULL ELSE m."EndUserName" END AS "ModifierName",
       COALESCE(b."ModifyTime", timestamp '1753-01-01') AS "ModifyTime",
       b."Returner", CASE WHEN b."ReturnerTime" IS NULL THEN NULL ELSE r."EndUserName" END AS "ReturnerName",
       COALESCE(b."ReturnerTime", timestamp '1753-01-01') AS "ReturnerTime"
FROM "ResourceBorrow" b
LEFT JOIN "EndUser" c ON c."EndUserID" = b."Creator"
LEFT JOIN "EndUser" m ON m."EndUserID" = b."Modifier"
LEFT JOIN "EndUser" r ON r."EndUserID" = b."Returner";

-- ResourceBorrowAccess.Gets: the borrow history of one resource, the latest lending first.
CREATE OR REPLACE FUNCTION "ResourceBorrows_Select"(p_ResourceID text)
RETURNS SETOF "ResourceBorrowDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ResourceBorrowDetail" WHERE "ResourceID" = p_ResourceID
    ORDER BY "LendTime" DESC, "CreateTime" DESC;
$$;

-- ResourceBorrowAccess.Get: one borrow record.
CREATE OR REPLACE FUNCTION "ResourceBorrow_Select"(p_ResourceBorrowID text)
RETURNS SETOF "ResourceBorrowDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ResourceBorrowDetail" WHERE "ResourceBorrowID" = p_ResourceBorrowID;
$$;

-- ResourceBorrowAccess.GetLatest: the record of the current lending of a resource (the open one),
-- else its latest record.
CREATE OR REPLACE FUNCTION "ResourceBorrow_Select_Latest"(p_ResourceID text)
RETURNS SETOF "ResourceBorrowDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "ResourceBorrowDetail" WHERE "ResourceID" = p_ResourceID
    ORDER BY ("ReturnerTime" = timestamp '1753-01-01') DESC, "LendTime" DESC, "CreateTime" DESC
    LIMIT 1;
$$;

-- ResourceBorrowAccess.LendResource: lends a resource that is not lent: a new borrow record, and
-- the resource becomes lent. A resource already lent (or missing) is left as it is.
CREATE OR REPLACE FUNCTION "ResourceBorrow_Out"(p_ResourceBorrowID text,
    p_ResourceID text,
    p_Borrower text,
    p_LendTime timestamp,
    p_ReturnTime timestamp,
    p_Remark text,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_Returner text,
    p_ReturnerTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "ResourceBorrow" ("ResourceBorrowID", "ResourceID", "Borrower", "LendTime", "ReturnTime", "Remark",
        "Creator", "CreateTime", "Modifier", "ModifyTime", "Returner", "ReturnerTime")
    SELECT p_ResourceBorrowID, p_ResourceID, p_Borrower, p_LendTime, NULLIF(p_ReturnTime, timestamp '1753-01-01'), p_Remark,
        p_Creator, COALESCE(p_CreateTime, now()), p_Modifier, NULLIF(p_ModifyTime, timestamp '1753-01-01'),
        p_Returner, NULLIF(p_ReturnerTime, timestamp '1753-01-01')
    WHERE EXISTS (SELECT 1 FROM "Resource" WHERE "ResourceID" = p_ResourceID AND NOT COALESCE("BeLent", false));
    UPDATE "Resource" SET "BeLent" = true WHERE "ResourceID" = p_ResourceID;
$$;

-- ResourceBorrowAccess.ReturnResource: the open borrow record gets its return time, remark and
-- returner, and the resource is no longer lent.
CREATE OR REPLACE FUNCTION "ResourceBorrow_In"(p_ResourceBorrowID text,
    p_ResourceID text,
    p_ReturnTime timestamp,
    p_Remark text,
    p_Returner text,
    p_ReturnerTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "ResourceBorrow" SET "ReturnTime" = p_ReturnTime, "Remark" = p_Remark,
        "Returner" = p_Returner, "ReturnerTime" = COALESCE(NULLIF(p_ReturnerTime, timestamp '1753-01-01'), now())
    WHERE "ResourceBorrowID" = p_ResourceBorrowID AND "ResourceID" = p_ResourceID;
    UPDATE "Resource" SET "BeLent" = EXISTS (SELECT 1 FROM "ResourceBorrow"
                                             WHERE "ResourceID" = p_ResourceID AND "ReturnerTime" IS NULL)
    WHERE "ResourceID" = p_ResourceID;
$$;

-- ResourceBorrowAccess.Update: edits a borrow record (borrower, times, remark) and records who
-- changed it; whether the resource is lent stays as it is.
CREATE OR REPLACE FUNCTION "ResourceBorrow_Update"(p_ResourceBorrowID text,
    p_Borrower text,
    p_LendTime timestamp,
    p_ReturnTime timestamp,
    p_Remark text,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "ResourceBorrow" ("ResourceBorrowID", "Borrower", "LendTime", "ReturnTime", "Remark", "Modifier", "ModifyTime")
    VALUES (p_ResourceBorrowID, p_Borrower, p_LendTime, NULLIF(p_ReturnTime, timestamp '1753-01-01'), p_Remark, p_Modifier,
        NULLIF(p_ModifyTime, timestamp '1753-01-01'))
    ON CONFLICT ("ResourceBorrowID") DO UPDATE SET
        "Borrower" = EXCLUDED."Borrower",
        "LendTime" = EXCLUDED."LendTime",
        "ReturnTime" = EXCLUDED."ReturnTime",
        "Remark" = EXCLUDED."Remark",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- ResourceBorrowAccess.Delete: deletes a borrow record of a resource; the resource stays lent only
-- while an open record is left.
CREATE OR REPLACE FUNCTION "ResourceBorrow_Delete"(p_ResourceBorrowID text, p_ResourceID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "ResourceBorrow" WHERE "ResourceBorrowID" = p_ResourceBorrowID;
    UPDATE "Resource" SET "BeLent" = EXISTS (SELECT 1 FROM "ResourceBorrow"
                                             WHERE "ResourceID" = p_ResourceID AND "ReturnerTime" IS NULL)
    WHERE "ResourceID" = p_ResourceID;
$$;
