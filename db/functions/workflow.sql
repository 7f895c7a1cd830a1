-- Generic CRUD functions of the workflow area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- FormContent_Update: upsert of one FormContent row (the same call creates or modifies); the values arrive in the
-- order FormAccess builds them.
CREATE OR REPLACE FUNCTION "FormContent_Update"(p_FormContentID text,
    p_ContentDraft text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "FormContent" ("FormContentID", "ContentDraft")
    VALUES (p_FormContentID, p_ContentDraft)
    ON CONFLICT ("FormContentID") DO UPDATE SET
        "ContentDraft" = EXCLUDED."ContentDraft";
$$;

-- FormGroup_Delete: delete one FormGroup row by its key.
CREATE OR REPLACE FUNCTION "FormGroup_Delete"(p_FormGroupID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "FormGroup" WHERE "FormGroupID" = p_FormGroupID;
$$;

-- FormGroupAccess.FormGroup_Select: one FormGroup row by its key.
CREATE OR REPLACE FUNCTION "FormGroup_Select"(p_FormGroupID text)
RETURNS SETOF "FormGroup" LANGUAGE sql STABLE AS $$
    SELECT * FROM "FormGroup" WHERE "FormGroupID" = p_FormGroupID;
$$;

-- FormGroup_Update: upsert of one FormGroup row (the same call creates or modifies); the values arrive in the
-- order FormGroupAccess builds them.
CREATE OR REPLACE FUNCTION "FormGroup_Update"(p_FormGroupID text,
    p_FormGroupName text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "FormGroup" ("FormGroupID", "FormGroupName")
    VALUES (p_FormGroupID, p_FormGroupName)
    ON CONFLICT ("FormGroupID") DO UPDATE SET
        "FormGroupName" = EXCLUDED."FormGroupName";
$$;

-- Form_Delete: delete one Form row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Form_Delete"(p_FormID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "FormContent" WHERE "FormID" = p_FormID;
    DELETE FROM "Form" WHERE "FormID" = p_FormID;
$$;

-- WorkFlowGroup_Delete: delete one WorkFlowGroup row by its key.
CREATE OR REPLACE FUNCTION "WorkFlowGroup_Delete"(p_WorkFlowGroupID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkFlowGroup" WHERE "WorkFlowGroupID" = p_WorkFlowGroupID;
$$;

-- WorkFlowGroupAccess.WorkFlowGroup_Select: one WorkFlowGroup row by its key.
CREATE OR REPLACE FUNCTION "WorkFlowGroup_Select"(p_WorkFlowGroupID text)
RETURNS SETOF "WorkFlowGroup" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowGroup" WHERE "WorkFlowGroupID" = p_WorkFlowGroupID;
$$;

-- WorkFlowGroup_Update: upsert of one WorkFlowGroup row (the same call creates or modifies); the values arrive in the
-- order WorkFlowGroupAccess builds them.
CREATE OR REPLACE FUNCTION "WorkFlowGroup_Update"(p_WorkFlowGroupID text,
    p_WorkFlowGroupName text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "WorkFlowGroup" ("WorkFlowGroupID", "WorkFlowGroupName")
    VALUES (p_WorkFlowGroupID, p_WorkFlowGroupName)
    ON CONFLICT ("WorkFlowGroupID") DO UPDATE SET
        "WorkFlowGroupName" = EXCLUDED."WorkFlowGroupName";
$$;

-- WorkFlow_Delete: delete one WorkFlow row by its key.
CREATE OR REPLACE FUNCTION "WorkFlow_Delete"(p_WorkFlowID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkFlow" WHERE "WorkFlowID" = p_WorkFlowID;
$$;

-- WorkFlow_Update: upsert of one WorkFlow row (the same call creates or modifies); the values arrive in the
-- order WorkFlowAccess builds them.
CREATE OR REPLACE FUNCTION "WorkFlow_Update"(p_WorkFlowID text,
    p_WorkFlowName text,
    p_WorkFlowGroupID text,
    p_WorkFlowType integer,
    p_FormID text,
    p_WorkFlowStatus integer,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "WorkFlow" ("WorkFlowID", "WorkFlowName", "WorkFlowGroupID", "WorkFlowType", "FormID", "WorkFlowStatus", "Creator", "CreateTime", "Modifier", "ModifyTime")
    VALUES (p_WorkFlowID, p_WorkFlowName, p_WorkFlowGroupID, p_WorkFlowType, p_FormID, p_WorkFlowStatus, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime)
    ON CONFLICT ("WorkFlowID") DO UPDATE SET
        "WorkFlowName" = EXCLUDED."WorkFlowName",
        "WorkFlowGroupID" = EXCLUDED."WorkFlowGroupID",
        "WorkFlowType" = EXCLUDED."WorkFlowType",
        "FormID" = EXCLUDED."FormID",
        "WorkFlowStatus" = EXCLUDED."WorkFlowStatus",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime";
$$;

-- WorkStep_Update: upsert of one WorkStep row (the same call creates or modifies); the values arrive in the
-- order WorkStepAccess builds them.
CREATE OR REPLACE FUNCTION "WorkStep_Update"(p_WorkStepID text,
    p_WorkID text,
    p_StepID text,
    p_StepOrder integer,
    p_StepName text,
    p_StepStatus integer,
    p_Responsible text,
    p_StartTime timestamp,
    p_EndTime timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "WorkStep" ("WorkStepID", "WorkID", "StepID", "StepOrder", "StepName", "StepStatus", "Responsible", "StartTime", "EndTime")
    VALUES (p_WorkStepID, p_WorkID, p_StepID, p_StepOrder, p_StepName, p_StepStatus, p_Responsible, p_StartTime, p_EndTime)
    ON CONFLICT ("WorkStepID") DO UPDATE SET
        "WorkID" = EXCLUDED."WorkID",
        "StepID" = EXCLUDED."StepID",
        "StepOrder" = EXCLUDED."StepOrder",
        "StepName" = EXCLUDED."StepName",
        "StepStatus" = EXCLUDED."StepStatus",
        "Responsible" = EXCLUDED."Responsible",
        "StartTime" = EXCLUDED."StartTime",
        "EndTime" = EXCLUDED."EndTime";
$$;

-- Work_Delete: delete one Work row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Work_Delete"(p_WorkID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkStep" WHERE "WorkID" = p_WorkID;
    DELETE FROM "Work" WHERE "WorkID" = p_WorkID;
$$;

-- Work_Update: upsert of one Work row (the same call creates or modifies); the values arrive in the
-- order WorkAccess builds them.
CREATE OR REPLACE FUNCTION "Work_Update"(p_WorkID text,
    p_WorkNo text,
    p_WorkFlowID text,
    p_FormID text,
    p_FormVersion integer,
    p_WorkContent text,
    p_WorkStatus integer,
    p_Creator text,
    p_CreateTime timestamp,
    p_Modifier text,
    p_ModifyTime timestamp,
    p_WorkFlowContent text,
    p_WorkFLowType integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Work" ("WorkID", "WorkNo", "WorkFlowID", "FormID", "FormVersion", "WorkContent", "WorkStatus", "Creator", "CreateTime", "Modifier", "ModifyTime", "WorkFlowContent", "WorkFLowType")
    VALUES (p_WorkID, p_WorkNo, p_WorkFlowID, p_FormID, p_FormVersion, p_WorkContent, p_WorkStatus, p_Creator, p_CreateTime, p_Modifier, p_ModifyTime, p_WorkFlowContent, p_WorkFLowType)
    ON CONFLICT ("WorkID") DO UPDATE SET
        "WorkNo" = EXCLUDED."WorkNo",
        "WorkFlowID" = EXCLUDED."WorkFlowID",
        "FormID" = EXCLUDED."FormID",
        "FormVersion" = EXCLUDED."FormVersion",
        "WorkContent" = EXCLUDED."WorkContent",
        "WorkStatus" = EXCLUDED."WorkStatus",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "Modifier" = EXCLUDED."Modifier",
        "ModifyTime" = EXCLUDED."ModifyTime",
        "WorkFlowContent" = EXCLUDED."WorkFlowContent",
        "WorkFLowType" = EXCLUDED."WorkFLowType";
$$;
