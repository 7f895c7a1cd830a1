-- Generic CRUD functions of the personaloffice area: X_Select / X_Select_byID (one row by its key),
-- X_Update (upsert of every column the Access class sends) and X_Delete. Only procedures whose
-- parameters are exactly columns of the entity's table are here, and only reads whose callers
-- (023 Process classes) read nothing but that table's columns. Everything else of the area
-- (searches, joins, status updates, list splitting) is left to the module's own functions; a
-- module file may CREATE OR REPLACE any of these with a richer body of the same signature.
-- Values bind by position, in the order the Access method builds its SqlParameter[] array.

SET search_path = public;

-- Affair_Delete: delete one Affair row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "Affair_Delete"(p_AffairID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "AffairPerson" WHERE "AffairID" = p_AffairID;
    DELETE FROM "Affair" WHERE "AffairID" = p_AffairID;
$$;

-- MessageAccess.Message_Select: one Message row by its key.
CREATE OR REPLACE FUNCTION "Message_Select"(p_MessageID text)
RETURNS SETOF "Message" LANGUAGE sql STABLE AS $$
    SELECT * FROM "Message" WHERE "MessageID" = p_MessageID;
$$;

-- WorkLogOpinion_Delete: delete one WorkLogOpinion row by its key.
CREATE OR REPLACE FUNCTION "WorkLogOpinion_Delete"(p_WorkLogOpinionID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkLogOpinion" WHERE "WorkLogOpinionID" = p_WorkLogOpinionID;
$$;

-- WorkLog_Delete: delete one WorkLog row by its key. Rows that hang off it go with it.
CREATE OR REPLACE FUNCTION "WorkLog_Delete"(p_WorkLogID text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM "WorkLogOpinion" WHERE "WorkLogID" = p_WorkLogID;
    DELETE FROM "WorkLog" WHERE "WorkLogID" = p_WorkLogID;
$$;

-- WorkLog_Update: upsert of one WorkLog row (the same call creates or modifies); the values arrive in the
-- order WorkLogAccess builds them.
CREATE OR REPLACE FUNCTION "WorkLog_Update"(p_WorkLogID text,
    p_WorkLogTitle text,
    p_WorkLogContent text,
    p_Creator text,
    p_CreateTime timestamp,
    p_ModifyTime timestamp,
    p_CanModify boolean,
    p_WorkLogDate timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO "WorkLog" ("WorkLogID", "WorkLogTitle", "WorkLogContent", "Creator", "CreateTime", "ModifyTime", "CanModify", "WorkLogDate")
    VALUES (p_WorkLogID, p_WorkLogTitle, p_WorkLogContent, p_Creator, p_CreateTime, p_ModifyTime, p_CanModify, p_WorkLogDate)
    ON CONFLICT ("WorkLogID") DO UPDATE SET
        "WorkLogTitle" = EXCLUDED."WorkLogTitle",
        "WorkLogContent" = EXCLUDED."WorkLogContent",
        "Creator" = EXCLUDED."Creator",
        "CreateTime" = EXCLUDED."CreateTime",
        "ModifyTime" = EXCLUDED."ModifyTime",
        "CanModify" = EXCLUDED."CanModify",
        "WorkLogDate" = EXCLUDED."WorkLogDate";
$$;
