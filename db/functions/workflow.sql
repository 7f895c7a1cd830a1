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

-- ===== Module functions of the workflow pages (forms, flows, work items). =====

-- FormGroupAccess.GetAll (ProcessFormGroupFindAll): every form group, the preset one first.
CREATE OR REPLACE FUNCTION "FormGroups_Select"()
RETURNS SETOF "FormGroup" LANGUAGE sql STABLE AS $$
    SELECT * FROM "FormGroup" ORDER BY "SystemPreset" DESC, "FormGroupName";
$$;

-- The form reads: a form with its current version's content, its group and the user names.
CREATE OR REPLACE VIEW "WorkFlowFormDetail" AS
    SELECT f."FormID", f."FormName", f."FormGroupID", f."CurrentVersion", f."FormStatus",
           coalesce(f."WorkFlow", false) AS "WorkFlow", c."FormContentID", c."FormVersion",
           c."ContentDraft", c."ContentFinal", c."Creator", c."CreateTime", c."Modifier",
           c."ModifyTime", g."FormGroupName", coalesce(g."SystemPreset", false) AS "SystemPreset",
           uc."EndUserName" AS "CreatorName", um."EndUserName" AS "ModifierName"
    FROM "Form" f
    LEFT JOIN "FormContent" c ON c."FormID" = f."FormID" AND c."FormVersion" = f."CurrentVersion"
    LEFT JOIN "FormGroup" g ON g."FormGroupID" = f."FormGroupID"
    LEFT JOIN "EndUser" uc ON uc."EndUserID" = c."Creator"
    LEFT JOIN "EndUser" um ON um."EndUserID" = c."Modifier";

CREATE OR REPLACE FUNCTION "Form_Select_byID"(p_FormID text)
RETURNS SETOF "WorkFlowFormDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowFormDetail" WHERE "FormID" = p_FormID;
$$;

CREATE OR REPLACE FUNCTION "Form_Select_byFormGroupID"(p_FormGroupID text)
RETURNS SETOF "WorkFlowFormDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowFormDetail" WHERE "FormGroupID" = p_FormGroupID ORDER BY "CreateTime";
$$;

CREATE OR REPLACE FUNCTION "Form_Select_byFormContentID"(p_FormContentID text)
RETURNS SETOF "WorkFlowFormDetail" LANGUAGE sql STABLE AS $$
    SELECT d.* FROM "WorkFlowFormDetail" d
    JOIN "FormContent" c ON c."FormID" = d."FormID"
    WHERE c."FormContentID" = p_FormContentID;
$$;

-- Status 0 (FORM_ALL) lists every form.
CREATE OR REPLACE FUNCTION "Form_Select_byFormStatus"(p_FormStatus integer)
RETURNS SETOF "WorkFlowFormDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowFormDetail" WHERE p_FormStatus = 0 OR "FormStatus" = p_FormStatus
    ORDER BY "FormName";
$$;

-- Form_Update: a new form gets its row and its first FormContent row; an existing form (FormEdit's
-- save, which sends no content) only takes its new name and group.
CREATE OR REPLACE FUNCTION "Form_Update"(p_FormID text, p_FormName text, p_FormGroupID text,
    p_CurrentVersion integer, p_FormStatus integer, p_WorkFlow boolean, p_FormContentID text,
    p_FormVersion integer, p_ContentDraft text, p_ContentFinal text, p_Creator text,
    p_CreateTime timestamp, p_Modifier text, p_ModifyTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM "Form" WHERE "FormID" = p_FormID) THEN
        UPDATE "Form" SET "FormName" = p_FormName, "FormGroupID" = p_FormGroupID,
            "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime
        WHERE "FormID" = p_FormID;
        UPDATE "FormContent" c SET "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime
        FROM "Form" f
        WHERE f."FormID" = p_FormID AND c."FormID" = f."FormID" AND c."FormVersion" = f."CurrentVersion";
    ELSE
        INSERT INTO "Form" ("FormID", "FormName", "FormGroupID", "CurrentVersion", "FormStatus",
            "WorkFlow", "Creator", "CreateTime", "Modifier", "ModifyTime")
        VALUES (p_FormID, p_FormName, p_FormGroupID, p_CurrentVersion, p_FormStatus, p_WorkFlow,
            p_Creator, p_CreateTime, p_Modifier, p_ModifyTime);
        INSERT INTO "FormContent" ("FormContentID", "FormID", "FormVersion", "ContentDraft",
            "ContentFinal", "Creator", "CreateTime", "Modifier", "ModifyTime")
        VALUES (p_FormContentID, p_FormID, p_FormVersion, p_ContentDraft, p_ContentFinal,
            p_Creator, p_CreateTime, p_Modifier, p_ModifyTime);
    END IF;
END $$;

-- Form_UpdateAsFinal: the current version's draft becomes its final content. A version that is
-- already final stays as it is (works started on it keep it) and the draft becomes a new version.
CREATE OR REPLACE FUNCTION "Form_UpdateAsFinal"(p_FormID text, p_FormStatus integer,
    p_CurrentVersion integer, p_Creator text, p_CreateTime timestamp, p_Modifier text,
    p_ModifyTime timestamp)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_draft text;
    v_final text;
BEGIN
    SELECT "ContentDraft", "ContentFinal" INTO v_draft, v_final FROM "FormContent"
    WHERE "FormID" = p_FormID AND "FormVersion" = p_CurrentVersion;
    IF coalesce(v_final, '') = '' THEN
        UPDATE "FormContent" SET "ContentFinal" = v_draft, "Modifier" = p_Modifier,
            "ModifyTime" = p_ModifyTime
        WHERE "FormID" = p_FormID AND "FormVersion" = p_CurrentVersion;
        UPDATE "Form" SET "FormStatus" = p_FormStatus, "Modifier" = p_Modifier,
            "ModifyTime" = p_ModifyTime
        WHERE "FormID" = p_FormID;
    ELSE
        INSERT INTO "FormContent" ("FormContentID", "FormID", "FormVersion", "ContentDraft",
            "ContentFinal", "Creator", "CreateTime", "Modifier", "ModifyTime")
        VALUES (gen_random_uuid()::text, p_FormID, p_CurrentVersion + 1, v_draft, v_draft,
            p_Creator, p_CreateTime, p_Modifier, p_ModifyTime);
        UPDATE "Form" SET "FormStatus" = p_FormStatus, "CurrentVersion" = p_CurrentVersion + 1,
            "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime
        WHERE "FormID" = p_FormID;
    END IF;
END $$;

CREATE OR REPLACE FUNCTION "Form_UpdateStatus"(p_FormID text, p_FormStatus integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Form" SET "FormStatus" = p_FormStatus WHERE "FormID" = p_FormID;
$$;

-- FormContentAccess.GetByWorkFlowID (ProcessFormContentFind): the final content of the current
-- version of the workflow's form.
CREATE OR REPLACE FUNCTION "FormContent_Select_byWorkFlowID"(p_WorkFlowID text)
RETURNS TABLE ("FormID" text, "CurrentVersion" integer, "FormContentID" text, "ContentFinal" text)
LANGUAGE sql STABLE AS $$
    SELECT f."FormID", f."CurrentVersion", c."FormContentID", c."ContentFinal"
    FROM "WorkFlow" w
    JOIN "Form" f ON f."FormID" = w."FormID"
    JOIN "FormContent" c ON c."FormID" = f."FormID" AND c."FormVersion" = f."CurrentVersion"
    WHERE w."WorkFlowID" = p_WorkFlowID;
$$;

CREATE OR REPLACE FUNCTION "FormContent_Select_byVersion"(p_FormID text, p_FormVersion integer)
RETURNS TABLE ("FormContentID" text, "FormID" text, "FormVersion" integer, "ContentDraft" text,
    "ContentFinal" text, "Creator" text, "CreateTime" timestamp, "Modifier" text,
    "ModifyTime" timestamp, "CreatorName" text, "ModifierName" text)
LANGUAGE sql STABLE AS $$
    SELECT c."FormContentID", c."FormID", c."FormVersion", c."ContentDraft", c."ContentFinal",
           c."Creator", c."CreateTime", c."Modifier", c."ModifyTime",
           coalesce(uc."EndUserName", c."Creator"), coalesce(um."EndUserName", c."Modifier")
    FROM "FormContent" c
    LEFT JOIN "EndUser" uc ON uc."EndUserID" = c."Creator"
    LEFT JOIN "EndUser" um ON um."EndUserID" = c."Modifier"
    WHERE c."FormID" = p_FormID AND c."FormVersion" = p_FormVersion;
$$;

-- WorkFlowGroupAccess.GetAll: every workflow group, the preset one first.
CREATE OR REPLACE FUNCTION "WorkFlowGroups_Select"()
RETURNS SETOF "WorkFlowGroup" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowGroup" ORDER BY "SystemPreset" DESC, "WorkFlowGroupName";
$$;

-- The workflow reads: a workflow with its group, its form and the user names.
CREATE OR REPLACE VIEW "WorkFlowDetail" AS
    SELECT w."WorkFlowID", w."WorkFlowName", w."WorkFlowGroupID", w."WorkFlowType", w."FormID",
           w."WorkFlowStatus", w."WorkFlowContent", w."Creator", w."CreateTime", w."Modifier",
           w."ModifyTime", g."WorkFlowGroupName", coalesce(g."SystemPreset", false) AS "SystemPreset",
           f."FormName", f."FormGroupID", uc."EndUserName" AS "CreatorName",
           um."EndUserName" AS "ModifierName"
    FROM "WorkFlow" w
    LEFT JOIN "WorkFlowGroup" g ON g."WorkFlowGroupID" = w."WorkFlowGroupID"
    LEFT JOIN "Form" f ON f."FormID" = w."FormID"
    LEFT JOIN "EndUser" uc ON uc."EndUserID" = w."Creator"
    LEFT JOIN "EndUser" um ON um."EndUserID" = w."Modifier";

CREATE OR REPLACE FUNCTION "WorkFlow_Select_byWorkFlowID"(p_WorkFlowID text)
RETURNS SETOF "WorkFlowDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowDetail" WHERE "WorkFlowID" = p_WorkFlowID;
$$;

CREATE OR REPLACE FUNCTION "WorkFlow_Select_byFormID"(p_FormID text)
RETURNS SETOF "WorkFlowDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowDetail" WHERE "FormID" = p_FormID;
$$;

-- Status 0 (WORKFLOW_ALL) lists every workflow of the group.
CREATE OR REPLACE FUNCTION "WorkFlow_Select_byWorkFlowGroupID"(p_WorkFlowGroupID text,
    p_WorkFlowStatus integer)
RETURNS SETOF "WorkFlowDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkFlowDetail" WHERE "WorkFlowGroupID" = p_WorkFlowGroupID
      AND (p_WorkFlowStatus = 0 OR "WorkFlowStatus" = p_WorkFlowStatus)
    ORDER BY "CreateTime";
$$;

CREATE OR REPLACE FUNCTION "WorkFlow_Content_Update"(p_WorkFlowID text, p_WorkFlowContent text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "WorkFlow" SET "WorkFlowContent" = p_WorkFlowContent WHERE "WorkFlowID" = p_WorkFlowID;
$$;

CREATE OR REPLACE FUNCTION "WorkFlow_UpdateStatus"(p_WorkFlowID text, p_WorkFlowName text,
    p_WorkFlowGroupID text, p_WorkFlowType integer, p_FormID text, p_WorkFlowStatus integer,
    p_Modifier text, p_ModifyTime timestamp)
RETURNS void LANGUAGE sql AS $$
    -- Restore to draft sends only the id, status and modifier: what is not sent is kept.
    UPDATE "WorkFlow" SET "WorkFlowName" = coalesce(p_WorkFlowName, "WorkFlowName"),
        "WorkFlowGroupID" = coalesce(p_WorkFlowGroupID, "WorkFlowGroupID"),
        "WorkFlowType" = coalesce(nullif(p_WorkFlowType, 0), "WorkFlowType"),
        "FormID" = coalesce(p_FormID, "FormID"), "WorkFlowStatus" = p_WorkFlowStatus,
        "Modifier" = p_Modifier, "ModifyTime" = p_ModifyTime
    WHERE "WorkFlowID" = p_WorkFlowID;
$$;

-- The work item reads: a work item with its workflow's name and its creator's name.
CREATE OR REPLACE VIEW "WorkDetail" AS
    SELECT w."WorkID", w."WorkNo", w."WorkFlowID", w."FormID", w."FormVersion", w."WorkContent",
           w."WorkStatus", w."Creator", w."CreateTime", w."Modifier", w."ModifyTime",
           w."WorkFlowContent", w."WorkFLowType", w."EndTime", f."WorkFlowName",
           coalesce(u."EndUserName", w."Creator") AS "CreatorName"
    FROM "Work" w
    LEFT JOIN "WorkFlow" f ON f."WorkFlowID" = w."WorkFlowID"
    LEFT JOIN "EndUser" u ON u."EndUserID" = w."Creator";

CREATE OR REPLACE FUNCTION "Work_Select"(p_WorkID text)
RETURNS SETOF "WorkDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkDetail" WHERE "WorkID" = p_WorkID;
$$;

CREATE OR REPLACE FUNCTION "Work_Select_byCode"(p_WorkNo text)
RETURNS SETOF "WorkDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkDetail" WHERE "WorkNo" = p_WorkNo;
$$;

-- WorkAccess.GetLatest (ProcessWorkNoGet): the latest work number.
CREATE OR REPLACE FUNCTION "Work_Select_Latest"()
RETURNS SETOF "WorkDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkDetail" ORDER BY "WorkNo" DESC LIMIT 1;
$$;

CREATE OR REPLACE FUNCTION "Works_Select_byWorkFlowID"(p_WorkFlowID text)
RETURNS SETOF "WorkDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkDetail" WHERE "WorkFlowID" = p_WorkFlowID ORDER BY "CreateTime" DESC;
$$;

CREATE OR REPLACE FUNCTION "Works_Select_FromMe"(p_Creator text)
RETURNS SETOF "WorkDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkDetail" WHERE "Creator" = p_Creator ORDER BY "CreateTime" DESC;
$$;

DROP FUNCTION IF EXISTS "Works_Select_Approved"(text, text, timestamp, timestamp);
-- Works a user completed a step of, optionally of one sponsor (by name or code) and in a date range.
CREATE OR REPLACE FUNCTION "Works_Select_Approved"(p_Responsible text, p_Creator text,
    p_StartTime timestamp, p_EndTime timestamp)
RETURNS TABLE ("WorkID" text, "WorkNo" text, "WorkFlowID" text, "WorkFlowName" text,
    "FormVersion" integer, "WorkStatus" integer, "Creator" text, "CreatorName" text,
    "CreateTime" timestamp, "StepID" text, "StepOrder" integer, "StepName" text, "EndTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT d."WorkID", d."WorkNo", d."WorkFlowID", d."WorkFlowName", d."FormVersion",
           d."WorkStatus", d."Creator", d."CreatorName", d."CreateTime", s."StepID", s."StepOrder",
           s."StepName", s."EndTime"
    FROM "WorkStep" s
    JOIN "WorkDetail" d ON d."WorkID" = s."WorkID"
    LEFT JOIN "EndUser" u ON u."EndUserID" = d."Creator"
    WHERE s."Responsible" = p_Responsible AND s."StepStatus" = 2
      AND (coalesce(p_Creator, '') = '' OR u."EndUserName" ILIKE '%' || p_Creator || '%'
           OR u."EndUserCode" ILIKE '%' || p_Creator || '%')
      AND (p_StartTime IS NULL OR p_StartTime < '1800-01-01' OR s."EndTime" >= p_StartTime)
      AND (p_EndTime IS NULL OR p_EndTime < '1800-01-01' OR s."EndTime" < p_EndTime + interval '1 day')
    ORDER BY s."EndTime" DESC;
$$;

-- Work_Update: a new work item is inserted whole; an existing one (a later save that sends only
-- the content and the modifier) keeps the columns that come empty.
CREATE OR REPLACE FUNCTION "Work_Update"(p_WorkID text, p_WorkNo text, p_WorkFlowID text,
    p_FormID text, p_FormVersion integer, p_WorkContent text, p_WorkStatus integer,
    p_Creator text, p_CreateTime timestamp, p_Modifier text, p_ModifyTime timestamp,
    p_WorkFlowContent text, p_WorkFLowType integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "Work" ("WorkID", "WorkNo", "WorkFlowID", "FormID", "FormVersion", "WorkContent",
        "WorkStatus", "Creator", "CreateTime", "Modifier", "ModifyTime", "WorkFlowContent", "WorkFLowType")
    VALUES (p_WorkID, p_WorkNo, p_WorkFlowID, p_FormID, p_FormVersion, p_WorkContent, p_WorkStatus,
        p_Creator, p_CreateTime, p_Modifier, p_ModifyTime, p_WorkFlowContent, p_WorkFLowType)
    ON CONFLICT ("WorkID") DO UPDATE SET
        "WorkNo" = coalesce(EXCLUDED."WorkNo", "Work"."WorkNo"),
        "WorkFlowID" = coalesce(EXCLUDED."WorkFlowID", "Work"."WorkFlowID"),
        "FormID" = coalesce(EXCLUDED."FormID", "Work"."FormID"),
        "FormVersion" = coalesce(nullif(EXCLUDED."FormVersion", 0), "Work"."FormVersion"),
        "WorkContent" = coalesce(EXCLUDED."WorkContent", "Work"."WorkContent"),
        "WorkStatus" = coalesce(nullif(EXCLUDED."WorkStatus", 0), "Work"."WorkStatus"),
        "Modifier" = coalesce(EXCLUDED."Modifier", "Work"."Modifier"),
        "ModifyTime" = coalesce(EXCLUDED."ModifyTime", "Work"."ModifyTime"),
        "WorkFlowContent" = coalesce(EXCLUDED."WorkFlowContent", "Work"."WorkFlowContent"),
        "WorkFLowType" = coalesce(nullif(EXCLUDED."WorkFLowType", 0), "Work"."WorkFLowType");
$$;

CREATE OR REPLACE FUNCTION "Work_UpdateStatus"(p_WorkID text, p_WorkStatus integer, p_EndTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "Work" SET "WorkStatus" = p_WorkStatus, "EndTime" = p_EndTime WHERE "WorkID" = p_WorkID;
$$;

-- The step reads, with the responsible user's name.
CREATE OR REPLACE VIEW "WorkStepDetail" AS
    SELECT s.*, coalesce(u."EndUserName", '') AS "ResponsibleName", coalesce(u."EndUserName", '') AS "EndUserName"
    FROM "WorkStep" s LEFT JOIN "EndUser" u ON u."EndUserID" = s."Responsible";

CREATE OR REPLACE FUNCTION "WorkStep_Select"(p_WorkID text, p_StepID text)
RETURNS SETOF "WorkStepDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkStepDetail" WHERE "WorkID" = p_WorkID AND "StepID" = p_StepID;
$$;

CREATE OR REPLACE FUNCTION "WorkSteps_Select"(p_WorkID text)
RETURNS SETOF "WorkStepDetail" LANGUAGE sql STABLE AS $$
    SELECT * FROM "WorkStepDetail" WHERE "WorkID" = p_WorkID ORDER BY "StepOrder";
$$;

CREATE OR REPLACE FUNCTION "WorkStep_Select_StartEnd"(p_WorkID text)
RETURNS TABLE ("iStart" integer, "iEnd" integer) LANGUAGE sql STABLE AS $$
    SELECT min("StepOrder"), max("StepOrder") FROM "WorkStep" WHERE "WorkID" = p_WorkID;
$$;

-- WorkStep_Advance: the step left (by its StepID) takes the given status (2 completed; 1 while a
-- countersign start still has parallel steps to hand out) and, once completed, its end time; the
-- next step is in progress with the chosen responsible from now; the work item takes the given status.
CREATE OR REPLACE FUNCTION "WorkStep_Advance"(p_CurrentWorkStepID text, p_WorkID text,
    p_NextWorkStepID text, p_Responsible text, p_WorkStatus integer, p_EndTime timestamp,
    p_StepStatus integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE "WorkStep" SET "StepStatus" = p_StepStatus,
        "EndTime" = CASE WHEN p_StepStatus = 2 THEN p_EndTime ELSE timestamp '1900-01-01' END
    WHERE "WorkID" = p_WorkID AND "StepID" = p_CurrentWorkStepID;
    UPDATE "WorkStep" SET "StepStatus" = 1,
        "Responsible" = p_Responsible, "StartTime" = p_EndTime, "EndTime" = timestamp '1900-01-01'
    WHERE "WorkID" = p_WorkID AND "StepID" = p_NextWorkStepID;
    UPDATE "Work" SET "WorkStatus" = p_WorkStatus WHERE "WorkID" = p_WorkID;
$$;

-- WorkStep_Return: the current step goes back to pending (returned) and the chosen earlier step is
-- in progress again with its former responsible.
CREATE OR REPLACE FUNCTION "WorkStep_Return"(p_CurrentWorkStepID text, p_WorkID text,
    p_PreviousStepID text, p_EndTime timestamp)
RETURNS void LANGUAGE sql AS $$
    UPDATE "WorkStep" SET "StepStatus" = 4, "EndTime" = p_EndTime
    WHERE "WorkID" = p_WorkID AND "StepID" = p_CurrentWorkStepID;
    UPDATE "WorkStep" SET "StepStatus" = 1, "StartTime" = p_EndTime, "EndTime" = timestamp '1900-01-01'
    WHERE "WorkID" = p_WorkID AND "StepID" = p_PreviousStepID;
$$;

-- WorkStep_Submit (free flow): the current step is completed and a new step row is added.
CREATE OR REPLACE FUNCTION "WorkStep_Submit"(p_WorkStepID text, p_WorkID text, p_StepID text,
    p_StepOrder integer, p_StepName text, p_StepStatus integer, p_Responsible text,
    p_StartTime timestamp, p_EndTime timestamp, p_CurrentWorkStepID text)
RETURNS void LANGUAGE sql AS $$
    UPDATE "WorkStep" SET "StepStatus" = 2, "EndTime" = p_StartTime
    WHERE "WorkID" = p_WorkID AND "StepID" = p_CurrentWorkStepID;
    INSERT INTO "WorkStep" ("WorkStepID", "WorkID", "StepID", "StepOrder", "StepName", "StepStatus",
        "Responsible", "StartTime", "EndTime")
    VALUES (p_WorkStepID, p_WorkID, p_StepID, p_StepOrder, p_StepName, p_StepStatus, p_Responsible,
        p_StartTime, p_EndTime);
$$;
